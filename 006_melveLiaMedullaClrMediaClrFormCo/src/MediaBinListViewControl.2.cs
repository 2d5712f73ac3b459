namespace melveLia.MedullaClr.MediaClr.FormControls {
	#region REGION INCLUDES
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	
	using melveLia.MedullaClr.MediaClr.Service;
	#endregion
	
	#region CLASS MediaBinListViewControl
	public partial class MediaBinListViewControl : UserControl, ISupportInitialize {
		
		#region REGION UPDATE SELECTIONS MEDIA BIN
		/// <summary>
		/// In Checkbox mode, moves the caret from a clip that is not selected to the nearest
		/// selected clip: first searching backwards from it, then forwards. With no caret the
		/// search starts past the end.
		/// </summary>
		void KeepCaretSelected() {
			if (MediaClipBin != null) {
				int idx = -1;
				if (MediaClipBin.CaretClip != null && !MediaClipBin.CaretClip.Selected) {
					idx = MediaClipBin.BinClips.IndexOf(MediaClipBin.CaretClip);
				}
				else if (MediaClipBin.CaretClip == null) {
					idx = MediaClipBin.BinClips.Count;
				}

				int selIdx = -1;				
				if (idx >= 0) {
					selIdx = idx;
					while (--selIdx >= 0) {
						if (MediaClipBin.BinClips[selIdx].Selected) { break; }
					}
					if (selIdx < 0) {
						selIdx = idx;
						while (selIdx < MediaClipBin.BinClips.Count) {
							if (MediaClipBin.BinClips[selIdx].Selected) { break; }
							selIdx++;
						}
					}
				}
				if (selIdx >= 0 && selIdx < MediaClipBin.BinClips.Count && Selecting == MediaBinListViewSelecting.Checkbox) {
					DisableNotifyCount++;
					if (listView.SelectedIndices.Count == 1) {
						listView.SelectedIndices.Clear();
						listView.SelectedIndices.Add(selIdx);
					}
					MediaClipBin.CaretClip = MediaClipBin.BinClips[selIdx];
					listView.Invalidate();
					DisableNotifyCount--;
				}
			}
		}
		#endregion
		
		#region REGION DATA / DISPLAY
		static bool ArrayEqual(int[] a, int[] b) {
			if (a == null && b == null) { return true; }
			if (a == null || b == null) { return false; }
			if (a.Length != b.Length) { return false; }
			int i = a.Length;
			while (--i >= 0) { if (a[i] != b[i]) { return false; } }
			return true;
		}
		int GetFirstVisibleItemIndex() {
			Rectangle r = listView.Bounds;
			int idx = 0;
			if (listView.Items.Count > 2) {
				switch (listView.View) {
				case View.Details:
					Rectangle r1 = listView.GetItemRect(0, ItemBoundsPortion.Entire);
					Rectangle r2 = listView.GetItemRect(1, ItemBoundsPortion.Entire);
					// Visible rows are the distance from the first item to the top divided by the
					// row height. Example: 40 pixels with 20-pixel rows gives index 2.
					idx = (r.Y - r1.Y) / (r2.Y - r1.Y);
					break;
				}
			}
			return idx;
		}
		#endregion
		#region REGION DATA / CACHE
		static TimeCode ClipStartTimeCode(MediaClip clip) {
			// Without a valid offset the start is frame 0 at the clip's own rate.
			if (TimeCode.IsDisabledOrInvalid(clip.OffsetTimeCode) && clip.HasVideoStream) { 
				return TimeCode.From(0, clip.VideoStreamInf.FrameRate.Inverse);
			}
			return clip.OffsetTimeCode;
		}
		#endregion

		#region EVENT HANDLER
		#region REGION EVENT HANDLER / LISTVIEW
		private void listView_ClientSizeChanged(object sender, EventArgs e) {
		}
		#endregion
		#endregion

	}
	#endregion
}
