/*
 * Edits the program-wide time code format and the project manager's auto save and backup settings;
 * each group is shown only when its Edit... property is set. Setup stores the current format and
 * ProjectManager.AutoSave in OriginalFormat and OriginalAutoSave and fills the controls from them.
 * EditedAutoSave lays the visible groups' control values over OriginalAutoSave, and Modified and
 * Apply compare or store that. Apply and Undo both call SaveSettings, so the auto save settings
 * are written out each time.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;
	using melveLia.MedullaClr.MediaClr;
	using melveLia.MedullaClr.MediaClr.Service;
	using melveLia.pProject;

	/// <summary>
	/// Project settings page: the time code format of the program (EditTimecodeFormat) and the
	/// project manager's auto save (EditProjectAutoSave: on/off and interval in minutes;
	/// EditProjectBackup: backup copies into a folder). Only the enabled groups are shown; Apply
	/// writes them, Undo puts back what Setup found; the auto save is kept for the next start.
	/// </summary>
	public class PropPageMediaProject : UserControl, ISupportInitialize, IPropertryPage
	{
		private bool Initialized = true;
		private readonly FlowLayoutPanel layout;
		private readonly GroupBox timecodeGroup, autoSaveGroup, backupGroup;
		private readonly ComboBox timecodeFormatCombo;
		private readonly KryptonCheckBox autoSaveCheckBox, backupCheckBox;
		private readonly NumericUpDown intervalUpDown;
		private readonly TextBox backupPathTextBox;
		private readonly KryptonButton browseButton;
		/// <summary>
		/// Values as Setup found them; Undo writes them back and Modified compares against them.
		/// </summary>
		private TimeCodeFormatType OriginalFormat;
		private ProjectAutoSaveSettings OriginalAutoSave;

		public PropPageMediaProject()
		{
			layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };

			timecodeGroup = new GroupBox { Text = "Time code", Width = 360, Height = 56, Visible = false };
			timecodeFormatCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Left = 10, Top = 20, Width = 330 };
			// An alias (Non_SMPTE_DROPPED) repeats a value: each format is listed once.
			foreach (TimeCodeFormatType format in Enum.GetValues(typeof(TimeCodeFormatType)))
				if (!timecodeFormatCombo.Items.Contains(format))
					timecodeFormatCombo.Items.Add(format);
			timecodeGroup.Controls.Add(timecodeFormatCombo);

			autoSaveGroup = new GroupBox { Text = "Project autosave", Width = 360, Height = 80, Visible = false };
			autoSaveCheckBox = new KryptonCheckBox { Text = "Save the project automatically", Left = 10, Top = 20, Width = 330 };
			intervalUpDown = new NumericUpDown { Left = 10, Top = 46, Width = 70, Minimum = 1, Maximum = 240 };
			autoSaveGroup.Controls.Add(autoSaveCheckBox);
			autoSaveGroup.Controls.Add(intervalUpDown);
			autoSaveGroup.Controls.Add(new Label { Text = "minutes", Left = 86, Top = 48, AutoSize = true });

			backupGroup = new GroupBox { Text = "Backup", Width = 360, Height = 80, Visible = false };
			backupCheckBox = new KryptonCheckBox { Text = "Keep backup copies", Left = 10, Top = 20, Width = 330 };
			backupPathTextBox = new TextBox { Left = 10, Top = 46, Width = 290 };
			browseButton = new KryptonButton { Text = "...", Left = 306, Top = 45, Width = 34 };
			browseButton.Click += BrowseButton_Click;
			backupGroup.Controls.Add(backupCheckBox);
			backupGroup.Controls.Add(backupPathTextBox);
			backupGroup.Controls.Add(browseButton);

			layout.Controls.AddRange(new Control[] { timecodeGroup, autoSaveGroup, backupGroup });
			Controls.Add(layout);
			Text = "Project";
		}

		public void BeginInit()
		{
			Initialized = false;
		}

		public void EndInit()
		{
			Initialized = true;
		}

		[Category("Linking")]
		public ProjectManagerComponent ProjectManager { get; set; }

		[Category("Config"), DefaultValue(false)]
		public bool EditTimecodeFormat
		{
			get { return timecodeGroup.Visible; }
			set { timecodeGroup.Visible = value; }
		}

		[Category("Config"), DefaultValue(false)]
		public bool EditProjectAutoSave
		{
			get { return autoSaveGroup.Visible; }
			set { autoSaveGroup.Visible = value; }
		}

		[Category("Config"), DefaultValue(false)]
		public bool EditProjectBackup
		{
			get { return backupGroup.Visible; }
			set { backupGroup.Visible = value; }
		}

		/// <summary>
		/// Starts from OriginalAutoSave and overwrites only the fields of visible groups, so a
		/// hidden group keeps its stored values.
		/// </summary>
		private ProjectAutoSaveSettings EditedAutoSave
		{
			get
			{
				ProjectAutoSaveSettings settings = OriginalAutoSave;
				if (EditProjectAutoSave)
				{
					settings.Active = autoSaveCheckBox.Checked;
					// The box shows minutes, the setting holds seconds; 5 becomes 300.
					settings.Interval = (int)intervalUpDown.Value * 60;
				}
				if (EditProjectBackup)
				{
					settings.BackupEnabled = backupCheckBox.Checked;
					settings.BackupPath = backupPathTextBox.Text.Trim();
				}
				return settings;
			}
		}

		#region IPropertryPage

		public bool Modified
		{
			get
			{
				// A format change counts only while the time code group is shown.
				if (EditTimecodeFormat && timecodeFormatCombo.SelectedItem != null && (TimeCodeFormatType)timecodeFormatCombo.SelectedItem != OriginalFormat)
					return true;
				// Without a project manager there are no auto save settings to compare.
				return ProjectManager != null && EditedAutoSave != OriginalAutoSave;
			}
		}

		public bool UndoAble
		{
			get { return true; }
		}

		public void Setup()
		{
			OriginalFormat = MediaSingletonComponent.Singleton.TimeCodeFormat;
			timecodeFormatCombo.SelectedItem = OriginalFormat;
			if (ProjectManager != null)
			{
				OriginalAutoSave = ProjectManager.AutoSave;
				autoSaveCheckBox.Checked = OriginalAutoSave.Active;
				// Seconds to whole minutes, held to 1 to 240 minutes; 30 seconds gives 0 minutes,
				// which shows as 1, and 600 gives 10.
				intervalUpDown.Value = Math.Max(intervalUpDown.Minimum, Math.Min(intervalUpDown.Maximum, OriginalAutoSave.Interval / 60));
				backupCheckBox.Checked = OriginalAutoSave.BackupEnabled;
				backupPathTextBox.Text = OriginalAutoSave.BackupPath ?? string.Empty;
			}
		}

		/// <summary>
		/// A backup without folder is refused.
		/// </summary>
		public bool Apply()
		{
			// Checked before anything is written, so a refused Apply changes neither the format
			// nor the auto save.
			if (EditProjectBackup && backupCheckBox.Checked && backupPathTextBox.Text.Trim().Length == 0)
			{
				backupPathTextBox.Focus();
				return false;
			}
			if (EditTimecodeFormat && timecodeFormatCombo.SelectedItem != null)
				MediaSingletonComponent.Singleton.TimeCodeFormat = (TimeCodeFormatType)timecodeFormatCombo.SelectedItem;
			// Only when at least one of these groups is shown, so a page showing just the format
			// does not save project settings.
			if (ProjectManager != null && (EditProjectAutoSave || EditProjectBackup))
			{
				ProjectManager.AutoSave = EditedAutoSave;
				ProjectManager.SaveSettings();
			}
			return true;
		}

		public void Undo()
		{
			// The format is restored even when its group is hidden, so it goes back to the value
			// Setup read.
			MediaSingletonComponent.Singleton.TimeCodeFormat = OriginalFormat;
			if (ProjectManager != null)
			{
				ProjectManager.AutoSave = OriginalAutoSave;
				ProjectManager.SaveSettings();
			}
			Setup();
		}

		#endregion

		/// <summary>
		/// Picking a folder also turns the backup on; cancelling leaves both controls as they were.
		/// </summary>
		private void BrowseButton_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog { SelectedPath = backupPathTextBox.Text })
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					backupPathTextBox.Text = dialog.SelectedPath;
					backupCheckBox.Checked = true;
				}
			}
		}
	}
}
