namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System.ComponentModel;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;
	using melveLia.MedullaClr.MediaClr.Service;

	/// <summary>
	/// Input device page (joystick, MIDI controller) of the program's settings: Apply opens the
	/// device again for its main form, so the controls linked to it start from fresh values.
	/// </summary>
	public class PropPageMediaCtrlDeviceCustomize : UserControl, IPropertryPage
	{
		private readonly KryptonCheckBox restartCheckBox;

		public PropPageMediaCtrlDeviceCustomize()
		{
			restartCheckBox = new KryptonCheckBox { Text = "Reconnect the input device on apply", AutoSize = true, Location = new System.Drawing.Point(6, 6) };
			Controls.Add(restartCheckBox);
			Text = "Input device";
		}

		[DefaultValue(null)]
		public MediaInputDeviceComponent MediaInputDevice { get; set; }

		[DefaultValue(null)]
		public RibbonMediaTranscodeUIGrearComponent RibbonMediaTranscodeUIGrear { get; set; }

		#region IPropertryPage

		public bool Modified
		{
			get { return restartCheckBox.Checked; }
		}

		public bool UndoAble
		{
			get { return false; }
		}

		public void Setup()
		{
			restartCheckBox.Checked = false;
			restartCheckBox.Enabled = MediaInputDevice != null;
		}

		public bool Apply()
		{
			if (restartCheckBox.Checked && MediaInputDevice != null)
				MediaInputDevice.Restart();
			restartCheckBox.Checked = false;
			return true;
		}

		public void Undo()
		{
			Setup();
		}

		#endregion
	}
}
