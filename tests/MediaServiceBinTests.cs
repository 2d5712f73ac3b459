/*
 * Tests the media bin together with the media service, property, playback, undo and view
 * components wired to it, covering adding, inserting and importing clips, playback, time code
 * entry and the bin's list view. Some tests write real clips with TestClips.MakeClip; others pass
 * paths in the test folder that are never written and rely only on the file names. The view tests
 * either show a form, drive the view's update until it reports done, or raise the idle handler by
 * hand, so the view catches up with its bin before the asserts. One protected method and one
 * private method are reached by reflection.
 */
using System;
using System.IO;
using System.Linq;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class MediaServiceBinTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test gets its own folder under the
        /// temp path; Dispose removes that folder along with every clip and file written into it.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public MediaServiceBinTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The bin is wired to the service between BeginInit and EndInit. Adding a real clip is
        /// then expected to make it the caret and to load it in the service at the clip's 32 by 24
        /// frame size.
        /// </summary>
        [Fact]
        public void AddedClipBecomesTheCaretWithItsMediaOpen()
        {
            string file = TestClips.MakeClip(Path.Combine(dir, "blue.mov"));
            using (var service = new MediaServiceComponent())
            using (var bin = new MediaBinComponent())
            {
                bin.BeginInit();
                bin.CaretMediaService = service;
                bin.EndInit();
                MediaClip clip = bin.AddMedia(file);
                Assert.Same(clip, bin.CaretClip);
                Assert.True(service.IsClipLoaded(clip));
                Assert.Equal(new System.Drawing.Size(32, 24), service.Media.VideoStreamInf.Size);
            }
        }

        /// <summary>
        /// x.mov is never written. With identical file names allowed, the second add makes a
        /// separate clip whose output name gets " (2)" before the extension.
        /// </summary>
        [Fact]
        public void AddingTheSameFileTwiceGivesAUniqueOutputName()
        {
            using (var bin = new MediaBinComponent())
            {
                bin.AllowIdenticalFileNames = true;
                MediaClip first = bin.AddMedia(Path.Combine(dir, "x.mov"));
                MediaClip second = bin.AddMedia(Path.Combine(dir, "x.mov"));
                Assert.NotSame(first, second);
                Assert.Equal("x (2).mov", Path.GetFileName(second.OutputFileName));
            }
        }

        [Fact]
        public void ImportedClipsSharingAnOutputNameGetUniqueOnes()
        {
            string file = Path.Combine(dir, "clips.bin");
            using (var from = new MediaBinComponent())
            using (var into = new MediaBinComponent())
            {
                from.AddMedia(Path.Combine(dir, "a.mov")).OutputFileName = "same.mov";
                from.AddMedia(Path.Combine(dir, "b.mov")).OutputFileName = "same.mov";
                // The writer is committed before it is saved to the file that the second bin then
                // loads.
                MedullaSerialization writer = MedullaSerialization.CreateBinaryWriter();
                from.SerializeBinClips(writer);
                writer.CommitFinished();
                writer.SaveFile(file);
                into.AddMedia(Path.Combine(dir, "c.mov")).OutputFileName = "case.mov";
                into.AddMedia(Path.Combine(dir, "d.mov")).OutputFileName = "CASE.mov";

                into.DeserializeBinClips(MedullaSerialization.LoadBinaryFile(file), new ImportMediaClipCollectionInfo());
                // The imported clips are appended after the existing ones. "case.mov" and
                // "CASE.mov", which differ only in case, stay as they are, while the second
                // imported "same.mov" becomes "same (2).mov".
                Assert.Equal(new[] { "case.mov", "CASE.mov", "same.mov", "same (2).mov" }, into.BinClips.Select(c => c.OutputFileName));
            }
        }

        /// <summary>
        /// Play, Stop and Play again are expected to leave the property component playing with the
        /// same file still open; the closing Stop ends playback before the components are disposed.
        /// </summary>
        [Fact]
        public void PlayingAgainAfterAStopKeepsTheClipsMediaOpen()
        {
            string file = TestClips.MakeClip(Path.Combine(dir, "replay.mov"));
            using (var service = new MediaServiceComponent())
            using (var property = new MediaPropertyComponent())
            using (var playback = new MediaPlaybackComponent())
            using (var view = new melveLia.MedullaClr.MediaClr.FormControls.FrameViewControl())
            {
                property.BeginInit();
                property.MediaService = service;
                property.EndInit();
                playback.MediaPropertyService = property;
                ((System.ComponentModel.ISupportInitialize)view).BeginInit();
                view.MediaService = service;
                view.MediaProperty = property;
                view.MediaPlayback = playback;
                ((System.ComponentModel.ISupportInitialize)view).EndInit();
                service.OpenFromFileName(new MediaClip(file));

                playback.Play();
                playback.Stop();
                playback.Play();

                Assert.True(property.Playing);
                Assert.Equal(file, service.Media.Path);
                playback.Stop();
            }
        }

        [Fact]
        public void ATypedTimeCodeMovesTheMediaThere()
        {
            var clip = new MediaClip(TestClips.MakeClip(Path.Combine(dir, "typed.mov")));
            using (var service = new MediaServiceComponent())
            using (var property = new MediaPropertyComponent())
            using (var edit = new melveLia.MedullaClr.MediaClr.Krypton.TimeCodeEditControl())
            {
                property.BeginInit();
                property.MediaService = service;
                property.EndInit();
                edit.MediaProperty = property;
                service.OpenFromFileName(clip);
                var box = (System.Windows.Forms.TextBox)edit.Controls[0];
                // OnKeyDown is a protected member of Control, so it is called by reflection; this
                // hands the box an Enter key without a focused window or real key input.
                var keyDown = typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                // Eight bare digits are expected to move the media to frame 12. The separated form
                // moves it to frame 20 and stays in the box as typed.
                box.Text = "00000012";
                keyDown.Invoke(box, new object[] { new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter) });
                Assert.Equal(12, property.RelativeMediaTimeCode.FrameNumber);

                box.Text = "00:00:00:20";
                keyDown.Invoke(box, new object[] { new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter) });
                Assert.Equal(20, property.RelativeMediaTimeCode.FrameNumber);
                Assert.Equal("00:00:00:20", box.Text);
            }
        }

        [Fact]
        public void BinListViewShowsOneRowPerClipOfItsBin()
        {
            using (var bin = new MediaBinComponent())
            using (var view = new melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewControl())
            {
                view.BeginInit();
                view.MediaBinService = bin;
                view.EndInit();
                bin.BinClips.Add(new MediaClip("a.mov"));
                bin.BinClips.Add(new MediaClip("b.mov"));
                // UpdateListViewItems is called until it returns true, so the list has taken in
                // both clips before the rows are counted.
                while (!view.UpdateListViewItems()) { }
                // In virtual mode the row count is VirtualListSize; otherwise it is the number of
                // items.
                int rows = view.ListView.VirtualMode ? view.ListView.VirtualListSize : view.ListView.Items.Count;
                Assert.Equal(2, rows);
            }
        }

        [Fact]
        public void CtrlAInTheEmptyListLeavesItFollowingItsBin()
        {
            using (var bin = new MediaBinComponent())
            using (var form = new System.Windows.Forms.Form())
            using (var view = new melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewControl())
            {
                view.BeginInit();
                view.MediaBinService = bin;
                view.EndInit();
                form.Controls.Add(view);
                form.Show();
                // Select-all is applied while the list is empty. After a clip is added and four
                // idle passes are raised by hand in place of an application loop, the list must
                // show that one clip.
                view.MarkAll();
                bin.BinClips.Add(new MediaClip("a.mov"));
                for (int i = 0; i < 4; i++)
                    MedullaSingletonComponentClr.OnIdle(EventArgs.Empty);
                Assert.Equal(1, view.ListView.Items.Count);
            }
        }

        [Fact]
        public void FilesDroppedBetweenTwoRowsKeepTheirOrder()
        {
            using (var bin = new MediaBinComponent())
            {
                bin.AddMedia(Path.Combine(dir, "a.mov"));
                bin.AddMedia(Path.Combine(dir, "b.mov"));
                // Index 1 inserts before b, and the two dropped files keep their given order: a,
                // x, y, b.
                bin.InsertMediaRange(1, new[] { Path.Combine(dir, "x.mov"), Path.Combine(dir, "y.mov") });
                Assert.Equal(new[] { "a", "x", "y", "b" }, bin.BinClips.Select(c => Path.GetFileNameWithoutExtension(c.FileName)));
            }
        }

        /// <summary>
        /// The asserts expect the half of the clip that is not red to be blue, so after the turn
        /// red and blue land on opposite sides of the view's centre.
        /// </summary>
        [Fact]
        public void ATurnedClipsFrameIsDrawnTurned()
        {
            // the left half red: turned 90 degrees clockwise, red is the upper half
            string file = TestClips.MakeClip(Path.Combine(dir, "turned.mov"), options: "-vf drawbox=w=16:h=24:c=red:t=fill");
            using (var service = new MediaServiceComponent())
            using (var property = new MediaPropertyComponent())
            using (var bin = new MediaBinComponent())
            using (var undo = new MedullaUndoServiceComponentClr())
            using (var form = new System.Windows.Forms.Form { ClientSize = new System.Drawing.Size(100, 100) })
            using (var view = new melveLia.MedullaClr.MediaClr.FormControls.FrameViewControl { Dock = System.Windows.Forms.DockStyle.Fill })
            {
                property.BeginInit();
                property.MediaService = service;
                property.EndInit();
                undo.BeginInit();
                undo.EndInit();
                bin.BeginInit();
                bin.CaretMediaService = service;
                bin.UndoService = undo;
                bin.EndInit();
                ((System.ComponentModel.ISupportInitialize)view).BeginInit();
                view.MediaService = service;
                view.MediaProperty = property;
                view.MediaBinService = bin;
                view.MediaDisplayAllowed = true;
                ((System.ComponentModel.ISupportInitialize)view).EndInit();
                form.Controls.Add(view);
                form.Show();
                view.AsynRefresh = false;
                MediaClip clip = bin.AddMedia(file);

                // SetNextDisplayOrientation(clip, false) turns the clip one step; the test expects
                // a turn of 90 degrees clockwise.
                bin.SetNextDisplayOrientation(clip, false);   // as Rotate Right does
                view.Refresh();

                using (var shot = new System.Drawing.Bitmap(100, 100))
                {
                    using (var g = System.Drawing.Graphics.FromImage(shot))
                        g.CopyFromScreen(view.PointToScreen(System.Drawing.Point.Empty), System.Drawing.Point.Empty, shot.Size);
                    // The sample points lie 4 and 6 pixels from the centre of the 100 by 100 view:
                    // (54,44) is in the upper half and expected red, and (46,56) is in the lower
                    // half and expected blue.
                    System.Drawing.Color upperRight = shot.GetPixel(54, 44), lowerLeft = shot.GetPixel(46, 56);
                    Assert.True(upperRight.R > 200 && upperRight.B < 50, upperRight.ToString());
                    Assert.True(lowerLeft.B > 200 && lowerLeft.R < 50, lowerLeft.ToString());
                }
            }
        }

        [Fact]
        public void TheThumbnailsAreLaidOutAgainAtTheirNewSizeAfterAResize()
        {
            using (var bin = new MediaBinComponent())
            using (var form = new System.Windows.Forms.Form { ClientSize = new System.Drawing.Size(800, 200) })
            using (var view = new melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewControl { Dock = System.Windows.Forms.DockStyle.Fill })
            {
                bin.BeginInit();
                bin.EndInit();
                view.BeginInit();
                view.MediaBinService = bin;
                view.View = System.Windows.Forms.View.LargeIcon;
                view.EndInit();
                form.Controls.Add(view);
                form.Show();
                foreach (string name in new[] { "a.mov", "b.mov", "c.mov" })
                    bin.BinClips.Add(new MediaClip(Path.Combine(dir, name)));
                while (!view.UpdateListViewItems()) { }
                // layoutTimer_Tick is private, so it is invoked by reflection to run the timer's
                // layout step at once instead of waiting for the timer.
                var tick = typeof(melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewControl).GetMethod("layoutTimer_Tick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                tick.Invoke(view, new object[] { null, EventArgs.Empty });

                // The form is lowered from 200 to 120 pixels high before the second tick.
                form.ClientSize = new System.Drawing.Size(800, 120);   // as the timer after the resize does
                tick.Invoke(view, new object[] { null, EventArgs.Empty });

                System.Drawing.Size size = view.ListView.LargeImageList.ImageSize;
                var icons = Enumerable.Range(0, 3).Select(i => view.ListView.GetItemRect(i, System.Windows.Forms.ItemBoundsPortion.Icon)).ToArray();
                // Every icon must have the image list's current size, and the three icons must sit
                // left to right without overlapping.
                Assert.All(icons, icon => Assert.Equal(size, icon.Size));
                Assert.True(icons[0].Right <= icons[1].Left && icons[1].Right <= icons[2].Left, string.Join(" ", icons));
            }
        }

        [Fact]
        public void TheClickedRowOfTheSortedDetailsViewIsTheHighlightedOne()
        {
            using (var bin = new MediaBinComponent())
            using (var form = new System.Windows.Forms.Form())
            using (var view = new melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewControl { Dock = System.Windows.Forms.DockStyle.Fill })
            {
                bin.BeginInit();
                bin.EndInit();
                view.BeginInit();
                view.MediaBinService = bin;
                view.Selecting = melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewSelecting.Standard;
                view.EndInit();
                view.View = System.Windows.Forms.View.Details;
                form.Controls.Add(view);
                form.Show();
                // bin order shaky, second; the rows sort by name: second, shaky
                bin.AddMedia(Path.Combine(dir, "shaky.mov"));
                bin.AddMedia(Path.Combine(dir, "second.mov"));
                for (int i = 0; i < 4; i++)
                    MedullaSingletonComponentClr.OnIdle(EventArgs.Empty);
                // The bin order is shaky, second, while the sorted rows read second, shaky. So
                // shaky is row 1 but bin index 0, and the asserts can tell a row index from a bin
                // index.
                System.Windows.Forms.ListViewItem shaky = view.ListView.Items[1];
                Assert.Equal("shaky", shaky.Text);

                view.ListView.SelectedIndices.Clear();
                shaky.Selected = true;
                for (int i = 0; i < 4; i++)
                    MedullaSingletonComponentClr.OnIdle(EventArgs.Empty);

                // Selecting row 1 must make shaky.mov the caret and leave row 1, and only row 1,
                // highlighted after the idle passes.
                Assert.Equal("shaky.mov", Path.GetFileName(bin.CaretClip.FileName));
                Assert.Equal(new[] { 1 }, view.ListView.SelectedIndices.Cast<int>());
            }
        }
    }
}
