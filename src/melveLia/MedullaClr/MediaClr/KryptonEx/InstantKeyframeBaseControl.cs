/*
 * A base WinForms user control that links a keyframe editor service and a media property to the
 * editing controls a derived class places on it. Values are read and written through the service,
 * cast to ValueEditor, by the TryRead and Apply helpers. Update refreshes the controls only when
 * the service's ModifyCount has moved, and it runs on playing changes and on time changes made
 * while paused. Setup follows ISupportInitialize: the first EndInit only marks construction, and
 * the second runs OnInitControl, links the gadget and subscribes to palette changes. Enabled
 * state, neutralized state and the Krypton palette set the style of child controls.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.pSystemClr;



using ComponentFactory.Krypton.Toolkit;
using melveLia.UI.Controls;
using melveLia.MedullaClr.MediaClr.Krypton;
using static melveLia.UI.Controls.ValueSliderControl;
using melveLia.MedullaClr.MediaClr.Service;


namespace melveLia.MedullaClr.MediaClr.KryptonEx
{
	//*-------------------------------------------------------------------------
	//  KryptonInstantControls//
	//-------------------------------------------------------------------------*
	
	public class InstantKeyframeBaseControl : UserControl, ISupportInitialize, IInstantKeyframeControl, IInstantKeyframeElement, IInstantKeyframeElementStyle
	{
		//- Members ----------------------------------------------------------------
		bool mNeutralizeSupported = true;
		/// <summary>
		/// The effective enabled state: base.Enabled combined with the service's Enabled. Only
		/// UpdateEnableState changes it, through the Enabled property.
		/// </summary>
		bool mEnabled = true;

		//- Members Property -------------------------------------------------------
		IMediaKeyframeInstantEditorService mInstantEditorService;
		/// <summary>
		/// Assigned through the InstantEditorService property, which also forwards it to the
		/// gadget.
		/// </summary>
		MediaPropertyComponent mMediaProperty;
		/// <summary>
		/// Starts as the enum's default value, and only derived classes set it, through the
		/// protected Neutralized setter.
		/// </summary>
		TripleBoolean mNeutralized;
		TripleBoolean mInstantKeyframeGadgetVisible;
		/// <summary>
		/// Either link property can be set before the gadget exists, so EndInit forwards both links
		/// again once OnInitControl has named the gadget.
		/// </summary>
		InstantKeyframeGadgetControl mInstantKeyframeGadget;

		//- Members Property -------------------------------------------------------
		uint mLastModifyCount = 0xFFFFFFFF;

		//- Members ----------------------------------------------------------------
		bool BaseConstructed = false;
		/// <summary>
		/// Set on the first HeadColor assignment and never cleared here; after that, palette
		/// changes no longer reset BackColor to DefaultBackColor.
		/// </summary>
		bool HeadColorOverwritesBackColor;

		//- Members ----------------------------------------------------------------
		int ForceUpdateCounter = 0;
		/// <summary>
		/// A nesting counter that is above zero while this class runs init, reset or update or
		/// pushes values into its own child controls; derived code can read it. Each increment has
		/// a decrement in a finally block, so the count stays balanced when an exception is thrown.
		/// </summary>
		protected int DisableNotifyCount = 0;

		//-Construction --------------------------------------------------------
		public InstantKeyframeBaseControl()
		{
			// A control built without BeginInit/EndInit still reacts to media events, because
			// Initialized is already true.
			Initialized = true;
			InitializeComponent();
		}

		//*******************
		// Dispose
		//*******************
		protected virtual void PrvDispose()
		{
			// KryptonManager.GlobalPaletteChanged is static, so a handler left attached would keep
			// this control reachable and call into it after disposal.
			KryptonManager.GlobalPaletteChanged -= KryptonManager_GlobalPaletteChanged;

			// Going through the property setters also unlinks the gadget and removes the media
			// event handlers.
			InstantEditorService = null;
			MediaProperty = null;
			InstantKeyframeGadget = null;
		}

		//*******************
		// ISupportInitialize
		//*******************
		public void BeginInit()
		{
			// MediaProperty events are ignored from here until the second EndInit sets Initialized
			// again.
			Initialized = false;
		}

		//*******************
		// ISupportInitialize
		//*******************
		public void EndInit()
		{
			// After BeginInit and a single EndInit, the method returns before Initialized is set,
			// so media events stay ignored until EndInit is called a second time.
			if( !BaseConstructed )
			{
				// when base.EndInit is called, 
				// the services are not assigned
				BaseConstructed = true;
				return;
			}

			// At design time none of the linking runs, but Initialized is still set true below.
			if( !( DesignMode || Medulla.IsInDesigner ) )
			{
				try
				{
					DisableNotifyCount++;

					// The derived control names its gadget here, so the gadget is linked after it.
					OnInitControl();

					// The property setters forward links only to a gadget that already exists, so
					// values set earlier reach it here.
					if( InstantKeyframeGadget != null )
					{
						if( MediaProperty != null )
							InstantKeyframeGadget.MediaProperty = MediaProperty;
						if( InstantEditorService != null )
							InstantKeyframeGadget.InstantEditorService = InstantEditorService;
					}

					// Paired with the removal in PrvDispose.
					KryptonManager.GlobalPaletteChanged += KryptonManager_GlobalPaletteChanged;

					// Lets the derived class apply its first enabled styling once its controls
					// exist.
					OnControlEnabledChanged();
				}
				catch( Exception ex )
				{
					// The exception is logged and not rethrown, and Initialized is still set true
					// afterwards.
					Medulla.VerboseException( ex );
				}
				finally
				{
					DisableNotifyCount--;
				}
			}

			Initialized = true;
		}

		//*******************
		// InstantEditorService
		//*******************
		[Category( "Linking" )]
		[System.ComponentModel.DefaultValue( typeof( IMediaKeyframeInstantEditorService ), "null" )]
		public IMediaKeyframeInstantEditorService InstantEditorService
		{
			get
			{
				return mInstantEditorService;
			}
			set
			{
				// There is no equality check, so every assignment forwards the value to the gadget
				// again and recomputes visibility, since visibility depends on the service's
				// TimeVariantAllowed.
				mInstantEditorService = value;

				if( InstantKeyframeGadget != null )
					InstantKeyframeGadget.InstantEditorService = value;

				UpdateInstantKeyframeGadgetVisibility();
			}
		}

		//*******************
		// MediaProperty
		//*******************
		[Category( "Linking" )]
		[System.ComponentModel.DefaultValue( typeof( MediaPropertyComponent ), "null" )]
		public MediaPropertyComponent MediaProperty
		{
			get
			{
				return mMediaProperty;
			}
			set
			{
				// Assigning the same instance again does nothing, so handlers are never attached
				// twice.
				if( mMediaProperty !=  value )
				{
					if( mMediaProperty != null )
					{
						// Handlers are removed from the old property before the swap so it stops
						// driving this control.
						mMediaProperty.MediaTimeChanged -= MediaProperty_MediaTimeChanged;
						mMediaProperty.PlayingChanged -= MediaProperty_PlayingChanged;
					}

					mMediaProperty = value;

					// The gadget gets the new value, null included, before the handlers are
					// attached to it.
					if( InstantKeyframeGadget != null )
						InstantKeyframeGadget.MediaProperty = value;

					if( mMediaProperty != null )
					{
						mMediaProperty.MediaTimeChanged += MediaProperty_MediaTimeChanged;
						mMediaProperty.PlayingChanged += MediaProperty_PlayingChanged;
					}
				}
			}
		}

		//*******************
		// MediaProperty_PlayingChanged
		//*******************
		private void MediaProperty_PlayingChanged( object sender, EventArgs e )
		{
			// Update itself does nothing unless the service's ModifyCount has changed.
			if( Initialized )
			{
				Update();
			}
		}

		//*******************
		// MediaProperty_MediaTimeChanged
		//*******************
		private void MediaProperty_MediaTimeChanged( object sender, EventArgs e )
		{
			if( Initialized )
			{
				// Time changes refresh the controls only while paused and online; during playback
				// only PlayingChanged triggers a refresh.
				if( !MediaProperty.Playing && MediaProperty.Online )
				{
					Update();
				}
			}
		}

		[Browsable(false)]
		public pSystemClr.TripleBoolean Neutralized
		{
			get
			{
				return mNeutralized;
			}
			protected set
			{
				if( mNeutralized != value )
				{
					mNeutralized = value;

					// The derived hook runs first, then the registered manager, if any, is told
					// through TouchState.
					OnNeutralizedChanged();

					if( RegisteredManager != null )
						RegisteredManager.TouchState();
				}
			}
		}

		[Category( "Config" )]
		[DefaultValue( true )]
		[Description( "Should Neutral-Button displayed" )]
		public bool NeutralizeSupported
		{
			get
			{
				return mNeutralizeSupported;
			}
			set
			{
				if( mNeutralizeSupported != value )
				{
					mNeutralizeSupported = value;

					OnNeutralizeSupportedChanged();
				}
			}
		}

		/// <summary>
		/// Only False hides the gadget; Undefined and True both leave the decision to the service.
		/// </summary>
		[Category( "Config" )]
		[DefaultValue( TripleBoolean.Undefined )]
		public TripleBoolean InstantKeyframeGadgetVisible
		{
			get
			{
				return mInstantKeyframeGadgetVisible;
			}
			set
			{
				if( mInstantKeyframeGadgetVisible != value )
				{
					mInstantKeyframeGadgetVisible = value;
					UpdateInstantKeyframeGadgetVisibility();
				}
			}
		}

		/// <summary>
		/// False between BeginInit and the second EndInit; it gates the media event handlers.
		/// </summary>
		protected bool Initialized
		{
			get; private set;
		}

		/// <summary>
		/// Set by Register and cleared by Unregister; Neutralized changes are reported to it.
		/// </summary>
		protected IInstantManager RegisteredManager
		{
			get; private set;
		}

		/// <summary>
		/// This hides Control.Enabled inside the class hierarchy, while the explicit
		/// IInstantKeyframeControl.Enabled below reads and writes the real base.Enabled. The setter
		/// calls OnControlEnabledChanged only on an actual change.
		/// </summary>
		protected bool Enabled
		{
			get
			{
				return mEnabled;
			}
			private set
			{
				if( mEnabled != value )
				{
					mEnabled = value;
					OnControlEnabledChanged();
				}
			}
		}

		/// <summary>
		/// Derived classes set it through SetInstantKeyframeGadget; each change recomputes the
		/// gadget's visibility.
		/// </summary>
		protected InstantKeyframeGadgetControl InstantKeyframeGadget
		{
			get
			{
				return mInstantKeyframeGadget;
			}
			private set
			{
				if( mInstantKeyframeGadget != value )
				{
					mInstantKeyframeGadget = value;
					UpdateInstantKeyframeGadgetVisibility();
				}
			}
		}

		//*******************
		// DefaultBackColor
		//*******************
		public Color DefaultBackColor
		{
			get
			{
				// Read from the current global palette on every access, so it follows palette
				// switches.
				return KryptonManager.CurrentGlobalPalette.GetBackColor1( PaletteBackStyle.ControlAlternate, PaletteState.Normal );
			}
		}

		//*******************
		// Margin
		//*******************
		[Browsable( true )]
		[DefaultValue( typeof( Padding ), "0,0,0,1" )]
		public new Padding Margin
		{
			get
			{
				return base.Margin;
			}
			set
			{
				base.Margin = value;
			}
		}

		//*******************
		// AutoSize
		//*******************
		[Browsable( true )]
		[DefaultValue( true )]
		public new bool AutoSize
		{
			get
			{
				return base.AutoSize;
			}
			set
			{
				base.AutoSize = value;
			}
		}

		//*******************
		// MinimumSize
		//*******************
		[Browsable( false )]
		[DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Hidden )]
		public new Size MinimumSize
		{
			get
			{
				return base.MinimumSize;
			}
			set
			{
				base.MinimumSize = value;
			}
		}

		//*******************
		// MaximumSize
		//*******************
		[Browsable( false )]
		[DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Hidden )]
		public new Size MaximumSize
		{
			get
			{
				return base.MaximumSize;
			}
			set
			{
				base.MaximumSize = value;
			}
		}

		//*******************
		// HeadColor
		//*******************
		[Browsable( false )]
		[DesignerSerializationVisibilityAttribute( DesignerSerializationVisibility.Hidden )]
		public Color HeadColor
		{
			get
			{
				// Returns the blended BackColor, not the value last assigned.
				return BackColor;
			}
			set
			{
				try
				{
					// The blend is one part head color to two parts palette color, per channel.
					// With value (255,0,0) and d (240,240,240): R=(255+480)/3=245 and
					// G=B=(0+480)/3=160, giving (245,160,160). The largest possible sum is
					// (255+510)/3=255, so a channel never goes out of range.
					Color d = DefaultBackColor;
					HeadColorOverwritesBackColor = true;
					BackColor = Color.FromArgb( 
						(value.R + d.R * 2) / 3, 
						(value.G + d.G * 2) / 3, 
						(value.B + d.B * 2) / 3 );
					OnStyleChanged();
				}
				catch( Exception ex )
				{
					Medulla.VerboseException( ex );
				}
			}
		}

		//*******************
		// Register
		//*******************
		public void Register( IInstantManager manager )
		{
			// Only one manager is held; a second Register replaces the first.
			RegisteredManager = manager;
		}

		//*******************
		// Unregister
		//*******************
		public void Unregister( IInstantManager manager )
		{
			// The argument is not checked; any call clears the registered manager.
			RegisteredManager = null;
		}

		//*******************
		// OnInitControl
		//*******************
		public virtual void OnInitControl()
		{
		}

		//*******************
		// OnControlEnabledChanged
		//*******************
		public virtual void OnControlEnabledChanged()
		{
		}

		//*******************
		// OnStyleChanged
		//*******************
		public virtual void OnStyleChanged()
		{
		}

		//*******************
		// OnNeutralizedChanged
		//*******************
		public virtual void OnNeutralizedChanged()
		{
		}

		//*******************
		// OnNeutralizeSupportedChanged
		//*******************
		public virtual void OnNeutralizeSupportedChanged()
		{
		}

		//*******************
		// OnReset
		//*******************
		public virtual void OnReset()
		{
		}

		//*******************
		// OnUpdate
		//*******************
		public virtual void OnUpdate()
		{
		}

		//*******************
		// Reset
		//*******************
		public void Reset()
		{
			try
			{
				DisableNotifyCount++;

				// The service is switched to time-invariant before the derived class resets its
				// controls.
				if( InstantEditorService != null )
					InstantEditorService.TimeInvariant = true;

				OnReset();
			}
			catch( Exception ex )
			{
				Medulla.VerboseException( ex );
			}
			finally
			{
				DisableNotifyCount--;
			}
		}

		//*******************
		// Update
		//*******************
		public void Update()
		{
			if( InstantEditorService != null )
			{
				try
				{
					DisableNotifyCount++;

					// Writes made through the Apply helpers move mLastModifyCount to the service's
					// count, so they do not trigger a refresh here.
					System.UInt32 c = InstantEditorService.ModifyCount;
					if( mLastModifyCount != c )
					{
						mLastModifyCount = c;
						// The effective Enabled is recomputed first, so the gadget and OnUpdate
						// see the current state.
						UpdateEnableState();

						if( InstantKeyframeGadget != null )
						{
							// The gadget follows the combined state, not just base.Enabled.
							InstantKeyframeGadget.Enabled = Enabled;
							InstantKeyframeGadget.Update();
						}

						// form implementation
						OnUpdate();
					}
				}
				catch( Exception ex )
				{
					Medulla.VerboseException( ex );
				}
				finally
				{
					DisableNotifyCount--;
				}
			}
		}

		//*******************
		// OnEnabledChanged
		//*******************
		protected override void OnEnabledChanged( EventArgs e )
		{
			base.OnEnabledChanged( e );

			try
			{
				// While this counter is nonzero, UpdateControlEnabledStyle restyles sliders even
				// when their Enabled already matches the effective state.
				ForceUpdateCounter++;
				UpdateEnableState();
			}
			finally
			{
				ForceUpdateCounter--;
			}
		}

		//*******************
		// UpdateEnableState
		//*******************
		private void UpdateEnableState()
		{
			// For example, with base enabled but the service's Enabled false, the effective state
			// is false; with no service, only base.Enabled counts.
			if( InstantEditorService == null )
				Enabled = base.Enabled;
			else
				Enabled = base.Enabled && InstantEditorService.Enabled;
		}

		//*******************
		// UpdateInstantKeyframeGadgetVisibility
		//*******************
		private void UpdateInstantKeyframeGadgetVisibility()
		{
			if( InstantKeyframeGadget != null )
			{
				bool visible = true;

				if( InstantKeyframeGadgetVisible == TripleBoolean.False )
					visible = false;

				// A service that disallows time variance hides the gadget whatever
				// InstantKeyframeGadgetVisible says.
				if( InstantEditorService != null 
					&& !InstantEditorService.TimeVariantAllowed )
					visible = false;

				InstantKeyframeGadget.Visible = visible;
			}
		}

		//*******************
		// SetupValueSliderStyleAndEnable
		//*******************
		private void SetupValueSliderStyleAndEnable( melveLia.UI.Controls.ValueSliderControl c )
		{
			c.ButtonStyle =
				Enabled
				? melveLia.UI.Controls.ValueSliderControl.ButtonType.ButtonShow
				: melveLia.UI.Controls.ValueSliderControl.ButtonType.NotVisible;
			// Enabled sliders get 32×12 buttons; disabled ones keep a 4×12 stub with the buttons
			// hidden.
			c.ButtonSize = new System.Drawing.Size( Enabled ? 32 : 4, 12 );
			c.Enabled = Enabled;

			Color tickColor = KryptonManager.CurrentGlobalPalette.GetContentShortTextColor1(
				PaletteContentStyle.ButtonForm,
				( Enabled ? PaletteState.Normal : PaletteState.Disabled ) );
			c.TickColor = tickColor;
		}

		//*******************
		// SetInstantKeyframeGadget
		//*******************
		protected void SetInstantKeyframeGadget( InstantKeyframeGadgetControl v )
		{
			InstantKeyframeGadget = v;
		}

		//*******************
		// TryReadFLOAT32
		//*******************
		protected bool TryReadFLOAT32( out float value )
		{
			// On failure the out value stays 0. Success needs the service to be a ValueEditor
			// holding a float32 or float64.
			value = 0;

			ValueEditor ivalueEditor = InstantEditorService as ValueEditor;
			if( ivalueEditor != null )
			{
				if( ivalueEditor.ContainsFLOAT32() )
				{
					value = ivalueEditor.GetFLOAT32();
				}
				else if( ivalueEditor.ContainsFLOAT64() )
				{
					// A float64 is narrowed to float, so precision and range can be lost.
					value = (float) ivalueEditor.GetFLOAT64();
				}
				else
				{
					return false;
				}

				return true;
			}
			return false;
		}

		//*******************
		// TryReadVector3D32f
		//*******************
		protected bool TryReadVector3D32f( out Vector3D32f value )
		{
			// Vector3D32f.Null is returned when the editor is missing or holds no vector.
			value = Vector3D32f.Null;

			ValueEditor ivalueEditor = InstantEditorService as ValueEditor;
			if( ivalueEditor != null )
			{
				if( Vector3D32f.Contains( ivalueEditor ) )
				{
					value.ReadFrom( ivalueEditor );
				}
				else
				{
					return false;
				}

				return true;
			}
			return false;
		}

		//*******************
		// TryReadRGBA32f
		//*******************
		protected bool TryReadRGBA32f( out RGBA32f value )
		{
			// RGBA32f.Disabled is the value returned on failure.
			value = RGBA32f.Disabled;

			ValueEditor ivalueEditor = InstantEditorService as ValueEditor;
			if( ivalueEditor != null )
			{
				if( RGBA32f.Contains( ivalueEditor ) )
				{
					value.ReadFrom( ivalueEditor );
				}
				else
				{
					return false;
				}

				return true;
			}
			return false;
		}

		//*******************
		// TryReadString
		//*******************
		protected bool TryReadString( out string value )
		{
			// On failure the result is an empty string, not null.
			value = "";

			ValueEditor ivalueEditor = InstantEditorService as ValueEditor;
			if( ivalueEditor != null )
			{
				if( ivalueEditor.ContainsString() )
				{
					value = ivalueEditor.GetString();
				}
				else
				{
					return false;
				}

				return true;
			}
			return false;
		}

		//*******************
		// TryReadGuid
		//*******************
		protected bool TryReadGuid( out Guid value )
		{
			// Guid.Empty on failure, so callers must check the return value and not the Guid.
			value = Guid.Empty;

			ValueEditor ivalueEditor = InstantEditorService as ValueEditor;
			if( ivalueEditor != null )
			{
				if( ivalueEditor.ContainsGuid() )
				{
					value = ivalueEditor.GetGuid();
				}
				else
				{
					return false;
				}

				return true;
			}
			return false;
		}

		//*******************
		// TryReadBool
		//*******************
		protected bool TryReadBool( out TripleBoolean value )
		{
			// Undefined on failure; on success the editor supplies the TripleBoolean.
			value = TripleBoolean.Undefined;

			ValueEditor ivalueEditor = InstantEditorService as ValueEditor;
			if( ivalueEditor != null )
			{
				if( ivalueEditor.ContainsBool() )
				{
					value = ivalueEditor.GetTripleBoolean();
				}
				else
				{
					return false;
				}

				return true;
			}
			return false;
		}

		//*******************
		// AfterApply
		//*******************
		protected void AfterApply()
		{
			// Records the service's current count so the next Update sees no change and does not
			// reload the value just written back into the controls.
			if( InstantEditorService != null )
				mLastModifyCount = InstantEditorService.ModifyCount;
		}

		//*******************
		// ApplyGuid
		//*******************
		protected void ApplyGuid( Guid value )
		{
			ValueEditor ivalueEditor = InstantEditorService as ValueEditor;
			if( ivalueEditor != null )
			{
				// When the editor holds no Guid, nothing is written, but AfterApply still records
				// the count.
				if( ivalueEditor.ContainsGuid() )
				{
					ivalueEditor.SetGuid( value );
				}

				AfterApply();
			}
		}

		//*******************
		// ApplyFLOAT32
		//*******************
		protected void ApplyFLOAT32( float value )
		{
			ValueEditor ivalueEditor = InstantEditorService as ValueEditor;
			if( ivalueEditor != null )
			{
				// A float64 slot gets the float widened to double.
				if( ivalueEditor.ContainsFLOAT32() )
					ivalueEditor.SetFLOAT32( value );
				else if( ivalueEditor.ContainsFLOAT64() )
					ivalueEditor.SetFLOAT64( value );

				AfterApply();
			}
		}

		//*******************
		// ApplyVector3D32f
		//*******************
		protected void ApplyVector3D32f( Vector3D32f value )
		{
			ValueEditor ivalueEditor = InstantEditorService as ValueEditor;
			if( ivalueEditor != null )
			{
				if( Vector3D32f.Contains( ivalueEditor ) )
				{
					value.WriteTo( ivalueEditor );
				}

				AfterApply();
			}
		}

		//*******************
		// ApplyRGBA32f
		//*******************
		protected void ApplyRGBA32f( RGBA32f value )
		{
			ValueEditor ivalueEditor = InstantEditorService as ValueEditor;
			if( ivalueEditor != null )
			{
				if( RGBA32f.Contains( ivalueEditor ) )
				{
					value.WriteTo( ivalueEditor );
				}

				AfterApply();
			}
		}

		//*******************
		// ApplyString
		//*******************
		protected void ApplyString( string value )
		{
			ValueEditor ivalueEditor = InstantEditorService as ValueEditor;
			if( ivalueEditor != null )
			{
				if( ivalueEditor.ContainsString() )
					ivalueEditor.SetString( value );

				AfterApply();
			}
		}

		//*******************
		// ApplyBool
		//*******************
		protected void ApplyBool( bool value )
		{
			ValueEditor ivalueEditor = InstantEditorService as ValueEditor;
			if( ivalueEditor != null )
			{
				if( ivalueEditor.ContainsBool() )
					ivalueEditor.SetBool( value );

				AfterApply();
			}
		}

		//*******************
		// SetupControlStyle
		//*******************
		protected void SetupControlStyle( KryptonNumericUpDown c )
		{
			Color bcolor = KryptonManager.CurrentGlobalPalette.GetBorderColor1(
				PaletteBorderStyle.InputControlStandalone,
				PaletteState.Normal );
			// Both normal and disabled backgrounds use this control's BackColor, so HeadColor
			// tinting carries into the field.
			c.StateNormal.Back.Color1 = BackColor;
			c.StateDisabled.Back.Color1 = BackColor;
			c.StateNormal.Border.Draw = InheritBool.True;
			c.StateNormal.Border.DrawBorders = PaletteDrawBorders.All;
			c.StateNormal.Border.Color1 = bcolor;
		}

		//*******************
		// SetupControlStyle
		//*******************
		protected void SetupControlStyle( ValueSliderControl c )
		{
			// The slider's button border uses the palette back color, not the possibly tinted
			// BackColor.
			c.ButtonBorderColor = DefaultBackColor;

			SetupValueSliderStyleAndEnable( c );
		}

		//*******************
		// SetupControlStyle
		//*******************
		protected void SetupControlStyle( KryptonTextBox c )
		{
		}

		//*******************
		// SetupControlStyle
		//*******************
		protected void SetupControlStyle( KryptonCheckBox c )
		{
		}

		//*******************
		// SetupControlStyle
		//*******************
		protected void SetupControlStyle( KryptonDropButton c )
		{
			Color bcolor = KryptonManager.CurrentGlobalPalette.GetBorderColor1(
				PaletteBorderStyle.InputControlStandalone,
				PaletteState.Normal );

			// Low-profile buttons blend into the row; the border is drawn explicitly with the
			// input-control border color.
			c.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
			c.StateNormal.Border.Draw = InheritBool.True;
			c.StateNormal.Border.DrawBorders = PaletteDrawBorders.All;
			c.StateNormal.Border.Color1 = bcolor;
		}

		//*******************
		// UpdateResetButtonNeutralizedStyle
		//*******************
		protected void UpdateResetButtonNeutralizedStyle( KryptonButton c )
		{
			// When neutralized, the clear image is removed; any other state, Undefined included,
			// shows it.
			c.Values.Image =( Neutralized == TripleBoolean.True ) 
				? null
				: Properties.Resources.Flat_Clear_s12;
		}

		//*******************
		// UpdateControlNeutralizedStyle
		//*******************
		protected void UpdateControlNeutralizedStyle( KryptonNumericUpDown c )
		{
			// Neutralized fields use the Custom1 input style; all others use Standalone.
			c.InputControlStyle = 
				( Neutralized == TripleBoolean.True )
				? ComponentFactory.Krypton.Toolkit.InputControlStyle.Custom1 
				: ComponentFactory.Krypton.Toolkit.InputControlStyle.Standalone;
		}

		//*******************
		// UpdateControlNeutralizedStyle
		//*******************
		protected void UpdateControlNeutralizedStyle( KryptonLabel c )
		{
			// Neutralized labels are drawn normal, and non-neutralized ones bold.
			c.LabelStyle =
				 ( Neutralized == TripleBoolean.True )
				 ? ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl
				 : ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
		}

		//*******************
		// UpdateControlNeutralizedStyle
		//*******************
		protected void UpdateControlNeutralizedStyle( ValueSliderControl c )
		{
		}

		//*******************
		// UpdateControlNeutralizedStyle
		//*******************
		protected void UpdateControlNeutralizedStyle( KryptonTextBox c )
		{
		}

		//*******************
		// UpdateControlNeutralizedStyle
		//*******************
		protected void UpdateControlNeutralizedStyle( KryptonCheckBox c )
		{
		}

		//*******************
		// UpdateControlNeutralizedStyle
		//*******************
		protected void UpdateControlNeutralizedStyle( KryptonDropButton c )
		{
		}

		//*******************
		// UpdateResetButtonEnabledStyle
		//*******************
		protected void UpdateResetButtonEnabledStyle( KryptonButton c )
		{
			c.Enabled = Enabled;
		}

		//*******************
		// UpdateControlEnabledStyle
		//*******************
		protected void UpdateControlEnabledStyle( KryptonNumericUpDown c )
		{
			c.Enabled = Enabled;
		}

		//*******************
		// UpdateControlEnabledStyle
		//*******************
		protected void UpdateControlEnabledStyle( KryptonTextBox c )
		{
			c.Enabled = Enabled;
		}

		//*******************
		// UpdateControlEnabledStyle
		//*******************
		protected void UpdateControlEnabledStyle( melveLia.UI.Controls.ValueSliderControl c )
		{
			// Restyling is skipped when the slider already matches, unless OnEnabledChanged is
			// forcing it.
			if( c.Enabled != Enabled || ForceUpdateCounter != 0 )
				SetupValueSliderStyleAndEnable( c );
		}

		//*******************
		// UpdateControlEnabledStyle
		//*******************
		protected void UpdateControlEnabledStyle( KryptonDropButton c )
		{
			c.Enabled = Enabled;
		}

		//*******************
		// UpdateControlEnabledStyle
		//*******************
		protected void UpdateControlEnabledStyle( KryptonCheckBox c )
		{
			c.Enabled = Enabled;
		}

		//*******************
		// SetControlValue
		//*******************
		protected float SetControlValue( KryptonNumericUpDown c, float v )
		{
			// Casting NaN, infinity or a value outside the decimal range to decimal throws
			// OverflowException here, before the counter is raised.
			decimal d = (decimal) v;
			{
				try
				{
					DisableNotifyCount++;
					// Clamps into the control's range; for example, with Minimum 0 and Maximum
					// 100, v=150 gives 100, which is also returned to the caller.
					d = Math.Min( c.Maximum, d );
					d = Math.Max( c.Minimum, d );
					c.Value = d;
				}
				finally
				{
					DisableNotifyCount--;
				}
			}
			return (float) d;
		}

		//*******************
		// SetControlValue
		//*******************
		protected float SetControlValue( melveLia.UI.Controls.ValueSliderControl c, float v )
		{
			double d = v;
			{
				try
				{
					DisableNotifyCount++;
					// Same clamping in double; with Minimum 0 and Maximum 1, v=-0.5 gives 0.
					d = Math.Min( c.Maximum, d );
					d = Math.Max( c.Minimum, d );
					c.Value = d;
				}
				finally
				{
					DisableNotifyCount--;
				}
			}
			return (float) d;
		}

		//*******************
		// KryptonManager_GlobalPaletteChanged
		//*******************
		private void KryptonManager_GlobalPaletteChanged( object sender, EventArgs e )
		{
			// Once HeadColor has been set, the tinted BackColor is kept, but OnStyleChanged still
			// runs so child controls pick up the new palette.
			if( !HeadColorOverwritesBackColor )
				BackColor = DefaultBackColor;

			OnStyleChanged();
		}

		//*******************
		// Dispose
		//*******************
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Unlinking runs only for explicit disposal, not from a finalizer.
				PrvDispose();
			}

			base.Dispose( disposing );
		}




		/// <summary>
		/// AutoSize true here matches the DefaultValue(true) on the AutoSize property.
		/// </summary>
		private void InitializeComponent()
		{

			// 
			// InstantKeyframeBaseControl
			//   
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;

		}

		/// <summary>
		/// Through the interface, Enabled maps to the real WinForms base.Enabled; setting it raises
		/// OnEnabledChanged, which recomputes the effective state.
		/// </summary>
		bool IInstantKeyframeControl.Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
			}
		}
	}

}
