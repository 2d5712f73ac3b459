namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;
	using melveLia.MedullaClr.MediaClr.Service;

	/// <summary>
	/// User settings page: switches of the program's media settings (MediaSingletonComponent).
	/// Each Edit... property shows one switch; Apply writes the shown switches, Undo puts back
	/// what Setup found.
	/// </summary>
	public class PropPageUserCustomize : UserControl, ISupportInitialize, IPropertryPage
	{
		private readonly FlowLayoutPanel layout;
		private readonly KryptonCheckBox mouseWheelForwardCheckBox, numBlockNavigationCheckBox, showTimeSpanCheckBox, showForensicDetailsCheckBox, saveLogginPDFCheckBox;
		private bool OriginalMouseWheelForward, OriginalNumBlockNavigation, OriginalShowTimeSpan, OriginalShowForensicDetails, OriginalSaveLogginPDF;

		public PropPageUserCustomize()
		{
			layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(6) };
			mouseWheelForwardCheckBox = NewCheckBox("Mouse wheel down moves forward");
			numBlockNavigationCheckBox = NewCheckBox("Navigate with the number block");
			showTimeSpanCheckBox = NewCheckBox("Show the time span in the timeline");
			showForensicDetailsCheckBox = NewCheckBox("Show forensic details on images and prints");
			saveLogginPDFCheckBox = NewCheckBox("Save the logging as PDF with each snapshot");
			Controls.Add(layout);
			Text = "User settings";
		}

		private KryptonCheckBox NewCheckBox(string text)
		{
			KryptonCheckBox checkBox = new KryptonCheckBox { Text = text, AutoSize = true, Visible = false };
			layout.Controls.Add(checkBox);
			return checkBox;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		[Category("Config"), DefaultValue(false)]
		public bool EditMouseWheelForward
		{
			get { return mouseWheelForwardCheckBox.Visible; }
			set { mouseWheelForwardCheckBox.Visible = value; }
		}

		[Category("Config"), DefaultValue(false)]
		public bool EditNumBlockNavigation
		{
			get { return numBlockNavigationCheckBox.Visible; }
			set { numBlockNavigationCheckBox.Visible = value; }
		}

		[Category("Config"), DefaultValue(false)]
		public bool EditShowTimeSpan
		{
			get { return showTimeSpanCheckBox.Visible; }
			set { showTimeSpanCheckBox.Visible = value; }
		}

		[Category("Config"), DefaultValue(false)]
		public bool EditShowForensicDetails
		{
			get { return showForensicDetailsCheckBox.Visible; }
			set { showForensicDetailsCheckBox.Visible = value; }
		}

		[Category("Config"), DefaultValue(false)]
		public bool EditSaveLogginPDF
		{
			get { return saveLogginPDFCheckBox.Visible; }
			set { saveLogginPDFCheckBox.Visible = value; }
		}

		#region IPropertryPage

		public bool Modified
		{
			get
			{
				return mouseWheelForwardCheckBox.Checked != OriginalMouseWheelForward
					|| numBlockNavigationCheckBox.Checked != OriginalNumBlockNavigation
					|| showTimeSpanCheckBox.Checked != OriginalShowTimeSpan
					|| showForensicDetailsCheckBox.Checked != OriginalShowForensicDetails
					|| saveLogginPDFCheckBox.Checked != OriginalSaveLogginPDF;
			}
		}

		public bool UndoAble
		{
			get { return true; }
		}

		public void Setup()
		{
			MediaSingletonComponent settings = MediaSingletonComponent.Singleton;
			mouseWheelForwardCheckBox.Checked = OriginalMouseWheelForward = settings.MouseWheelForward;
			numBlockNavigationCheckBox.Checked = OriginalNumBlockNavigation = settings.NumBlockNavigation;
			showTimeSpanCheckBox.Checked = OriginalShowTimeSpan = settings.TimelineShowTimeSpan;
			showForensicDetailsCheckBox.Checked = OriginalShowForensicDetails = settings.ShowForensicDetails;
			saveLogginPDFCheckBox.Checked = OriginalSaveLogginPDF = settings.SaveLogginPDF;
		}

		public bool Apply()
		{
			MediaSingletonComponent settings = MediaSingletonComponent.Singleton;
			if (EditMouseWheelForward)
				settings.MouseWheelForward = mouseWheelForwardCheckBox.Checked;
			if (EditNumBlockNavigation)
				settings.NumBlockNavigation = numBlockNavigationCheckBox.Checked;
			if (EditShowTimeSpan)
				settings.TimelineShowTimeSpan = showTimeSpanCheckBox.Checked;
			if (EditShowForensicDetails)
				settings.ShowForensicDetails = showForensicDetailsCheckBox.Checked;
			if (EditSaveLogginPDF)
				settings.SaveLogginPDF = saveLogginPDFCheckBox.Checked;
			return true;
		}

		public void Undo()
		{
			MediaSingletonComponent settings = MediaSingletonComponent.Singleton;
			settings.MouseWheelForward = OriginalMouseWheelForward;
			settings.NumBlockNavigation = OriginalNumBlockNavigation;
			settings.TimelineShowTimeSpan = OriginalShowTimeSpan;
			settings.ShowForensicDetails = OriginalShowForensicDetails;
			settings.SaveLogginPDF = OriginalSaveLogginPDF;
			Setup();
		}

		#endregion
	}
}
