/*
 * Edits the title, description, privacy, file path, time code offset and cut range of the clips in
 * Clips. Setup takes a snapshot of every clip into OriginalStates, fills the rows from the first
 * clip and records each row's text in SetupTexts. Changed compares against that record, so
 * Modified and Apply act only on rows whose text moved. Apply checks time codes and the file path
 * before writing anything, then writes the changed rows. Undo writes the snapshots straight back
 * onto the clips and runs Setup again. Setup has to run first: with SetupTexts empty, every
 * enabled row counts as changed.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.IO;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;
	using melveLia.MedullaClr.MediaClr;
	using melveLia.MedullaClr.MediaClr.Service;

	/// <summary>
	/// Basic properties of one or more clips: title, description and privacy (kept in the clip's
	/// Properties), and for a single clip its file path, time code offset and cut range. Each
	/// Edit... property shows one row. The rows start with the first clip's values; Apply writes
	/// the rows that were changed to every clip, through MediaBin's setters when it is set, Undo
	/// puts back what Setup found.
	/// </summary>
	public class PropPageMediaClipBasics : PropPageMediaClipRows, IPropertryPage
	{
		/// <summary>
		/// Snapshot of one clip as Setup found it. The property fields are null when the clip had
		/// no such property, and Restore then removes the key instead of storing null.
		/// </summary>
		private sealed class ClipState
		{
			public object Title, Description, Privacy;
			public string FileName;
			public TimeCode Offset, CutIn, CutOut;
		}

		private readonly TextBox titleTextBox, descriptionTextBox, filePathTextBox, offsetTextBox, cutInTextBox, cutOutTextBox;
		private readonly ComboBox privacyCombo;
		private readonly Dictionary<MediaClip, ClipState> OriginalStates = new Dictionary<MediaClip, ClipState>();
		/// <summary>
		/// Each row control's text right after Setup or the last successful Apply. Changed compares
		/// against it, and it is keyed like rowLabels.
		/// </summary>
		private readonly Dictionary<Control, string> SetupTexts = new Dictionary<Control, string>();

		public PropPageMediaClipBasics()
		{
			titleTextBox = AddRow("Title", new TextBox(), true);
			descriptionTextBox = AddRow("Description", new TextBox { Multiline = true, Height = 60, ScrollBars = ScrollBars.Vertical }, true);
			privacyCombo = AddRow("Privacy", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, true);
			foreach (MediaParamEnum.Privacy privacy in Enum.GetValues(typeof(MediaParamEnum.Privacy)))
				privacyCombo.Items.Add(privacy);
			filePathTextBox = AddRow("File", new TextBox(), true);
			offsetTextBox = AddRow("Time code offset", new TextBox(), true);
			cutInTextBox = AddRow("Cut in", new TextBox(), true);
			cutOutTextBox = AddRow("Cut out", new TextBox(), true);
			Controls.Add(table);
		}

		#region Linking and config

		[Category("Linking")]
		public MediaBinComponent MediaBin { get; set; }

		[Browsable(false)]
		public MediaClip[] Clips { get; set; }

		[DefaultValue(false)]
		public bool EditTitle { get { return titleTextBox.Visible; } set { ShowRow(titleTextBox, value); } }

		[DefaultValue(false)]
		public bool EditDescription { get { return descriptionTextBox.Visible; } set { ShowRow(descriptionTextBox, value); } }

		[DefaultValue(false)]
		public bool EditPrivacy { get { return privacyCombo.Visible; } set { ShowRow(privacyCombo, value); } }

		[DefaultValue(false)]
		public bool EditFilePath { get { return filePathTextBox.Visible; } set { ShowRow(filePathTextBox, value); } }

		[DefaultValue(false)]
		public bool EditTimeCodeOffset { get { return offsetTextBox.Visible; } set { ShowRow(offsetTextBox, value); } }

		[DefaultValue(false)]
		public bool EditCutRange
		{
			get { return cutInTextBox.Visible; }
			set { ShowRow(cutInTextBox, value); ShowRow(cutOutTextBox, value); }
		}

		#endregion

		/// <summary>
		/// The path, offset and cut rows apply only when exactly one clip is edited.
		/// </summary>
		private bool SingleClip
		{
			get { return Clips != null && Clips.Length == 1; }
		}

		/// <summary>
		/// A disabled or invalid time code shows as an empty box. TryParse reads an empty box back
		/// as TimeCode.Disabled, so clearing a box disables that time code.
		/// </summary>
		private static string TimeText(TimeCode tc)
		{
			return TimeCode.IsDisabledOrInvalid(tc) ? string.Empty : MedullaMedia.SmpteTimeCodeTextFrom(tc, MediaSingletonComponent.Singleton.TimeCodeFormat);
		}

		/// <summary>
		/// A row counts as changed when its text differs from what Setup put there, also while its
		/// tab is not showing; rows that the page does not show keep their Setup text.
		/// </summary>
		private bool Changed(Control control)
		{
			string before;
			return control.Enabled && (!SetupTexts.TryGetValue(control, out before) || before != control.Text);
		}

		/// <summary>
		/// With a bin, one call covers all clips. Without one, each clip's Properties entry is set
		/// and its change event is raised per clip.
		/// </summary>
		private void SetProperty(Guid key, object value)
		{
			if (MediaBin != null)
			{
				MediaBin.SetProperty(Clips, key, value);
				return;
			}
			foreach (MediaClip clip in Clips)
			{
				clip.Properties[key] = value;
				clip.OnPropertiesChanged(EventArgs.Empty);
			}
		}

		#region IPropertryPage

		/// <summary>
		/// Walks every row, hidden ones included; disabled rows never count as changed.
		/// </summary>
		public bool Modified
		{
			get
			{
				foreach (Control control in rowLabels.Keys)
				{
					if (Changed(control))
						return true;
				}
				return false;
			}
		}

		public bool UndoAble
		{
			get { return true; }
		}

		/// <summary>
		/// The snapshot is rebuilt from scratch, so clips dropped from Clips since the last Setup
		/// are not restored by Undo.
		/// </summary>
		public void Setup()
		{
			OriginalStates.Clear();
			if (Clips == null || Clips.Length == 0)
				return;
			foreach (MediaClip clip in Clips)
			{
				OriginalStates[clip] = new ClipState
				{
					Title = PropertyOf(clip, MediaParam.ID_Title),
					Description = PropertyOf(clip, MediaParam.ID_Description),
					Privacy = PropertyOf(clip, MediaParam.ID_Privacy),
					FileName = clip.FileName,
					Offset = clip.OffsetTimeCode,
					CutIn = clip.CutInTimeCode,
					CutOut = clip.CutOutTimeCode,
				};
			}

			MediaClip first = Clips[0];
			titleTextBox.Text = PropertyOf(first, MediaParam.ID_Title) as string ?? string.Empty;
			descriptionTextBox.Text = PropertyOf(first, MediaParam.ID_Description) as string ?? string.Empty;
			object privacy = PropertyOf(first, MediaParam.ID_Privacy);
			// Privacy is stored as a boxed int. Converting it to the enum makes it equal to one of
			// the combo items, so the selection takes; Apply casts it back to int.
			privacyCombo.SelectedItem = privacy == null ? null : Enum.ToObject(typeof(MediaParamEnum.Privacy), (int)privacy);
			filePathTextBox.Text = first.FileName;
			offsetTextBox.Text = TimeText(first.OffsetTimeCode);
			cutInTextBox.Text = TimeText(first.CutInTimeCode);
			cutOutTextBox.Text = TimeText(first.CutOutTimeCode);

			// Path, offset and cut range belong to one clip; time codes need its frame rate.
			bool timed = SingleClip && first.VideoStreamInf != null;
			filePathTextBox.Enabled = SingleClip;
			offsetTextBox.Enabled = cutInTextBox.Enabled = cutOutTextBox.Enabled = timed;

			// Recorded after the rows and their Enabled states are set, so the values Setup wrote
			// never count as edits.
			SetupTexts.Clear();
			foreach (Control control in rowLabels.Keys)
				SetupTexts[control] = control.Text;
		}

		private bool TryParse(TextBox box, MediaClip clip, out TimeCode tc)
		{
			tc = TimeCode.Disabled;
			if (box.Text.Trim().Length == 0)
				return true;
			// The frame rate comes from the clip's video stream, which callers check for null
			// before calling.
			return MedullaMedia.TryParseSmpteTimeCode(out tc, box.Text.Trim(), clip.VideoStreamInf.FrameRate, MediaSingletonComponent.Singleton.TimeCodeFormat);
		}

		/// <summary>
		/// An unreadable time code or a missing file keeps the page open (false).
		/// </summary>
		public bool Apply()
		{
			// Nothing to write; returning true lets the dialog close.
			if (Clips == null || Clips.Length == 0)
				return true;

			MediaClip single = SingleClip ? Clips[0] : null;
			TimeCode offset = TimeCode.Disabled, cutIn = TimeCode.Disabled, cutOut = TimeCode.Disabled;
			// All parsing happens before any write, so a bad time code leaves every clip untouched
			// and puts focus on the offending box.
			if (single != null && single.VideoStreamInf != null)
			{
				if (Changed(offsetTextBox) && !TryParse(offsetTextBox, single, out offset)) { offsetTextBox.Focus(); return false; }
				if (Changed(cutInTextBox) && !TryParse(cutInTextBox, single, out cutIn)) { cutInTextBox.Focus(); return false; }
				if (Changed(cutOutTextBox) && !TryParse(cutOutTextBox, single, out cutOut)) { cutOutTextBox.Focus(); return false; }
			}
			if (single != null && Changed(filePathTextBox) && !File.Exists(filePathTextBox.Text.Trim()))
			{
				filePathTextBox.Focus();
				return false;
			}

			// Title and description go to every clip as typed, including an empty string.
			if (Changed(titleTextBox)) SetProperty(MediaParam.ID_Title, titleTextBox.Text);
			if (Changed(descriptionTextBox)) SetProperty(MediaParam.ID_Description, descriptionTextBox.Text);
			// Clearing the privacy selection writes nothing, so the clips keep their value.
			if (Changed(privacyCombo) && privacyCombo.SelectedItem != null) SetProperty(MediaParam.ID_Privacy, (int)privacyCombo.SelectedItem);
			if (single != null)
			{
				// The bin's setters record each change for undo; these rows show only on the page that
				// has a bin.
				if (Changed(filePathTextBox))
				{
					MediaBin.SetFileName(single, filePathTextBox.Text.Trim());
					MediaBinComponent.PerformUpdateClipStreamInfo(single, true);
				}
				if (Changed(offsetTextBox))
				{
					MediaBin.SetOffsetTimeCode(single, offset);
				}
				// SetCutInOut always takes a pair. If only Cut out changed, say to 00:01:00:00,
				// cut-in is read from the clip so it keeps its current value.
				if (Changed(cutInTextBox) || Changed(cutOutTextBox))
				{
					if (!Changed(cutInTextBox)) cutIn = single.CutInTimeCode;
					if (!Changed(cutOutTextBox)) cutOut = single.CutOutTimeCode;
					MediaBin.SetCutInOut(single, cutIn, cutOut);
				}
			}
			// The new texts become the baseline, so Modified turns false and a second Apply writes
			// nothing. OriginalStates is left alone, so Undo still returns to the state at Setup.
			foreach (Control control in rowLabels.Keys)
				SetupTexts[control] = control.Text;
			return true;
		}

		public void Undo()
		{
			foreach (KeyValuePair<MediaClip, ClipState> entry in OriginalStates)
			{
				MediaClip clip = entry.Key;
				ClipState state = entry.Value;
				Restore(clip, MediaParam.ID_Title, state.Title);
				Restore(clip, MediaParam.ID_Description, state.Description);
				Restore(clip, MediaParam.ID_Privacy, state.Privacy);
				// One change event covers the three restored properties; file name and time codes
				// are assigned straight onto the clip.
				clip.OnPropertiesChanged(EventArgs.Empty);
				clip.FileName = state.FileName;
				clip.OffsetTimeCode = state.Offset;
				clip.CutInTimeCode = state.CutIn;
				clip.CutOutTimeCode = state.CutOut;
			}
			// Rebuilds the rows and the snapshot from the restored values.
			Setup();
		}


		#endregion
	}
}
