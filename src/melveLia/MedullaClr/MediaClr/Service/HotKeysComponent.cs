/*
 * Binds media keys and two Ctrl combinations, through a KeyboardHook, to playback, clip-selection
 * and frame actions on linked media components. The hook exists only while
 * Medulla.GetForegroundControl(true) returns a control: UpdateFormActivation checks this at
 * EndInit and whenever ApplicationMainForm is activated or deactivated, then creates or disposes
 * the hook. Which keys get registered depends on whether MediaPlayback and MediaBinSource are set
 * when the hook is created, so later changes to them take effect only at the next install.
 * Hook_KeyPressed maps each reported key to an action, and frame steps raise FrameTimeChanged.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using Keys = System.Windows.Forms.Keys;

namespace melveLia.MedullaClr.MediaClr.Service
{

	/// <summary>
	/// Registers global hot keys for media playback and clip selection.
	/// </summary>
	public class HotKeysComponent : System.ComponentModel.Component, ISupportInitialize
	{
		#region Members

		/// <summary>
		/// Non-null exactly while hot keys are installed; InstallHotkeys and DeinstallHotkeys use
		/// it as the installed flag.
		/// </summary>
		KeyboardHook Hook;

		#endregion

		public event EventHandler FrameTimeChanged;

		/// <summary>
		/// Raised after every frame step, even when no MediaProperty is linked.
		/// </summary>
		public void OnFrameTimeChanged(EventArgs e)
		{
			if (FrameTimeChanged != null)
				FrameTimeChanged(this, e);
		}

		/// <summary>
		/// Target of frame steps and in/out jumps; unlike the other links it does not affect which
		/// keys are registered.
		/// </summary>
		private MediaPropertyComponent mMediaProperty;

		/// <summary>
		/// Sets/Gets a element, which holds informations about media
		/// home and end
		/// </summary>
		[DefaultValue(typeof(MediaPropertyComponent), "null")]
		[Category("Linking")]
		public MediaPropertyComponent MediaProperty
		{
			[DebuggerStepThrough]
			get
			{
				return mMediaProperty;
			}
			set
			{
				mMediaProperty = value;
			}
		}

		/// <summary>
		/// Must be set when the hook is created for the track and browser forward/back keys to be
		/// registered; also the target of next and previous clip selection.
		/// </summary>
		private MediaBinComponent mMediaBinSource;

		[DefaultValue(typeof(MediaBinComponent), "null")]
		[Category("Linking")]
		public MediaBinComponent MediaBinSource
		{
			[DebuggerStepThrough]
			get
			{
				return mMediaBinSource;
			}
			set
			{
				mMediaBinSource = value;
			}
		}

		/// <summary>
		/// Must be set when the hook is created for play, pause, stop, Ctrl+Space and Ctrl+Enter to
		/// be registered.
		/// </summary>
		private MediaPlaybackComponent mMediaPlayback;

		/// <summary>
		/// Sets/Gets a player element, which playbacks media
		/// </summary>
		[DefaultValue(typeof(MediaPlaybackComponent), "null")]
		[Category("Linking")]
		public MediaPlaybackComponent MediaPlayback
		{
			[DebuggerStepThrough]
			get
			{
				return mMediaPlayback;
			}
			set
			{
				mMediaPlayback = value;
			}
		}

		private System.Windows.Forms.Form mApplicationMainForm;

		/// <summary>
		/// Sets/Gets the form, which manages all application logic. Set the property
		/// if you need a specific form activation/deactivation (like a modal form,
		/// wich handles also keys)
		/// </summary>
		[DefaultValue(typeof(System.Windows.Forms.Form), "null")]
		[Category("Linking")]
		public System.Windows.Forms.Form ApplicationMainForm
		{
			[DebuggerStepThrough]
			get
			{
				return mApplicationMainForm;
			}
			set
			{
				// Moves the Activated and Deactivate subscriptions from the old form to the new
				// one; assigning the same form does nothing, and null only unsubscribes.
				if (mApplicationMainForm != value)
				{

					if (mApplicationMainForm != null)
					{
						mApplicationMainForm.Activated -=new EventHandler(ApplicationMainForm_Activated);
						mApplicationMainForm.Deactivate -=new EventHandler(ApplicationMainForm_Deactivate);
					}

					mApplicationMainForm = value;


					if (mApplicationMainForm != null)
					{
						mApplicationMainForm.Activated +=new EventHandler(ApplicationMainForm_Activated);
						mApplicationMainForm.Deactivate +=new EventHandler(ApplicationMainForm_Deactivate);
					}
				}
			}
		}


		/// <summary>
		/// Handles deactivation of the application main form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ApplicationMainForm_Deactivate(object sender, EventArgs e)
		{
			if (DesignMode)
				return;

		
			Medulla.VerboseWriteLine("HotKeysComponent::ApplicationMainForm_Deactivate");
			// Deactivation alone does not remove the hot keys; UpdateFormActivation removes them
			// only if no foreground control is found.
			this.UpdateFormActivation();
		
		}

		/// <summary>
		/// Handles activation of the application main form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ApplicationMainForm_Activated(object sender, EventArgs e)
		{
			if (DesignMode)
				return;

			Medulla.VerboseWriteLine("HotKeysComponent::ApplicationMainForm_Activated");
			this.UpdateFormActivation();
		}

		/// <summary>
		/// returns true, if the global hotkeys were set succesful
		/// </summary>
		private bool Activated
		{
			get 
			{
				return Hook != null;
			}
		}



		#region Construction
		public HotKeysComponent()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			Init();
		}

		public HotKeysComponent(IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();

			Init();

		}

		private void Init()
		{
		}

		private void PrvDispose()
		{
			// Removes the hot keys first, then drops event subscribers and links; nulling
			// ApplicationMainForm also unsubscribes from its activation events.
			DeinstallHotkeys();

			this.FrameTimeChanged = null;
			this.MediaBinSource = null;
			this.MediaPlayback = null;
			this.MediaProperty = null;
			this.ApplicationMainForm = null;
		}

		#endregion Construction

		#region ISupportInitialize Members

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			if (DesignMode)
				return;

			// Hot keys are installed here only if a foreground control exists; otherwise they wait
			// for the form's next activation.
			this.UpdateFormActivation();

		}

		#endregion

	#region Global Hot Keys
		#region Hook Initialisierung 

		/// <summary>
		/// Installation des Tastatur-Hooks zur globalen Abfangung der Tasten
		/// </summary>
		private void InstallHotkeys()
		{

			// Does nothing while a hook exists, so registrations are not repeated on each
			// activation.
			if (Hook == null)
			{

				Medulla.VerboseWriteLine("InstallHotkeys");

				Hook = new KeyboardHook();

				///erstellt das Ereignis
				Hook.KeyPressed += new EventHandler<KeyPressedEventArgs>(Hook_KeyPressed);


				// All registrations share one try block: a failure is only logged, the keys after
				// it are skipped, and the hook stays in place, so nothing is retried until it is
				// deinstalled.
				try
				{
					///hier werden alle Tastencodes angegeben die abgefangen werden sollen
					if (this.MediaPlayback != null)
					{
						Hook.RegisterHotKey(Service.ModifierKeys.None, Keys.MediaPlayPause);
						Hook.RegisterHotKey(Service.ModifierKeys.None, Keys.Play);
						Hook.RegisterHotKey(Service.ModifierKeys.None, Keys.MediaStop);
						Hook.RegisterHotKey(Service.ModifierKeys.None, Keys.Pause);

						// Ctrl+Enter reaches Hook_KeyPressed as Keys.Return, since Enter and
						// Return have the same value.
						Hook.RegisterHotKey(Service.ModifierKeys.Control, Keys.Space);
						Hook.RegisterHotKey(Service.ModifierKeys.Control, Keys.Enter);
					}

					if (this.MediaBinSource != null)
					{
						Hook.RegisterHotKey(Service.ModifierKeys.None, Keys.MediaNextTrack);
						Hook.RegisterHotKey(Service.ModifierKeys.None, Keys.MediaPreviousTrack);

						Hook.RegisterHotKey(Service.ModifierKeys.None, Keys.BrowserForward);
						Hook.RegisterHotKey(Service.ModifierKeys.None, Keys.BrowserBack);
					}

				}
				catch (Exception ex)
				{
					Medulla.VerboseException(ex);
				}

			}

		}

		/// <summary>
		/// deinstalliert den Hook, damit werden alle globalen
		/// Tasten auf ihre systemweiten Funktion zurückgesetzt
		/// </summary>
		private void DeinstallHotkeys()
		{
			if (Hook != null)
			{
				Medulla.VerboseWriteLine("DeinstallHotkeys");
				Hook.KeyPressed -= new EventHandler<KeyPressedEventArgs>(Hook_KeyPressed);
				// Unsubscribes before disposing and nulls Hook so the next UpdateFormActivation
				// creates a new one.
				Hook.Dispose();
				Hook = null;
			}
		}

		private void UpdateFormActivation()
		{

			// A null foreground control is taken as the application being in the background.
			if (Medulla.GetForegroundControl(true) == null)
			{
				DeinstallHotkeys();
			}
			else
			{
				InstallHotkeys();
			}

		}

		#endregion

		#region Actions

		private void TogglePlayback()
		{
			if (this.MediaPlayback != null)
			{
				this.MediaPlayback.TogglePlayback();
			}
		}

		private void StartPlayback()
		{
			if (this.MediaPlayback != null)
			{
				this.MediaPlayback.Play();
			}
		}

		private void StopPlayback()
		{
			if (this.MediaPlayback != null)
			{
				this.MediaPlayback.Stop();
			}
		}

		private void NextMedia()
		{
			if (this.MediaBinSource != null)
			{
				MediaBinSource.SelectNextOrFirstClip();
			}
		}

		private void PredMedia()
		{
			if (this.MediaBinSource != null)
			{
				MediaBinSource.SelectPredOrFirstClip();
			}
		}

		
		/// <summary>
		/// Steps the linked MediaProperty back one frame, then raises FrameTimeChanged either way.
		/// </summary>
		private void FrameBackward()
		{
			if (this.MediaProperty != null)
			{
				this.MediaProperty.FrameBackward();
			}

			OnFrameTimeChanged(EventArgs.Empty);
		}

		private void FrameForward()
		{
			if (this.MediaProperty != null)
			{
				this.MediaProperty.FrameForward();
			}

			OnFrameTimeChanged(EventArgs.Empty);
		}


		private void GotoIn()
		{
			if (this.MediaProperty != null)
			{
				this.MediaProperty.GotoIn();
			}

		}

		private void GotoOut()
		{
			if (this.MediaProperty != null)
			{
				this.MediaProperty.GotoOut();
			}
		}


		#endregion

	

		private void Hook_KeyPressed(object sender, KeyPressedEventArgs e)
		{
			Medulla.VerboseEvent("HotKey pressed: " + e.ToString());

			// Only e.Key is checked, so Space and Return toggle playback whatever modifiers the
			// hook reports.
			switch(e.Key)
			{
				case Keys.MediaNextTrack:
				{
					NextMedia();
					break;
				}
				case Keys.MediaPlayPause:
				{
					TogglePlayback();
					break;
				}
				case Keys.MediaPreviousTrack:
				{
					PredMedia();
					break;
				}
				case Keys.Pause:
				case Keys.MediaStop:
				{
					StopPlayback();
					break;
				}
				case Keys.Play:
				{
					StartPlayback();
					break;
				}
				case Keys.Return:
				case Keys.Space:
				{
					TogglePlayback();
					break;
				}
				// InstallHotkeys registers no numpad keys, so these cases act only if the hook
				// reports such keys: 4 and 9 step back, 3 and 6 forward, 7 and 1 jump to in and
				// out, 2 and 8 select next and previous clip.
				case Keys.NumPad4:
				case Keys.NumPad9:
				{
					FrameBackward();
					break;
				}
				case Keys.NumPad3:
				case Keys.NumPad6:
				{
					FrameForward();
					break;
				}

				case Keys.NumPad7:
				{
					GotoIn();
					break;
				}
				case Keys.NumPad1:
				{
					GotoOut();
					break;
				}
				case Keys.NumPad2:
				{
					NextMedia();
					break;
				}
				case Keys.NumPad8:
				{
					PredMedia();
					break;
				}
				case Keys.BrowserForward:
				{
					NextMedia();
					break;
				}
				case Keys.BrowserBack:
				{
					PredMedia();
					break;
				}

				///hier können alle Tasten hinzugefügt werden die abgefangen werden sollen
				case Keys.Snapshot:
				// These keys, like any other unlisted key, are ignored.
				case Keys.NumPad5:
				case Keys.BrowserRefresh:
				case Keys.BrowserStop:
				case Keys.BrowserSearch:
				case Keys.BrowserFavorites:
				case Keys.BrowserHome:
				case Keys.VolumeMute:
				case Keys.VolumeDown:
				case Keys.VolumeUp:
				{
					break;
				}
				default:
				{
					break;
				}
			}
		}

	#endregion Global Hot Keys

		private System.ComponentModel.IContainer components;

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// PrvDispose runs only on explicit disposal, before the designer container is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				PrvDispose();
			}

			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
