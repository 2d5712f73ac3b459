using System;
using System.IO;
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
    }
}
