using System;
using System.Diagnostics;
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
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public MediaServiceBinTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private string MakeClip(string name)
        {
            string clip = Path.Combine(dir, name);
            using (Process p = Process.Start(new ProcessStartInfo("ffmpeg",
                "-v error -f lavfi -i color=c=blue:s=32x24:r=25:d=1 -metadata creation_time=2021-05-03T10:00:00Z -c:v qtrle \"" + clip + "\"") { UseShellExecute = false }))
                p.WaitForExit();
            return clip;
        }

        [Fact]
        public void AddedClipBecomesTheCaretWithItsMediaOpen()
        {
            string file = MakeClip("blue.mov");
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

        [Fact]
        public void BinClipsSavedAndLoadedKeepCutsAndCaptureDate()
        {
            var clip = new MediaClip("take1.mov");
            clip.CutInTimeCode = TimeCode.From(5, 1, 25);
            clip.SetMediaInfos(new MediaFileInfo { CaptureDateTime = new MedullaDateTime(637000000000000000, 1, 36000000000) }, null, null);
            byte[] data;
            using (var bin = new MediaBinComponent())
            {
                bin.BinClips.Add(clip);
                bin.BinClips.Add(new MediaClip("take2.mov"));
                MedullaSerialization writer = MedullaSerialization.CreateBinaryWriter();
                bin.SerializeBinClips(writer);
                writer.CommitFinished();
                data = writer.SaveToBytes();
            }
            using (var loaded = new MediaBinComponent())
            {
                loaded.DeserializeBinClips(MedullaSerialization.BinaryLoadFromObject(data), new ImportMediaClipCollectionInfo());
                Assert.Equal(2, loaded.BinClips.Count);
                MediaClip back = loaded.BinClips.FindByGID(clip.GID);
                Assert.Equal(5, back.CutInTimeCode.FrameNumber);
                Assert.Equal(637000000000000000, back.MediaFileInf.CaptureDateTime.Ticks);
                Assert.Equal("+01:00", back.MediaFileInf.CaptureDateTime.GmtOffsetText());
            }
        }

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
        public void PlayingAgainAfterAStopKeepsTheClipsMediaOpen()
        {
            string file = MakeClip("replay.mov");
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
            var clip = new MediaClip(MakeClip("typed.mov"));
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
                var keyDown = typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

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
                while (!view.UpdateListViewItems()) { }
                int rows = view.ListView.VirtualMode ? view.ListView.VirtualListSize : view.ListView.Items.Count;
                Assert.Equal(2, rows);
            }
        }

        [Fact]
        public void MediaPropertyFollowsTheOpenedClipAndMovesTheCursorToItsStart()
        {
            var clip = new MediaClip(MakeClip("prop.mov"));
            using (var service = new MediaServiceComponent())
            using (var property = new MediaPropertyComponent())
            {
                property.BeginInit();
                property.MediaService = service;
                property.EndInit();
                service.OpenFromFileName(clip);
                Assert.True(property.Online);
                Assert.Equal(25, property.VideoStreamInf.Duration.FrameNumber);
                Assert.Equal(new DateTime(2021, 5, 3, 10, 0, 0).Ticks, property.MediaFileInf.CaptureDateTime.Ticks);
                property.MediaTimeCode = TimeCode.From(10, 1, 25);
                property.SetMediaTimeCode(TimeCode.Disabled, true, true);
                Assert.Equal(property.MediaStartTimeCode, property.MediaTimeCode);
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
                System.Windows.Forms.ListViewItem shaky = view.ListView.Items[1];
                Assert.Equal("shaky", shaky.Text);

                view.ListView.SelectedIndices.Clear();
                shaky.Selected = true;
                for (int i = 0; i < 4; i++)
                    MedullaSingletonComponentClr.OnIdle(EventArgs.Empty);

                Assert.Equal("shaky.mov", Path.GetFileName(bin.CaretClip.FileName));
                Assert.Equal(new[] { 1 }, view.ListView.SelectedIndices.Cast<int>());
            }
        }
    }
}
