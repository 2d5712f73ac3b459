using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using melveLia.Math3D;
using melveLia.Medulla.SDK.Mercalli;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MercalliUI;
using melveLia.pSystemClr.ContainerClr;
using Xunit;
using static melveLia.Medulla.SDK.Mercalli.CDeshakerNative;

namespace ProdrenalinApplication.Tests
{
    public class MercalliTests
    {
        [Fact]
        public void TimeStepRoundsUpToOneTwoFiveSteps()
        {
            // 10 ticks over 37 s want 3.7 s a tick; over 0.37 s, 0.037 s.
            Assert.Equal(5.0, TimeMetric.TimeStep(800, 80, 0.0, 37.0, 1.0), 9);
            Assert.Equal(0.05, TimeMetric.TimeStep(800, 80, 0.0, 0.37, 1.0), 9);
        }

        [Fact]
        public void PixelPositionMapsBackToItsTimeAndSnapFloorsToTheFrame()
        {
            float x = TimeMetric.TimeToPixelPosition(12.5, 10.0, 20.0, 0, 100, 1.0, 0.0);
            Assert.Equal(25f, x);
            Assert.Equal(12.5, TimeMetric.PixelPositionToTime((int)x, 10.0, 20.0, 0, 100, 1.0, 0.0), 9);
            Assert.Equal(1.0, TimeMetric.SnapTimeToNearFrame(1.03, 25.0), 9);
        }

        [Fact]
        public void MagnitudeChartKeepsTheNewestValuesFirstUpToItsLimit()
        {
            using (var chart = new MagnitudeChart())
            {
                for (int i = 1; i <= 4001; i++)
                    chart.AddValue(i);
                Assert.Equal(4000, chart.Items.Count);
                Assert.Equal(4001f, chart.Items[0].A);
                Assert.Equal(2f, chart.Items[3999].A);
            }
        }

        [Fact]
        public void QuarterTurnAboutZTurnsXIntoY()
        {
            Matrix4 m = Quaternion.FromEulerAngles(0f, 0f, (float)(Math.PI / 2)).ToRotationMatrix4();
            Point3D p = m.TransformPoint(new Point3D(1f, 0f, 0f));
            Assert.Equal(0f, p.X, 5);
            Assert.Equal(1f, p.Y, 5);
            Assert.Equal(0f, p.Z, 5);
        }

        [Fact]
        public void TreeViewRemovesANestedSelectedItemFromItsFolderAndReportsOneChange()
        {
            using (var tree = new CommonItemTreeView())
            {
                var folder = new CommonItem("folder");
                var camera = new CommonItem("camera");
                folder.Items.Add(camera);
                tree.Items.Add(folder);
                int changes = 0;
                tree.Items.Modifiled += (s, e) => changes++;
                tree.SelectItem(camera, true, false);

                tree.RemoveItems(tree.SelectedItems);

                Assert.Empty(folder.Items);
                Assert.Single(tree.Items);
                Assert.Equal(0, tree.SelectedItems.Count);
                Assert.Equal(1, changes);
            }
        }
    
        [Fact]
        public void IntrinsicEditorTurnsAFisheyeIntoAPlainLensOnTheUsersTick()
        {
            using (var editor = new IntrinsicControl())
            {
                editor.Intrinsic = CameraIntrinsicInfo.GenericWide();
                Assert.False(editor.Neutral);
                int modified = 0;
                editor.Modified += (s, e) => modified++;

                CheckBox noFisheye = editor.Controls[0].Controls.OfType<CheckBox>().Single();
                noFisheye.Checked = true;

                Assert.Equal(1, modified);
                CameraIntrinsicInfo plain = editor.Intrinsic;
                Assert.Equal(1, plain.Projection);
                Assert.Equal(0.0, plain.K0);
                Assert.Equal(1033.66f, plain.Fx, 2);
                Assert.True(editor.Neutral);
            }
        }

        /// <summary>Mean absolute difference of the green channel inside a 20 px margin.</summary>
        private static double Difference(Bitmap a, Bitmap b)
        {
            double sum = 0.0;
            int count = 0;
            for (int y = 20; y < a.Height - 20; y++)
                for (int x = 20; x < a.Width - 20; x++, count++)
                    sum += Math.Abs(a.GetPixel(x, y).G - b.GetPixel(x, y).G);
            return sum / count;
        }

        private static double FrameDifference(string clip, double t0, double t1)
        {
            using (SuperMedia media = SuperMedia.FromPath(clip))
            using (var f0 = (SuperVidFrame)media.GetVideoFrame(t0))
            using (var f1 = (SuperVidFrame)media.GetVideoFrame(t1))
            using (Bitmap b0 = f0.CreateBitmap(MedullaMedia.DeinterlaceModeType.None))
            using (Bitmap b1 = f1.CreateBitmap(MedullaMedia.DeinterlaceModeType.None))
                return Difference(b0, b1);
        }

        [Fact]
        public unsafe void StabilizingTranscodeShiftsAJitteringClipBackIntoPlace()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string source = Path.Combine(dir, "jitter.mov"), target = Path.Combine(dir, "out.mp4");
            try
            {
                // a still picture whose view jumps 6 px sideways and back every other frame
                using (Process p = Process.Start(new ProcessStartInfo("ffmpeg", "-v error -f lavfi -i \"testsrc=size=320x240:rate=25,"
                    + "trim=end_frame=1,loop=loop=-1:size=1,crop=160:120:x='40+6*mod(n\\,2)':y=60\" -frames:v 10 -c:v qtrle \"" + source + "\"")
                    { UseShellExecute = false }))
                    p.WaitForExit();
                // the unit analysed as the analysis action does it: a deshaker on the unit reads the clip
                object unit = CDeshaker_NewUnit();
                CDeshakerV4* deshaker = CDeshaker_Create();
                CDeshaker_SetUnit(deshaker, unit);
                CDeshakerV4.AnalysisIterator* analyzer = CDeshaker_CreateAnalysisIterator(deshaker, CDeshaker_OpenFrameSource(source, 0.0, -1.0));
                while (analyzer->MoveNext() == 0) { }
                CDeshaker_ReleaseAnalysisIterator(analyzer);
                CDeshaker_Release(deshaker);

                var config = new MediaTranscoderConfigClr
                {
                    SourceFileName = source,
                    TargetFileName = target,
                    VideoEnabled = true,
                    SplitscreenMode = MediaParam.MediaSplitscreenValue_OnlyTarget,
                };
                using (IMediaTranscoderClr transcoder = new MercalliClipTranscoder(config, unit))
                {
                    Assert.Equal(0, transcoder.Create());
                    Assert.Equal(0, transcoder.Begin());
                    while (transcoder.NextFrame() == 0) { }
                    Assert.Equal(0, transcoder.Finish());
                }
                Assert.True(FrameDifference(source, 0.18, 0.22) > 20.0);
                Assert.True(FrameDifference(target, 0.18, 0.22) < 6.0);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
