/*
 * Binds the designer-built keyframe controls to the parameter editors of a
 * MercalliMediaServiceComponent and keeps them refreshed. Both MercalliMediaService and
 * MediaProperty must be set before Setup runs. Setup builds the Editors map once, gives each
 * control the MediaProperty and its editor service, then localizes labels, fills the border
 * options and colors the headers. After EndInit at runtime, each Idle event calls
 * OnEffectParamModified, which refreshes and enables every control while processing is enabled and
 * disables them otherwise. The static SetupUndoLocalizeText builds the same map without controls,
 * only to register undo names for each editor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.KryptonEx;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pSystemClr.ContainerClr;
using melveLia.Medulla.SDK.Mercalli;
using ComponentFactory.Krypton.Toolkit;

namespace ProdrenalinApplication
{
	public partial class EffectSettingsControl : UserControl, System.ComponentModel.ISupportInitialize
	{
		/// <summary>
		/// Returns the section title used as the first part of an undo name. Spotlight sub-sections
		/// are prefixed with the Spotlight title and " | ", so SpotlightTint gives
		/// "&lt;Spotlight&gt; | &lt;Tint&gt;". Every BaseID member has its own case, so "???"
		/// appears only for a value outside the enum.
		/// </summary>
		private static string BaseText (BaseID id)
		{
			switch (id)
			{
				case BaseID.BasicColor: return Localize.ParamTitle_BasicColors_B3DAEEB6B1DC44E1A934421BF700E321;
				case BaseID.ColorEnhancer: return Localize.ParamTitle_Enhancer_45D24A5D5E9545E3BEDA75E3742152DC;
				case BaseID.Geometry: return Localize.ParamTitle_Layout_9871325A666B4BAF8EB6763D57808FF1;
				case BaseID.Noise: return Localize.ParamTitle_DenoiseSharpen_2F16B44324904222A77DFE1608522782;
				case BaseID.Tone: return Localize.ParamTitle_SplitToning_BE2F651EF18844A6B626C6C2054308F5;
				case BaseID.TuneColor: return Localize.ParamTitle_Tune_F230B12685B544B39BF616E60FC12330;
				case BaseID.ToneCurve: return Localize.ParamTitle_ToneCurve_7AB31A4B6FB44F97A9C1A0BAEF860015;
				case BaseID.ChannelColor: return Localize.ParamTitle_Channel_F8ECAB6E71194D9DA96FBBEC5575E0D9;
				case BaseID.Vignette: return Localize.ParamTitle_Vignette_4433389B16CC4B21B1DED4EA9E3130A8;
				case BaseID.GrpColor: return Localize.ParamTitle_Color_54C504824DCE441AA9B90A0411635189;
				case BaseID.Spotlight: return Localize.ParamTitle_Spotlight_82D829E9F92D475C82EA9EDB301D2FBB;
				case BaseID.SpotlightBasic: return Localize.ParamTitle_Spotlight_82D829E9F92D475C82EA9EDB301D2FBB + " | " + Localize.ParamTitle_BasicValues_15C34ABBEA1F4B63845AD08933459618;
				case BaseID.SpotlightTint: return Localize.ParamTitle_Spotlight_82D829E9F92D475C82EA9EDB301D2FBB + " | " + Localize.ParamTitle_Tint_24FDA80BF8C04835B450C4456D874896;
				case BaseID.SpotlightLocation: return Localize.ParamTitle_Spotlight_82D829E9F92D475C82EA9EDB301D2FBB + " | " + Localize.ParamTitle_Location_0E0893D5CEFA4B7DBA542F33E1E5B4FE;
				default: return "???";
			}
		}
		/// <summary>
		/// Section an editor belongs to; used only to choose the undo-name prefix in BaseText.
		/// </summary>
		private enum BaseID
		{
			BasicColor,
			ColorEnhancer,
			Geometry,
			Noise,
			Tone,
			TuneColor,
			ToneCurve,
			ChannelColor,
			Vignette,
			GrpColor,
			Spotlight,
			SpotlightBasic,
			SpotlightTint,
			SpotlightLocation,
		}
		private partial class CEditorItem
		{
			/// <summary>
			/// The keyframe control for this editor. It is null when the map was built by
			/// MakeEditors(null, ...), as the static undo setup does.
			/// </summary>
			public Control Ctrl;
			public MediaParameterSelectionEditor SelectionEditor;
			public BaseID BaseID;
			public string Text;

			/// <summary>
			/// Hard cast of Ctrl. Ctrl is always one of the Instant keyframe controls added in
			/// MakeEditors, so the cast holds; on a control-less item it yields null.
			/// </summary>
			public IInstantKeyframeControl InstantKeyframeControl { get { return (IInstantKeyframeControl)Ctrl; } }

			/// <summary>
			/// The editor service of the item's control.
			/// </summary>
			public IMediaKeyframeInstantEditorService InstantEditorService
			{
				// Passes straight through to the control, so this throws NullReferenceException on
				// an item whose Ctrl is null.
				get { return InstantKeyframeControl.InstantEditorService; }
				set { InstantKeyframeControl.InstantEditorService = value; }
			}
		}
		/// <summary>
		/// Dictionary key for each editable parameter. MakeEditors adds every one of these 38
		/// members exactly once, so Dictionary.Add never meets a duplicate key.
		/// </summary>
		enum EditorID
		{
			ColorEnhancerContrast,
			ColorEnhancerBrightnessTrim,
			ColorWhitePoint,
			ColorContrast,
			ColorExposer,
			ColorBrightness,
			ColorSaturation,
			TuneTemperature,
			TuneTint,
			TuneColorShift,
			ToneCurveShadow,
			ToneCurveDark,
			ToneCurveLight,
			ToneCurveHighlight,
			SplitToningShadows,
			SplitToningMiddle,
			SplitToningLights,
			ChannelColorExposure,
			ChannelColorContrast,
			ChannelColorSaturation,
			NoiseShapren,
			GeometryScale,
			GeometryRotation,
			GeometryTranslate,
			GeometryBorderFillMode,
			VignetteAngle,
			VignetteShapness,
			VignettePar,
			VignetteCenter,
			SpotlightColor,
			SpotlightSize,
			SpotlightDiffusion,
			SpotlightCenter,
			SpotlightPar,
			SpotlightDarkening,
			SpotlightTintShadows,
			SpotlightTintMiddles,
			SpotlightTintLights,
		}

		/// <summary>
		/// Built lazily by ValidateEditors. It stays null until Setup runs with a service set, and
		/// code that runs before that has to check for null, as OnEffectParamModified does.
		/// </summary>
		Dictionary<EditorID, CEditorItem> Editors;
		/// <summary>
		/// The 14 section headers that SetupHeaderUndo wires to the undo service; it must list
		/// every header control on the form.
		/// </summary>
		InstantParameterHeaderControl[] HeaderControls;
		MercalliMediaServiceComponent mMercalliMediaService;
		MediaPropertyComponent mMediaProperty;

		public EffectSettingsControl ()
		{
			this.InitializeComponent();

			// Filled after InitializeComponent so the array holds the created header instances
			// rather than nulls.
			this.HeaderControls = new InstantParameterHeaderControl[] {
				this.basicColorParameterHeader,
				this.geometryParameterHeader,
				this.noiseParameterHeader,
				this.toneParameterHeader,
				this.tuneColorParameterHeader,
				this.toneCurveParameterHeader,
				this.channelColorParameterHeader,
				this.vignetteParameterHeader,
				this.grpColorParameterHeader,
				this.spotlightParameterHeader,
				this.spotlightBasicParameterHeader,
				this.spotlightTintParameterHeader,
				this.spotlightLocationParameterHeader,
				this.colorEnhancerParameterHeader,
			};
		}

		/// <summary>
		/// Runs only on disposing. Assigning null through the MediaProperty setter also unhooks its
		/// MediaTimeChanged and PlayingChanged handlers. Removing the Idle handler stops the static
		/// event from calling into this disposed control.
		/// </summary>
		void PrvDispose ()
		{
			this.HeaderControls = null;
			MercalliMediaService = null;
			MediaProperty = null;
			MedullaSingletonComponentClr.Idle -= this.Medulla_Idle;
			if (Editors != null) { Editors.Clear(); }
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliParam.#LocalizeMercalliParams(System.Func`2<melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliParam,System.String>)")]
		public void BeginInit ()
		{
			// While false, Idle, play-state and time events do nothing, so controls are not
			// touched during designer-style initialization.
			this.Initialized = false;
		}

		public void EndInit ()
		{
			this.Initialized = true;
            // Inside the Medulla designer but outside WinForms design mode, the parameter panel is
            // hidden.
            if (!DesignMode && Medulla.IsInDesigner)
            {
                autoScrollGroup.Visible = false;
            }

			if (!DesignMode && !Medulla.IsInDesigner)
			{
				// Idle is subscribed only at runtime. From here on, every idle tick drives
				// OnEffectParamModified through Medulla_Idle.
				MedullaSingletonComponentClr.Idle += this.Medulla_Idle;
			}
		}

		[System.ComponentModel.Category("Linking")]
		public MercalliMediaServiceComponent MercalliMediaService
		{
			get
			{
				return this.mMercalliMediaService;
			}
			set
			{
				// Only stores the reference; no events are hooked. Editors built earlier keep the
				// editors of the previous service, because ValidateEditors rebuilds only when
				// Editors is null.
				if (this.mMercalliMediaService != value)
				{
					this.mMercalliMediaService = value;
				}
			}
		}

		[System.ComponentModel.Category("Linking")]
		public MediaPropertyComponent MediaProperty
		{
			get
			{
				return this.mMediaProperty;
			}
			set
			{
				if (this.mMediaProperty != value)
				{
					// Unhooks from the old component before switching, so a replaced MediaProperty
					// no longer calls into this control.
					if (this.mMediaProperty != null)
					{
						this.mMediaProperty.MediaTimeChanged -= this.MediaProperty_MediaTimeChanged;
						this.mMediaProperty.PlayingChanged -= this.MediaProperty_PlayingChanged;
					}

					this.mMediaProperty = value;

					if (this.mMediaProperty != null)
					{
						this.mMediaProperty.MediaTimeChanged += this.MediaProperty_MediaTimeChanged;
						this.mMediaProperty.PlayingChanged += this.MediaProperty_PlayingChanged;
					}
				}
			}
		}
		private void MediaProperty_PlayingChanged (object sender, EventArgs e)
		{
			// Control.Update forces an immediate repaint of any invalidated areas when playback
			// starts or stops.
			if (this.Initialized) this.Update();
		}

		private void MediaProperty_MediaTimeChanged (object sender, EventArgs e)
		{
			// Repaints on time changes only while paused. During playback, time events are ignored
			// here.
			if (this.Initialized && !MediaProperty.Playing) this.Update();
		}

		public void Setup ()
		{
			// MakeEditors dereferences the service, so this guard is what keeps Setup from
			// throwing when no service is linked. MediaProperty is not checked and may be assigned
			// to the controls as null.
			if (MercalliMediaService != null && !DesignMode && !Medulla.IsInDesigner)
			{
				this.ValidateEditors();
				foreach (CEditorItem item in this.Editors.Values)
				{
					item.InstantKeyframeControl.MediaProperty = this.MediaProperty;
					// Wires each control to its service-side editor. The controls may only be used
					// for editing after this line.
					item.InstantEditorService = item.SelectionEditor;
				}
				this.OnLocalize();
				this.SetupEffectControls();
				this.SetHeaderColors();
			}
		}

		/// <summary>
		/// Sets LabelText on whichever of the four keyframe control types the item's control is, so
		/// the designer captions are replaced by localized ones. Header texts are set separately
		/// because headers are not in Editors.
		/// </summary>
		void OnLocalize ()
		{
			this.ValidateEditors();
			foreach (CEditorItem item in this.Editors.Values)
			{
				var ctrl = item.Ctrl as InstantKeyframeSliderControl;
				if (ctrl != null) ctrl.LabelText = item.Text;
				else
				{
					var ctrl2 = item.Ctrl as InstantKeyframeColorToneControl;
					if (ctrl2 != null) ctrl2.LabelText = item.Text;
					else
					{
						var ctrl3 = item.Ctrl as InstantKeyframeVectorControl;
						if (ctrl3 != null) ctrl3.LabelText = item.Text;
						else
						{
							var ctrl4 = item.Ctrl as InstantKeyframeOptionControl;
							if (ctrl4 != null) ctrl4.LabelText = item.Text;
						}
					}
				}
			}

			this.colorEnhancerParameterHeader.Text = Localize.ParamTitle_Enhancer_45D24A5D5E9545E3BEDA75E3742152DC;
			this.grpColorParameterHeader.Text = Localize.ParamTitle_Color_54C504824DCE441AA9B90A0411635189;
			this.basicColorParameterHeader.Text = Localize.ParamTitle_BasicColors_B3DAEEB6B1DC44E1A934421BF700E321;
			this.tuneColorParameterHeader.Text = Localize.ParamTitle_Tune_F230B12685B544B39BF616E60FC12330;
			this.toneCurveParameterHeader.Text = Localize.ParamTitle_ToneCurve_7AB31A4B6FB44F97A9C1A0BAEF860015;
			this.toneParameterHeader.Text = Localize.ParamTitle_SplitToning_BE2F651EF18844A6B626C6C2054308F5;
			this.channelColorParameterHeader.Text = Localize.ParamTitle_Channel_F8ECAB6E71194D9DA96FBBEC5575E0D9;
			this.noiseParameterHeader.Text = Localize.ParamTitle_DenoiseSharpen_2F16B44324904222A77DFE1608522782;
			this.geometryParameterHeader.Text = Localize.ParamTitle_Layout_9871325A666B4BAF8EB6763D57808FF1;
			this.vignetteParameterHeader.Text = Localize.ParamTitle_Vignette_4433389B16CC4B21B1DED4EA9E3130A8;
			this.spotlightParameterHeader.Text = Localize.ParamTitle_Spotlight_82D829E9F92D475C82EA9EDB301D2FBB;
			this.spotlightBasicParameterHeader.Text = Localize.ParamTitle_BasicValues_15C34ABBEA1F4B63845AD08933459618;
			this.spotlightLocationParameterHeader.Text = Localize.ParamTitle_Location_0E0893D5CEFA4B7DBA542F33E1E5B4FE;
			this.spotlightTintParameterHeader.Text = Localize.ParamTitle_Tint_24FDA80BF8C04835B450C4456D874896;

			// The pipette tooltip is set only on the white-balance control, even though other tone
			// controls also show a pipette.
			this.whitePointKeyframeColorTone.SetPipetteTooltipText(Localize.ToolTip_WhiteBalancePipette_87C22F466769437F89409AC7CB30C477);
		}

		void SetupEffectControls ()
		{
			SetupBorderControlOptions();
			// The three per-channel controls use black as their neutral RGBA value.
			exExposureKeyframeColorTone.NeutralRGBAValue = RGBA32f.Black;
			exContrastKeyframeColorTone.NeutralRGBAValue = RGBA32f.Black;
			exSaturationKeyframeColorTone.NeutralRGBAValue = RGBA32f.Black;
		}
		/// <summary>
		/// Called on every idle tick. With processing enabled, each control is refreshed through
		/// its own Update and enabled. Otherwise each control is disabled, including any control
		/// whose values would be stale. With Editors still null, nothing happens in either branch.
		/// </summary>
		void OnEffectParamModified ()
		{
			if (this.MercalliMediaService != null && this.MercalliMediaService.ProcessingEnabled)
			{
				if (this.Editors != null)
				{
					foreach (CEditorItem item in this.Editors.Values)
					{
						IInstantKeyframeControl i = item.InstantKeyframeControl;
						i.Update();
						i.Enabled = true;
					}
				}
			}
			else
			{
				if (this.Editors != null)
				{
					foreach (CEditorItem item in this.Editors.Values)
					{
						IInstantKeyframeControl i = item.InstantKeyframeControl;
						// The null check matters only for items without a control; items built
						// from this instance always have one.
						if (i != null) i.Enabled = false;
					}
				}
			}
		}

		void SetupBorderControlOptions ()
		{
			// Each option pairs a localized caption with a MercalliParam border-fill value. The
			// list order is Solid, Replicate, Reflect, and Reflect is the neutral value.
			CommonItem citemSolid = new CommonItem(Localize.Combobox_Solid_8D8650BDBA644688A6DE9E6B52DBB250, MercalliParam.BorderFill_Off);
			CommonItem citemReflect = new CommonItem(Localize.Combobox_Reflect_F5996D432D684876BA2470DE22CFD2F4, MercalliParam.BorderFill_Reflect);
			CommonItem citemReplicate = new CommonItem(Localize.Combobox_Replicate_8A92CCB4AEB54B5092A3753160B35BF9, MercalliParam.BorderFill_Replicate);
			borderFillModeKeyframeOption.NeutralValue = MercalliParam.BorderFill_Reflect;
			// AddRange appends, so calling this a second time would list the three options twice.
			borderFillModeKeyframeOption.Items.AddRange(new CommonItem[] { citemSolid, citemReplicate, citemReflect });
		}

		void ValidateEditors ()
		{
			// Builds the map at most once. A later change of service does not rebuild it.
			if (this.Editors == null)
			{
				this.Editors = MakeEditors(this, this.mMercalliMediaService);
			}
		}

		static void AddEditor (Dictionary<EditorID, CEditorItem> e, EditorID id, Control ctrl, MediaParameterSelectionEditor selectionEditor, BaseID baseID, string txt)
		{
			// Dictionary.Add throws ArgumentException on a repeated id.
			e.Add(id, new CEditorItem {
				Ctrl = ctrl,
				SelectionEditor = selectionEditor,
				BaseID = baseID,
				Text = txt,
			});
		}

		/// <summary>
		/// With c null, each c?.field evaluates to null, so the items carry only the editor
		/// service, section and label text. That is what the static undo setup relies on. svr must
		/// not be null, because every line reads one of its editor properties.
		/// </summary>
		static Dictionary<EditorID, CEditorItem> MakeEditors (EffectSettingsControl c, MercalliMediaServiceComponent svr)
		{
			Dictionary<EditorID, CEditorItem> e = new Dictionary<EditorID, CEditorItem>();

			// The Text values here become both the control label (through OnLocalize) and the
			// second part of the undo name.
			AddEditor(e, EditorID.ColorEnhancerContrast, c?.colorEnhancerContrastKeyframeSlider, svr.EnhancerContrast_Editor, BaseID.ColorEnhancer, Localize.Standard_Dynamics_AE36253D2CB34F70AC5ED661EBF61E0F);
			AddEditor(e, EditorID.ColorEnhancerBrightnessTrim, c?.colorEnhancerBrightnessTrimKeyframeSlider, svr.EnhancerBrightness_Editor, BaseID.ColorEnhancer, Localize.Param_BrightnessBalancing_E18CAA23448A40BD9E375EF4E367C2B8);
			AddEditor(e, EditorID.ColorWhitePoint, c?.whitePointKeyframeColorTone, svr.ImageWhitePoint_Editor, BaseID.BasicColor, Localize.Param_WhiteBalance_4953A976CD22459E9444D0ADB3A3448B);
			AddEditor(e, EditorID.ColorContrast, c?.contrastKeyframeSlider, svr.ImageContrast_Editor, BaseID.BasicColor, Localize.Param_Contrast_BC1632530A2A4A61AB2E19DD41E810A9);
			AddEditor(e, EditorID.ColorExposer, c?.exposerKeyframeSlider, svr.ImageExposure_Editor, BaseID.BasicColor, Localize.Param_Exposure_3F528B7952504406A8D10FF55431AE7B);
			AddEditor(e, EditorID.ColorBrightness, c?.brightnessKeyframeSlider, svr.ImageBrightness_Editor, BaseID.BasicColor, Localize.Param_Brightness_9DBB18AF87124D46B79BBBA25EF5A84D);
			AddEditor(e, EditorID.ColorSaturation, c?.saturationKeyframeSlider, svr.ImageSaturation_Editor, BaseID.BasicColor, Localize.Param_Saturation_1F3ABEAD78224E679DC1BD6CAC2B1240);

			// The label joins two localized words with " / ", matching the designer caption "Cold
			// / Warm".
			AddEditor(e, EditorID.TuneTemperature, c?.temperatureKeyframeSlider, svr.ImageTemperatureV1_Editor, BaseID.TuneColor, Localize.Title_LooksCold_2FA2B119B10E4353A0EBB2F67B945FF4 + " / " + Localize.Title_LooksWarm_A044758B04964CCA9E0062519812D0C5);
			AddEditor(e, EditorID.TuneTint, c?.tintKeyframeColorTone, svr.ImageTintColor_Editor, BaseID.TuneColor, Localize.ParamTitle_Tint_24FDA80BF8C04835B450C4456D874896);
			AddEditor(e, EditorID.TuneColorShift, c?.colorShiftKeyframeSlider, svr.ImageColorShift_Editor, BaseID.TuneColor, Localize.Param_ColorShift_67C643A7DF7D4F02B271877089093661);

			AddEditor(e, EditorID.ToneCurveShadow, c?.shadowKeyframeSlider, svr.ImageMasterShadow_Editor, BaseID.ToneCurve, Localize.Param_Black_3940C8262B5B4482A7092C63B3C9D2BD);
			AddEditor(e, EditorID.ToneCurveDark, c?.darkKeyframeSlider, svr.ImageMasterDark_Editor, BaseID.ToneCurve, Localize.Param_Shadows_50857D6553584A2AB3ADA4B70D297F01);
			AddEditor(e, EditorID.ToneCurveLight, c?.lightKeyframeSlider, svr.ImageMasterLight_Editor, BaseID.ToneCurve, Localize.Param_Lights_9E2AAC31BDC445B398C03C8F55D354A0);
			AddEditor(e, EditorID.ToneCurveHighlight, c?.highlightKeyframeSlider, svr.ImageMasterHighlight_Editor, BaseID.ToneCurve, Localize.Param_White_5E271685FF134AD7B9867C20A69813D3);

			AddEditor(e, EditorID.SplitToningShadows, c?.shadowsKeyframeColorTone, svr.ImageShadowTone_Editor, BaseID.Tone, Localize.Param_Shadows_50857D6553584A2AB3ADA4B70D297F01);
			AddEditor(e, EditorID.SplitToningMiddle, c?.middleKeyframeColorTone, svr.ImageMiddleTone_Editor, BaseID.Tone, Localize.Param_Midtone_64F707D0501341D48473D0C999131F59);
			AddEditor(e, EditorID.SplitToningLights, c?.lightsKeyframeColorTone, svr.ImageLightTone_Editor, BaseID.Tone, Localize.Param_Lights_9E2AAC31BDC445B398C03C8F55D354A0);

			AddEditor(e, EditorID.ChannelColorExposure, c?.exExposureKeyframeColorTone, svr.ImageExposureComp_Editor, BaseID.ChannelColor, Localize.Param_Exposure_3F528B7952504406A8D10FF55431AE7B);
			AddEditor(e, EditorID.ChannelColorContrast, c?.exContrastKeyframeColorTone, svr.ImageContrastComp_Editor, BaseID.ChannelColor, Localize.Param_Contrast_BC1632530A2A4A61AB2E19DD41E810A9);
			AddEditor(e, EditorID.ChannelColorSaturation, c?.exSaturationKeyframeColorTone, svr.ImageSaturationComp_Editor, BaseID.ChannelColor, Localize.Param_Saturation_1F3ABEAD78224E679DC1BD6CAC2B1240);

			AddEditor(e, EditorID.NoiseShapren, c?.shaprenKeyframeSlider, svr.VideoSharp_Editor, BaseID.Noise, Localize.ParamTitle_DenoiseSharpen_2F16B44324904222A77DFE1608522782);

			AddEditor(e, EditorID.GeometryScale, c?.scaleKeyframeSlider, svr.ImageScale_Editor, BaseID.Geometry, Localize.Param_Scale_FF8B1F6A07D54D0E9C48CA7D0F3EBB14);
			AddEditor(e, EditorID.GeometryRotation, c?.rotationKeyframeVector, svr.ImageRotation_Editor, BaseID.Geometry, Localize.Param_Rotation_ADBA798267784DB386E41BA2977D8180);
			AddEditor(e, EditorID.GeometryTranslate, c?.translateKeyframeVector, svr.ImageTranslate_Editor, BaseID.Geometry, Localize.Param_Shift_E208841256BA4CAFBA54135653665B68);
			AddEditor(e, EditorID.GeometryBorderFillMode, c?.borderFillModeKeyframeOption, svr.ImageBorderFillMode_Editor, BaseID.Geometry, Localize.Param_Border_1306EFF8092F4437AC320A1D1D8AC178);

			AddEditor(e, EditorID.VignetteAngle, c?.vignetteAngleKeyframeSlider, svr.ImageVigneteAngle_Editor, BaseID.Vignette, Localize.Param_Angle_415C963E6D8147D28BA9527A7C42E799);
			AddEditor(e, EditorID.VignetteShapness, c?.vignetteShapnessKeyframeSlider, svr.ImageVigneteShapness_Editor, BaseID.Vignette, Localize.Param_Sharpness_6565F4E1F626472E847841AC02FB4B19);
			AddEditor(e, EditorID.VignettePar, c?.vigneteParKeyframeSlider, svr.ImageVignetePar_Editor, BaseID.Vignette, Localize.Param_AspectRatio_93AB1FB57A694BB98A037F172C03E411);
			AddEditor(e, EditorID.VignetteCenter, c?.vignetteCenterKeyframeVector, svr.ImageVigneteCenter_Editor, BaseID.Vignette, Localize.Param_Center_22E7366F8A6A43AB90773E2D6E8EDEAD);

			AddEditor(e, EditorID.SpotlightColor, c?.spotlightColorKeyframeColorTone, svr.SpotlightColor_Editor, BaseID.SpotlightBasic, Localize.Param_Color_1A5D03B6616D4F28AC04828841F4A00A);
			AddEditor(e, EditorID.SpotlightSize, c?.spotlightSizeKeyframeSlider, svr.SpotlightSize_Editor, BaseID.SpotlightBasic, Localize.Param_SpotSize_D909E09CA84E480B8F8B991EE7974D4A);
			AddEditor(e, EditorID.SpotlightDiffusion, c?.spotlightDiffusionKeyframeSlider, svr.SpotlightDiffusion_Editor, BaseID.SpotlightBasic, Localize.Param_Diffusion_32C1C9E888E34C47B1A0A15074E2BF2B);
			AddEditor(e, EditorID.SpotlightCenter, c?.spotlightCenterKeyframeVector, svr.SpotlightCenter_Editor, BaseID.SpotlightLocation, Localize.Param_Center_22E7366F8A6A43AB90773E2D6E8EDEAD);
			AddEditor(e, EditorID.SpotlightPar, c?.spotlightParKeyframeSlider, svr.SpotlightPar_Editor, BaseID.SpotlightLocation, Localize.Param_AspectRatio_93AB1FB57A694BB98A037F172C03E411);
			AddEditor(e, EditorID.SpotlightDarkening, c?.spotlightDarkeningKeyframeSlider, svr.SpotlightDarkening_Editor, BaseID.SpotlightTint, Localize.Param_Darkening_C0B958BB00334D9E9280BFFC25D84ED3);
			AddEditor(e, EditorID.SpotlightTintShadows, c?.spotlightTintShadowsKeyframeSlider, svr.SpotlightTintShadows_Editor, BaseID.SpotlightTint, Localize.Param_Shadows_50857D6553584A2AB3ADA4B70D297F01);
			AddEditor(e, EditorID.SpotlightTintMiddles, c?.spotlightTintMiddlesKeyframeSlider, svr.SpotlightTintMiddles_Editor, BaseID.SpotlightTint, Localize.Param_Midtone_64F707D0501341D48473D0C999131F59);
			AddEditor(e, EditorID.SpotlightTintLights, c?.spotlightTintLightsKeyframeSlider, svr.SpotlightTintLights_Editor, BaseID.SpotlightTint, Localize.Param_Lights_9E2AAC31BDC445B398C03C8F55D354A0);

			return e;
		}

		/// <summary>
		/// Works without any control instance. Each editor's ID gets the undo name "&lt;section&gt;
		/// | &lt;label&gt;", for example BasicColor and Contrast give "&lt;Basic Colors&gt; |
		/// &lt;Contrast&gt;".
		/// </summary>
		public static void SetupUndoLocalizeText (MercalliMediaServiceComponent svr)
		{
			foreach (CEditorItem item in MakeEditors(null, svr).Values)
			{
				SetupUndoLocalizeText(svr.UndoService, item.SelectionEditor, BaseText(item.BaseID), item.Text);
			}
		}

		static void SetupUndoLocalizeText (MedullaUndoServiceComponentClr undo, IMediaKeyframeInstantEditorService svr, string baseText, string labelText)
		{
			// The text is keyed by the editor service's ID, so undo entries for that parameter
			// show this name.
			undo.AddLocalizeText(svr.ID, baseText + " | " + labelText);
		}

		void SetupHeaderUndo (MedullaUndoServiceComponentClr undo)
		{
			// Gives every header in HeaderControls the same undo service.
			foreach (InstantParameterHeaderControl headerControl in this.HeaderControls)
				headerControl.UndoService = undo;
		}

		private void SetHeaderColors ()
		{
			// Only the four top-level headers get palette colors, entries 0, 3, 5 and 7 of
			// HeadStyle.Colors; nested headers keep their own color.
			grpColorParameterHeader.BackColor = InstantParameterHeaderControl.HeadStyle.Colors[0];
			geometryParameterHeader.BackColor = InstantParameterHeaderControl.HeadStyle.Colors[3];
			vignetteParameterHeader.BackColor = InstantParameterHeaderControl.HeadStyle.Colors[5];
			spotlightParameterHeader.BackColor = InstantParameterHeaderControl.HeadStyle.Colors[7];
		}

		private void EffectSettingsControl_Load (object sender, EventArgs e)
		{
			// Header undo is wired on Load rather than in Setup, and only when the linked service
			// already exposes an undo service.
			if (!DesignMode && !Medulla.IsInDesigner && MercalliMediaService != null && MercalliMediaService.UndoService != null)
			{
				this.SetupHeaderUndo(this.MercalliMediaService.UndoService);
			}
		}

		/// <summary>
		/// Starts true so a control that never gets BeginInit still handles events; BeginInit and
		/// EndInit toggle it.
		/// </summary>
		bool Initialized = true;

		private void Medulla_Idle (object sender, EventArgs e)
		{
			// Without a MediaProperty, idle ticks are ignored, so controls stay in their last
			// enabled state.
			if ((this.Initialized) && (this.MediaProperty != null))
			{
				this.OnEffectParamModified();
			}
		}

		protected override void Dispose (bool disposing)
		{
            // The control's own links are released before the designer components and the base
            // control are disposed.
            if (disposing) { PrvDispose(); }
            if (disposing && (this.components != null)) { this.components.Dispose(); }
            base.Dispose(disposing);
		}
	}
}
