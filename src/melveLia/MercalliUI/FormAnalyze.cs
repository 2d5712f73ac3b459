/*
 * Runs an analysis through a MercalliMediaServiceComponent and shows its progress in a dialog. On
 * load, if a service is set and the form is not in the designer, a timer starts. Its tick selects
 * the current level page, calls PerformAnalysis, and closes the form once that call returns or
 * throws. The service's progress and level events drive UpdateProgress and UpdateLevel, which
 * retitle the window, show the remaining time and switch the navigator pages. Cancel runs a
 * two-step abort tracked by AbortFirstStep and AbortSecondStep, and an 8000 ms timer re-enables
 * the button between the two steps.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using ComponentFactory.Krypton.Toolkit;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using Navigator = ComponentFactory.Krypton.Navigator;

namespace melveLia.MercalliUI
{
	public class FormAnalyze : KryptonForm
	{
		private IContainer components;
		private KryptonButton cancelButton;
		private AnalyzeProgressControl analyzeProgress;
		private AnalyzeMagnitudeChartControl analyzeMagnitudeChart;
		private AnalyzeViewFrameControl analyzeViewFrame;
		private KryptonPanel bottomPanel;
		private InformationControl information;
		private System.Windows.Forms.Timer startDelayTimer;
		private System.Windows.Forms.Timer abortDelayTimer;
		/// <summary>
		/// Fed (progress, time) pairs while the analysis runs; its AverageSpeed is read as progress
		/// fraction per PerformanceTime unit.
		/// </summary>
		private melveLia.pMathClr.IEstimateProgress EstimateProgress;
		/// <summary>
		/// Time of the last remaining-time label refresh, used to throttle refreshes to one every 5
		/// units.
		/// </summary>
		private double LastRemainingTime;
		/// <summary>
		/// Wait cursor created once progress counts as done and released only in PrvDispose.
		/// </summary>
		private WaitCursorSpan WaitSpan;
		private KryptonLabel bottomLabel;
		private melveLia.Medulla.SDK.Mercalli.MercalliServiceClr.MercalliMediaServiceComponent mService;
		private Navigator.KryptonNavigator levelNavigator;
		private bool AbortFirstStep;
		private bool AbortSecondStep;
		private Navigator.KryptonPage scanShadowMediaPage;
		private Navigator.KryptonPage exportShadowMediaPage;
		private Navigator.KryptonPage scanCameraMotionPage;
		private Navigator.KryptonNavigator infViewNavigator;
		private Navigator.KryptonPage magnitudePage;
		private Navigator.KryptonPage infViewPage;
		private AnalyzeViewFrameControl analyzeInfoViewFrame;
		private KryptonHeader analyzeInfoHeader;
		private Navigator.KryptonPage cmosAnalysePage;
		private System.Windows.Forms.TableLayoutPanel contentTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel rootTableLayoutPanel;
		private KryptonPanel rootPanel;

		public FormAnalyze()
		{
			InitializeComponent();

			EstimateProgress = new pMathClr.SimpleEstimateProgress();
			// Starting 5 units ahead means the first remaining-time label appears no sooner than
			// 10 units after construction.
			LastRemainingTime = pSystemClr.Performence.PerformanceTime() + 5.0;

			cancelButton.Values.Text = Localize.Button_Cancel_689B830B3168400789A26FCD30F786E5;

			Text = Localize.Title_VideoAnalyzing_E5224847DA5A48ECA30B1EC4632B065B;
			analyzeInfoHeader.Values.Heading = Localize.Title_CmosMap_2CEE4400CA4147299D5F22D3749E1841;

			exportShadowMediaPage.Text = Localize.Status_CorrectCmosDistortions_4C1AEBA836074D4585F3CEAB192B4E01;
			scanShadowMediaPage.Text = Localize.Status_AnalyzeCmosSensor_9B6B2AB34DA5432B83671CAC20ECAC19;
			scanCameraMotionPage.Text = Localize.Status_AnalyzeCameraMovements_6785D12AC84D47A4AD55023ACCA0498A;

			// The designer leaves these false; this dialog turns them on.
			information.AnalyzeTimeVisible = true;
			information.CutInOutDurationVisible = true;
			information.CutInTimeVisible = true;
		}

		/// <summary>
		/// Clearing Service unhooks the service events and clears every child control's service, so
		/// the service stops calling into this form after disposal.
		/// </summary>
		private void PrvDispose()
		{
			Service = null;
			if (WaitSpan != null)
				WaitSpan.Dispose();
		}

		[Category("Linking")]
		[DefaultValue(typeof(MercalliMediaServiceComponent), "null")]
		public MercalliMediaServiceComponent Service
		{
			get { return mService; }
			set
			{
				// Assigning the same instance again does nothing, so the handlers are never
				// attached twice.
				if (mService != value)
				{
					if (mService != null)
					{
						mService.AnalyzingProgressChanged -= mService_AnalyzingProgressChanged;
						mService.AnalyzingLevelChanged -= mService_AnalyzingLevelChanged;
					}
					mService = value;
					if (mService != null)
					{
						mService.AnalyzingProgressChanged += mService_AnalyzingProgressChanged;
						mService.AnalyzingLevelChanged += mService_AnalyzingLevelChanged;
					}
					information.Service = value;
					analyzeViewFrame.Service = value;
					analyzeMagnitudeChart.Service = value;
					analyzeProgress.Service = value;
					analyzeInfoViewFrame.Service = value;
				}
			}
		}

		private void mService_AnalyzingLevelChanged(object sender, EventArgs e)
		{
			UpdateLevel();
		}

		private void mService_AnalyzingProgressChanged(object sender, EventArgs e)
		{
			UpdateProgress();
		}

		private void UpdateLevel()
		{
			// Only the page for the current level stays enabled: the old page is disabled first
			// and the new one enabled afterwards. A level not in the switch leaves the selection
			// unchanged.
			MercalliAnalyzeLevel Level = mService.AnalyzeLevel;

			if (levelNavigator.SelectedPage != null)
				levelNavigator.SelectedPage.Enabled = false;

			switch (Level)
			{
				case MercalliAnalyzeLevel.Export:
					levelNavigator.SelectedPage = exportShadowMediaPage;
					infViewNavigator.SelectedPage = infViewPage;
					break;

				case MercalliAnalyzeLevel.MotionEstimation:
					levelNavigator.SelectedPage = scanCameraMotionPage;
					infViewNavigator.SelectedPage = magnitudePage;
					break;

				case MercalliAnalyzeLevel.ScanStabilization:
					levelNavigator.SelectedPage = scanShadowMediaPage;
					infViewNavigator.SelectedPage = cmosAnalysePage;
					break;
			}

			if (levelNavigator.SelectedPage != null)
				levelNavigator.SelectedPage.Enabled = true;
			levelNavigator.Enabled = true;
		}

		private void UpdateProgress()
		{
			string Text;

			double NowTime = pSystemClr.Performence.PerformanceTime();

			float Progress = mService.AnalyzingProgress;
			// For example, 0.9995 counts as done, and so does any progress above 0 once the first
			// abort step has run. Progress 0 after an abort does not.
			bool Done = (Progress >= 0.999) || ((Progress > 0.0) && (AbortFirstStep == true));
			if (Done == true)
			{
				if (AbortSecondStep)
					Text = Localize.Status_Aborting_8BE2101BA9804C32982A3D1189CD28AC;
				else
					Text = Localize.Status_Finishing_DA26BDBA1184489298F4CB0875F4C02A;
			}
			else
			{
				// For example, 0.4231 gives "42.31% - " followed by the localized title.
				Text = String.Format("{0:0.00}% - {1}", Progress * 100f, Localize.Title_VideoAnalyzing_E5224847DA5A48ECA30B1EC4632B065B);
			}
			this.Text = Text;

			if (Done == true)
			{
				bottomLabel.Text = Text;
				analyzeProgress.Enabled = false;
				bottomLabel.Visible = true;
				// Repaints the form immediately so the finishing text shows without waiting for
				// the next paint.
				Update();

				if (WaitSpan == null)
					WaitSpan = new WaitCursorSpan();
			}
			else
			{
				// The estimator is fed only while progress is not done.
				EstimateProgress.Update(Progress, NowTime);
				double AverageSpeed = EstimateProgress.AverageSpeed;
				// Stays at -1 when no speed is known yet, which hides the label below.
				double RemainingTime = -1.0;
				if (AverageSpeed > 0.0)
					RemainingTime = (1.0 - Progress) / AverageSpeed;

				// For example, at progress 0.4 and speed 0.01 the remaining time is 60, so the
				// label is shown. A remaining time of 12 hides it.
				if ((NowTime - LastRemainingTime) >= 5)
				{
					LastRemainingTime = NowTime;
					if (RemainingTime <= 15.0)
						bottomLabel.Visible = false;
					else
					{
						string TimeText = melveLia.MedullaClr.MediaClr.MedullaMedia.HumanDurationTimeText(
							RemainingTime,
							null,
							Localize.Standard_Seconds_C718CD2A854F43A689D0C847F44950FF,
							null,
							Localize.Standard_Minutes_C09C9A72463E4725A42FA55CE5E27C67,
							null,
							Localize.Standard_Hours_721F3497ADE44A7AB3523B88CE4054CD);
						bottomLabel.Text = Localize.Status_RemainingTime_26BE07F9EC80487997C2DFC962FCA645 + ": " + TimeText;
						bottomLabel.Visible = true;
					}
				}
			}
		}

		/// <summary>
		/// The first call aborts and disables Cancel for 8000 ms. A second call, possible only
		/// after the timer re-enabled the button, stops the timer, switches the done text to
		/// aborting and aborts again. Any later call does nothing.
		/// </summary>
		private void PerformAbort()
		{
			if (AbortFirstStep == false)
			{
				AbortFirstStep = true;
				cancelButton.Enabled = false;
				// Runs after the flag is set, so progress above 0 already reads as done.
				UpdateProgress();
				Service.AbortAnalyze();
				abortDelayTimer.Interval = 8000;
				abortDelayTimer.Start();
			}
			else
			{
				if (AbortSecondStep == false)
				{
					AbortSecondStep = true;
					abortDelayTimer.Stop();
					cancelButton.Enabled = false;
					UpdateProgress();
					Service.AbortAnalyze();
				}
			}
		}

		private void FormAnalyze_Load(object sender, EventArgs e)
		{
			MedullaClr.Medulla.VerboseEvent("FormAnalyze::FormAnalyze_Load");

			// Cancel stays disabled until startDelayTimer_Tick has started the analysis.
			cancelButton.Enabled = false;
			if ((Service != null) && (this.DesignMode == false))
			{
				melveLia.MedullaClr.MediaClr.Krypton.FormUtils.SubFormStyle(this);

				startDelayTimer.Start();
				infViewNavigator.NavigatorMode = Navigator.NavigatorMode.Group;
				infViewNavigator.SelectedPage = magnitudePage;
			}
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			MedullaClr.Medulla.VerboseEvent("FormAnalyze::cancelButton_Click");

			if (Service != null)
				PerformAbort();
		}

		/// <summary>
		/// Stops itself, so the "+ " prefix is added once per first-step abort. It marks the button
		/// as the second abort step.
		/// </summary>
		private void abortDelayTimer_Tick(object sender, EventArgs e)
		{
			abortDelayTimer.Stop();
			cancelButton.Text = "+ " + cancelButton.Text;
			cancelButton.Enabled = true;
		}

		private void startDelayTimer_Tick(object sender, EventArgs e)
		{
			MedullaClr.Medulla.VerboseEvent("FormAnalyze::startDelayTimer_Tick");

			startDelayTimer.Stop();

			UpdateLevel();

			cancelButton.Enabled = true;
			try
			{
				Service.PerformAnalysis();
			}
			catch (Exception ex)
			{
				MedullaClr.Medulla.DebugException(ex);
				MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				cancelButton.Enabled = false;
				information.FixLayout();
				Close();
			}
		}

		private void FormAnalyze_FormClosing(object sender, FormClosingEventArgs e)
		{
			MedullaClr.Medulla.VerboseEvent("FormAnalyze::FormAnalyze_FormClosing");

			// Closing while the service still reports Analyzing aborts it first.
			if ((Service != null) && (Service.Analyzing == true))
				Service.AbortAnalyze();
		}

		protected override void Dispose(bool disposing)
		{
			// PrvDispose also runs when disposing is false, so the service events are unhooked on
			// either path.
			PrvDispose();
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the level navigator and its three pages start disabled and are enabled
		/// one at a time by UpdateLevel.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.contentTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.information = new melveLia.MercalliUI.InformationControl();
			this.analyzeViewFrame = new melveLia.MercalliUI.AnalyzeViewFrameControl();
			this.infViewNavigator = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
			this.magnitudePage = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.analyzeMagnitudeChart = new melveLia.MercalliUI.AnalyzeMagnitudeChartControl();
			this.infViewPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.analyzeInfoViewFrame = new melveLia.MercalliUI.AnalyzeViewFrameControl();
			this.analyzeInfoHeader = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
			this.cmosAnalysePage = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.cancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.bottomPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.bottomLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.startDelayTimer = new System.Windows.Forms.Timer(this.components);
			this.abortDelayTimer = new System.Windows.Forms.Timer(this.components);
			this.levelNavigator = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
			this.scanShadowMediaPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.exportShadowMediaPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.scanCameraMotionPage = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.rootTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.analyzeProgress = new melveLia.MercalliUI.AnalyzeProgressControl();
			this.rootPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.contentTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.information)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.analyzeViewFrame)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.infViewNavigator)).BeginInit();
			this.infViewNavigator.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.magnitudePage)).BeginInit();
			this.magnitudePage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.analyzeMagnitudeChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.infViewPage)).BeginInit();
			this.infViewPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.analyzeInfoViewFrame)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmosAnalysePage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).BeginInit();
			this.bottomPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.levelNavigator)).BeginInit();
			this.levelNavigator.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scanShadowMediaPage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.exportShadowMediaPage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.scanCameraMotionPage)).BeginInit();
			this.rootTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rootPanel)).BeginInit();
			this.rootPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// contentTableLayoutPanel
			// 
			this.contentTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
			this.contentTableLayoutPanel.ColumnCount = 3;
			this.contentTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.contentTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.contentTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.contentTableLayoutPanel.Controls.Add(this.information, 0, 0);
			this.contentTableLayoutPanel.Controls.Add(this.analyzeViewFrame, 1, 0);
			this.contentTableLayoutPanel.Controls.Add(this.infViewNavigator, 2, 0);
			this.contentTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contentTableLayoutPanel.Location = new System.Drawing.Point(3, 42);
			this.contentTableLayoutPanel.Name = "contentTableLayoutPanel";
			this.contentTableLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 0, 0, 4);
			this.contentTableLayoutPanel.RowCount = 1;
			this.contentTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.contentTableLayoutPanel.Size = new System.Drawing.Size(781, 218);
			this.contentTableLayoutPanel.TabIndex = 6;
			// 
			// information
			// 
			this.information.AnalyzeTimeVisible = false;
			this.information.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.information.BackColor = System.Drawing.Color.Transparent;
			this.information.CutInOutDurationVisible = false;
			this.information.CutInTimeVisible = false;
			this.information.Location = new System.Drawing.Point(3, 3);
			this.information.MediaDurationVisible = false;
			this.information.Name = "information";
			this.information.Padding = new System.Windows.Forms.Padding(4);
			this.information.Size = new System.Drawing.Size(240, 220);
			this.information.TabIndex = 0;
			// 
			// analyzeViewFrame
			// 
			this.analyzeViewFrame.Dock = System.Windows.Forms.DockStyle.Fill;
			this.analyzeViewFrame.Location = new System.Drawing.Point(249, 3);
			this.analyzeViewFrame.Name = "analyzeViewFrame";
			this.analyzeViewFrame.Size = new System.Drawing.Size(323, 220);
			this.analyzeViewFrame.TabIndex = 1;
			// 
			// infViewNavigator
			// 
			this.infViewNavigator.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.infViewNavigator.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.infViewNavigator.Button.NextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.infViewNavigator.Button.PreviousButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.infViewNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
			this.infViewNavigator.Group.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
			this.infViewNavigator.Group.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderSecondary;
			this.infViewNavigator.Location = new System.Drawing.Point(578, 3);
			this.infViewNavigator.Name = "infViewNavigator";
			this.infViewNavigator.PageBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.HeaderSecondary;
			this.infViewNavigator.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.magnitudePage,
            this.infViewPage,
            this.cmosAnalysePage});
			this.infViewNavigator.SelectedIndex = 0;
			this.infViewNavigator.Size = new System.Drawing.Size(200, 220);
			this.infViewNavigator.TabIndex = 5;
			this.infViewNavigator.Text = "kryptonNavigator1";
			// 
			// magnitudePage
			// 
			this.magnitudePage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.magnitudePage.Controls.Add(this.analyzeMagnitudeChart);
			this.magnitudePage.Flags = 65534;
			this.magnitudePage.LastVisibleSet = true;
			this.magnitudePage.MinimumSize = new System.Drawing.Size(50, 50);
			this.magnitudePage.Name = "magnitudePage";
			this.magnitudePage.Size = new System.Drawing.Size(198, 192);
			this.magnitudePage.Text = "Magnitude";
			this.magnitudePage.ToolTipTitle = "Page ToolTip";
			this.magnitudePage.UniqueName = "8E3629FB10654C5C9AB7C8D562A89180";
			// 
			// analyzeMagnitudeChart
			// 
			this.analyzeMagnitudeChart.BackColor = System.Drawing.Color.Transparent;
			this.analyzeMagnitudeChart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.analyzeMagnitudeChart.Location = new System.Drawing.Point(0, 0);
			this.analyzeMagnitudeChart.Name = "analyzeMagnitudeChart";
			this.analyzeMagnitudeChart.Size = new System.Drawing.Size(198, 192);
			this.analyzeMagnitudeChart.TabIndex = 2;
			// 
			// infViewPage
			// 
			this.infViewPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.infViewPage.Controls.Add(this.analyzeInfoViewFrame);
			this.infViewPage.Controls.Add(this.analyzeInfoHeader);
			this.infViewPage.Flags = 65534;
			this.infViewPage.LastVisibleSet = true;
			this.infViewPage.MinimumSize = new System.Drawing.Size(50, 50);
			this.infViewPage.Name = "infViewPage";
			this.infViewPage.Size = new System.Drawing.Size(198, 192);
			this.infViewPage.Text = "Info View";
			this.infViewPage.ToolTipTitle = "Page ToolTip";
			this.infViewPage.UniqueName = "951218A1381944EF4E859DACF836E7AC";
			// 
			// analyzeInfoViewFrame
			// 
			this.analyzeInfoViewFrame.Dock = System.Windows.Forms.DockStyle.Fill;
			this.analyzeInfoViewFrame.Location = new System.Drawing.Point(0, 23);
			this.analyzeInfoViewFrame.Name = "analyzeInfoViewFrame";
			this.analyzeInfoViewFrame.Size = new System.Drawing.Size(198, 169);
			this.analyzeInfoViewFrame.TabIndex = 0;
			this.analyzeInfoViewFrame.View = melveLia.MercalliUI.AnalyzeViewFrameControl.ViewType.AnalyzingInfo;
			// 
			// analyzeInfoHeader
			// 
			this.analyzeInfoHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.analyzeInfoHeader.HeaderStyle = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
			this.analyzeInfoHeader.Location = new System.Drawing.Point(0, 0);
			this.analyzeInfoHeader.Name = "analyzeInfoHeader";
			this.analyzeInfoHeader.Size = new System.Drawing.Size(198, 23);
			this.analyzeInfoHeader.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.analyzeInfoHeader.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.analyzeInfoHeader.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
			this.analyzeInfoHeader.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
			this.analyzeInfoHeader.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Silver;
			this.analyzeInfoHeader.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.analyzeInfoHeader.TabIndex = 1;
			this.analyzeInfoHeader.Values.Description = "";
			this.analyzeInfoHeader.Values.Heading = "CMOS Map";
			this.analyzeInfoHeader.Values.Image = null;
			// 
			// cmosAnalysePage
			// 
			this.cmosAnalysePage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.cmosAnalysePage.Flags = 65534;
			this.cmosAnalysePage.LastVisibleSet = true;
			this.cmosAnalysePage.MinimumSize = new System.Drawing.Size(50, 50);
			this.cmosAnalysePage.Name = "cmosAnalysePage";
			this.cmosAnalysePage.Size = new System.Drawing.Size(198, 192);
			this.cmosAnalysePage.Text = "CMOS Analyze";
			this.cmosAnalysePage.ToolTipTitle = "Page ToolTip";
			this.cmosAnalysePage.UniqueName = "05730A2780354D6A43BAA5482670FF35";
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.AutoSize = true;
			this.cancelButton.CanFocus = false;
			this.cancelButton.Location = new System.Drawing.Point(659, 15);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(110, 25);
			this.cancelButton.TabIndex = 0;
			this.cancelButton.Values.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// bottomPanel
			// 
			this.bottomPanel.Controls.Add(this.bottomLabel);
			this.bottomPanel.Controls.Add(this.cancelButton);
			this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bottomPanel.Location = new System.Drawing.Point(3, 282);
			this.bottomPanel.MinimumSize = new System.Drawing.Size(0, 52);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(781, 52);
			this.bottomPanel.TabIndex = 5;
			// 
			// bottomLabel
			// 
			this.bottomLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.bottomLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
			this.bottomLabel.Location = new System.Drawing.Point(11, 30);
			this.bottomLabel.Name = "bottomLabel";
			this.bottomLabel.Size = new System.Drawing.Size(6, 2);
			this.bottomLabel.TabIndex = 1;
			this.bottomLabel.Values.Text = "";
			// 
			// startDelayTimer
			// 
			this.startDelayTimer.Tick += new System.EventHandler(this.startDelayTimer_Tick);
			// 
			// abortDelayTimer
			// 
			this.abortDelayTimer.Tick += new System.EventHandler(this.abortDelayTimer_Tick);
			// 
			// levelNavigator
			// 
			this.levelNavigator.AllowPageReorder = false;
			this.levelNavigator.AllowTabFocus = false;
			this.levelNavigator.AutoSize = true;
			this.levelNavigator.Bar.BarAnimation = false;
			this.levelNavigator.Bar.BarOrientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Bottom;
			this.levelNavigator.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.levelNavigator.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.levelNavigator.Button.NextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.levelNavigator.Button.PreviousButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.levelNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
			this.levelNavigator.Enabled = false;
			this.levelNavigator.Group.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
			this.levelNavigator.Group.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderSecondary;
			this.levelNavigator.Location = new System.Drawing.Point(3, 3);
			this.levelNavigator.Name = "levelNavigator";
			this.levelNavigator.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.BarCheckButtonGroupOnly;
			this.levelNavigator.PageBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.HeaderPrimary;
			this.levelNavigator.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.scanShadowMediaPage,
            this.exportShadowMediaPage,
            this.scanCameraMotionPage});
			this.levelNavigator.SelectedIndex = 0;
			this.levelNavigator.Size = new System.Drawing.Size(781, 33);
			this.levelNavigator.TabIndex = 6;
			this.levelNavigator.Text = "levelNavigator";
			// 
			// scanShadowMediaPage
			// 
			this.scanShadowMediaPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.scanShadowMediaPage.Enabled = false;
			this.scanShadowMediaPage.Flags = 65534;
			this.scanShadowMediaPage.LastVisibleSet = true;
			this.scanShadowMediaPage.MinimumSize = new System.Drawing.Size(50, 50);
			this.scanShadowMediaPage.Name = "scanShadowMediaPage";
			this.scanShadowMediaPage.Size = new System.Drawing.Size(248, 71);
			this.scanShadowMediaPage.Text = "Analysis CMOS Sensor ";
			this.scanShadowMediaPage.ToolTipTitle = "Page ToolTip";
			this.scanShadowMediaPage.UniqueName = "9A44904A61354763EF920622A97E62D6";
			// 
			// exportShadowMediaPage
			// 
			this.exportShadowMediaPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.exportShadowMediaPage.Enabled = false;
			this.exportShadowMediaPage.Flags = 65534;
			this.exportShadowMediaPage.LastVisibleSet = true;
			this.exportShadowMediaPage.MinimumSize = new System.Drawing.Size(50, 50);
			this.exportShadowMediaPage.Name = "exportShadowMediaPage";
			this.exportShadowMediaPage.Size = new System.Drawing.Size(782, 51);
			this.exportShadowMediaPage.Text = "Render Unjello";
			this.exportShadowMediaPage.ToolTipTitle = "Page ToolTip";
			this.exportShadowMediaPage.UniqueName = "9F1DEAEDD0C14DAC7C894C79CE815374";
			// 
			// scanCameraMotionPage
			// 
			this.scanCameraMotionPage.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
			this.scanCameraMotionPage.Enabled = false;
			this.scanCameraMotionPage.Flags = 65534;
			this.scanCameraMotionPage.LastVisibleSet = true;
			this.scanCameraMotionPage.MinimumSize = new System.Drawing.Size(50, 50);
			this.scanCameraMotionPage.Name = "scanCameraMotionPage";
			this.scanCameraMotionPage.Size = new System.Drawing.Size(100, 100);
			this.scanCameraMotionPage.Text = "Analysis Camera Motion";
			this.scanCameraMotionPage.ToolTipTitle = "Page ToolTip";
			this.scanCameraMotionPage.UniqueName = "D12A62179823462C39A20DFA61B01AD0";
			// 
			// rootTableLayoutPanel
			// 
			this.rootTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
			this.rootTableLayoutPanel.ColumnCount = 1;
			this.rootTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.rootTableLayoutPanel.Controls.Add(this.levelNavigator, 0, 0);
			this.rootTableLayoutPanel.Controls.Add(this.contentTableLayoutPanel, 0, 1);
			this.rootTableLayoutPanel.Controls.Add(this.analyzeProgress, 0, 2);
			this.rootTableLayoutPanel.Controls.Add(this.bottomPanel, 0, 3);
			this.rootTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rootTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.rootTableLayoutPanel.Name = "rootTableLayoutPanel";
			this.rootTableLayoutPanel.RowCount = 4;
			this.rootTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.rootTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.rootTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.rootTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.rootTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.rootTableLayoutPanel.Size = new System.Drawing.Size(781, 337);
			this.rootTableLayoutPanel.TabIndex = 7;
			// 
			// analyzeProgress
			// 
			this.analyzeProgress.Dock = System.Windows.Forms.DockStyle.Fill;
			this.analyzeProgress.Location = new System.Drawing.Point(3, 266);
			this.analyzeProgress.Name = "analyzeProgress";
			this.analyzeProgress.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
			this.analyzeProgress.Size = new System.Drawing.Size(781, 10);
			this.analyzeProgress.TabIndex = 3;
			// 
			// rootPanel
			// 
			this.rootPanel.Controls.Add(this.rootTableLayoutPanel);
			this.rootPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rootPanel.Location = new System.Drawing.Point(0, 0);
			this.rootPanel.Name = "rootPanel";
			this.rootPanel.Size = new System.Drawing.Size(781, 337);
			this.rootPanel.TabIndex = 8;
			// 
			// FormAnalyze
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(781, 337);
			this.ControlBox = false;
			this.Controls.Add(this.rootPanel);
			this.Name = "FormAnalyze";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "-";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAnalyze_FormClosing);
			this.Load += new System.EventHandler(this.FormAnalyze_Load);
			this.contentTableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.information)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.analyzeViewFrame)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.infViewNavigator)).EndInit();
			this.infViewNavigator.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.magnitudePage)).EndInit();
			this.magnitudePage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.analyzeMagnitudeChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.infViewPage)).EndInit();
			this.infViewPage.ResumeLayout(false);
			this.infViewPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.analyzeInfoViewFrame)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmosAnalysePage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bottomPanel)).EndInit();
			this.bottomPanel.ResumeLayout(false);
			this.bottomPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.levelNavigator)).EndInit();
			this.levelNavigator.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.scanShadowMediaPage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.exportShadowMediaPage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.scanCameraMotionPage)).EndInit();
			this.rootTableLayoutPanel.ResumeLayout(false);
			this.rootTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rootPanel)).EndInit();
			this.rootPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
