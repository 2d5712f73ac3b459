namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;
	using melveLia.MedullaClr.MediaClr.Service;

	/// <summary>
	/// After a project is loaded, lists the clips of the bin whose files are not found and lets the
	/// user name a folder to look for them: a clip whose file name is found there (or below) gets
	/// that path, and its stream info is read again.
	/// </summary>
	public class FormCorrectMediaPath : KryptonForm
	{
		private readonly List<MediaClip> MissingClips;
		private readonly ListBox missingList;
		private readonly KryptonButton searchButton;
		private readonly KryptonButton closeButton;

		private FormCorrectMediaPath(List<MediaClip> missingClips)
		{
			MissingClips = missingClips;
			Text = "Media not found";
			ClientSize = new Size(520, 300);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;

			missingList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, HorizontalScrollbar = true };
			searchButton = new KryptonButton { Text = "Search folder...", AutoSize = true };
			searchButton.Click += SearchButton_Click;
			closeButton = new KryptonButton { Text = "Close", DialogResult = DialogResult.Cancel };
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Padding = new Padding(4) };
			buttons.Controls.AddRange(new Control[] { closeButton, searchButton });
			Controls.Add(missingList);
			Controls.Add(buttons);
			CancelButton = closeButton;
			FillList();
		}

		/// <summary>
		/// The clips of the bin whose file does not exist.
		/// </summary>
		public static List<MediaClip> FindMissingClips(MediaBinComponent bin)
		{
			List<MediaClip> missing = new List<MediaClip>();
			IMediaClipCollection clips = bin.BinClips;
			if (clips != null)
			{
				for (int i = 0; i < clips.Count; i++)
				{
					MediaClip clip = clips[i];
					if (!string.IsNullOrEmpty(clip.FileName) && !File.Exists(clip.FileName))
						missing.Add(clip);
				}
			}
			return missing;
		}

		/// <summary>
		/// Shows the dialog when clips of the bin are missing; otherwise does nothing.
		/// </summary>
		public static void ShowDialogIfRequired(MediaBinComponent bin, MediaServiceComponent mediaService)
		{
			List<MediaClip> missing = FindMissingClips(bin);
			if (missing.Count == 0)
				return;
			using (FormCorrectMediaPath form = new FormCorrectMediaPath(missing))
			{
				form.ShowDialog(Form.ActiveForm);
			}
		}

		/// <summary>
		/// Gives every missing clip whose file name is found below the folder that path; returns
		/// how many were found. Found clips leave the list.
		/// </summary>
		public static int RelocateClips(List<MediaClip> missingClips, string folder)
		{
			int found = 0;
			for (int i = missingClips.Count - 1; i >= 0; i--)
			{
				MediaClip clip = missingClips[i];
				string[] candidates = Directory.GetFiles(folder, Path.GetFileName(clip.FileName), SearchOption.AllDirectories);
				if (candidates.Length > 0)
				{
					clip.FileName = candidates[0];
					MediaBinComponent.PerformUpdateClipStreamInfo(clip, true);
					missingClips.RemoveAt(i);
					found++;
				}
			}
			return found;
		}

		private void FillList()
		{
			missingList.Items.Clear();
			foreach (MediaClip clip in MissingClips)
				missingList.Items.Add(clip.FileName);
		}

		private void SearchButton_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				using (new WaitCursorSpan())
				{
					RelocateClips(MissingClips, dialog.SelectedPath);
				}
			}
			FillList();
			if (MissingClips.Count == 0)
				DialogResult = DialogResult.OK;
		}
	}
}
