/*
 * Tests of the tabbed properties dialog with clip pages on a media bin whose edits go through an
 * undo service. The helpers find controls by their caption text: Click searches the form's
 * grandchildren for a button, and Row takes the control right after a caption label in a page's
 * first table. One test edits on three pages and checks that OK stores every edit as one undo
 * step. The other checks that Cancel after Apply reverts the clip and leaves nothing to undo.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.Service;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class PropertyDialogTests
    {
        private static void Click(Form form, string text)
        {
            // Searches only two levels below the form. First throws if no control has the caption,
            // and the cast fails if the match is not a Button.
            Control button = form.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).First(c => c.Text == text);
            ((Button)button).PerformClick();
        }

        private static MedullaUndoServiceComponentClr NewUndoService()
        {
            var service = new MedullaUndoServiceComponentClr();
            service.BeginInit();
            service.EndInit();
            return service;
        }

        /// <summary>The edit control of a clip page's row with this caption.</summary>
        private static Control Row(Control page, string caption)
        {
            Control table = page.Controls[0];
            // Relies on each row's edit control coming directly after its label in the table's
            // Controls order.
            int label = table.Controls.IndexOf(table.Controls.Cast<Control>().First(c => c is Label && c.Text == caption));
            return table.Controls[label + 1];
        }

        [Fact]
        public void ClipEditsOnEveryTabAreKeptByOkAndUndoneThroughTheBin()
        {
            using (var undo = NewUndoService())
            using (var bin = new MediaBinComponent { UndoService = undo })
            using (var basics = new PropPageMediaClipBasics { EditTimeCodeOffset = true, EditFilePath = true, EditCutRange = true })
            using (var advanced = new PropPageMediaClipBasics { EditTitle = true, EditDescription = true, EditPrivacy = true })
            using (var video = new PropPageMediaClipVidProps { EditFramePacking = true, EditDisplayOrientation = true })
            {
                var clip = new MediaClip("take.mov");
                // A 25 fps PAL rate makes the frame field count 25ths: "00:00:10:00" is 10 s and
                // "00:00:00:05" is frame 5.
                clip.SetMediaInfos(new MediaFileInfo(), new VideoStreamInfo { FrameRate = Rational.RatePal25 }, null);
                bin.BinClips.Add(clip);
                // Both pages as the main window's source clip Properties sets them up.
                basics.MediaBin = advanced.MediaBin = video.MediaBin = bin;
                basics.Clips = advanced.Clips = video.Clips = new[] { clip };
                // The dialog gets the same undo service as the bin, so the edits from all pages
                // land in that service.
                using (var form = new FormTabProperties { UndoService = undo })
                {
                    form.Pages.Add(basics);
                    form.Pages.Add(advanced);
                    form.Pages.Add(video);
                    form.Show();
                    Row(basics, "Time code offset").Text = "00:00:10:00";
                    Row(basics, "Cut in").Text = "00:00:00:05";
                    // OK is pressed while the other tab shows.
                    form.Controls.OfType<TabControl>().First().SelectedIndex = 1;
                    Row(advanced, "Title").Text = "Sunrise";
                    Row(advanced, "Description").Text = "From the hill";
                    ((ComboBox)Row(video, "Orientation")).SelectedIndex = 1;
                    Click(form, "OK");
                    form.Close();
                }
                // Compared to 6 decimal places, since the offset is a double in seconds.
                Assert.Equal(10.0, clip.OffsetTimeCode.Time, 6);
                Assert.Equal(5, clip.CutInTimeCode.FrameNumber);
                Assert.Equal("Sunrise", clip.Properties[MediaParam.ID_Title]);
                Assert.Equal("From the hill", clip.Properties[MediaParam.ID_Description]);
                Assert.Equal(MediaParam.DisplayOrientation_R90, clip.Properties[MediaParam.DisplayOrientation]);

                // One Undo reverts the edits made on all three pages, so OK recorded them as a
                // single step.
                undo.Undo();
                // The clip had no time codes before the edits, so undo brings back the disabled
                // state, not zero.
                Assert.True(TimeCode.IsDisabledOrInvalid(clip.OffsetTimeCode));
                Assert.True(TimeCode.IsDisabledOrInvalid(clip.CutInTimeCode));
                Assert.Null(clip.Properties[MediaParam.ID_Title]);
                Assert.Null(clip.Properties[MediaParam.ID_Description]);
                Assert.Equal(MediaParam.DisplayOrientation_Standard, clip.Properties[MediaParam.DisplayOrientation]);
                // Redo reapplies the same step; the title and cut-in checks sample it from two
                // pages.
                undo.Redo();
                Assert.Equal("Sunrise", clip.Properties[MediaParam.ID_Title]);
                Assert.Equal(5, clip.CutInTimeCode.FrameNumber);
            }
        }

        [Fact]
        public void ClipEditAppliedAndThenCancelledLeavesTheClipAndNoUndoStep()
        {
            using (var undo = NewUndoService())
            using (var bin = new MediaBinComponent { UndoService = undo })
            using (var page = new PropPageMediaClipBasics { MediaBin = bin, EditTitle = true })
            {
                var clip = new MediaClip("take.mov");
                bin.BinClips.Add(clip);
                page.Clips = new[] { clip };
                // ShowApplyButton adds the Apply button that Click looks for.
                using (var form = new FormTabProperties { UndoService = undo, ShowApplyButton = true })
                {
                    form.Pages.Add(page);
                    form.Show();
                    Row(page, "Title").Text = "Sunrise";
                    // Apply writes into the clip at once, before the dialog closes.
                    Click(form, "Apply");
                    Assert.Equal("Sunrise", clip.Properties[MediaParam.ID_Title]);
                    Click(form, "Cancel");
                    form.Close();
                }
                // Cancel removes the title entirely, rather than setting it to null or an empty
                // string.
                Assert.False(clip.TryGetProperty(MediaParam.ID_Title, out object title));
                Assert.False(undo.UndoEnabled);
            }
        }
    }
}
