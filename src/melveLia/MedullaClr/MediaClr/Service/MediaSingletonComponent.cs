/*
 * Holds application-wide media preferences in one shared instance, and offers helpers that resolve
 * media paths against a base folder and open files through the shell. The first instance
 * constructed, or one created lazily by Singleton, fills the static slot, and disposing that
 * instance empties it again. Most preferences live in fields. ShowForensicDetails, SaveLogginPDF
 * and OnscreenTextStyle read and write the persistent user store on every access. Setters raise
 * PropertyChanged only after a real change, outside BeginInit/EndInit and while DisableNotifyCount
 * is zero; the field-backed ones also stay silent in the designer. WriteTo feeds Serialize,
 * ToValueSet and ToComObject, and Deserialize applies stored values back with one batched
 * notification.
 */
namespace melveLia.MedullaClr.MediaClr.Service
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;

	using melveLia.MedullaClr;

	/// <summary>
	/// Summary description for MediaSingletonComponent
	/// </summary>
	public class MediaSingletonComponent : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize
	{
		#region constructor
		public MediaSingletonComponent()
		{
			this.InitializeComponent();
			PrvInit();
		}

		/// <summary>
		/// Registers with the designer container before initialising; a null container throws at
		/// container.Add.
		/// </summary>
		public MediaSingletonComponent(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			this.InitializeComponent();
			PrvInit();
		}

		private void  PrvInit()
		{
 			// Only the first live instance claims the slot. Later instances never replace it, so
 			// settings changed on them are not seen through Singleton.
 			if ( mSingleton == null )
				mSingleton = this;
		}

		private void  PrvDispose()
		{
 			this.PropertyChanged = null;
			// Only the instance that owns the slot clears it. The next Singleton read then creates
			// a fresh instance, unless Lock has been called.
			if ( this == mSingleton )
				mSingleton = null;
		}
		#endregion

		#region ISupportInitialize Interface

		/// <summary>
		/// False between BeginInit and EndInit. While false, setters still store values but raise
		/// no PropertyChanged, and EndInit raises no catch-up event for changes made in between.
		/// </summary>
		private bool		Initialized = true;

		public void  BeginInit()
		{
			this.Initialized = false;
		}


		public void  EndInit()
		{
			this.Initialized = true;
		}


		#endregion

		#region Events
		/// <summary>
		/// <para>
		/// Tritt auf, wenn sich eine zuweisungsfähige Eigenschaft ändert
		/// </para>
		/// </summary>
		/// <param name="sender">sender : MediaSingletonComponent</param>
		/// <param name="e">e : EventArgs</param>
		public event				System.EventHandler 		PropertyChanged;
		/// <summary>
		/// <para>
		/// Setzt das Event OnPropertyChanged
		/// </para>
		/// </summary>
		/// <param name="e">e : EventArgs</param>
		public void					OnPropertyChanged(System.EventArgs e)
		{
			// Every setter passes EventArgs.Empty, so subscribers learn only that some preference
			// changed, not which one.
			if ( this.PropertyChanged != null )
				this.PropertyChanged(this, e);
		}
		#endregion

		#region Properties
		public static MediaSingletonComponent Singleton 
		{
			get
			{
				// Lazy creation happens only while no Lock has been taken. After Lock, a missing
				// instance stays missing and this getter returns null.
				if ( mSingleton == null && mLockCount == 0)
					mSingleton	= new MediaSingletonComponent();

				return mSingleton;
			}	   
		}
		
		private static MediaSingletonComponent		mSingleton	= null;
		/// <summary>
		/// Incremented by Lock, and nothing in this class decrements it. Once any Lock call has
		/// happened, Singleton stops creating instances.
		/// </summary>
		private static int							mLockCount  = 0;
		
		/// <summary>
		/// <para>
		///	Link auf ein Setup, das benötige Audio/Video Codecs installiert
		/// </para>
		/// </summary>
		[Category("Setups"),DefaultValue(typeof(string),"https://www.vendor.example"),Description("Link auf ein Setup, das benötige Audio/Video Codecs installiert")]
		public string				SetupPathForInstallRecommendedCodecs
		 {
			 get 
			 {
				return this.mSetupPathForInstallRecommendedCodecs;
			 }
			 set 
			 {
				 if ( this.mSetupPathForInstallRecommendedCodecs != value ) 
				 {
					 this.mSetupPathForInstallRecommendedCodecs = value;
					 // This guard is shared by every field-backed setter. The new value is always
					 // stored, but the event fires only after initialisation, outside a
					 // Deserialize batch and outside the designer.
					 if ( this.Initialized && this.DisableNotifyCount == 0 && !Medulla.IsInDesigner )
						OnPropertyChanged(EventArgs.Empty);
				 }
			 }
		 }

		private string				mSetupPathForInstallRecommendedCodecs	= "https://www.vendor.example";

		/// <summary>
		/// <para>
		///		Time Code Format
		/// </para>
		/// </summary>
		[Category("Preferences"),DefaultValue(typeof(TimeCodeFormatType), "Unspecified"), Browsable(true)]
		public TimeCodeFormatType		TimeCodeFormat
		 {
			 get 
			 {
				 return this.mTimeCodeFormat;
			 }
			 set 
			 {
				 if ( this.mTimeCodeFormat != value ) 
				 {
					 this.mTimeCodeFormat = value;
					 if ( this.Initialized && this.DisableNotifyCount == 0 && !Medulla.IsInDesigner )
						OnPropertyChanged(EventArgs.Empty);
				 }
			 }
		 }

		private TimeCodeFormatType	mTimeCodeFormat  = TimeCodeFormatType.Unspecified;

		/// <summary>
		/// <para>
		/// 	Steuert rad forward 
		/// </para>
		/// </summary>
		[Category("Preferences"), DefaultValue(true),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool					MouseWheelForward
		 {
			 get 
			 {
				 return this.mMouseWheelForward;
			 }
			 set 
			 {
				 if ( this.mMouseWheelForward != value ) 
				 {
					 this.mMouseWheelForward = value;
					 if ( this.Initialized && this.DisableNotifyCount == 0 && !Medulla.IsInDesigner )
						OnPropertyChanged(EventArgs.Empty);
				 }
			 }
		 }

		private bool				mMouseWheelForward		= true;

		[Category("Preferences"), DefaultValue(false), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ShowForensicDetails
		{
			 get 
			 { 
				 bool b_result;
				 // Not cached: every read queries the persistent user store.
				 Medulla.PersistentEnvarcGetBool(this.EnvLOcation, MediaParam.ID_ShowForensicDetails,out b_result, false);
				return b_result;
			 }
			 set 
			 {
				// Returns before touching the persistent store when running in the designer, which
				// is why the notify check below has no IsInDesigner test.
				if ( Medulla.IsInDesigner ) return;
				bool b_now;
				// Reads the stored value first, so an unchanged assignment neither rewrites the
				// store nor raises PropertyChanged.
				Medulla.PersistentEnvarcGetBool(this.EnvLOcation, MediaParam.ID_ShowForensicDetails,out b_now, false);
				 if ( b_now != value )
				 {
					 Medulla.PersistentEnvarcSetBool(this.EnvLOcation, MediaParam.ID_ShowForensicDetails, value);
					 if ( this.Initialized && this.DisableNotifyCount == 0 )
						OnPropertyChanged(EventArgs.Empty);
				 }
 			 }
		 }
		/// <summary>
		/// User scope is used for every persistent preference in this class.
		/// </summary>
		private readonly Envarc_Location EnvLOcation = Envarc_Location.User;

		[Category("Preferences"), DefaultValue(false), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool SaveLogginPDF
		{
			 get 
			 { 
				 bool b_result;
				 // Uses the same store-backed pattern as ShowForensicDetails under its own key. It
				 // is not part of WriteTo, so Serialize and Deserialize leave it alone.
				 Medulla.PersistentEnvarcGetBool(this.EnvLOcation, MediaParam.ID_SaveLogginPDF,out b_result,false);
				return b_result;
			 }
			 set 
			 {
				if ( Medulla.IsInDesigner ) return;
				bool b_now;
				Medulla.PersistentEnvarcGetBool(this.EnvLOcation, MediaParam.ID_SaveLogginPDF,out b_now,false);
				 if ( b_now != value )
				 {
					 Medulla.PersistentEnvarcSetBool(this.EnvLOcation, MediaParam.ID_SaveLogginPDF, value);
					 if ( this.Initialized && this.DisableNotifyCount == 0 )
						OnPropertyChanged(EventArgs.Empty);
				 }
 			 }
		 }

		[Category("Preferences"), DefaultValue(false), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		 public OnscreenTextStyle OnscreenTextStyle
		 {
			 get 
			 {
				 // Each read builds a new object and loads it from the store. Edits to the
				 // returned object are not saved until it is assigned back through the setter.
				 OnscreenTextStyle res = new OnscreenTextStyle();
				 res.PersistentEnvarcLoad();
 				 return res;
			 }
			 set 
			 {
				if ( Medulla.IsInDesigner ) return;
				 // There is no equality check. Every assignment saves, and raises PropertyChanged
				 // when notifications are allowed.
				 value.PersistentEnvarcSave();
				 if ( this.Initialized && this.DisableNotifyCount == 0 )
						OnPropertyChanged(EventArgs.Empty);
 			 }
		 }


		[Category("Preferences"),DefaultValue(true)]
		public bool					NumBlockNavigation
		 {
			 get 
			 {
				 return this.mNumBlockNavigation;
			 }
			 set 
			 {
				 if ( this.mNumBlockNavigation != value ) 
				 {
					 this.mNumBlockNavigation = value;
					 if ( this.Initialized && this.DisableNotifyCount == 0 && !Medulla.IsInDesigner )
						OnPropertyChanged(EventArgs.Empty);
				 }
			 }
		 }

		private bool				mNumBlockNavigation  = true;

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TimeMeasureType			TimeMeasure
		{
			get 
			{
				return this.mTimeMeasure;
			}
			set 
			{
				if ( this.mTimeMeasure != value ) 
				{
					this.mTimeMeasure = value;
					if ( this.Initialized && this.DisableNotifyCount == 0 && !Medulla.IsInDesigner )
						OnPropertyChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Starts at the enum's zero value and travels through WriteTo and Deserialize as its
		/// integer cast.
		/// </summary>
		private TimeMeasureType		mTimeMeasure;

		/// <summary>
		/// <para>
		/// 	Der aktuell einzustellende Pfad
		/// </para>
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string		BaseMediaPath
		{
			get 
			{
				return this.mBaseMediaPath;
			}
			set 
			{
				// Unlike the other properties, this raises no PropertyChanged and is not
				// serialized. SolveMediaPath and ReduceMediaPath read it from the shared instance
				// only.
				this.mBaseMediaPath = value;
			}
		}

		private			string		mBaseMediaPath;
		
		#endregion

		#region Time Span Preferences

		/// <summary>
		/// <para>
		///		Show time span arrows in the timeline
		/// </para>
		/// </summary>
		[Category("Preferences"),DefaultValue(true)]
		public bool					TimelineShowTimeSpan
		 {
			 get 
			 {
				 return this.mTimelineShowTimeSpan;
			 }
			 set 
			 {
				 if ( this.mTimelineShowTimeSpan != value ) 
				 {
					 this.mTimelineShowTimeSpan = value;
					 if ( this.Initialized && this.DisableNotifyCount == 0 && !Medulla.IsInDesigner )
						OnPropertyChanged(EventArgs.Empty);
				 }
			 }
		 }

		private bool				mTimelineShowTimeSpan	= true;
		#endregion
		public static void Lock()
		{
			// Only affects lazy creation in Singleton; an already existing shared instance stays
			// available.
			MediaSingletonComponent.mLockCount++;
		}

		private static Guid GetTimeCodeFormatGuid( TimeCodeFormatType fmt )
		{
			// Only the two SMPTE formats have identifiers. Unspecified and any other value map to
			// Guid.Empty, which GetGetTimeCodeFormatEnum maps back to Unspecified.
			switch ( fmt )
			{
				case TimeCodeFormatType.SSMPTE_DROPPED: 
					return MediaParam.TimecodeFormat_SmpteDropped;
				case TimeCodeFormatType.Non_SMPTE_DROPPED: 
					return MediaParam.TimecodeFormat_SmpteNonDropped;
			}
			return Guid.Empty;
		}
		private static TimeCodeFormatType GetGetTimeCodeFormatEnum( Guid id )
		{
			if ( id == MediaParam.TimecodeFormat_SmpteDropped )
				return TimeCodeFormatType.SSMPTE_DROPPED;
			if ( id == MediaParam.TimecodeFormat_SmpteNonDropped )
				return TimeCodeFormatType.Non_SMPTE_DROPPED;

			return TimeCodeFormatType.Unspecified;
		}

		#region Media Path Tools
		/// <summary>
		/// <para>
		/// 	Löst einen Media Pfad so auf, daß die relativen Pfading der Media berücksichtigt wird
		/// </para>
		/// </summary>
		/// <param name="path">path : string ( Der einzustellende Pfad )</param>
		/// <returns>string</returns>
		public static string		SolveMediaPath(string path)
		{
			string bmp = MediaSingletonComponent.Singleton.BaseMediaPath;
			// Only relative paths are joined to the base. For example, base C:\media and
			// clips\a.avi give C:\media\clips\a.avi. Rooted, null or empty paths, or an empty
			// base, come back unchanged.
			if ( !string.IsNullOrEmpty(path) && !string.IsNullOrEmpty(bmp) && !System.IO.Path.IsPathRooted(path) )
				path = System.IO.Path.Combine(bmp, path);

			return path;
		}

		public static string		ReduceMediaPath(string path)
		{
			string bmp = MediaSingletonComponent.Singleton.BaseMediaPath;
			// Walks up the parent folders of a rooted path until one equals the base path,
			// ignoring case. For base C:\media and C:\media\clips\a.avi, the walk passes
			// C:\media\clips, stops at C:\media and returns clips\a.avi.
			if ( !string.IsNullOrEmpty(path) && !string.IsNullOrEmpty(bmp) && System.IO.Path.IsPathRooted(path) )
			{
				string scheme = path;
				do
				{
					// GetDirectoryName returns null above the root. That ends the loop when no
					// parent matches and leaves the path unchanged.
					scheme = System.IO.Path.GetDirectoryName(scheme);
				}while ( string.Compare(scheme, bmp, true) != 0  && bmp.Length < path.Length && !string.IsNullOrEmpty(scheme));
				if ( !string.IsNullOrEmpty(scheme) && string.Compare(scheme, bmp, true) == 0 )
					path = path.Substring(scheme.Length + 1);
			}
			return path;
		}

		#endregion

		/// <summary>
		/// <para>
		/// 	Startet einen Media-Player mittels shell (z.B. .pdf Dokumente)
		/// </para>
		/// </summary>
		/// <param name="path">path : string ( am die zu startende Media )</param>
		public void			Show(string path)
		{
            try
            {
                // Hands the path to Process.Start. Failures are logged and shown in an error box
                // instead of propagating to the caller.
                System.Diagnostics.Process.Start(path);
            }
            catch (Exception e)
            {
                Medulla.VerboseWriteLine(e.StackTrace + "\n" + e.Message);
                System.Windows.Forms.MessageBox.Show(e.Message, Localize.Title_Error_7866AE3950D24762939DF1163877635E);
            }
        }

        public void PerformInstallRecommendedCodecs()
        {
            // With no setup path nothing is launched, yet the wait and the message below still
            // run.
            if (!string.IsNullOrEmpty(this.SetupPathForInstallRecommendedCodecs))
            {
                this.Show(this.SetupPathForInstallRecommendedCodecs);
            }
            // Blocks the calling thread for one second before the information box appears.
            System.Threading.Thread.Sleep(1000);
            System.Windows.Forms.MessageBox.Show(Localize.Dialog_RestartApp_A89471E733B9450B86E49B648D4F6FFD, Localize.Title_Information_58C9BE9A8F304891AFA16494DC05C8D8);
        }

        public void WriteTo(ValueSet vs)
		{
			// Writes six values. The time code format goes out as a Guid and TimeMeasure as its
			// integer, matching what Deserialize reads back.
			vs.SetGuid(MediaParam.ID_TimecodeFormatType,GetTimeCodeFormatGuid(this.TimeCodeFormat));
			vs.SetBool(MediaParam.ID_MouseWheelForward, this.MouseWheelForward);
			vs.SetBool(MediaParam.ID_NumBlockNavigation, this.NumBlockNavigation);
			vs.SetBool(MediaParam.ID_TimelineShowTimeSpan, this.TimelineShowTimeSpan);
			// Taken from the persistent store, so the written value reflects the store at the
			// moment of writing.
			vs.SetBool(MediaParam.ID_ShowForensicDetails, this.ShowForensicDetails);
			vs.SetSINT32(MediaParam.ID_TimeMeasureType,(int)this.TimeMeasure);
		}
		#region Serialization

		public void Serialize( MedullaSerialization writer )
		{
			//
			// In Enumeration schreiben 
			//
			MedullaSerialization ser = new MedullaSerialization();
			// Opens an entry keyed by ID_MediaSingleton under writer. The values are then placed
			// through writer's element set, and CommitFinished completes the entry.
			ser.CreateEnum(writer, MediaParam.ID_MediaSingleton);
			//
			// alles auf den Stack legen
			//
			ValueSetObject stack  = writer.ObtainElements();
			this.WriteTo(stack);
			//
			// Commit auf FInish
			//
			ser.CommitFinished();
		}


		public void Deserialize( MedullaSerialization reader )
		{
			try
			{
				// Suppresses the event from each setter, so a load raises a single PropertyChanged
				// at the end.
				this.DisableNotifyCount++;
				MedullaSerialization elements = new MedullaSerialization();
				// If the stream has no entry for this component, every preference keeps its
				// current value.
				if ( elements.OpenIfExist(reader, MediaParam.ID_MediaSingleton) )
				{
					ValueSetObject stack  = reader.ObtainElements();

					// Each key is applied only if present, so data lacking a key keeps the current
					// value for it.
					if ( stack.ContainsGuid(MediaParam.ID_TimecodeFormatType) )
						this.TimeCodeFormat = GetGetTimeCodeFormatEnum(stack.GetGuid(MediaParam.ID_TimecodeFormatType));

					if ( stack.ContainsBool(MediaParam.ID_MouseWheelForward) )
						this.MouseWheelForward = stack.GetBool(MediaParam.ID_MouseWheelForward);
					if ( stack.ContainsBool(MediaParam.ID_NumBlockNavigation) )
						this.NumBlockNavigation = stack.GetBool(MediaParam.ID_NumBlockNavigation);
					if ( stack.ContainsBool(MediaParam.ID_TimelineShowTimeSpan) )
						this.TimelineShowTimeSpan = stack.GetBool(MediaParam.ID_TimelineShowTimeSpan);
					if ( stack.ContainsBool(MediaParam.ID_ShowForensicDetails) )
						this.ShowForensicDetails = stack.GetBool(MediaParam.ID_ShowForensicDetails);
					if ( stack.ContainsSINT32(MediaParam.ID_TimeMeasureType) )
						this.TimeMeasure = (TimeMeasureType)stack.GetSINT32(MediaParam.ID_TimeMeasureType);

				}
			}
			catch ( Exception ex )
			{
				// Any failure is logged and swallowed; values applied before it stay applied.
				Medulla.VerboseException(ex);
			}
			finally 
			{
				this.DisableNotifyCount--;
			}
			// Fires after every load, even when nothing changed or the entry was missing.
			if ( this.DisableNotifyCount  == 0)
				OnPropertyChanged(EventArgs.Empty);
		}


		public ValueSet ToValueSet()
		{
			ValueSetObject res = new ValueSetObject();
			// Create is called before writing. ToComObject follows the same sequence and then
			// converts the filled set.
			res.Create();
			this.WriteTo(res);
			return res;
		}

		public ComObject ToComObject()
		{
			ValueSetObject res = new ValueSetObject();
			res.Create();
			this.WriteTo(res);
			return res.ToComObject();
		}

		#endregion
		#region dispose

		/// <summary>
		/// <para>
		/// Ressourcen freigeben.
		/// </para>
		/// </summary>
		/// <param name="disposing">
		/// <para>
		/// true, um verwaltete und nicht verwaltete Ressourcen freizugeben, andernfalls false.
		/// </para>
		/// </param>
		protected override void Dispose( bool disposing )
		{
			// PrvDispose runs only on explicit disposal, releasing the shared slot and all
			// handlers; finalizer-driven calls skip it.
			if( disposing )
				PrvDispose();

			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer-generierter Code

		/// <summary>
		/// <para>
		/// Erforderliche Methode für die Designerunterstützung - 
		/// </para>
		/// <para>
		/// der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </para>
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// Raised only during Deserialize; every notifying setter checks it.
		/// </summary>
		private int								DisableNotifyCount	= 0;
		private System.ComponentModel.IContainer components;

	}
}
