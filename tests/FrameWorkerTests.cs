using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.FormControls;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class FrameWorkerTests
    {
        [Fact]
        public void VideoScopeShowsTheHistogramOfTheTriggerViewsFrame()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string clip = Path.Combine(dir, "red.mov");
            try
            {
                TestClips.MakeClip(clip, "color=c=red:s=32x24:r=25:d=1,format=rgb24");
                using (SuperMedia media = SuperMedia.FromPath(clip))
                using (var trigger = new FrameViewControl())
                using (var scope = new VideoScopeViewControl())
                using (var shown = new ManualResetEvent(false))
                {
                    scope.TriggerFrameView = trigger;
                    Bitmap scopeImage = null;
                    // the histogram as the scope's view paints it
                    scope.InnerFrameView.DisplayFrameChanged += (s, e) =>
                    {
                        if (e.Frame != null && scopeImage == null)
                        {
                            scopeImage = e.Frame.CreateBitmap(MedullaMedia.DeinterlaceModeType.None);
                            shown.Set();
                        }
                    };
                    trigger.DisplayFrame = media.GetVideoFrame(0.0, MediaParam.MediaFormat_BGRA_UNIT8);
                    // the finish arrives on this thread's message queue or straight from the worker
                    var wait = Stopwatch.StartNew();
                    while (!shown.WaitOne(10) && wait.Elapsed.TotalSeconds < 60)
                        Application.DoEvents();
                    Assert.True(shown.WaitOne(0));
                    using (scopeImage)
                    {
                        // drawn in the size of the view that shows it
                        Assert.Equal(scope.InnerFrameView.Size, scopeImage.Size);
                        int bottom = scopeImage.Height - 1;
                        // every pixel is red 255, green 0, blue 0: the red bar stands at the right
                        // end, green and blue at the left, nothing between
                        Assert.Equal(Color.FromArgb(255, 255, 0, 0), scopeImage.GetPixel(scopeImage.Width - 1, bottom));
                        Assert.Equal(Color.FromArgb(255, 0, 255, 255), scopeImage.GetPixel(0, bottom));
                        Assert.Equal(Color.FromArgb(255, 0, 0, 0), scopeImage.GetPixel(scopeImage.Width / 2, bottom));
                    }
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
