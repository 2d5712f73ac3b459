namespace ProdrenalinApplication
{
	partial class EffectSettingsControl
	{
		private System.ComponentModel.IContainer components;

		private void InitializeComponent ()
		{
			this.autoScrollGroup = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl();
			this.grpColorParameterHeader = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl();
			this.grpColorParameterGroup = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl();
			this.colorEnhancerParameterHeader = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl();
			this.colorEnhancerParameterGroup = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl();
			this.colorEnhancerContrastKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.colorEnhancerBrightnessTrimKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.basicColorParameterHeader = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl();
			this.colorParameterGroup = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl();
			this.whitePointKeyframeColorTone = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl();
			this.exposerKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.contrastKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.brightnessKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.saturationKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.tuneColorParameterHeader = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl();
			this.tuneColorParameterGroup = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl();
			this.temperatureKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.tintKeyframeColorTone = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl();
			this.colorShiftKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.toneCurveParameterHeader = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl();
			this.toneCurveParameterGroup = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl();
			this.shadowKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.darkKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.lightKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.highlightKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.toneParameterHeader = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl();
			this.toneParameterGroup = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl();
			this.shadowsKeyframeColorTone = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl();
			this.middleKeyframeColorTone = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl();
			this.lightsKeyframeColorTone = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl();
			this.channelColorParameterHeader = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl();
			this.channelColorParameterGroup = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl();
			this.exExposureKeyframeColorTone = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl();
			this.exContrastKeyframeColorTone = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl();
			this.exSaturationKeyframeColorTone = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl();
			this.noiseParameterHeader = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl();
			this.noiseParameterGroup = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl();
			this.shaprenKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.geometryParameterHeader = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl();
			this.geometryParameterGroup = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl();
			this.scaleKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.rotationKeyframeVector = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeVectorControl();
			this.translateKeyframeVector = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeVectorControl();
			this.borderFillModeKeyframeOption = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeOptionControl();
			this.vignetteParameterHeader = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl();
			this.vignetteParameterGroup = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl();
			this.vignetteAngleKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.vignetteShapnessKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.vigneteParKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.vignetteCenterKeyframeVector = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeVectorControl();
			this.spotlightParameterHeader = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl();
			this.spotlightParameterGroup = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl();
			this.spotlightBasicParameterHeader = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl();
			this.spotlightBasicParameterGroup = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl();
			this.spotlightColorKeyframeColorTone = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl();
			this.spotlightSizeKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.spotlightDiffusionKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.spotlightLocationParameterHeader = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl();
			this.spotlightLocationParameterGroup = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl();
			this.spotlightCenterKeyframeVector = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeVectorControl();
			this.spotlightParKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.spotlightTintParameterHeader = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl();
			this.spotlightTintParameterGroup = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl();
			this.spotlightDarkeningKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.spotlightTintShadowsKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.spotlightTintMiddlesKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			this.spotlightTintLightsKeyframeSlider = new melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl();
			((System.ComponentModel.ISupportInitialize)(this.autoScrollGroup)).BeginInit();
			this.autoScrollGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpColorParameterHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpColorParameterGroup)).BeginInit();
			this.grpColorParameterGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorEnhancerParameterHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorEnhancerParameterGroup)).BeginInit();
			this.colorEnhancerParameterGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorEnhancerContrastKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorEnhancerBrightnessTrimKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.basicColorParameterHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorParameterGroup)).BeginInit();
			this.colorParameterGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.whitePointKeyframeColorTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exposerKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contrastKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.brightnessKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.saturationKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tuneColorParameterHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tuneColorParameterGroup)).BeginInit();
			this.tuneColorParameterGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.temperatureKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tintKeyframeColorTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorShiftKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toneCurveParameterHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toneCurveParameterGroup)).BeginInit();
			this.toneCurveParameterGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.shadowKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.darkKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lightKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.highlightKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toneParameterHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.toneParameterGroup)).BeginInit();
			this.toneParameterGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.shadowsKeyframeColorTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.middleKeyframeColorTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lightsKeyframeColorTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.channelColorParameterHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.channelColorParameterGroup)).BeginInit();
			this.channelColorParameterGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.exExposureKeyframeColorTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exContrastKeyframeColorTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exSaturationKeyframeColorTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.noiseParameterHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.noiseParameterGroup)).BeginInit();
			this.noiseParameterGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.shaprenKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.geometryParameterHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.geometryParameterGroup)).BeginInit();
			this.geometryParameterGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scaleKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rotationKeyframeVector)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.translateKeyframeVector)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.borderFillModeKeyframeOption)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vignetteParameterHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vignetteParameterGroup)).BeginInit();
			this.vignetteParameterGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.vignetteAngleKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vignetteShapnessKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vigneteParKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vignetteCenterKeyframeVector)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightParameterHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightParameterGroup)).BeginInit();
			this.spotlightParameterGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spotlightBasicParameterHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightBasicParameterGroup)).BeginInit();
			this.spotlightBasicParameterGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spotlightColorKeyframeColorTone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightSizeKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightDiffusionKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightLocationParameterHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightLocationParameterGroup)).BeginInit();
			this.spotlightLocationParameterGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spotlightCenterKeyframeVector)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightParKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightTintParameterHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightTintParameterGroup)).BeginInit();
			this.spotlightTintParameterGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spotlightDarkeningKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightTintShadowsKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightTintMiddlesKeyframeSlider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightTintLightsKeyframeSlider)).BeginInit();
			this.SuspendLayout();
			// 
			// autoScrollGroup
			// 
			this.autoScrollGroup.AutoScroll = true;
			this.autoScrollGroup.AutoScrollMinSize = new System.Drawing.Size(0, 423);
			this.autoScrollGroup.AutoSize = true;
			this.autoScrollGroup.BackColor = System.Drawing.Color.Gray;
			this.autoScrollGroup.Controls.Add(this.grpColorParameterHeader);
			this.autoScrollGroup.Controls.Add(this.grpColorParameterGroup);
			this.autoScrollGroup.Controls.Add(this.geometryParameterHeader);
			this.autoScrollGroup.Controls.Add(this.geometryParameterGroup);
			this.autoScrollGroup.Controls.Add(this.vignetteParameterHeader);
			this.autoScrollGroup.Controls.Add(this.vignetteParameterGroup);
			this.autoScrollGroup.Controls.Add(this.spotlightParameterHeader);
			this.autoScrollGroup.Controls.Add(this.spotlightParameterGroup);
			this.autoScrollGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.autoScrollGroup.Location = new System.Drawing.Point(0, 0);
			this.autoScrollGroup.Name = "autoScrollGroup";
			this.autoScrollGroup.TabIndex = 2;
			// 
			// grpColorParameterHeader
			// 
			this.grpColorParameterHeader.CollapseControlA = this.grpColorParameterGroup;
			this.grpColorParameterHeader.DefaultCollapse = false;
			this.grpColorParameterHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpColorParameterHeader.EnvCollapsedKey = new System.Guid("b833bec1-5a25-421a-b045-25b06186b285");
			this.grpColorParameterHeader.Location = new System.Drawing.Point(0, 0);
			this.grpColorParameterHeader.Name = "grpColorParameterHeader";
			this.grpColorParameterHeader.TabIndex = 2;
			this.grpColorParameterHeader.Text = "Color";
			// 
			// grpColorParameterGroup
			// 
			this.grpColorParameterGroup.AutoSize = true;
			this.grpColorParameterGroup.Controls.Add(this.colorEnhancerParameterHeader);
			this.grpColorParameterGroup.Controls.Add(this.colorEnhancerParameterGroup);
			this.grpColorParameterGroup.Controls.Add(this.basicColorParameterHeader);
			this.grpColorParameterGroup.Controls.Add(this.colorParameterGroup);
			this.grpColorParameterGroup.Controls.Add(this.tuneColorParameterHeader);
			this.grpColorParameterGroup.Controls.Add(this.tuneColorParameterGroup);
			this.grpColorParameterGroup.Controls.Add(this.toneCurveParameterHeader);
			this.grpColorParameterGroup.Controls.Add(this.toneCurveParameterGroup);
			this.grpColorParameterGroup.Controls.Add(this.toneParameterHeader);
			this.grpColorParameterGroup.Controls.Add(this.toneParameterGroup);
			this.grpColorParameterGroup.Controls.Add(this.channelColorParameterHeader);
			this.grpColorParameterGroup.Controls.Add(this.channelColorParameterGroup);
			this.grpColorParameterGroup.Controls.Add(this.noiseParameterHeader);
			this.grpColorParameterGroup.Controls.Add(this.noiseParameterGroup);
			this.grpColorParameterGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpColorParameterGroup.Location = new System.Drawing.Point(0, 25);
			this.grpColorParameterGroup.Name = "grpColorParameterGroup";
			this.grpColorParameterGroup.TabIndex = 3;
			// 
			// colorEnhancerParameterHeader
			// 
			this.colorEnhancerParameterHeader.CollapseControlA = this.colorEnhancerParameterGroup;
			this.colorEnhancerParameterHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.colorEnhancerParameterHeader.EnvCollapsedKey = new System.Guid("1f0a3152-d55b-41a6-ae61-02cea3ed0c29");
			this.colorEnhancerParameterHeader.Location = new System.Drawing.Point(0, 0);
			this.colorEnhancerParameterHeader.MainHeader = false;
			this.colorEnhancerParameterHeader.Name = "coloeEnhancerParameterHeader";
			this.colorEnhancerParameterHeader.TabIndex = 14;
			this.colorEnhancerParameterHeader.Text = "Enhancer";
			// 
			// colorEnhancerParameterGroup
			// 
			this.colorEnhancerParameterGroup.AutoSize = true;
			this.colorEnhancerParameterGroup.Controls.Add(this.colorEnhancerContrastKeyframeSlider);
			this.colorEnhancerParameterGroup.Controls.Add(this.colorEnhancerBrightnessTrimKeyframeSlider);
			this.colorEnhancerParameterGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.colorEnhancerParameterGroup.Location = new System.Drawing.Point(0, 21);
			this.colorEnhancerParameterGroup.Name = "colorEnhancerParameterGroup";
			this.colorEnhancerParameterGroup.TabIndex = 13;
			// 
			// colorEnhancerContrastKeyframeSlider
			// 
			this.colorEnhancerContrastKeyframeSlider.AutoSize = true;
			this.colorEnhancerContrastKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.colorEnhancerContrastKeyframeSlider.LabelText = "Dynamic";
			this.colorEnhancerContrastKeyframeSlider.Location = new System.Drawing.Point(0, 0);
			this.colorEnhancerContrastKeyframeSlider.Name = "colorEnhancerContrastKeyframeSlider";
			this.colorEnhancerContrastKeyframeSlider.NumericMaximum = 800F;
			this.colorEnhancerContrastKeyframeSlider.NumericMinimum = -100F;
			this.colorEnhancerContrastKeyframeSlider.Size = new System.Drawing.Size(229, 66);
			this.colorEnhancerContrastKeyframeSlider.SliderLargeStep = 25;
			this.colorEnhancerContrastKeyframeSlider.SliderMaximum = 100;
			this.colorEnhancerContrastKeyframeSlider.TabIndex = 0;
			// 
			// colorEnhancerBrightnessTrimKeyframeSlider
			// 
			this.colorEnhancerBrightnessTrimKeyframeSlider.AutoSize = true;
			this.colorEnhancerBrightnessTrimKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.colorEnhancerBrightnessTrimKeyframeSlider.LabelText = "Brightness Trimming";
			this.colorEnhancerBrightnessTrimKeyframeSlider.Location = new System.Drawing.Point(0, 67);
			this.colorEnhancerBrightnessTrimKeyframeSlider.Name = "colorEnhancerBrightnessTrimKeyframeSlider";
			this.colorEnhancerBrightnessTrimKeyframeSlider.NumericMinimum = -100F;
			this.colorEnhancerBrightnessTrimKeyframeSlider.Size = new System.Drawing.Size(229, 66);
			this.colorEnhancerBrightnessTrimKeyframeSlider.SliderLargeStep = 25;
			this.colorEnhancerBrightnessTrimKeyframeSlider.SliderMaximum = 100;
			this.colorEnhancerBrightnessTrimKeyframeSlider.TabIndex = 1;
			// 
			// basicColorParameterHeader
			// 
			this.basicColorParameterHeader.CollapseControlA = this.colorParameterGroup;
			this.basicColorParameterHeader.DefaultCollapse = false;
			this.basicColorParameterHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.basicColorParameterHeader.EnvCollapsedKey = new System.Guid("a320fc29-1164-4354-9ecd-9ed4671e3f35");
			this.basicColorParameterHeader.Location = new System.Drawing.Point(0, 155);
			this.basicColorParameterHeader.MainHeader = false;
			this.basicColorParameterHeader.Name = "basicColorParameterHeader";
			this.basicColorParameterHeader.TabIndex = 0;
			this.basicColorParameterHeader.Text = "Basic Color";
			// 
			// colorParameterGroup
			// 
			this.colorParameterGroup.AutoSize = true;
			this.colorParameterGroup.Controls.Add(this.whitePointKeyframeColorTone);
			this.colorParameterGroup.Controls.Add(this.exposerKeyframeSlider);
			this.colorParameterGroup.Controls.Add(this.contrastKeyframeSlider);
			this.colorParameterGroup.Controls.Add(this.brightnessKeyframeSlider);
			this.colorParameterGroup.Controls.Add(this.saturationKeyframeSlider);
			this.colorParameterGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.colorParameterGroup.Location = new System.Drawing.Point(0, 176);
			this.colorParameterGroup.Name = "colorParameterGroup";
			this.colorParameterGroup.TabIndex = 1;
			// 
			// whitePointKeyframeColorTone
			// 
			this.whitePointKeyframeColorTone.AutoSize = true;
			this.whitePointKeyframeColorTone.ColorPipetteVisible = true;
			this.whitePointKeyframeColorTone.Dock = System.Windows.Forms.DockStyle.Fill;
			this.whitePointKeyframeColorTone.LabelText = "White Balance";
			this.whitePointKeyframeColorTone.Location = new System.Drawing.Point(0, 0);
			this.whitePointKeyframeColorTone.Name = "whitePointKeyframeColorTone";
			this.whitePointKeyframeColorTone.PipetteBeginBehavior = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ColorPipetteBeginBehavior.Reset;
			this.whitePointKeyframeColorTone.ColorInterpretation_Behavior = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ColorInterpretationBehavior.UseDefaultIfNoSaturation;
			this.whitePointKeyframeColorTone.Size = new System.Drawing.Size(231, 36);
			this.whitePointKeyframeColorTone.TabIndex = 0;
			// 
			// exposerKeyframeSlider
			// 
			this.exposerKeyframeSlider.AutoSize = true;
			this.exposerKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.exposerKeyframeSlider.LabelImage = global::ProdrenalinApplication.Properties.Resources.lightning16;
			this.exposerKeyframeSlider.LabelText = "Exposure";
			this.exposerKeyframeSlider.Location = new System.Drawing.Point(0, 37);
			this.exposerKeyframeSlider.Name = "exposerKeyframeSlider";
			this.exposerKeyframeSlider.NumericMaximum = 200F;
			this.exposerKeyframeSlider.NumericMinimum = -100F;
			this.exposerKeyframeSlider.Size = new System.Drawing.Size(231, 68);
			this.exposerKeyframeSlider.SliderLargeStep = 50;
			this.exposerKeyframeSlider.SliderMaximum = 200;
			this.exposerKeyframeSlider.SliderMinimum = -100;
			this.exposerKeyframeSlider.TabIndex = 4;
			// 
			// contrastKeyframeSlider
			// 
			this.contrastKeyframeSlider.AutoSize = true;
			this.contrastKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contrastKeyframeSlider.LabelImage = global::ProdrenalinApplication.Properties.Resources.Contrast16;
			this.contrastKeyframeSlider.LabelText = "Contrast";
			this.contrastKeyframeSlider.Location = new System.Drawing.Point(0, 106);
			this.contrastKeyframeSlider.Name = "contrastKeyframeSlider";
			this.contrastKeyframeSlider.NumericMaximum = 200F;
			this.contrastKeyframeSlider.NumericMinimum = -100F;
			this.contrastKeyframeSlider.Size = new System.Drawing.Size(231, 68);
			this.contrastKeyframeSlider.SliderLargeStep = 50;
			this.contrastKeyframeSlider.SliderMaximum = 200;
			this.contrastKeyframeSlider.SliderMinimum = -100;
			this.contrastKeyframeSlider.TabIndex = 1;
			// 
			// brightnessKeyframeSlider
			// 
			this.brightnessKeyframeSlider.AutoSize = true;
			this.brightnessKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.brightnessKeyframeSlider.LabelImage = global::ProdrenalinApplication.Properties.Resources.Brightness16;
			this.brightnessKeyframeSlider.LabelText = "Brightness";
			this.brightnessKeyframeSlider.Location = new System.Drawing.Point(0, 175);
			this.brightnessKeyframeSlider.Name = "brightnessKeyframeSlider";
			this.brightnessKeyframeSlider.NumericMaximum = 200F;
			this.brightnessKeyframeSlider.NumericMinimum = -100F;
			this.brightnessKeyframeSlider.Size = new System.Drawing.Size(231, 68);
			this.brightnessKeyframeSlider.SliderLargeStep = 50;
			this.brightnessKeyframeSlider.SliderMaximum = 200;
			this.brightnessKeyframeSlider.SliderMinimum = -100;
			this.brightnessKeyframeSlider.TabIndex = 2;
			// 
			// saturationKeyframeSlider
			// 
			this.saturationKeyframeSlider.AutoSize = true;
			this.saturationKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.saturationKeyframeSlider.LabelImage = global::ProdrenalinApplication.Properties.Resources.Colors16;
			this.saturationKeyframeSlider.LabelText = "Saturation";
			this.saturationKeyframeSlider.Location = new System.Drawing.Point(0, 244);
			this.saturationKeyframeSlider.Name = "saturationKeyframeSlider";
			this.saturationKeyframeSlider.NumericMaximum = 200F;
			this.saturationKeyframeSlider.NumericMinimum = -100F;
			this.saturationKeyframeSlider.Size = new System.Drawing.Size(231, 68);
			this.saturationKeyframeSlider.SliderLargeStep = 50;
			this.saturationKeyframeSlider.SliderMaximum = 200;
			this.saturationKeyframeSlider.SliderMinimum = -100;
			this.saturationKeyframeSlider.TabIndex = 3;
			// 
			// tuneColorParameterHeader
			// 
			this.tuneColorParameterHeader.CollapseControlA = this.tuneColorParameterGroup;
			this.tuneColorParameterHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tuneColorParameterHeader.EnvCollapsedKey = new System.Guid("54ff34a6-a4c0-4c79-9939-9127ae841f9d");
			this.tuneColorParameterHeader.Location = new System.Drawing.Point(0, 489);
			this.tuneColorParameterHeader.MainHeader = false;
			this.tuneColorParameterHeader.Name = "tuneColorParameterHeader";
			this.tuneColorParameterHeader.TabIndex = 2;
			this.tuneColorParameterHeader.Text = "Tune";
			// 
			// tuneColorParameterGroup
			// 
			this.tuneColorParameterGroup.AutoSize = true;
			this.tuneColorParameterGroup.Controls.Add(this.temperatureKeyframeSlider);
			this.tuneColorParameterGroup.Controls.Add(this.tintKeyframeColorTone);
			this.tuneColorParameterGroup.Controls.Add(this.colorShiftKeyframeSlider);
			this.tuneColorParameterGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tuneColorParameterGroup.Location = new System.Drawing.Point(0, 510);
			this.tuneColorParameterGroup.Name = "tuneColorParameterGroup";
			this.tuneColorParameterGroup.TabIndex = 8;
			// 
			// temperatureKeyframeSlider
			// 
			this.temperatureKeyframeSlider.AutoSize = true;
			this.temperatureKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.temperatureKeyframeSlider.LabelImage = global::ProdrenalinApplication.Properties.Resources.weather_cloudy16;
			this.temperatureKeyframeSlider.LabelText = "Cold / Warm";
			this.temperatureKeyframeSlider.Location = new System.Drawing.Point(0, 0);
			this.temperatureKeyframeSlider.Name = "temperatureKeyframeSlider";
			this.temperatureKeyframeSlider.NumericMinimum = -100F;
			this.temperatureKeyframeSlider.Size = new System.Drawing.Size(311, 68);
			this.temperatureKeyframeSlider.SliderLargeStep = 20;
			this.temperatureKeyframeSlider.SliderMaximum = 100;
			this.temperatureKeyframeSlider.SliderMinimum = -100;
			this.temperatureKeyframeSlider.TabIndex = 5;
			// 
			// tintKeyframeColorTone
			// 
			this.tintKeyframeColorTone.AutoSize = true;
			this.tintKeyframeColorTone.Brightness_Behavior = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementBehavior.Maximal;
			this.tintKeyframeColorTone.ColorPipetteVisible = true;
			this.tintKeyframeColorTone.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tintKeyframeColorTone.Element0 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementType.Hue;
			this.tintKeyframeColorTone.Element0_NumericMaximum = 360;
			this.tintKeyframeColorTone.Element0_SliderLargeChange = 60;
			this.tintKeyframeColorTone.Element0_SliderMaximum = 360;
			this.tintKeyframeColorTone.Element0_SliderStyle = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.SliderTrackStyleType.Hue;
			this.tintKeyframeColorTone.Element1 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementType.Saturation;
			this.tintKeyframeColorTone.Element1_SliderLargeChange = 25;
			this.tintKeyframeColorTone.Element1_SliderMaximum = 100;
			this.tintKeyframeColorTone.Element1_SliderStyle = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.SliderTrackStyleType.Saturation;
			this.tintKeyframeColorTone.LabelText = "Tint";
			this.tintKeyframeColorTone.Location = new System.Drawing.Point(0, 69);
			this.tintKeyframeColorTone.Name = "tintKeyframeColorTone";
			this.tintKeyframeColorTone.Size = new System.Drawing.Size(311, 96);
			this.tintKeyframeColorTone.TabIndex = 6;
			// 
			// colorShiftKeyframeSlider
			// 
			this.colorShiftKeyframeSlider.AutoSize = true;
			this.colorShiftKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.colorShiftKeyframeSlider.LabelText = "Color Shift";
			this.colorShiftKeyframeSlider.Location = new System.Drawing.Point(0, 166);
			this.colorShiftKeyframeSlider.Name = "colorShiftKeyframeSlider";
			this.colorShiftKeyframeSlider.NumericMinimum = -100F;
			this.colorShiftKeyframeSlider.Size = new System.Drawing.Size(311, 66);
			this.colorShiftKeyframeSlider.SliderLargeStep = 25;
			this.colorShiftKeyframeSlider.SliderMaximum = 100;
			this.colorShiftKeyframeSlider.SliderMinimum = -100;
			this.colorShiftKeyframeSlider.TabIndex = 7;
			// 
			// toneCurveParameterHeader
			// 
			this.toneCurveParameterHeader.CollapseControlA = this.toneCurveParameterGroup;
			this.toneCurveParameterHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toneCurveParameterHeader.EnvCollapsedKey = new System.Guid("15c2fa22-f952-4c01-97bb-bf156cc32585");
			this.toneCurveParameterHeader.Location = new System.Drawing.Point(0, 743);
			this.toneCurveParameterHeader.MainHeader = false;
			this.toneCurveParameterHeader.Name = "toneCurveParameterHeader";
			this.toneCurveParameterHeader.TabIndex = 9;
			this.toneCurveParameterHeader.Text = "Tone Curve";
			// 
			// toneCurveParameterGroup
			// 
			this.toneCurveParameterGroup.AutoSize = true;
			this.toneCurveParameterGroup.Controls.Add(this.shadowKeyframeSlider);
			this.toneCurveParameterGroup.Controls.Add(this.darkKeyframeSlider);
			this.toneCurveParameterGroup.Controls.Add(this.lightKeyframeSlider);
			this.toneCurveParameterGroup.Controls.Add(this.highlightKeyframeSlider);
			this.toneCurveParameterGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toneCurveParameterGroup.Location = new System.Drawing.Point(0, 764);
			this.toneCurveParameterGroup.Name = "toneCurveParameterGroup";
			this.toneCurveParameterGroup.TabIndex = 10;
			// 
			// shadowKeyframeSlider
			// 
			this.shadowKeyframeSlider.AutoSize = true;
			this.shadowKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.shadowKeyframeSlider.LabelText = "Blacks";
			this.shadowKeyframeSlider.Location = new System.Drawing.Point(0, 0);
			this.shadowKeyframeSlider.Name = "shadowKeyframeSlider";
			this.shadowKeyframeSlider.NumericMinimum = -100F;
			this.shadowKeyframeSlider.Size = new System.Drawing.Size(229, 66);
			this.shadowKeyframeSlider.SliderLargeStep = 25;
			this.shadowKeyframeSlider.SliderMaximum = 100;
			this.shadowKeyframeSlider.SliderMinimum = -100;
			this.shadowKeyframeSlider.TabIndex = 8;
			// 
			// darkKeyframeSlider
			// 
			this.darkKeyframeSlider.AutoSize = true;
			this.darkKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.darkKeyframeSlider.LabelText = "Shadows";
			this.darkKeyframeSlider.Location = new System.Drawing.Point(0, 67);
			this.darkKeyframeSlider.Name = "darkKeyframeSlider";
			this.darkKeyframeSlider.NumericMinimum = -100F;
			this.darkKeyframeSlider.Size = new System.Drawing.Size(229, 66);
			this.darkKeyframeSlider.SliderLargeStep = 25;
			this.darkKeyframeSlider.SliderMaximum = 100;
			this.darkKeyframeSlider.SliderMinimum = -100;
			this.darkKeyframeSlider.TabIndex = 7;
			// 
			// lightKeyframeSlider
			// 
			this.lightKeyframeSlider.AutoSize = true;
			this.lightKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lightKeyframeSlider.LabelText = "Lights";
			this.lightKeyframeSlider.Location = new System.Drawing.Point(0, 134);
			this.lightKeyframeSlider.Name = "lightKeyframeSlider";
			this.lightKeyframeSlider.NumericMinimum = -100F;
			this.lightKeyframeSlider.Size = new System.Drawing.Size(229, 66);
			this.lightKeyframeSlider.SliderLargeStep = 25;
			this.lightKeyframeSlider.SliderMaximum = 100;
			this.lightKeyframeSlider.SliderMinimum = -100;
			this.lightKeyframeSlider.TabIndex = 6;
			// 
			// highlightKeyframeSlider
			// 
			this.highlightKeyframeSlider.AutoSize = true;
			this.highlightKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.highlightKeyframeSlider.LabelText = "Whites";
			this.highlightKeyframeSlider.Location = new System.Drawing.Point(0, 201);
			this.highlightKeyframeSlider.Name = "highlightKeyframeSlider";
			this.highlightKeyframeSlider.NumericMinimum = -100F;
			this.highlightKeyframeSlider.Size = new System.Drawing.Size(229, 66);
			this.highlightKeyframeSlider.SliderLargeStep = 25;
			this.highlightKeyframeSlider.SliderMaximum = 100;
			this.highlightKeyframeSlider.SliderMinimum = -100;
			this.highlightKeyframeSlider.TabIndex = 5;
			// 
			// toneParameterHeader
			// 
			this.toneParameterHeader.CollapseControlA = this.toneParameterGroup;
			this.toneParameterHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toneParameterHeader.EnvCollapsedKey = new System.Guid("827022b9-6708-43c7-b302-34690e9fd638");
			this.toneParameterHeader.Location = new System.Drawing.Point(0, 1032);
			this.toneParameterHeader.MainHeader = false;
			this.toneParameterHeader.Name = "toneParameterHeader";
			this.toneParameterHeader.TabIndex = 6;
			this.toneParameterHeader.Text = "Split Toning";
			// 
			// toneParameterGroup
			// 
			this.toneParameterGroup.AutoSize = true;
			this.toneParameterGroup.Controls.Add(this.shadowsKeyframeColorTone);
			this.toneParameterGroup.Controls.Add(this.middleKeyframeColorTone);
			this.toneParameterGroup.Controls.Add(this.lightsKeyframeColorTone);
			this.toneParameterGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toneParameterGroup.Location = new System.Drawing.Point(0, 1053);
			this.toneParameterGroup.Name = "toneParameterGroup";
			this.toneParameterGroup.TabIndex = 7;
			// 
			// shadowsKeyframeColorTone
			// 
			this.shadowsKeyframeColorTone.AutoSize = true;
			this.shadowsKeyframeColorTone.Brightness_Behavior = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementBehavior.Maximal;
			this.shadowsKeyframeColorTone.ColorPipetteVisible = true;
			this.shadowsKeyframeColorTone.Dock = System.Windows.Forms.DockStyle.Fill;
			this.shadowsKeyframeColorTone.Element0 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementType.Hue;
			this.shadowsKeyframeColorTone.Element0_NumericMaximum = 360;
			this.shadowsKeyframeColorTone.Element0_SliderLargeChange = 60;
			this.shadowsKeyframeColorTone.Element0_SliderMaximum = 360;
			this.shadowsKeyframeColorTone.Element0_SliderStyle = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.SliderTrackStyleType.Hue;
			this.shadowsKeyframeColorTone.Element1 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementType.Saturation;
			this.shadowsKeyframeColorTone.Element1_SliderLargeChange = 25;
			this.shadowsKeyframeColorTone.Element1_SliderMaximum = 100;
			this.shadowsKeyframeColorTone.Element1_SliderStyle = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.SliderTrackStyleType.Saturation;
			this.shadowsKeyframeColorTone.LabelText = "Shadows";
			this.shadowsKeyframeColorTone.Location = new System.Drawing.Point(0, 0);
			this.shadowsKeyframeColorTone.Name = "shadowsKeyframeColorTone";
			this.shadowsKeyframeColorTone.Size = new System.Drawing.Size(313, 98);
			this.shadowsKeyframeColorTone.TabIndex = 2;
			// 
			// middleKeyframeColorTone
			// 
			this.middleKeyframeColorTone.AutoSize = true;
			this.middleKeyframeColorTone.Brightness_Behavior = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementBehavior.Maximal;
			this.middleKeyframeColorTone.ColorPipetteVisible = true;
			this.middleKeyframeColorTone.Dock = System.Windows.Forms.DockStyle.Fill;
			this.middleKeyframeColorTone.Element0 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementType.Hue;
			this.middleKeyframeColorTone.Element0_NumericMaximum = 360;
			this.middleKeyframeColorTone.Element0_SliderLargeChange = 60;
			this.middleKeyframeColorTone.Element0_SliderMaximum = 360;
			this.middleKeyframeColorTone.Element0_SliderStyle = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.SliderTrackStyleType.Hue;
			this.middleKeyframeColorTone.Element1 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementType.Saturation;
			this.middleKeyframeColorTone.Element1_SliderLargeChange = 25;
			this.middleKeyframeColorTone.Element1_SliderMaximum = 100;
			this.middleKeyframeColorTone.Element1_SliderStyle = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.SliderTrackStyleType.Saturation;
			this.middleKeyframeColorTone.LabelText = "Middle";
			this.middleKeyframeColorTone.Location = new System.Drawing.Point(0, 99);
			this.middleKeyframeColorTone.Name = "middleKeyframeColorTone";
			this.middleKeyframeColorTone.Size = new System.Drawing.Size(313, 98);
			this.middleKeyframeColorTone.TabIndex = 1;
			// 
			// lightsKeyframeColorTone
			// 
			this.lightsKeyframeColorTone.AutoSize = true;
			this.lightsKeyframeColorTone.Brightness_Behavior = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementBehavior.Maximal;
			this.lightsKeyframeColorTone.ColorPipetteVisible = true;
			this.lightsKeyframeColorTone.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lightsKeyframeColorTone.Element0 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementType.Hue;
			this.lightsKeyframeColorTone.Element0_NumericMaximum = 360;
			this.lightsKeyframeColorTone.Element0_SliderLargeChange = 60;
			this.lightsKeyframeColorTone.Element0_SliderMaximum = 360;
			this.lightsKeyframeColorTone.Element0_SliderStyle = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.SliderTrackStyleType.Hue;
			this.lightsKeyframeColorTone.Element1 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementType.Saturation;
			this.lightsKeyframeColorTone.Element1_SliderLargeChange = 25;
			this.lightsKeyframeColorTone.Element1_SliderMaximum = 100;
			this.lightsKeyframeColorTone.Element1_SliderStyle = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.SliderTrackStyleType.Saturation;
			this.lightsKeyframeColorTone.LabelText = "Lights";
			this.lightsKeyframeColorTone.Location = new System.Drawing.Point(0, 198);
			this.lightsKeyframeColorTone.Name = "lightsKeyframeColorTone";
			this.lightsKeyframeColorTone.Size = new System.Drawing.Size(313, 98);
			this.lightsKeyframeColorTone.TabIndex = 0;
			// 
			// channelColorParameterHeader
			// 
			this.channelColorParameterHeader.CollapseControlA = this.channelColorParameterGroup;
			this.channelColorParameterHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.channelColorParameterHeader.EnvCollapsedKey = new System.Guid("196071f9-91d7-4172-8b06-7a708e5393e7");
			this.channelColorParameterHeader.Location = new System.Drawing.Point(0, 1350);
			this.channelColorParameterHeader.MainHeader = false;
			this.channelColorParameterHeader.Name = "channelColorParameterHeader";
			this.channelColorParameterHeader.TabIndex = 11;
			this.channelColorParameterHeader.Text = "Channel";
			// 
			// channelColorParameterGroup
			// 
			this.channelColorParameterGroup.AutoSize = true;
			this.channelColorParameterGroup.Controls.Add(this.exExposureKeyframeColorTone);
			this.channelColorParameterGroup.Controls.Add(this.exContrastKeyframeColorTone);
			this.channelColorParameterGroup.Controls.Add(this.exSaturationKeyframeColorTone);
			this.channelColorParameterGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.channelColorParameterGroup.Location = new System.Drawing.Point(0, 1371);
			this.channelColorParameterGroup.Name = "channelColorParameterGroup";
			this.channelColorParameterGroup.TabIndex = 12;
			// 
			// exExposureKeyframeColorTone
			// 
			this.exExposureKeyframeColorTone.AutoSize = true;
			this.exExposureKeyframeColorTone.ColorPickerVisible = false;
			this.exExposureKeyframeColorTone.Dock = System.Windows.Forms.DockStyle.Fill;
			this.exExposureKeyframeColorTone.Element0 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementType.Red;
			this.exExposureKeyframeColorTone.Element0_NumericMaximum = 1000;
			this.exExposureKeyframeColorTone.Element0_NumericMinimum = -1000;
			this.exExposureKeyframeColorTone.Element0_SliderLargeChange = 25;
			this.exExposureKeyframeColorTone.Element0_SliderMaximum = 100;
			this.exExposureKeyframeColorTone.Element0_SliderMinimum = -100;
			this.exExposureKeyframeColorTone.Element0_SliderStyle = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.SliderTrackStyleType.Cyan_Red;
			this.exExposureKeyframeColorTone.Element1 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementType.Green;
			this.exExposureKeyframeColorTone.Element1_NumericMaximum = 1000;
			this.exExposureKeyframeColorTone.Element1_NumericMinimum = -1000;
			this.exExposureKeyframeColorTone.Element1_SliderLargeChange = 25;
			this.exExposureKeyframeColorTone.Element1_SliderMaximum = 100;
			this.exExposureKeyframeColorTone.Element1_SliderMinimum = -100;
			this.exExposureKeyframeColorTone.Element1_SliderStyle = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.SliderTrackStyleType.Magenta_Green;
			this.exExposureKeyframeColorTone.Element2 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementType.Blue;
			this.exExposureKeyframeColorTone.Element2_NumericMaximum = 1000;
			this.exExposureKeyframeColorTone.Element2_NumericMinimum = -1000;
			this.exExposureKeyframeColorTone.Element2_SliderLargeChange = 25;
			this.exExposureKeyframeColorTone.Element2_SliderMaximum = 100;
			this.exExposureKeyframeColorTone.Element2_SliderMinimum = -100;
			this.exExposureKeyframeColorTone.Element2_SliderStyle = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.SliderTrackStyleType.Yellow_Blue;
			this.exExposureKeyframeColorTone.LabelText = "Exposure";
			this.exExposureKeyframeColorTone.Location = new System.Drawing.Point(0, 0);
			this.exExposureKeyframeColorTone.Name = "exExposureKeyframeColorTone";
			this.exExposureKeyframeColorTone.Size = new System.Drawing.Size(289, 126);
			this.exExposureKeyframeColorTone.TabIndex = 0;
			// 
			// exContrastKeyframeColorTone
			// 
			this.exContrastKeyframeColorTone.AutoSize = true;
			this.exContrastKeyframeColorTone.ColorPickerVisible = false;
			this.exContrastKeyframeColorTone.Dock = System.Windows.Forms.DockStyle.Fill;
			this.exContrastKeyframeColorTone.Element0 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementType.Red;
			this.exContrastKeyframeColorTone.Element0_NumericMaximum = 1000;
			this.exContrastKeyframeColorTone.Element0_NumericMinimum = -1000;
			this.exContrastKeyframeColorTone.Element0_SliderLargeChange = 25;
			this.exContrastKeyframeColorTone.Element0_SliderMaximum = 100;
			this.exContrastKeyframeColorTone.Element0_SliderMinimum = -100;
			this.exContrastKeyframeColorTone.Element0_SliderStyle = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.SliderTrackStyleType.Cyan_Red;
			this.exContrastKeyframeColorTone.Element1 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementType.Green;
			this.exContrastKeyframeColorTone.Element1_NumericMaximum = 1000;
			this.exContrastKeyframeColorTone.Element1_NumericMinimum = -1000;
			this.exContrastKeyframeColorTone.Element1_SliderLargeChange = 25;
			this.exContrastKeyframeColorTone.Element1_SliderMaximum = 100;
			this.exContrastKeyframeColorTone.Element1_SliderMinimum = -100;
			this.exContrastKeyframeColorTone.Element1_SliderStyle = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.SliderTrackStyleType.Magenta_Green;
			this.exContrastKeyframeColorTone.Element2 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementType.Blue;
			this.exContrastKeyframeColorTone.Element2_NumericMaximum = 1000;
			this.exContrastKeyframeColorTone.Element2_NumericMinimum = -1000;
			this.exContrastKeyframeColorTone.Element2_SliderLargeChange = 25;
			this.exContrastKeyframeColorTone.Element2_SliderMaximum = 100;
			this.exContrastKeyframeColorTone.Element2_SliderMinimum = -100;
			this.exContrastKeyframeColorTone.Element2_SliderStyle = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.SliderTrackStyleType.Yellow_Blue;
			this.exContrastKeyframeColorTone.LabelText = "Contrast";
			this.exContrastKeyframeColorTone.Location = new System.Drawing.Point(0, 127);
			this.exContrastKeyframeColorTone.Name = "exContrastKeyframeColorTone";
			this.exContrastKeyframeColorTone.Size = new System.Drawing.Size(289, 126);
			this.exContrastKeyframeColorTone.TabIndex = 1;
			// 
			// exSaturationKeyframeColorTone
			// 
			this.exSaturationKeyframeColorTone.AutoSize = true;
			this.exSaturationKeyframeColorTone.ColorPickerVisible = false;
			this.exSaturationKeyframeColorTone.Dock = System.Windows.Forms.DockStyle.Fill;
			this.exSaturationKeyframeColorTone.Element0 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementType.Red;
			this.exSaturationKeyframeColorTone.Element0_NumericMaximum = 1000;
			this.exSaturationKeyframeColorTone.Element0_NumericMinimum = -1000;
			this.exSaturationKeyframeColorTone.Element0_SliderLargeChange = 50;
			this.exSaturationKeyframeColorTone.Element0_SliderMaximum = 200;
			this.exSaturationKeyframeColorTone.Element0_SliderMinimum = -100;
			this.exSaturationKeyframeColorTone.Element0_SliderStyle = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.SliderTrackStyleType.Cyan_Red;
			this.exSaturationKeyframeColorTone.Element1 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementType.Green;
			this.exSaturationKeyframeColorTone.Element1_NumericMaximum = 1000;
			this.exSaturationKeyframeColorTone.Element1_NumericMinimum = -1000;
			this.exSaturationKeyframeColorTone.Element1_SliderLargeChange = 50;
			this.exSaturationKeyframeColorTone.Element1_SliderMaximum = 200;
			this.exSaturationKeyframeColorTone.Element1_SliderMinimum = -100;
			this.exSaturationKeyframeColorTone.Element1_SliderStyle = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.SliderTrackStyleType.Magenta_Green;
			this.exSaturationKeyframeColorTone.Element2 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementType.Blue;
			this.exSaturationKeyframeColorTone.Element2_NumericMaximum = 1000;
			this.exSaturationKeyframeColorTone.Element2_NumericMinimum = -1000;
			this.exSaturationKeyframeColorTone.Element2_SliderLargeChange = 50;
			this.exSaturationKeyframeColorTone.Element2_SliderMaximum = 200;
			this.exSaturationKeyframeColorTone.Element2_SliderMinimum = -100;
			this.exSaturationKeyframeColorTone.Element2_SliderStyle = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.SliderTrackStyleType.Yellow_Blue;
			this.exSaturationKeyframeColorTone.LabelText = "Saturation";
			this.exSaturationKeyframeColorTone.Location = new System.Drawing.Point(0, 254);
			this.exSaturationKeyframeColorTone.Name = "exSaturationKeyframeColorTone";
			this.exSaturationKeyframeColorTone.Size = new System.Drawing.Size(289, 126);
			this.exSaturationKeyframeColorTone.TabIndex = 2;
			// 
			// noiseParameterHeader
			// 
			this.noiseParameterHeader.CollapseControlA = this.noiseParameterGroup;
			this.noiseParameterHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.noiseParameterHeader.EnvCollapsedKey = new System.Guid("c66f0ee0-cac9-4d74-a58e-c5b7e1c6ff90");
			this.noiseParameterHeader.Location = new System.Drawing.Point(0, 1752);
			this.noiseParameterHeader.MainHeader = false;
			this.noiseParameterHeader.Name = "noiseParameterHeader";
			this.noiseParameterHeader.TabIndex = 2;
			this.noiseParameterHeader.Text = "Noise";
			// 
			// noiseParameterGroup
			// 
			this.noiseParameterGroup.AutoSize = true;
			this.noiseParameterGroup.Controls.Add(this.shaprenKeyframeSlider);
			this.noiseParameterGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.noiseParameterGroup.Location = new System.Drawing.Point(0, 1773);
			this.noiseParameterGroup.Name = "noiseParameterGroup";
			this.noiseParameterGroup.TabIndex = 3;
			// 
			// shaprenKeyframeSlider
			// 
			this.shaprenKeyframeSlider.AutoSize = true;
			this.shaprenKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.shaprenKeyframeSlider.LabelImage = global::ProdrenalinApplication.Properties.Resources.image_sharpen16;
			this.shaprenKeyframeSlider.LabelText = "Denoise / Sharpen";
			this.shaprenKeyframeSlider.Location = new System.Drawing.Point(0, 0);
			this.shaprenKeyframeSlider.Name = "shaprenKeyframeSlider";
			this.shaprenKeyframeSlider.NumericMinimum = -100F;
			this.shaprenKeyframeSlider.Size = new System.Drawing.Size(231, 68);
			this.shaprenKeyframeSlider.SliderLargeStep = 25;
			this.shaprenKeyframeSlider.SliderMaximum = 100;
			this.shaprenKeyframeSlider.SliderMinimum = -100;
			this.shaprenKeyframeSlider.TabIndex = 7;
			// 
			// geometryParameterHeader
			// 
			this.geometryParameterHeader.CollapseControlA = this.geometryParameterGroup;
			this.geometryParameterHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.geometryParameterHeader.EnvCollapsedKey = new System.Guid("36583cfa-7a82-476c-a121-2c20ab1f0b97");
			this.geometryParameterHeader.Location = new System.Drawing.Point(0, 1867);
			this.geometryParameterHeader.Name = "geometryParameterHeader";
			this.geometryParameterHeader.TabIndex = 4;
			this.geometryParameterHeader.Text = "Location";
			// 
			// geometryParameterGroup
			// 
			this.geometryParameterGroup.AutoSize = true;
			this.geometryParameterGroup.Controls.Add(this.scaleKeyframeSlider);
			this.geometryParameterGroup.Controls.Add(this.rotationKeyframeVector);
			this.geometryParameterGroup.Controls.Add(this.translateKeyframeVector);
			this.geometryParameterGroup.Controls.Add(this.borderFillModeKeyframeOption);
			this.geometryParameterGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.geometryParameterGroup.Location = new System.Drawing.Point(0, 1892);
			this.geometryParameterGroup.Name = "geometryParameterGroup";
			this.geometryParameterGroup.TabIndex = 5;
			// 
			// scaleKeyframeSlider
			// 
			this.scaleKeyframeSlider.AutoSize = true;
			this.scaleKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scaleKeyframeSlider.LabelImage = global::ProdrenalinApplication.Properties.Resources.image_resize16;
			this.scaleKeyframeSlider.LabelText = "Scale";
			this.scaleKeyframeSlider.Location = new System.Drawing.Point(0, 0);
			this.scaleKeyframeSlider.Name = "scaleKeyframeSlider";
			this.scaleKeyframeSlider.NumericDecimalPlaces = 1;
			this.scaleKeyframeSlider.NeutralValue = 100F;
			this.scaleKeyframeSlider.NumericMaximum = 1000F;
			this.scaleKeyframeSlider.NumericMinimum = 1F;
			this.scaleKeyframeSlider.Size = new System.Drawing.Size(265, 68);
			this.scaleKeyframeSlider.SliderLargeStep = 25;
			this.scaleKeyframeSlider.SliderMaximum = 400;
			this.scaleKeyframeSlider.SliderMinimum = 1;
			this.scaleKeyframeSlider.TabIndex = 10;
			// 
			// rotationKeyframeVector
			// 
			this.rotationKeyframeVector.AutoSize = true;
			this.rotationKeyframeVector.NumericDecimalPlaces = 1;
			this.rotationKeyframeVector.DisplayScale_X = 57.3F;
			this.rotationKeyframeVector.DisplayScale_Y = 57.3F;
			this.rotationKeyframeVector.DisplayScale_Z = 57.3F;
			this.rotationKeyframeVector.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rotationKeyframeVector.Element0 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeVectorControl.ElementType.X;
			this.rotationKeyframeVector.Element0_NumericMaximum = 3600;
			this.rotationKeyframeVector.Element0_NumericMinimum = -3600;
			this.rotationKeyframeVector.Element0_SliderLargeChange = 45;
			this.rotationKeyframeVector.Element0_SliderMaximum = 90;
			this.rotationKeyframeVector.Element0_SliderMinimum = -90;
			this.rotationKeyframeVector.Element1 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeVectorControl.ElementType.Y;
			this.rotationKeyframeVector.Element1_NumericMaximum = 3600;
			this.rotationKeyframeVector.Element1_NumericMinimum = -3600;
			this.rotationKeyframeVector.Element1_SliderLargeChange = 45;
			this.rotationKeyframeVector.Element1_SliderMaximum = 90;
			this.rotationKeyframeVector.Element1_SliderMinimum = -90;
			this.rotationKeyframeVector.Element2 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeVectorControl.ElementType.Z;
			this.rotationKeyframeVector.Element2_NumericMaximum = 3600;
			this.rotationKeyframeVector.Element2_NumericMinimum = -3600;
			this.rotationKeyframeVector.Element2_SliderLargeChange = 90;
			this.rotationKeyframeVector.Element2_SliderMaximum = 360;
			this.rotationKeyframeVector.Element2_SliderMinimum = -360;
			this.rotationKeyframeVector.LabelImage = global::ProdrenalinApplication.Properties.Resources.arrow_circle_315_left16;
			this.rotationKeyframeVector.LabelText = "Rotation";
			this.rotationKeyframeVector.Location = new System.Drawing.Point(0, 69);
			this.rotationKeyframeVector.Name = "rotationKeyframeVector";
			this.rotationKeyframeVector.Size = new System.Drawing.Size(265, 126);
			this.rotationKeyframeVector.TabIndex = 11;
			// 
			// translateKeyframeVector
			// 
			this.translateKeyframeVector.AutoSize = true;
			this.translateKeyframeVector.Dock = System.Windows.Forms.DockStyle.Fill;
			this.translateKeyframeVector.NumericDecimalPlaces = 1;
			this.translateKeyframeVector.Element0 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeVectorControl.ElementType.X;
			this.translateKeyframeVector.Element0_NumericMaximum = 200;
			this.translateKeyframeVector.Element0_NumericMinimum = -200;
			this.translateKeyframeVector.Element0_SliderLargeChange = 50;
			this.translateKeyframeVector.Element0_SliderMaximum = 200;
			this.translateKeyframeVector.Element0_SliderMinimum = -200;
			this.translateKeyframeVector.Element1 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeVectorControl.ElementType.Y;
			this.translateKeyframeVector.Element1_NumericMaximum = 200;
			this.translateKeyframeVector.Element1_NumericMinimum = -200;
			this.translateKeyframeVector.Element1_SliderLargeChange = 50;
			this.translateKeyframeVector.Element1_SliderMaximum = 200;
			this.translateKeyframeVector.Element1_SliderMinimum = -200;
			this.translateKeyframeVector.LabelText = "Translate";
			this.translateKeyframeVector.Location = new System.Drawing.Point(0, 196);
			this.translateKeyframeVector.Name = "translateKeyframeVector";
			this.translateKeyframeVector.Size = new System.Drawing.Size(265, 96);
			this.translateKeyframeVector.TabIndex = 12;
			// 
			// borderFillModeKeyframeOption
			// 
			this.borderFillModeKeyframeOption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.borderFillModeKeyframeOption.LabelText = "Border";
			this.borderFillModeKeyframeOption.Location = new System.Drawing.Point(0, 293);
			this.borderFillModeKeyframeOption.Name = "borderFillModeKeyframeOption";
			this.borderFillModeKeyframeOption.Size = new System.Drawing.Size(265, 65);
			this.borderFillModeKeyframeOption.TabIndex = 13;
			// 
			// vignetteParameterHeader
			// 
			this.vignetteParameterHeader.CollapseControlA = this.vignetteParameterGroup;
			this.vignetteParameterHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vignetteParameterHeader.EnvCollapsedKey = new System.Guid("c6a86782-d7f0-4997-b1e9-8600cb3d8fb1");
			this.vignetteParameterHeader.Location = new System.Drawing.Point(0, 2251);
			this.vignetteParameterHeader.Name = "vignetteParameterHeader";
			this.vignetteParameterHeader.TabIndex = 13;
			this.vignetteParameterHeader.Text = "Vignette";
			// 
			// vignetteParameterGroup
			// 
			this.vignetteParameterGroup.AutoSize = true;
			this.vignetteParameterGroup.Controls.Add(this.vignetteAngleKeyframeSlider);
			this.vignetteParameterGroup.Controls.Add(this.vignetteShapnessKeyframeSlider);
			this.vignetteParameterGroup.Controls.Add(this.vigneteParKeyframeSlider);
			this.vignetteParameterGroup.Controls.Add(this.vignetteCenterKeyframeVector);
			this.vignetteParameterGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vignetteParameterGroup.Location = new System.Drawing.Point(0, 2276);
			this.vignetteParameterGroup.Name = "vignetteParameterGroup";
			this.vignetteParameterGroup.TabIndex = 14;
			// 
			// vignetteAngleKeyframeSlider
			// 
			this.vignetteAngleKeyframeSlider.AutoSize = true;
			this.vignetteAngleKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vignetteAngleKeyframeSlider.LabelText = "Angle";
			this.vignetteAngleKeyframeSlider.Location = new System.Drawing.Point(0, 0);
			this.vignetteAngleKeyframeSlider.Name = "vignetteAngleKeyframeSlider";
			this.vignetteAngleKeyframeSlider.NumericMaximum = 400F;
			this.vignetteAngleKeyframeSlider.NumericMinimum = -400F;
			this.vignetteAngleKeyframeSlider.Size = new System.Drawing.Size(265, 66);
			this.vignetteAngleKeyframeSlider.SliderLargeStep = 25;
			this.vignetteAngleKeyframeSlider.SliderMaximum = 180;
			this.vignetteAngleKeyframeSlider.SliderMinimum = -180;
			this.vignetteAngleKeyframeSlider.TabIndex = 0;
			// 
			// vignetteShapnessKeyframeSlider
			// 
			this.vignetteShapnessKeyframeSlider.AutoSize = true;
			this.vignetteShapnessKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vignetteShapnessKeyframeSlider.LabelText = "Shapeless";
			this.vignetteShapnessKeyframeSlider.Location = new System.Drawing.Point(0, 67);
			this.vignetteShapnessKeyframeSlider.Name = "vignetteShapnessKeyframeSlider";
			this.vignetteShapnessKeyframeSlider.NumericMaximum = 500F;
			this.vignetteShapnessKeyframeSlider.NumericMinimum = -100F;
			this.vignetteShapnessKeyframeSlider.Size = new System.Drawing.Size(265, 66);
			this.vignetteShapnessKeyframeSlider.SliderLargeStep = 50;
			this.vignetteShapnessKeyframeSlider.SliderMaximum = 500;
			this.vignetteShapnessKeyframeSlider.TabIndex = 2;
			// 
			// vigneteParKeyframeSlider
			// 
			this.vigneteParKeyframeSlider.AutoSize = true;
			this.vigneteParKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vigneteParKeyframeSlider.LabelText = "Aspect Ratio";
			this.vigneteParKeyframeSlider.Location = new System.Drawing.Point(0, 134);
			this.vigneteParKeyframeSlider.Name = "vigneteParKeyframeSlider";
			this.vigneteParKeyframeSlider.NeutralValue = 100F;
			this.vigneteParKeyframeSlider.NumericMaximum = 200F;
			this.vigneteParKeyframeSlider.NumericMinimum = -100F;
			this.vigneteParKeyframeSlider.Size = new System.Drawing.Size(265, 66);
			this.vigneteParKeyframeSlider.SliderLargeStep = 100;
			this.vigneteParKeyframeSlider.SliderMaximum = 200;
			this.vigneteParKeyframeSlider.TabIndex = 3;
			// 
			// vignetteCenterKeyframeVector
			// 
			this.vignetteCenterKeyframeVector.AutoSize = true;
			this.vignetteCenterKeyframeVector.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vignetteCenterKeyframeVector.NumericDecimalPlaces = 1;
			this.vignetteCenterKeyframeVector.Element0 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeVectorControl.ElementType.X;
			this.vignetteCenterKeyframeVector.Element0_NumericMinimum = -100;
			this.vignetteCenterKeyframeVector.Element0_SliderLargeChange = 25;
			this.vignetteCenterKeyframeVector.Element0_SliderMaximum = 100;
			this.vignetteCenterKeyframeVector.Element0_SliderMinimum = -100;
			this.vignetteCenterKeyframeVector.Element1 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeVectorControl.ElementType.Y;
			this.vignetteCenterKeyframeVector.Element1_NumericMinimum = -100;
			this.vignetteCenterKeyframeVector.Element1_SliderLargeChange = 25;
			this.vignetteCenterKeyframeVector.Element1_SliderMaximum = 100;
			this.vignetteCenterKeyframeVector.Element1_SliderMinimum = -100;
			this.vignetteCenterKeyframeVector.LabelText = "Center";
			this.vignetteCenterKeyframeVector.Location = new System.Drawing.Point(0, 201);
			this.vignetteCenterKeyframeVector.Name = "vignetteCenterKeyframeVector";
			this.vignetteCenterKeyframeVector.Size = new System.Drawing.Size(265, 96);
			this.vignetteCenterKeyframeVector.TabIndex = 1;
			this.vignetteCenterKeyframeVector.Z_Behavior = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeVectorControl.ElementBehavior.Null;
			// 
			// spotlightParameterHeader
			// 
			this.spotlightParameterHeader.CollapseControlA = this.spotlightParameterGroup;
			this.spotlightParameterHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spotlightParameterHeader.EnvCollapsedKey = new System.Guid("3a437aa4-f2d2-4245-97df-27a6819d2c22");
			this.spotlightParameterHeader.Location = new System.Drawing.Point(0, 2574);
			this.spotlightParameterHeader.Name = "spotlightParameterHeader";
			this.spotlightParameterHeader.TabIndex = 16;
			this.spotlightParameterHeader.Text = "Spotlight";
			// 
			// spotlightParameterGroup
			// 
			this.spotlightParameterGroup.AutoSize = true;
			this.spotlightParameterGroup.Controls.Add(this.spotlightBasicParameterHeader);
			this.spotlightParameterGroup.Controls.Add(this.spotlightBasicParameterGroup);
			this.spotlightParameterGroup.Controls.Add(this.spotlightLocationParameterHeader);
			this.spotlightParameterGroup.Controls.Add(this.spotlightLocationParameterGroup);
			this.spotlightParameterGroup.Controls.Add(this.spotlightTintParameterHeader);
			this.spotlightParameterGroup.Controls.Add(this.spotlightTintParameterGroup);
			this.spotlightParameterGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spotlightParameterGroup.Location = new System.Drawing.Point(0, 2599);
			this.spotlightParameterGroup.Name = "spotlightParameterGroup";
			this.spotlightParameterGroup.TabIndex = 15;
			// 
			// spotlightBasicParameterHeader
			// 
			this.spotlightBasicParameterHeader.CollapseControlA = this.spotlightBasicParameterGroup;
			this.spotlightBasicParameterHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spotlightBasicParameterHeader.EnvCollapsedKey = new System.Guid("821b2efe-cdf4-40da-8617-3fd538551fe4");
			this.spotlightBasicParameterHeader.Location = new System.Drawing.Point(0, 0);
			this.spotlightBasicParameterHeader.MainHeader = false;
			this.spotlightBasicParameterHeader.Name = "spotlightBasicParameterHeader";
			this.spotlightBasicParameterHeader.TabIndex = 0;
			this.spotlightBasicParameterHeader.Text = "Basic";
			// 
			// spotlightBasicParameterGroup
			// 
			this.spotlightBasicParameterGroup.AutoSize = true;
			this.spotlightBasicParameterGroup.Controls.Add(this.spotlightColorKeyframeColorTone);
			this.spotlightBasicParameterGroup.Controls.Add(this.spotlightSizeKeyframeSlider);
			this.spotlightBasicParameterGroup.Controls.Add(this.spotlightDiffusionKeyframeSlider);
			this.spotlightBasicParameterGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spotlightBasicParameterGroup.Location = new System.Drawing.Point(0, 21);
			this.spotlightBasicParameterGroup.Name = "spotlightBasicParameterGroup";
			this.spotlightBasicParameterGroup.TabIndex = 1;
			// 
			// spotlightColorKeyframeColorTone
			// 
			this.spotlightColorKeyframeColorTone.AutoSize = true;
			this.spotlightColorKeyframeColorTone.ColorPipetteVisible = true;
			this.spotlightColorKeyframeColorTone.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spotlightColorKeyframeColorTone.Element0 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementType.Brightness;
			this.spotlightColorKeyframeColorTone.Element0_NumericMaximum = 10000;
			this.spotlightColorKeyframeColorTone.Element0_SliderLargeChange = 25;
			this.spotlightColorKeyframeColorTone.Element0_SliderMaximum = 150;
			this.spotlightColorKeyframeColorTone.Element1 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementType.Saturation;
			this.spotlightColorKeyframeColorTone.Element1_SliderLargeChange = 25;
			this.spotlightColorKeyframeColorTone.Element1_SliderMaximum = 100;
			this.spotlightColorKeyframeColorTone.Element1_SliderStyle = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.SliderTrackStyleType.Saturation;
			this.spotlightColorKeyframeColorTone.Element2 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.ElementType.Hue;
			this.spotlightColorKeyframeColorTone.Element2_NumericMaximum = 360;
			this.spotlightColorKeyframeColorTone.Element2_SliderLargeChange = 30;
			this.spotlightColorKeyframeColorTone.Element2_SliderMaximum = 360;
			this.spotlightColorKeyframeColorTone.Element2_SliderStyle = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl.SliderTrackStyleType.Hue;
			this.spotlightColorKeyframeColorTone.LabelText = "Color";
			this.spotlightColorKeyframeColorTone.Location = new System.Drawing.Point(0, 0);
			this.spotlightColorKeyframeColorTone.Name = "spotlightColorKeyframeColorTone";
			this.spotlightColorKeyframeColorTone.NeutralColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.spotlightColorKeyframeColorTone.Size = new System.Drawing.Size(314, 126);
			this.spotlightColorKeyframeColorTone.TabIndex = 0;
			// 
			// spotlightSizeKeyframeSlider
			// 
			this.spotlightSizeKeyframeSlider.AutoSize = true;
			this.spotlightSizeKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spotlightSizeKeyframeSlider.LabelText = "Spot Size";
			this.spotlightSizeKeyframeSlider.Location = new System.Drawing.Point(0, 127);
			this.spotlightSizeKeyframeSlider.Name = "spotlightSizeKeyframeSlider";
			this.spotlightSizeKeyframeSlider.NeutralValue = 100F;
			this.spotlightSizeKeyframeSlider.NumericMaximum = 1000F;
			this.spotlightSizeKeyframeSlider.NumericMinimum = -100F;
			this.spotlightSizeKeyframeSlider.Size = new System.Drawing.Size(314, 66);
			this.spotlightSizeKeyframeSlider.SliderLargeStep = 25;
			this.spotlightSizeKeyframeSlider.SliderMaximum = 500;
			this.spotlightSizeKeyframeSlider.TabIndex = 1;
			// 
			// spotlightDiffusionKeyframeSlider
			// 
			this.spotlightDiffusionKeyframeSlider.AutoSize = true;
			this.spotlightDiffusionKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spotlightDiffusionKeyframeSlider.LabelText = "Diffusion";
			this.spotlightDiffusionKeyframeSlider.Location = new System.Drawing.Point(0, 194);
			this.spotlightDiffusionKeyframeSlider.Name = "spotlightDiffusionKeyframeSlider";
			this.spotlightDiffusionKeyframeSlider.NumericMaximum = 200F;
			this.spotlightDiffusionKeyframeSlider.NumericMinimum = -100F;
			this.spotlightDiffusionKeyframeSlider.Size = new System.Drawing.Size(314, 66);
			this.spotlightDiffusionKeyframeSlider.SliderLargeStep = 50;
			this.spotlightDiffusionKeyframeSlider.SliderMaximum = 200;
			this.spotlightDiffusionKeyframeSlider.TabIndex = 2;
			// 
			// spotlightLocationParameterHeader
			// 
			this.spotlightLocationParameterHeader.CollapseControlA = this.spotlightLocationParameterGroup;
			this.spotlightLocationParameterHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spotlightLocationParameterHeader.EnvCollapsedKey = new System.Guid("781e37fa-a0e0-4bf1-895a-b57233051c85");
			this.spotlightLocationParameterHeader.Location = new System.Drawing.Point(0, 282);
			this.spotlightLocationParameterHeader.MainHeader = false;
			this.spotlightLocationParameterHeader.Name = "spotlightLocationParameterHeader";
			this.spotlightLocationParameterHeader.TabIndex = 8;
			this.spotlightLocationParameterHeader.Text = "Location";
			// 
			// spotlightLocationParameterGroup
			// 
			this.spotlightLocationParameterGroup.AutoSize = true;
			this.spotlightLocationParameterGroup.Controls.Add(this.spotlightCenterKeyframeVector);
			this.spotlightLocationParameterGroup.Controls.Add(this.spotlightParKeyframeSlider);
			this.spotlightLocationParameterGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spotlightLocationParameterGroup.Location = new System.Drawing.Point(0, 303);
			this.spotlightLocationParameterGroup.Name = "spotlightLocationParameterGroup";
			this.spotlightLocationParameterGroup.TabIndex = 9;
			// 
			// spotlightCenterKeyframeVector
			// 
			this.spotlightCenterKeyframeVector.AutoSize = true;
			this.spotlightCenterKeyframeVector.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spotlightCenterKeyframeVector.NumericDecimalPlaces = 1;
			this.spotlightCenterKeyframeVector.Element0 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeVectorControl.ElementType.X;
			this.spotlightCenterKeyframeVector.Element0_NumericMaximum = 500;
			this.spotlightCenterKeyframeVector.Element0_NumericMinimum = -500;
			this.spotlightCenterKeyframeVector.Element0_SliderLargeChange = 50;
			this.spotlightCenterKeyframeVector.Element0_SliderMaximum = 150;
			this.spotlightCenterKeyframeVector.Element0_SliderMinimum = -150;
			this.spotlightCenterKeyframeVector.Element1 = melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeVectorControl.ElementType.Y;
			this.spotlightCenterKeyframeVector.Element1_NumericMaximum = 500;
			this.spotlightCenterKeyframeVector.Element1_NumericMinimum = -500;
			this.spotlightCenterKeyframeVector.Element1_SliderLargeChange = 50;
			this.spotlightCenterKeyframeVector.Element1_SliderMaximum = 200;
			this.spotlightCenterKeyframeVector.Element1_SliderMinimum = -200;
			this.spotlightCenterKeyframeVector.LabelText = "Center";
			this.spotlightCenterKeyframeVector.Location = new System.Drawing.Point(0, 0);
			this.spotlightCenterKeyframeVector.Name = "spotlightCenterKeyframeVector";
			this.spotlightCenterKeyframeVector.Size = new System.Drawing.Size(265, 96);
			this.spotlightCenterKeyframeVector.TabIndex = 4;
			// 
			// spotlightParKeyframeSlider
			// 
			this.spotlightParKeyframeSlider.AutoSize = true;
			this.spotlightParKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spotlightParKeyframeSlider.LabelText = "Aspect Ratio";
			this.spotlightParKeyframeSlider.Location = new System.Drawing.Point(0, 97);
			this.spotlightParKeyframeSlider.Name = "spotlightParKeyframeSlider";
			this.spotlightParKeyframeSlider.NeutralValue = 100F;
			this.spotlightParKeyframeSlider.NumericMaximum = 200F;
			this.spotlightParKeyframeSlider.NumericMinimum = -100F;
			this.spotlightParKeyframeSlider.Size = new System.Drawing.Size(265, 66);
			this.spotlightParKeyframeSlider.SliderLargeStep = 100;
			this.spotlightParKeyframeSlider.SliderMaximum = 200;
			this.spotlightParKeyframeSlider.TabIndex = 5;
			// 
			// spotlightTintParameterHeader
			// 
			this.spotlightTintParameterHeader.CollapseControlA = this.spotlightTintParameterGroup;
			this.spotlightTintParameterHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spotlightTintParameterHeader.EnvCollapsedKey = new System.Guid("4ba3fcac-af72-4966-a0e5-5efa8a6891a4");
			this.spotlightTintParameterHeader.Location = new System.Drawing.Point(0, 467);
			this.spotlightTintParameterHeader.MainHeader = false;
			this.spotlightTintParameterHeader.Name = "spotlightTintParameterHeader";
			this.spotlightTintParameterHeader.TabIndex = 6;
			this.spotlightTintParameterHeader.Text = "Tint";
			// 
			// spotlightTintParameterGroup
			// 
			this.spotlightTintParameterGroup.AutoSize = true;
			this.spotlightTintParameterGroup.Controls.Add(this.spotlightDarkeningKeyframeSlider);
			this.spotlightTintParameterGroup.Controls.Add(this.spotlightTintShadowsKeyframeSlider);
			this.spotlightTintParameterGroup.Controls.Add(this.spotlightTintMiddlesKeyframeSlider);
			this.spotlightTintParameterGroup.Controls.Add(this.spotlightTintLightsKeyframeSlider);
			this.spotlightTintParameterGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spotlightTintParameterGroup.Location = new System.Drawing.Point(0, 488);
			this.spotlightTintParameterGroup.Name = "spotlightTintParameterGroup";
			this.spotlightTintParameterGroup.TabIndex = 7;
			// 
			// spotlightDarkeningKeyframeSlider
			// 
			this.spotlightDarkeningKeyframeSlider.AutoSize = true;
			this.spotlightDarkeningKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spotlightDarkeningKeyframeSlider.LabelText = "Darkening";
			this.spotlightDarkeningKeyframeSlider.Location = new System.Drawing.Point(0, 0);
			this.spotlightDarkeningKeyframeSlider.Name = "spotlightDarkeningKeyframeSlider";
			this.spotlightDarkeningKeyframeSlider.NumericMinimum = -100F;
			this.spotlightDarkeningKeyframeSlider.Size = new System.Drawing.Size(229, 66);
			this.spotlightDarkeningKeyframeSlider.SliderLargeStep = 25;
			this.spotlightDarkeningKeyframeSlider.SliderMaximum = 100;
			this.spotlightDarkeningKeyframeSlider.TabIndex = 0;
			// 
			// spotlightTintShadowsKeyframeSlider
			// 
			this.spotlightTintShadowsKeyframeSlider.AutoSize = true;
			this.spotlightTintShadowsKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spotlightTintShadowsKeyframeSlider.LabelText = "Shadows";
			this.spotlightTintShadowsKeyframeSlider.Location = new System.Drawing.Point(0, 67);
			this.spotlightTintShadowsKeyframeSlider.Name = "spotlightTintShadowsKeyframeSlider";
			this.spotlightTintShadowsKeyframeSlider.NeutralValue = 100F;
			this.spotlightTintShadowsKeyframeSlider.NumericMaximum = 200F;
			this.spotlightTintShadowsKeyframeSlider.NumericMinimum = -100F;
			this.spotlightTintShadowsKeyframeSlider.Size = new System.Drawing.Size(229, 66);
			this.spotlightTintShadowsKeyframeSlider.SliderLargeStep = 25;
			this.spotlightTintShadowsKeyframeSlider.SliderMaximum = 200;
			this.spotlightTintShadowsKeyframeSlider.TabIndex = 1;
			// 
			// spotlightTintMiddlesKeyframeSlider
			// 
			this.spotlightTintMiddlesKeyframeSlider.AutoSize = true;
			this.spotlightTintMiddlesKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spotlightTintMiddlesKeyframeSlider.LabelText = "Middles";
			this.spotlightTintMiddlesKeyframeSlider.Location = new System.Drawing.Point(0, 134);
			this.spotlightTintMiddlesKeyframeSlider.Name = "spotlightTintMiddlesKeyframeSlider";
			this.spotlightTintMiddlesKeyframeSlider.NeutralValue = 100F;
			this.spotlightTintMiddlesKeyframeSlider.NumericMaximum = 200F;
			this.spotlightTintMiddlesKeyframeSlider.NumericMinimum = -100F;
			this.spotlightTintMiddlesKeyframeSlider.Size = new System.Drawing.Size(229, 66);
			this.spotlightTintMiddlesKeyframeSlider.SliderLargeStep = 25;
			this.spotlightTintMiddlesKeyframeSlider.SliderMaximum = 200;
			this.spotlightTintMiddlesKeyframeSlider.TabIndex = 2;
			// 
			// spotlightTintLightsKeyframeSlider
			// 
			this.spotlightTintLightsKeyframeSlider.AutoSize = true;
			this.spotlightTintLightsKeyframeSlider.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spotlightTintLightsKeyframeSlider.LabelText = "Lights";
			this.spotlightTintLightsKeyframeSlider.Location = new System.Drawing.Point(0, 201);
			this.spotlightTintLightsKeyframeSlider.Name = "spotlightTintLightsKeyframeSlider";
			this.spotlightTintLightsKeyframeSlider.NeutralValue = 100F;
			this.spotlightTintLightsKeyframeSlider.NumericMaximum = 200F;
			this.spotlightTintLightsKeyframeSlider.NumericMinimum = -100F;
			this.spotlightTintLightsKeyframeSlider.Size = new System.Drawing.Size(229, 66);
			this.spotlightTintLightsKeyframeSlider.SliderLargeStep = 25;
			this.spotlightTintLightsKeyframeSlider.SliderMaximum = 200;
			this.spotlightTintLightsKeyframeSlider.TabIndex = 3;
			// 
			// EffectSettingsControl
			// 
			this.Load += new System.EventHandler(this.EffectSettingsControl_Load);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.autoScrollGroup);
			this.Name = "EffectSettingsControl";
			this.Size = new System.Drawing.Size(344, 918);
			((System.ComponentModel.ISupportInitialize)(this.autoScrollGroup)).EndInit();
			this.autoScrollGroup.ResumeLayout(false);
			this.autoScrollGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpColorParameterHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpColorParameterGroup)).EndInit();
			this.grpColorParameterGroup.ResumeLayout(false);
			this.grpColorParameterGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorEnhancerParameterHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorEnhancerParameterGroup)).EndInit();
			this.colorEnhancerParameterGroup.ResumeLayout(false);
			this.colorEnhancerParameterGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorEnhancerContrastKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorEnhancerBrightnessTrimKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.basicColorParameterHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorParameterGroup)).EndInit();
			this.colorParameterGroup.ResumeLayout(false);
			this.colorParameterGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.whitePointKeyframeColorTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exposerKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contrastKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.brightnessKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.saturationKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tuneColorParameterHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tuneColorParameterGroup)).EndInit();
			this.tuneColorParameterGroup.ResumeLayout(false);
			this.tuneColorParameterGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.temperatureKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tintKeyframeColorTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorShiftKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toneCurveParameterHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toneCurveParameterGroup)).EndInit();
			this.toneCurveParameterGroup.ResumeLayout(false);
			this.toneCurveParameterGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.shadowKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.darkKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lightKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.highlightKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toneParameterHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.toneParameterGroup)).EndInit();
			this.toneParameterGroup.ResumeLayout(false);
			this.toneParameterGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.shadowsKeyframeColorTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.middleKeyframeColorTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lightsKeyframeColorTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.channelColorParameterHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.channelColorParameterGroup)).EndInit();
			this.channelColorParameterGroup.ResumeLayout(false);
			this.channelColorParameterGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.exExposureKeyframeColorTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exContrastKeyframeColorTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exSaturationKeyframeColorTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.noiseParameterHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.noiseParameterGroup)).EndInit();
			this.noiseParameterGroup.ResumeLayout(false);
			this.noiseParameterGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.shaprenKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.geometryParameterHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.geometryParameterGroup)).EndInit();
			this.geometryParameterGroup.ResumeLayout(false);
			this.geometryParameterGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.scaleKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rotationKeyframeVector)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.translateKeyframeVector)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.borderFillModeKeyframeOption)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vignetteParameterHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vignetteParameterGroup)).EndInit();
			this.vignetteParameterGroup.ResumeLayout(false);
			this.vignetteParameterGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.vignetteAngleKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vignetteShapnessKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vigneteParKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vignetteCenterKeyframeVector)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightParameterHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightParameterGroup)).EndInit();
			this.spotlightParameterGroup.ResumeLayout(false);
			this.spotlightParameterGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spotlightBasicParameterHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightBasicParameterGroup)).EndInit();
			this.spotlightBasicParameterGroup.ResumeLayout(false);
			this.spotlightBasicParameterGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spotlightColorKeyframeColorTone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightSizeKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightDiffusionKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightLocationParameterHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightLocationParameterGroup)).EndInit();
			this.spotlightLocationParameterGroup.ResumeLayout(false);
			this.spotlightLocationParameterGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spotlightCenterKeyframeVector)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightParKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightTintParameterHeader)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightTintParameterGroup)).EndInit();
			this.spotlightTintParameterGroup.ResumeLayout(false);
			this.spotlightTintParameterGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spotlightDarkeningKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightTintShadowsKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightTintMiddlesKeyframeSlider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spotlightTintLightsKeyframeSlider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl contrastKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl brightnessKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl saturationKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl exposerKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl temperatureKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl shaprenKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl scaleKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl colorParameterGroup;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl basicColorParameterHeader;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl geometryParameterGroup;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl geometryParameterHeader;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl noiseParameterGroup;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl noiseParameterHeader;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl autoScrollGroup;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl toneParameterHeader;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl toneParameterGroup;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl shadowsKeyframeColorTone;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl middleKeyframeColorTone;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl lightsKeyframeColorTone;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl tuneColorParameterHeader;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl tuneColorParameterGroup;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl whitePointKeyframeColorTone;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl tintKeyframeColorTone;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl toneCurveParameterHeader;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl toneCurveParameterGroup;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl shadowKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl darkKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl lightKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl highlightKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl colorShiftKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl channelColorParameterHeader;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl channelColorParameterGroup;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl exExposureKeyframeColorTone;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl exContrastKeyframeColorTone;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl exSaturationKeyframeColorTone;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl vignetteParameterHeader;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl vignetteParameterGroup;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl vignetteAngleKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeVectorControl vignetteCenterKeyframeVector;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl grpColorParameterHeader;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl grpColorParameterGroup;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl vignetteShapnessKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl vigneteParKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeVectorControl rotationKeyframeVector;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeVectorControl translateKeyframeVector;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeOptionControl borderFillModeKeyframeOption;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl spotlightParameterHeader;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl spotlightParameterGroup;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeColorToneControl spotlightColorKeyframeColorTone;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeVectorControl spotlightCenterKeyframeVector;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl spotlightParKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl spotlightSizeKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl spotlightDiffusionKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl spotlightBasicParameterHeader;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl spotlightBasicParameterGroup;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl spotlightTintParameterHeader;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl spotlightTintParameterGroup;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl spotlightLocationParameterHeader;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl spotlightLocationParameterGroup;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl spotlightDarkeningKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl spotlightTintShadowsKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl spotlightTintMiddlesKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl spotlightTintLightsKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterGroupControl colorEnhancerParameterGroup;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantParameterHeaderControl colorEnhancerParameterHeader;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl colorEnhancerContrastKeyframeSlider;
		private melveLia.MedullaClr.MediaClr.KryptonEx.InstantKeyframeSliderControl colorEnhancerBrightnessTrimKeyframeSlider;
	}
}
