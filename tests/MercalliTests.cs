/*
 * Tests the stabilizer layer and its UI wiring against generated clips. It covers the
 * time-to-pixel helpers and the magnitude chart, tryout exports and split-screen views whose
 * frames are compared by green-channel difference, and the service's processing, undo, export and
 * analysis bookkeeping. It also checks project save and load of clips together with their
 * stabilization units. Most tests build a service with NewService, open a jitter clip made in a
 * fresh temp folder, analyse it through AnalyzedUnit, and call TriggerPropertyChangedTimer so the
 * service applies pending changes before the asserts.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using ComponentFactory.Krypton.Ribbon;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MercalliUI;
using melveLia.pProject;
using Xunit;
using static ProdrenalinApplication.Tests.MercalliUITests;

namespace ProdrenalinApplication.Tests
{
    public class MercalliTests
    {
        [Fact]
        public void TimeStepRoundsUpToOneTwoFiveSteps()
        {
            // 10 ticks over 37 s want 3.7 s a tick; over 0.37 s, 0.037 s.
            Assert.Equal(5.0, TimeMetric.TimeStep(800, 80, 0.0, 37.0, 1.0), 9);
            // The wanted step is rounded up to the next value of the 1, 2, 5 series in its decade:
            // 3.7 becomes 5, and 0.037 becomes 0.05.
            Assert.Equal(0.05, TimeMetric.TimeStep(800, 80, 0.0, 0.37, 1.0), 9);
        }

        [Fact]
        public void PixelPositionMapsBackToItsTimeAndSnapFloorsToTheFrame()
        {
            // In the 10..20 s span over 0..100 px, 12.5 s sits at (12.5 − 10) / 10 × 100 = 25 px,
            // and 25 px maps back to 12.5 s.
            float x = TimeMetric.TimeToPixelPosition(12.5, 10.0, 20.0, 0, 100, 1.0, 0.0);
            Assert.Equal(25f, x);
            Assert.Equal(12.5, TimeMetric.PixelPositionToTime((int)x, 10.0, 20.0, 0, 100, 1.0, 0.0), 9);
            // 1.03 s at 25 fps is 25.75 frames; flooring to frame 25 gives 1.0 s.
            Assert.Equal(1.0, TimeMetric.SnapTimeToNearFrame(1.03, 25.0), 9);
            // a span under one second is divided by its own length, as PixelPositionToTime does
            Assert.Equal(50f, TimeMetric.TimeToPixelPosition(0.25, 0.0, 0.5, 0, 100, 1.0, 0.0));
        }

        [Fact]
        public void MagnitudeChartKeepsTheNewestValuesFirstUpToItsLimit()
        {
            // 4001 values go into a chart that holds 4000. The newest, 4001, comes first and the
            // oldest, 1, falls out, so the last item is 2.
            using (var chart = new MagnitudeChart())
            {
                for (int i = 1; i <= 4001; i++)
                    chart.AddValue(i);
                Assert.Equal(4000, chart.Items.Count);
                Assert.Equal(4001f, chart.Items[0].A);
                Assert.Equal(2f, chart.Items[3999].A);
            }
        }

        /// <summary>Mean absolute difference of the green channel inside area (default: inside a 20 px margin).</summary>
        private static double Difference(Bitmap a, Bitmap b, Rectangle area = default(Rectangle))
        {
            // An empty area selects the default inset, so a must be wider and taller than 40 px. b
            // must cover at least the same pixels as a.
            if (area.IsEmpty)
                area = Rectangle.FromLTRB(20, 20, a.Width - 20, a.Height - 20);
            double sum = 0.0;
            int count = 0;
            for (int y = area.Top; y < area.Bottom; y++)
                for (int x = area.Left; x < area.Right; x++, count++)
                    sum += Math.Abs(a.GetPixel(x, y).G - b.GetPixel(x, y).G);
            // The result is the average over every pixel compared, on the 0..255 scale of a byte
            // channel.
            return sum / count;
        }

        /// <summary>
        /// Opens the clip anew, reads the frames at t0 and t1, and compares them over the default
        /// inset. The media, frames and bitmaps are all disposed before the value returns.
        /// </summary>
        private static double FrameDifference(string clip, double t0, double t1)
        {
            using (SuperMedia media = SuperMedia.FromPath(clip))
            using (var f0 = (SuperVidFrame)media.GetVideoFrame(t0))
            using (var f1 = (SuperVidFrame)media.GetVideoFrame(t1))
            using (Bitmap b0 = f0.CreateBitmap(MedullaMedia.DeinterlaceModeType.None))
            using (Bitmap b1 = f1.CreateBitmap(MedullaMedia.DeinterlaceModeType.None))
                return Difference(b0, b1);
        }

        /// <summary>
        /// Reads a single pixel of the frame at time t, opening and closing the clip just for that
        /// read.
        /// </summary>
        private static Color FramePixel(string clip, double t, int x, int y)
        {
            using (SuperMedia media = SuperMedia.FromPath(clip))
            using (var frame = (SuperVidFrame)media.GetVideoFrame(t))
            using (Bitmap b = frame.CreateBitmap(MedullaMedia.DeinterlaceModeType.None))
                return b.GetPixel(x, y);
        }

        /// <summary>A new unit analysed over the whole clip by the project's analysis action.</summary>
        private static object AnalyzedUnit(string clip)
        {
            // The analysis action fills the new unit. Begin starts it and MoveNext runs until it
            // returns false. The action is then disposed, and the unit keeps the results.
            object unit = MercalliMediaServiceComponent.NewUnit();
            using (var action = new MercalliClipTranscoderAnalyzeAction(new MediaClip(clip), null, unit, MercalliAnalyzeRangeMode.Process))
            {
                action.Begin();
                while (action.MoveNext()) { }
            }
            return unit;
        }

        /// <summary>
        /// The export as the main window makes it: in tryout mode, with the deco images handed
        /// over (filled with the colours given) after the config is made.
        /// </summary>
        private static void TryoutExport(string source, string target, Guid mode, Color sourceDeco, Color targetDeco)
        {
            // Tryout mode is on with video enabled. SplitscreenMode picks what the output shows of
            // source and target.
            var config = new MediaTranscoderConfigClr
            {
                SourceFileName = source,
                TargetFileName = target,
                VideoEnabled = true,
                SplitscreenMode = mode,
                TryoutMode = true,
            };
            using (var sourceImage = new Bitmap(8, 8))
            using (var targetImage = new Bitmap(8, 8))
            using (IMediaTranscoderClr transcoder = new MercalliClipTranscoder(config, AnalyzedUnit(source)))
            {
                // Each deco image is filled with a single colour, so its overlay can be told apart
                // in the output frames.
                using (Graphics g = Graphics.FromImage(sourceImage))
                    g.Clear(sourceDeco);
                using (Graphics g = Graphics.FromImage(targetImage))
                    g.Clear(targetDeco);
                config.SetSplitscreenDecoImages(sourceImage, targetImage);
                // The steps run in order: Create, Begin, NextFrame until nonzero, Finish. Each of
                // Create, Begin and Finish must return 0.
                Assert.Equal(0, transcoder.Create());
                Assert.Equal(0, transcoder.Begin());
                while (transcoder.NextFrame() == 0) { }
                Assert.Equal(0, transcoder.Finish());
            }
        }

        /// <summary> Only the target wanted, in tryout mode: the target with the deco overlay. </summary>
        [Fact]
        public void TryoutExportOfOnlyTheTargetWritesTheWholeStabilizedPictureUnderTheDecoImage()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string target = Path.Combine(dir, "out.mp4");
            try
            {
                string source = TestClips.MakeJitterClip(dir);
                TryoutExport(source, target, MediaParam.MediaSplitscreenValue_OnlyTarget, Color.Lime, Color.Red);
                // The source frames at 0.18 s and 0.22 s differ by more than 20 on average. In the
                // stabilized target they differ by less than 6.
                Assert.True(FrameDifference(source, 0.18, 0.22) > 20.0);
                Assert.True(FrameDifference(target, 0.18, 0.22) < 6.0);
                // The pixel at (148, 108) must show the red target deco, not the lime source deco.
                Color corner = FramePixel(target, 0.2, 160 - 12, 120 - 12);
                Assert.True(corner.R > 200 && corner.G < 60, corner.ToString());
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// The Vertical Split button as the main window links it: the transcode service takes its
        /// mode, the window hands that to the stabilizer service, and the target view of a clip
        /// chosen afterwards (a new unit) shows the jittering source on the left beside the
        /// stabilized picture on the right.
        /// </summary>
        [Fact]
        public void VerticalSplitButtonShowsTheSourceLeftOfTheStabilizedPictureOfTheNextClip()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                string source = TestClips.MakeJitterClip(dir);
                using (SuperMedia media = SuperMedia.FromPath(source))
                using (var service = NewService())
                using (var transcode = new MediaTranscodeServiceComponent())
                using (var grear = new RibbonMediaTranscodeUIGrearComponent())
                {
                    // The wiring follows the main window. The transcode service is initialised,
                    // its SplitscreenChanged handler passes the new mode to the stabilizer
                    // service, and the ribbon gear gets the service before its buttons.
                    service.Media = media;
                    transcode.BeginInit();
                    transcode.EndInit();
                    transcode.SplitscreenChanged += (s, e) => service.SetSplitscreenMode(transcode.SplitscreenMode);
                    grear.MediaTranscodeService = transcode;
                    grear.RibbonSplitscreenTargetButton = new KryptonRibbonGroupButton();
                    grear.RibbonSplitscreenVerticalButton = new KryptonRibbonGroupButton();
                    // Before any click, the target-only button starts checked.
                    Assert.True(grear.RibbonSplitscreenTargetButton.Checked);

                    // Clicking the vertical button checks it and unchecks the target button.
                    grear.RibbonSplitscreenVerticalButton.PerformClick();
                    Assert.True(grear.RibbonSplitscreenVerticalButton.Checked);
                    Assert.False(grear.RibbonSplitscreenTargetButton.Checked);
                    // The unit is set after the mode change, so the clip chosen afterwards must
                    // pick up the mode that was already selected.
                    service.SetMercalliUnit(AnalyzedUnit(source));
                    // ObtainTargetMedia is called for each frame, and both frames are closed by
                    // hand at the end.
                    ISuperVidFrame f0 = service.ObtainTargetMedia().GetVideoFrame(0.16), f1 = service.ObtainTargetMedia().GetVideoFrame(0.2);
                    using (Bitmap b0 = f0.CreateBitmap(MedullaMedia.DeinterlaceModeType.None))
                    using (Bitmap b1 = f1.CreateBitmap(MedullaMedia.DeinterlaceModeType.None))
                    {
                        // The left half (x 20..70) keeps the jittering source, and the right half
                        // (x 90..140) is stabilized.
                        Assert.True(Difference(b0, b1, Rectangle.FromLTRB(20, 20, 70, 100)) > 20.0);
                        Assert.True(Difference(b0, b1, Rectangle.FromLTRB(90, 20, 140, 100)) < 6.0);
                    }
                    f0.Close();
                    f1.Close();
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TargetMediaShowsTheClipInTheUnitsColours()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                using (SuperMedia media = SuperMedia.FromPath(TestClips.MakeJitterClip(dir)))
                using (var service = NewService())
                {
                    service.Media = media;
                    // The plain frame is read before the colour settings change, so it shows the
                    // clip's own colours.
                    ISuperVidFrame plain = service.ObtainTargetMedia().GetVideoFrame(0.2);
                    service.ImageSaturation_Editor.SetFLOAT32(-1f);
                    service.ImageBrightness_Editor.SetFLOAT32(0.2f);
                    ISuperVidFrame coloured = service.ObtainTargetMedia().GetVideoFrame(0.2);
                    using (Bitmap a = plain.CreateBitmap(MedullaMedia.DeinterlaceModeType.None))
                    // the engine frame, as the view's display draws it
                    using (Bitmap b = MedullaMedia.CreateBitmap(coloured.Frame, MedullaMedia.DeinterlaceModeType.None))
                    {
                        Color p = a.GetPixel(90, 60), c = b.GetPixel(90, 60);
                        // The chosen pixel must be clearly coloured, so a grey result proves that
                        // the saturation change took effect.
                        Assert.True(Math.Abs(p.R - p.B) > 50);
                        // grey of the pixel's luma, raised by a tenth of the range
                        Assert.Equal(c.R, c.G);
                        Assert.Equal(c.G, c.B);
                        // BT.601 luma of the plain pixel plus a tenth of 255, which is 25.5, with
                        // ±2 allowed: +23.5 to +27.5.
                        Assert.InRange(c.G, 0.299 * p.R + 0.587 * p.G + 0.114 * p.B + 23.5, 0.299 * p.R + 0.587 * p.G + 0.114 * p.B + 27.5);
                    }
                    plain.Close();
                    coloured.Close();
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ProcessingNeedsAMediaAndShowsProcessedFramesOnceItIsAnalysed()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                string source = TestClips.MakeJitterClip(dir);
                using (SuperMedia media = SuperMedia.FromPath(source))
                using (var service = NewService())
                {
                    // Without a media the tick leaves processing off. With a media processing is
                    // on, but rendering stays off until an analysed unit is set.
                    service.TriggerPropertyChangedTimer();
                    Assert.False(service.ProcessingEnabled);
                    service.Media = media;
                    service.TriggerPropertyChangedTimer();
                    Assert.True(service.ProcessingEnabled);
                    Assert.False(service.ProcessingRenderEnabled);

                    service.SetMercalliUnit(AnalyzedUnit(source));
                    service.TriggerPropertyChangedTimer();
                    Assert.True(service.ProcessingRenderEnabled);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void PositionMovedWhilePausedRaisesTimePositionChangedOnTheNextTick()
        {
            using (var service = NewService())
            using (var property = new MediaPropertyComponent())
            {
                // The property component is initialised and linked, and a tick runs before
                // subscribing, so the starting position is not counted.
                property.BeginInit();
                property.EndInit();
                service.MediaProperty = property;
                service.TriggerPropertyChangedTimer();
                int raised = 0;
                service.TimePositionChanged += (sender, e) => raised++;

                property.MediaTimeCode = TimeCode.From(5, 1, 25);
                // Two ticks after a single move raise the event once, because it follows the
                // change and not each tick.
                service.TriggerPropertyChangedTimer();
                service.TriggerPropertyChangedTimer();
                Assert.Equal(1, raised);
            }
        }

        [Fact]
        public void CameraIntrinsicChosenByItsOpticsIsUndone()
        {
            // The undo service is initialised and linked before the change, so the change is
            // recorded.
            using (var undo = new MedullaUndoServiceComponentClr())
            using (var service = NewService())
            {
                undo.BeginInit();
                undo.EndInit();
                service.UndoService = undo;
                // The neutral intrinsic with K0 changed to 0.25 becomes a custom optic.
                CameraIntrinsicInfo custom = CameraIntrinsicInfo.Neutral();
                custom.K0 = 0.25;

                service.SetCurrentCameraIntrinsic(true, custom, false, null, MercalliParam.UndoText_SetCameraIntrinsic, Guid.Empty, "custom");
                Assert.Equal(MercalliParam.CamOptic_Custom, service.CurrentSourceCameraIntrinsicID);
                Assert.Equal(0.25, service.CurrentSourceCameraIntrinsic.K0);

                // Undo takes the source back to no intrinsic, with ID Guid.Empty and a null value.
                service.Undo();
                Assert.Equal(Guid.Empty, service.CurrentSourceCameraIntrinsicID);
                Assert.Null(service.CurrentSourceCameraIntrinsic);
            }
        }
        [Fact]
        public void AbortedAnalysisLeavesTheMediaRequiringAnAnalysis()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                using (SuperMedia media = SuperMedia.FromPath(TestClips.MakeJitterClip(dir)))
                using (var service = NewService())
                {
                    service.Media = media;
                    // The handler aborts at the first progress report. The analysis therefore
                    // stops early, and the tick then shows the media still needs one.
                    service.AnalyzingProgressChanged += (s, e) => service.AbortAnalyze();
                    service.PerformAnalysis();
                    service.TriggerPropertyChangedTimer();

                    Assert.True(service.AnalysisRequired);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
        [Fact]
        public void InstantCheckboxEditorWritesItsOptionToTheService()
        {
            // The editor writes its option through the service. A tick applies the change before
            // both the service and the editor are read.
            using (var service = NewService())
            using (var editor = new InstantCheckboxControl.PrvInstantEditorService { Option = SettingsOption.SuppressEnabled, Service = service })
            {
                editor.SetBool(true);
                service.TriggerPropertyChangedTimer();

                Assert.True(service.SuppressEnabled);
                Assert.True(editor.GetBool());
            }
        }
    
        /// <summary>The stabilizer inspector's controls are enabled only with camera smoothing, so they re-read it.</summary>
        [Fact]
        public void InstantEditorReportsAChangeWhenCameraSmoothingSwitches()
        {
            using (var service = NewService())
            using (var editor = new InstantCheckboxControl.PrvInstantEditorService { Option = SettingsOption.Preserve, Service = service })
            {
                // A tick first settles the editor's count. Switching camera smoothing must then
                // change ModifyCount, even though the editor's option is Preserve.
                service.TriggerPropertyChangedTimer();
                uint count = editor.ModifyCount;
                service.SetCameraSmoothEnabled(!service.CameraSmoothEnabled);
                service.TriggerPropertyChangedTimer();
                Assert.NotEqual(count, editor.ModifyCount);
            }
        }

        [Fact]
        public void ExportIsRequiredAgainOnceTheClipsStabilizationChanged()
        {
            using (var exportBin = new MediaExportBinServiceComponent())
            using (var service = NewService())
            {
                service.ExportBinService = exportBin;
                var clip = new MediaClip("a.mov");
                var target = new MediaClip("a.mp4");
                object unit = MercalliMediaServiceComponent.NewUnit();
                // The identity recorded after TranscodeFinished matches the finished export, so no
                // new transcode is needed.
                service.SetMercalliUnit(unit);
                service.UpdateExportClipIdentity(clip, unit);
                exportBin.TranscodeFinished(clip, target);
                service.UpdateExportClipIdentity(clip, unit);
                Assert.False(exportBin.TranscodeRequired(clip, target));

                // A new translation smoothing changes the unit, so the identity recorded now no
                // longer matches the export.
                service.SetTranslationSmoothing(0.7f);
                service.UpdateExportClipIdentity(clip, unit);
                Assert.True(exportBin.TranscodeRequired(clip, target));
            }
        }

        /// <summary>
        /// Links bin, stabilizer service and project manager between BeginInit and EndInit, then
        /// sets the back link from the stabilizer service and opens an empty project. The caller
        /// owns and disposes the returned component.
        /// </summary>
        private static MercalliProjectServiceComponent NewProjectService(ProjectManagerComponent pm, MediaBinComponent bin, MercalliMediaServiceComponent service)
        {
            var projectService = new MercalliProjectServiceComponent();
            projectService.BeginInit();
            projectService.MediaBinService = bin;
            projectService.MercalliMediaService = service;
            projectService.ProjectManager = pm;
            projectService.EndInit();
            service.ProjectService = projectService;
            pm.OpenProject(new MercalliProject());
            return projectService;
        }

        [Fact]
        public void AnalysisIsRequiredUntilTheClipsUnitWasAnalysed()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                using (var pm = new ProjectManagerComponent())
                using (var bin = new MediaBinComponent())
                using (var service = NewService())
                using (var projectService = NewProjectService(pm, bin, service))
                {
                    var clip = new MediaClip(TestClips.MakeJitterClip(dir));
                    // The unit MercalliUnitFor returns is not yet analysed. Once the analysis
                    // action has run on that same unit, the requirement is gone.
                    Assert.True(projectService.AnalysisRequired(clip, MercalliAnalyzeRangeMode.Process));
                    using (var action = new MercalliClipTranscoderAnalyzeAction(clip, null, projectService.MercalliUnitFor(clip), MercalliAnalyzeRangeMode.Process))
                    {
                        action.Begin();
                        while (action.MoveNext()) { }
                    }
                    Assert.False(projectService.AnalysisRequired(clip, MercalliAnalyzeRangeMode.Process));
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// The Cut and Add button as the main window links it: the marked range of the caret clip
        /// becomes a new clip after it, with its own copy of the source's stabilization.
        /// </summary>
        [Fact]
        public void CutAndAddButtonGivesTheNewClipTheMarkedRangeAndTheSourcesStabilization()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                using (var pm = new ProjectManagerComponent())
                using (var media = new MediaServiceComponent())
                using (var property = new MediaPropertyComponent())
                using (var bin = new MediaBinComponent())
                using (var service = NewService())
                using (var projectService = NewProjectService(pm, bin, service))
                using (var grear = new RibbonMediaTranscodeUIGrearComponent { MediaBinSource = bin, MediaProperty = property, CutAndAddClipButton = new ComponentFactory.Krypton.Toolkit.KryptonButton() })
                {
                    // Property and bin are initialised with their services and project manager
                    // before any clip is added.
                    property.BeginInit();
                    property.MediaService = media;
                    property.EndInit();
                    bin.BeginInit();
                    bin.CaretMediaService = media;
                    bin.ProjectManager = pm;
                    bin.EndInit();
                    MediaClip clip = bin.AddMedia(TestClips.MakeClip(Path.Combine(dir, "cut.mov")));
                    // The smoothing 0.4 set here is the source stabilization that the cut clip
                    // must copy.
                    service.SetTranslationSmoothing(0.4f);
                    // With trimming off, marks at frames 5 and 15 at 25 fps give the range that
                    // the button cuts.
                    property.Trimming = false;
                    property.MarkInTimeCode = TimeCode.From(5, 1, 25);
                    property.MarkOutTimeCode = TimeCode.From(15, 1, 25);

                    grear.CutAndAddClipButton.PerformClick();

                    // The button adds a second clip and makes it the caret. It must be a new
                    // object with its own unit, yet loading that unit shows the source's 0.4
                    // smoothing.
                    MediaClip cut = bin.CaretClip;
                    Assert.Equal(2, bin.BinClips.Count);
                    Assert.NotSame(clip, cut);
                    Assert.Equal(TimeCode.From(5, 1, 25), cut.CutInTimeCode);
                    Assert.Equal(TimeCode.From(15, 1, 25), cut.CutOutTimeCode);
                    Assert.NotSame(projectService.MercalliUnitFor(clip), projectService.MercalliUnitFor(cut));
                    service.SetMercalliUnit(projectService.MercalliUnitFor(cut));
                    service.Refresh();
                    Assert.Equal(0.4f, service.TranslationSmoothing);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// An analysed clip read back from a project keeps its unit: its settings, and its analysis,
        /// whose shake curve the chart that an opened project starts with draws, until the bin is
        /// cleared.
        /// </summary>
        [Fact]
        public void BinClipsSavedAndLoadedKeepTheirStabilizationUnit()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "project");
            try
            {
                using (var pm = new ProjectManagerComponent())
                using (var bin = new MediaBinComponent())
                using (var service = NewService())
                using (var projectService = NewProjectService(pm, bin, service))
                using (var chart = new PathologyChartControl { Service = service, Chart = PathologyChartType.InterestImage, Size = new Size(60, 40) })
                using (var picture = new Bitmap(60, 40))
                {
                    // The clip gets a cut-in of 5 frames and a capture date with the offset flag
                    // set. Its offset of 36000000000 ticks is one hour, which reads +01:00.
                    var clip = new MediaClip(TestClips.MakeJitterClip(dir));
                    clip.CutInTimeCode = TimeCode.From(5, 1, 25);
                    clip.SetMediaInfos(new MediaFileInfo { CaptureDateTime = new MedullaDateTime(637000000000000000, 1, 36000000000) }, null, null);
                    bin.BinClips.Add(clip);
                    bin.CaretClip = clip;
                    service.SetTranslationSmoothing(0.4f);
                    using (var action = new MercalliClipTranscoderAnalyzeAction(clip, null, projectService.MercalliUnitFor(clip), MercalliAnalyzeRangeMode.Process))
                    {
                        action.Begin();
                        while (action.MoveNext()) { }
                    }
                    // Bin clips and then the service's per-clip data go into one writer, which is
                    // committed and saved. Reading back takes them in the same order.
                    MedullaSerialization writer = MedullaSerialization.CreateBinaryWriter();
                    bin.SerializeBinClips(writer);
                    service.SerializeMediaBinClips(writer);
                    writer.CommitFinished();
                    writer.SaveFile(file);

                    // Opening a new project resets the state before the file is read back.
                    pm.OpenProject(new MercalliProject());
                    MedullaSerialization reader = MedullaSerialization.LoadBinaryFile(file);
                    // SetCaretClip makes the loaded clip the caret, and the clip infos from the
                    // bin read are passed on to the service's read.
                    var info = new ImportMediaClipCollectionInfo { SetCaretClip = true };
                    bin.DeserializeBinClips(reader, info);
                    service.DeserializeMediaBinClips(reader, info.ClipInfos);
                    service.Refresh();

                    // Draws the chart and looks for any reddish pixel (R > 200, G < 150, B < 100)
                    // where the shake curve would be.
                    Func<bool> curve = () =>
                    {
                        chart.DrawToBitmap(picture, new Rectangle(0, 0, 60, 40));
                        return Enumerable.Range(0, 60 * 40).Select(i => picture.GetPixel(i % 60, i / 60)).Any(c => c.R > 200 && c.G < 150 && c.B < 100);
                    };
                    Assert.Equal(0.4f, service.TranslationSmoothing);
                    Assert.True(curve());
                    // The reloaded clip is a new object found by its GID, and it keeps the cut-in
                    // at frame 5, the capture ticks and the +01:00 offset.
                    MediaClip back = bin.BinClips.FindByGID(clip.GID);
                    Assert.NotSame(clip, back);
                    Assert.Equal(5, back.CutInTimeCode.FrameNumber);
                    Assert.Equal(637000000000000000, back.MediaFileInf.CaptureDateTime.Ticks);
                    Assert.Equal("+01:00", back.MediaFileInf.CaptureDateTime.GmtOffsetText());

                    bin.ClearBin();   // as New does: the chart of the empty bin draws no curve
                    service.Refresh();
                    Assert.False(curve());
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary> "+" of the stabilization group: its percentage follows the new smoothing at once. </summary>
        [Fact]
        public void BalancePlusShowsTheNewPercentageAtOnce()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                string source = TestClips.MakeJitterClip(dir);
                using (SuperMedia media = SuperMedia.FromPath(source))
                using (var service = NewService())
                using (var balance = new StabQBalanceControl { Service = service })
                {
                    // Both smoothings start at 0.1 on an analysed unit, and a tick brings the
                    // control up to date before the button is pressed.
                    service.Media = media;
                    service.SetMercalliUnit(AnalyzedUnit(source));
                    service.SetTranslationSmoothing(0.1f);
                    service.SetZRotationSmoothing(0.1f);
                    service.TriggerPropertyChangedTimer();

                    // The private click handler is called through reflection, as a button click
                    // would call it. The control's single label must then read 37 %.
                    typeof(StabQBalanceControl).GetMethod("upButton_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(balance, new object[] { null, EventArgs.Empty });
                    // smoothing 0.15 and roll 0.13 at full view scale
                    Assert.Equal("37 %", Descendants(balance).OfType<ComponentFactory.Krypton.Toolkit.KryptonLabel>().Single().Text);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// A 25 fps clip opened after a 30 fps one: the pathology drawn at once still has the old
        /// rate; the media service's next property tick rebuilds it at the clip's rate and tells
        /// the chart, so it spans the whole clip.
        /// </summary>
        [Fact]
        public void PathologyFollowsTheRateOfTheClipOpenedAfterAClipOfAnotherRate()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            try
            {
                // A three-frame 30 fps test clip comes first, then the 25 fps jitter clip.
                string a30 = TestClips.MakeClip(Path.Combine(dir, "a30.mov"), "testsrc=size=64x48:rate=30", "-frames:v 3");
                string b25 = TestClips.MakeJitterClip(dir);
                // The media service's private timer handler is invoked through reflection to run a
                // property tick on demand.
                var tick = typeof(MediaServiceComponent).GetMethod("propertyTimer_Tick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                using (var media = new MediaServiceComponent())
                using (var service = NewService())
                {
                    service.MediaService = media;
                    media.OpenFromFileName(new MediaClip(a30));
                    // The tick lets the service see the 30 fps clip; the second clip is then
                    // opened without a tick.
                    tick.Invoke(media, new object[] { media, EventArgs.Empty });
                    media.OpenFromFileName(new MediaClip(b25));
                    service.SetMercalliUnit(AnalyzedUnit(b25));
                    // drawn at once, before the tick has seen the new clip
                    Assert.Equal(10, service.Pathology.Count);
                    int announced = 0;
                    service.PathologyChanged += (s, e) => announced++;

                    // One tick brings exactly one announcement. Point 9 then sits at 9 / 25 = 0.36
                    // s, the 25 fps timing, where the 30 fps rate would give 0.3 s.
                    tick.Invoke(media, new object[] { media, EventArgs.Empty });
                    Assert.Equal(1, announced);
                    Assert.Equal(0.36, service.Pathology.GetTimeCodeAt(9).Time, 6);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void StabilizerSettingIsUndoneByPickingTheLoggingRowBeforeIt()
        {
            // The undo list sits on a shown form, so its ListView has rows to read and pick.
            using (var undo = new MedullaUndoServiceComponentClr())
            using (var list = new UndoProtocolListViewControl { UndoService = undo })
            using (var form = new System.Windows.Forms.Form())
            using (var service = NewService())
            {
                undo.BeginInit();
                undo.EndInit();
                list.BeginInit();
                list.EndInit();
                form.Controls.Add(list);
                form.Show();
                // Localized texts are installed on the undo service, so the list's third column
                // shows the titles compared below.
                MercalliUndoText.SetupLocalizedText(undo);
                service.UndoService = undo;
                // A fresh unit gives the settings an object to act on while undo entries go to the
                // list.
                service.SetMercalliUnit(MercalliMediaServiceComponent.NewUnit());

                service.SetCameraSmoothEnabled(true);
                service.TriggerPropertyChangedTimer();
                Assert.True(service.CameraSmoothEnabled);
                // Row 1 holds the first entry after the starting state in row 0. Enabling X
                // rotation smoothing appears in row 4.
                Assert.Equal(melveLia.MercalliUI.Localize.Title_Stabilization_7B0B18D5AE2B48BE8AE916A6E78CED7E, list.ListView.Items[1].SubItems[2].Text);
                service.SetXRotationSmoothingEnabled(true);
                service.TriggerPropertyChangedTimer();
                Assert.Equal(melveLia.MercalliUI.Localize.Button_XRotationSmoothing_269C9B112BBB45998464B9C82423AE79, list.ListView.Items[4].SubItems[2].Text);

                // row 0, the state before the entry, picked as a click does; the list applies it when idle
                UndoServiceTests.Pick(list, 0);
                // The tick gives the list its idle moment, which restores the state from before
                // camera smoothing was turned on.
                service.TriggerPropertyChangedTimer();
                Assert.False(service.CameraSmoothEnabled);
            }
        }
}
}
