/*
 * Tests of the ribbon glue component, with a fresh glue, a source bin linked to it and a random
 * temp directory for each test. Most tests give the glue a bare Krypton button, menu item,
 * checkbox or status label, then click it or change a linked service, and check what the glue
 * wired up. LinkExport prepares a transcode service for the export tests. Other tests show the
 * main window, raise Idle or use SpinUntil to wait for background work. The export test runs
 * ffprobe from the path, the help test sets MONO_HELP_VIEWER, and the checkbox test writes a
 * persistent workspace value.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MercalliUI;
using melveLia.pApplication;
using melveLia.pProject;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    /// <summary>
    /// The main window's glue, linked to the services the way the window's designer links them.
    /// </summary>
    public class RibbonGlueTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly RibbonMediaTranscodeUIGrearComponent grear = new RibbonMediaTranscodeUIGrearComponent();
        private readonly MediaBinComponent sourceBin = new MediaBinComponent();

        public RibbonGlueTests()
        {
            Directory.CreateDirectory(dir);
            // Linked here, so in every test the glue's source bin is the one the test fills.
            grear.MediaBinSource = sourceBin;
        }

        public void Dispose()
        {
            grear.Dispose();
            sourceBin.Dispose();
            Directory.Delete(dir, true);
        }

        /// <summary> Links a transcode service writing each source clip into the output folder. </summary>
        private MediaClipCollection LinkExport(MediaTranscodeServiceComponent service, ApplicationServiceComponent app)
        {
            // One source clip made in the temp directory, and an empty target collection that the
            // export fills.
            var sources = new MediaClipCollection();
            sources.Add(new MediaClip(TestClips.MakeClip(Path.Combine(dir, "export.mov"))));
            var targets = new MediaClipCollection();
            Directory.CreateDirectory(Path.Combine(dir, "out"));
            // Initialisation is completed before the export properties are set.
            service.BeginInit();
            service.EndInit();
            service.CreateSingleFiles = true;
            service.SourceClips = sources;
            service.TargetClips = targets;
            // This mode writes each target into TargetDirectoryPath, so tests can look for output
            // files in "out".
            service.TargetPathMode = MediaTranscodeServiceComponent.TargetPathModeType.ExtraTragetPath;
            service.TargetDirectoryPath = Path.Combine(dir, "out");
            grear.MediaTranscodeService = service;
            grear.ApplicationService = app;
            grear.Tryout = RibbonMediaTranscodeUIGrearComponent.TryoutBehavior.Limit;
            grear.RibbonStartExportButton = new KryptonRibbonGroupButton();
            // The targets are returned so callers can check what the export produced.
            return targets;
        }

        [Fact]
        public void NewProjectMenuItemReachesTheProjectManagersActionNew()
        {
            using (var pm = new ProjectManagerComponent())
            {
                bool reached = false;
                pm.ActionNewProject += (s, e) => reached = true;
                pm.OpenProject(new DefaultProject());
                grear.ProjectManager = pm;
                grear.ProjectNewContextMenuItem = new KryptonContextMenuItem();
                // Clicking the item assigned just before reaches the handler, so the glue hooks an
                // item's click when the item is assigned.
                grear.ProjectNewContextMenuItem.PerformClick();
                Assert.True(reached);
            }
        }

        [Fact]
        public void ClearBinButtonEmptiesTheSourceBin()
        {
            sourceBin.BinClips.Add(new MediaClip("take1.mov"));
            grear.RibbonClearSourceMediaBinButton = new KryptonRibbonGroupButton();
            grear.RibbonClearSourceMediaBinButton.PerformClick();
            Assert.Empty(sourceBin.BinClips);
        }

        [Fact]
        public void FilesDroppedOnTheFrameViewGoIntoTheSourceBin()
        {
            string file = TestClips.MakeClip(Path.Combine(dir, "drop.mov"));
            // The frame view as the main window links it: to the source bin and to the glue.
            using (var view = new DeshakeViewFrameControl { MediaBinService = sourceBin, UIGrear = grear })
            {
                // A drop hands the file names over as a string array, as Windows and Mono do.
                var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
                // OnDragDrop is protected, so it is called by reflection on the view's inner frame
                // view, with no real drag.
                typeof(FrameViewControl).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view.FrameView, new object[] { drop });
            }
            Assert.Equal(file, sourceBin.BinClips[0].FileName);
        }

        [Fact]
        public void ExportWithTheStandInActivationWritesATryoutFileWithTheExportMenusEncoderSettings()
        {
            using (var service = new MediaTranscodeServiceComponent())
            using (var app = new ApplicationServiceComponent())
            using (var activation = new PAV2ServiceComponentClr { ApplicationService = app })
            {
                MediaClipCollection targets = LinkExport(service, app);
                // The export menu's settings item as the main window builds it.
                var item = new EncodeSettingsToolStripItem { TranscodeService = service };
                item.ConfigTypeA();
                item.Control.PixelSizeVisible = true;
                // All nested controls of the settings item, so the format box and size fields can
                // be found at any depth.
                Control[] controls = MercalliUITests.Descendants(item.Control).ToArray();
                controls.OfType<EncodeFormatCombobox>().First().SelectedItem = MediaEncodeFormat.MovVideoMJpeg;
                NumericUpDown[] size = controls.OfType<NumericUpDown>().ToArray();
                // The first two NumericUpDowns are taken as width and height.
                size[0].Value = 16;
                size[1].Value = 12;
                grear.RibbonStartExportButton.PerformClick();
                Assert.Single(targets);
                Assert.Contains("-" + service.TryoutFileNameExtension, Path.GetFileName(targets[0].FileName));
                // With csv=p=0, ffprobe prints "codec,width,height" for the stream, so an MJPEG
                // clip of 16 by 12 reads "mjpeg,16,12".
                using (Process p = Process.Start(new ProcessStartInfo("ffprobe", "-v error -show_entries stream=codec_name,width,height -of csv=p=0 \"" + targets[0].FileName + "\"")
                    { UseShellExecute = false, RedirectStandardOutput = true }))
                    Assert.Equal("mjpeg,16,12", p.StandardOutput.ReadToEnd().Trim());
            }
        }

        [Fact]
        public void AnExportThatFailsOnTheWayEndsAbortedNotFinished()
        {
            using (var service = new MediaTranscodeServiceComponent())
            using (var app = new ApplicationServiceComponent())
            using (var activation = new PAV2ServiceComponentClr { ApplicationService = app })
            {
                LinkExport(service, app);
                // Throwing from the finished-clip event makes the export fail after the clip is
                // written.
                service.FinishedClipTranscoder += (s, e) => throw new IOException("disk full");
                grear.RibbonStartExportButton.PerformClick();
                Assert.Equal(MediaTranscodeServiceComponent.ProcessStatus.Aborted, service.CurrentStatus);
            }
        }

        [Fact]
        public void ExpiredVersionRefusesTheExport()
        {
            using (var service = new MediaTranscodeServiceComponent())
            using (var app = new ApplicationServiceComponent())
            {
                MediaClipCollection targets = LinkExport(service, app);
                // An expiry already passed makes the glue refuse to start, so neither the
                // collection nor the folder gets a file.
                grear.ExpireDate = new DateTime(2000, 1, 1);
                grear.RibbonStartExportButton.PerformClick();
                Assert.Empty(targets);
                Assert.Empty(Directory.GetFiles(Path.Combine(dir, "out")));
            }
        }

        [Fact]
        public void MediaBinCheckboxSavesThePanelVisibilityAndRaisesUIConfigChanged()
        {
            int changed = 0;
            grear.UIConfigChanged += (s, e) => changed++;
            grear.RibbonUIMediaBinCheckbox = new KryptonRibbonGroupCheckBox();
            // Set to false first, so the click must turn it to true.
            Medulla.PersistentEnvarcSetBool(Envarc_Location.HKCU, Medulla.WorkspaceID_ImageMediaBin, false);
            grear.RibbonUIMediaBinCheckbox.PerformClick();
            bool visible;
            // The last argument is the default used if nothing is stored; false keeps that case
            // from passing.
            Medulla.PersistentEnvarcGetBool(Envarc_Location.HKCU, Medulla.WorkspaceID_ImageMediaBin, out visible, false);
            Assert.True(visible);
            // Exactly one event per click.
            Assert.Equal(1, changed);
        }

        [Fact]
        public void StatusBarShowsTheCaretMediaFormat()
        {
            using (var service = new MediaServiceComponent())
            {
                // The caret service is linked inside the bin's own BeginInit/EndInit pair.
                sourceBin.BeginInit();
                sourceBin.CaretMediaService = service;
                sourceBin.EndInit();
                grear.CaretMediaService = service;
                grear.StatusBarVideoFormatLabel = new ToolStripStatusLabel();
                grear.StatusBarVideoRateLabel = new ToolStripStatusLabel();
                sourceBin.AddMedia(TestClips.MakeClip(Path.Combine(dir, "caret.mov")));
                // The labels are filled from the clip the bin makes the caret clip when it is
                // added.
                Assert.StartsWith("32x24", grear.StatusBarVideoFormatLabel.Text);
                Assert.Equal("25 fps", grear.StatusBarVideoRateLabel.Text);
            }
        }

        [Fact]
        public void StatusBarShowsTheLengthOfTheMarkedRange()
        {
            using (var service = new MediaServiceComponent())
            using (var property = new MediaPropertyComponent())
            {
                property.BeginInit();
                property.MediaService = service;
                property.EndInit();
                service.OpenFromFileName(new MediaClip(TestClips.MakeClip(Path.Combine(dir, "range.mov"))));
                property.Trimming = false;
                grear.MediaProperty = property;
                grear.StatusBarMediaRangeLabel = new ToolStripStatusLabel();
                // Marks 5 and 15 in 25ths of a second are 10/25 = 0.40 s apart, shown as
                // 00:00:00.40.
                property.MarkInTimeCode = TimeCode.From(5, 1, 25);
                property.MarkOutTimeCode = TimeCode.From(15, 1, 25);
                Assert.Equal("00:00:00.40", grear.StatusBarMediaRangeLabel.Text);
            }
        }

        [Fact]
        public void StartupMediaOpenInTheSourceBinOnceTheDefaultProjectExists()
        {
            string first = TestClips.MakeClip(Path.Combine(dir, "first.mov")), second = TestClips.MakeClip(Path.Combine(dir, "second.mov"));
            grear.LoadStartupMedia = true;
            // With no bin collection, BasicSetup cannot put the files in yet. "-verbose" is an
            // option, not a file, and must not reach the bin.
            sourceBin.BinClips = null;
            grear.BasicSetup(new[] { "-verbose", first, second });
            // the main window makes its default project, which brings the bin's clips, before it idles
            sourceBin.BinClips = new MediaClipCollection();
            // Raising Idle lets the glue add the files it held back, in the order given.
            Application.RaiseIdle(EventArgs.Empty);
            Assert.Equal(new[] { first, second }, sourceBin.BinClips.Select(c => c.FileName));
        }

        [Fact]
        public void SceneDetectionAddsEachSceneOfTheCaretClipAsAClip()
        {
            // two test patterns of one second each, joined
            string clip = TestClips.MakeClip(Path.Combine(dir, "scenes.mov"), "testsrc=s=64x48:r=25:d=1",
                "-f lavfi -i smptebars=s=64x48:r=25:d=1 -filter_complex concat=n=2");
            sourceBin.AddMedia(clip);
            bool started = false;
            grear.SceneDetectionStarted += (s, e) => started = true;
            grear.RibbonSceneDetectionCheckButton = new KryptonRibbonGroupButton { ButtonType = GroupButtonType.Check };
            // The check button stays checked while detection runs and unchecks itself when done.
            grear.RibbonSceneDetectionCheckButton.PerformClick();
            // The bound only stops a broken detection from hanging the run.
            Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return !grear.RibbonSceneDetectionCheckButton.Checked; }, TimeSpan.FromMinutes(1)));
            Assert.True(started);
            // The whole clip stays first with no cut-in, shown as "". The two one-second scenes
            // follow as 0-1 and 1-2.
            Assert.Equal(new[] { "", "0-1", "1-2" }, sourceBin.BinClips.Select(c => TimeCode.IsDisabledOrInvalid(c.CutInTimeCode) ? ""
                : c.CutInTimeCode.Time + "-" + c.CutOutTimeCode.Time));
        }

        /// <summary>
        /// F1 opens the help file wherever the focus is: here on the main window's inspector tab
        /// just clicked, which keeps its button and the focus.
        /// </summary>
        [Fact]
        public void F1AfterAClickedInspectorTabOpensTheHelpFile()
        {
            // The viewer's file is made in the program directory and deleted in finally.
            string help = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Mercalli.chm");
            try
            {
                using (FormProdrenalin form = PresetTests.ShownForm())
                {
                    var inspector = PresetTests.Part<ComponentFactory.Krypton.Workspace.KryptonWorkspaceCell>(form, "inspectorWorkspaceCell");
                    var page = PresetTests.Part<ComponentFactory.Krypton.Navigator.KryptonPage>(form, "sourceMediaBinPage");
                    ButtonBase tab = MercalliUITests.Descendants(inspector).OfType<ButtonBase>().Single(b => b.Text == page.Text);
                    // clicked as the mouse does it: the tab takes the focus, then the click
                    tab.Focus();
                    // OnClick is protected, so it is invoked by reflection after the tab has taken
                    // the focus, as a mouse click does it.
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tab, new object[] { EventArgs.Empty });
                    Assert.Same(page, inspector.SelectedPage);

                    // Mono shows help with the program named in MONO_HELP_VIEWER: touch makes the file it is given.
                    Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", "touch");
                    // F1 (WM_KEYDOWN) goes to the control that has the focus, as the display hands it on
                    Control focused = MercalliUITests.Descendants(form).Single(c => c.Focused);
                    // The key message is sent straight to WndProc of the focused control.
                    var key = Message.Create(focused.Handle, 0x0100, (IntPtr)Keys.F1, IntPtr.Zero);
                    typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(focused, new object[] { key });
                    // Cleared at once, so the variable does not leak into other tests.
                    Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", null);
                    // The viewer runs as its own process, so the file can appear after WndProc
                    // returns.
                    Assert.True(SpinWait.SpinUntil(() => File.Exists(help), TimeSpan.FromMinutes(1)));
                }
            }
            finally
            {
                File.Delete(help);
            }
        }

        /// <summary> The glue's report of an update check against a local version file. </summary>
        private string UpdateCheckReport(string version)
        {
            string file = Path.Combine(dir, version + ".dwl");
            // A minimal version file in the format the check reads, reached below through a file
            // URL.
            File.WriteAllText(file, "$FORMAT: 1.0\n$APP: Prodrenalin\n$VER: " + version + "\n");
            using (var check = new UpdateCheckComponentClr { DownloadPath = "file://" + file })
            using (var glue = new RibbonMediaTranscodeUIGrearComponent { UpdateCheck = check, StatusBarProgressLabel = new ToolStripStatusLabel() })
            {
                // BasicSetup starts the update check. The loop pumps messages until data arrives,
                // then the glue's status text is read.
                glue.BasicSetup(new string[0]);
                // The bound only stops a broken check from hanging the run.
                Assert.True(SpinWait.SpinUntil(() => { Application.DoEvents(); return check.Data != null; }, TimeSpan.FromMinutes(1)));
                return glue.StatusBarProgressLabel.Text;
            }
        }

        [Fact]
        public void UpdateCheckShowsANewerVersionAndNothingForAnOlderOne()
        {
            Assert.StartsWith("Prodrenalin 99.0 is available", UpdateCheckReport("99.0"));
            // An older version than the running one leaves the status label empty.
            Assert.Equal("", UpdateCheckReport("0.1"));
        }
    }
}
