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
        private sealed class Holder
        {
            public int Value;
        }

        private sealed class SwapMemento : IUndoMementoWrapperClr
        {
            private readonly Holder holder;
            private int stored;

            public SwapMemento(Holder holder) { this.holder = holder; }
            public void Distroy() { }
            public int Initialize() { stored = holder.Value; return 0; }
            public int Undo() { return Swap(); }
            public int Redo() { return Swap(); }
            public int EqualTarget(IUndoMementoWrapperClr v) { return 1; }

            private int Swap()
            {
                int live = holder.Value;
                holder.Value = stored;
                stored = live;
                return 0;
            }
        }

        /// <summary>A page that sets the value on Apply through the undo service.</summary>
        private sealed class Page : UserControl, IPropertryPage
        {
            private readonly MedullaUndoServiceComponentClr undo;
            private readonly Holder holder;
            private int before;

            public Page(MedullaUndoServiceComponentClr undo, Holder holder) { this.undo = undo; this.holder = holder; }
            public bool Modified { get { return holder.Value != before; } }
            public bool UndoAble { get { return true; } }
            public void Setup() { before = holder.Value; }
            public void Undo() { holder.Value = before; }

            public bool Apply()
            {
                undo.BeginSection("Set value");
                undo.AddMementoWrapper(new SwapMemento(holder));
                holder.Value = 7;
                undo.CommitSection();
                return true;
            }
        }

        private static void Click(Form form, string text)
        {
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

        [Fact]
        public void OkKeepsThePagesChangesAsOneUndoStepAndCancelLeavesNothing()
        {
            using (var undo = NewUndoService())
            {
                var holder = new Holder { Value = 1 };
                using (var form = new FormTabProperties { UndoService = undo, ShowApplyButton = true })
                {
                    form.Pages.Add(new Page(undo, holder));
                    form.Show();
                    Click(form, "OK");
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    form.Close();
                }
                Assert.Equal(7, holder.Value);
                undo.Undo();
                Assert.Equal(1, holder.Value);
                Assert.False(undo.UndoEnabled);

                using (var form = new FormTabProperties { UndoService = undo, ShowApplyButton = true })
                {
                    form.Pages.Add(new Page(undo, holder));
                    form.Show();
                    Click(form, "Apply");
                    Click(form, "Cancel");
                    form.Close();
                }
                Assert.Equal(1, holder.Value);
                Assert.False(undo.UndoEnabled);
            }
        }

        [Fact]
        public void TheDialogGrowsSoThatEachPageIsShownWhole()
        {
            using (var form = new FormTabProperties())
            {
                // The camera intrinsic page is wider than the dialog's default size.
                var page = new UserControl { MinimumSize = new System.Drawing.Size(800, 382) };
                form.Pages.Add(page);
                form.Show();
                Assert.True(page.Parent.ClientRectangle.Contains(page.Bounds));
            }
        }

        /// <summary>The edit control of a clip page's row with this caption.</summary>
        private static Control Row(Control page, string caption)
        {
            Control table = page.Controls[0];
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
                clip.SetMediaInfos(new MediaFileInfo(), new VideoStreamInfo { FrameRate = Rational.RatePal25 }, null);
                bin.BinClips.Add(clip);
                // Both pages as the main window's source clip Properties sets them up.
                basics.MediaBin = advanced.MediaBin = video.MediaBin = bin;
                basics.Clips = advanced.Clips = video.Clips = new[] { clip };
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
                Assert.Equal(10.0, clip.OffsetTimeCode.Time, 6);
                Assert.Equal(5, clip.CutInTimeCode.FrameNumber);
                Assert.Equal("Sunrise", clip.Properties[MediaParam.ID_Title]);
                Assert.Equal("From the hill", clip.Properties[MediaParam.ID_Description]);
                Assert.Equal(MediaParam.DisplayOrientation_R90, clip.Properties[MediaParam.DisplayOrientation]);

                undo.Undo();
                Assert.True(TimeCode.IsDisabledOrInvalid(clip.OffsetTimeCode));
                Assert.True(TimeCode.IsDisabledOrInvalid(clip.CutInTimeCode));
                Assert.Null(clip.Properties[MediaParam.ID_Title]);
                Assert.Null(clip.Properties[MediaParam.ID_Description]);
                Assert.Equal(MediaParam.DisplayOrientation_Standard, clip.Properties[MediaParam.DisplayOrientation]);
                undo.Redo();
                Assert.Equal("Sunrise", clip.Properties[MediaParam.ID_Title]);
                Assert.Equal(5, clip.CutInTimeCode.FrameNumber);
            }
        }

    }
}
