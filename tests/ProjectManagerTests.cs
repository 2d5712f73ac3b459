/*
 * Tests of the project manager component. xUnit builds a fresh instance of this class, with a new
 * component and temp directory, for every test. The constructor hooks the three Action handlers
 * between BeginInit and EndInit and opens a default project; Dispose disposes the component and
 * deletes the directory. Each handler logs its call into Calls and sets e.Cancel when Cancel names
 * its action, so tests can check both the order of calls and what a cancel leaves behind. Two
 * tests clear and write the user's application registry keys for the recent list and the manager
 * settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.pProject;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    /// <summary>
    /// The project manager with its Action handlers hooked the way the main window hooks them.
    /// </summary>
    public class ProjectManagerTests : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps each test's files apart.
        /// </summary>
        private readonly string Dir = Path.Combine(Path.GetTempPath(), "pm-" + Guid.NewGuid().ToString("N"));
        private readonly ProjectManagerComponent Pm = new ProjectManagerComponent();
        private readonly List<string> Calls = new List<string>();
        /// <summary>
        /// Empty means no handler cancels; "new", "load" or "save" makes that one handler cancel.
        /// </summary>
        private string Cancel = "";

        public ProjectManagerTests()
        {
            Directory.CreateDirectory(Dir);
            ((ISupportInitialize)Pm).BeginInit();
            Pm.ActionNewProject += (s, e) => { Calls.Add("new"); e.Cancel = Cancel == "new"; };
            Pm.ActionLoadProject += (s, e) => { Calls.Add("load " + e.FileName); e.Cancel = Cancel == "load"; };
            Pm.ActionSaveProject += (s, e) => { Calls.Add("save " + e.FileName); e.Cancel = Cancel == "save"; };
            ((ISupportInitialize)Pm).EndInit();
            // Every test starts with a default project already open, without a file name.
            Pm.OpenProject(new DefaultProject());
        }

        public void Dispose()
        {
            Pm.Dispose();
            Directory.Delete(Dir, true);
        }

        /// <summary>
        /// Full path of a file name inside this test's directory; the files themselves are never
        /// created.
        /// </summary>
        private string File(string name)
        {
            return Path.Combine(Dir, name);
        }

        [Fact]
        public void OpenReachesNewThenLoadHandlerWithTheFileName()
        {
            // Opening runs the new handler first and then the load handler, as the next assertion
            // checks.
            Assert.True(Pm.InteractiveLoadProjectFile(File("a.prj"), true));
            Assert.Equal(new[] { "new", "load " + File("a.prj") }, Calls);
            Assert.Equal(File("a.prj"), Pm.ProjectFileName);
            Assert.False(Pm.CurrentProjectModified);
        }

        [Fact]
        public void SaveReachesSaveHandlerWithTheFileNameAndEndsModified()
        {
            // Counts the modified-state events. Touch raises the first (false to true) and the
            // save raises the second (true to false), which gives 2.
            int modifiedChanges = 0;
            Pm.CurrentProjectModifiedChanged += (s, e) => modifiedChanges++;
            Pm.TouchCurrentProject();
            Assert.True(Pm.CurrentProjectModified);

            Assert.True(Pm.InteractiveSaveProject(File("b.prj")));
            Assert.Equal(new[] { "save " + File("b.prj") }, Calls);
            Assert.False(Pm.CurrentProjectModified);
            Assert.Equal(2, modifiedChanges);
            Assert.Equal(File("b.prj"), Pm.ProjectFileName);
            // Nothing is left to save right after saving.
            Assert.False(Pm.SaveProjectAligible);
        }

        [Fact]
        public void ASavedProjectLeadsTheRecentListOfTheNextStart()
        {
            // Clears the stored list first, so the saved file is the newest entry whatever earlier
            // runs left.
            Application.UserAppDataRegistry.DeleteSubKeyTree("RecentProjectNames", false);
            Pm.InteractiveSaveProject(File("b.prj"));
            // A second component reads the list back from storage, as the next start of the
            // program would.
            using (var next = new ProjectManagerComponent())
            {
                ((ISupportInitialize)next).BeginInit();
                ((ISupportInitialize)next).EndInit();
                next.LoadRecentName();
                Assert.Equal(File("b.prj"), next.RecentNames[0]);
            }
        }

        [Fact]
        public void NewReachesNewHandlerAndForgetsTheFileName()
        {
            Pm.InteractiveSaveProject(File("c.prj"));
            Calls.Clear();
            Assert.True(Pm.InteractiveNewProject());
            Assert.Equal(new[] { "new" }, Calls);
            Assert.Equal("", Pm.ProjectFileName);
        }

        [Fact]
        public void RecentListPutsTheLastOpenedOrSavedFileOnTopOnceAndKeepsTheTenNewest()
        {
            // Twelve names go in, with p11 the newest. Loading a.prj, saving b.prj and loading
            // a.prj again moves a.prj to the top without a duplicate. b.prj comes second, then p11
            // down to p4, ten in all; p3 to p0 fall off.
            for (int i = 0; i < 12; i++)
                Pm.AddRecentName("p" + i);
            Pm.InteractiveLoadProjectFile(File("a.prj"), false);
            Pm.InteractiveSaveProject(File("b.prj"));
            Pm.InteractiveLoadProjectFile(File("a.prj"), false);
            Assert.Equal(new[] { File("a.prj"), File("b.prj"), "p11", "p10", "p9", "p8", "p7", "p6", "p5", "p4" }, Pm.RecentNames);
        }

        [Fact]
        public void CancelledNewSaveAndOpenLeaveTheProjectAsItWas()
        {
            // After this save the recent list holds only c.prj, so the later checks can tell what
            // the cancelled calls changed.
            Pm.InteractiveSaveProject(File("c.prj"));
            Cancel = "new";
            Assert.False(Pm.InteractiveNewProject());
            Assert.Equal(File("c.prj"), Pm.ProjectFileName);

            Pm.TouchCurrentProject();
            Cancel = "save";
            // The cancelled save keeps the project modified and adds d.prj nowhere.
            Assert.False(Pm.InteractiveSaveProject(File("d.prj")));
            Assert.True(Pm.CurrentProjectModified);
            Assert.Equal(new[] { File("c.prj") }, Pm.RecentNames);

            // a cancelled open takes the file out of the recent list
            Cancel = "load";
            Assert.False(Pm.InteractiveLoadProjectFile(File("c.prj"), false));
            Assert.Empty(Pm.RecentNames);
        }

        [Fact]
        public void TouchesMadeByTheLoadHandlerDoNotMarkTheProjectModified()
        {
            // Added after the constructor's handler, so it runs inside the load. Neither its touch
            // nor the touch count may survive the load.
            Pm.ActionLoadProject += (s, e) => Pm.TouchCurrentProject();
            Pm.InteractiveLoadProjectFile(File("a.prj"), false);
            Assert.False(Pm.CurrentProjectModified);
            Assert.Equal(0, Pm.CurrentProjectTouchCount);
        }

        [Fact]
        public void AppendLoadsEveryFileAndLeavesTheProjectUnsaved()
        {
            // The main window's handler touches nothing that counts while it loads.
            var result = Pm.InteractiveAppendProjectFiles(new[] { File("x.prj"), File("y.prj") });
            // The result only has to differ from Aborted. Both loads run in order, with no new
            // handler call, and the project ends modified because the appended content has no file
            // of its own yet.
            Assert.NotEqual(ProjectManagerComponent.InteractiveResult.Aborted, result);
            Assert.Equal(new[] { "load " + File("x.prj"), "load " + File("y.prj") }, Calls);
            Assert.True(Pm.CurrentProjectModified);
        }

        /// <summary>
        /// Autosave set on the Project Settings page is what the main window's start reads back
        /// (LoadSettings), not its defaults (off, 300 s).
        /// </summary>
        [Fact]
        public void AutoSaveAppliedOnTheSettingsPageIsReadAtTheNextStart()
        {
            // The settings are stored outside the test, so the old autosave values are put back in
            // finally.
            ProjectAutoSaveSettings before = Pm.AutoSave;
            // Deleting the stored settings means LoadSettings can only read what Apply writes.
            Application.UserAppDataRegistry.DeleteSubKeyTree("ProjectManager", false);
            try
            {
                using (var page = new PropPageMediaProject { ProjectManager = Pm, EditProjectAutoSave = true })
                {
                    page.Setup();
                    // Depends on the page layout: the second child of its first control holds the
                    // autosave group. Its first CheckBox turns autosave on, and its first
                    // NumericUpDown sets the interval.
                    Control group = page.Controls[0].Controls[1];
                    group.Controls.OfType<CheckBox>().First().Checked = true;
                    group.Controls.OfType<NumericUpDown>().First().Value = 7;
                    Assert.True(page.Apply());
                }
                Pm.LoadSettings();
                Assert.True(Pm.AutoSave.Active);
                // The page takes minutes and the manager keeps seconds: 7 gives 420.
                Assert.Equal(7 * 60, Pm.AutoSave.Interval);
            }
            finally
            {
                Pm.AutoSave = before;
            }
        }
    }
}
