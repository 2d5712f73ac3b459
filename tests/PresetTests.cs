/*
 * Tests of the presets panel. The first test builds a value tree, its tree view and the preset
 * service by hand on a bare form. The second drives the full main window twice to check that a
 * preset survives its save file. Part reads private fields of the window by reflection, and
 * ShownForm shows the window while an Idle handler closes the modal message raised during Load.
 * Each Idle handler is added just around the call that opens a modal dialog and removed right
 * after it, so it cannot answer later dialogs.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.Service;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    /// <summary>The presets panel of the main window, with the services the window links it to.</summary>
    public class PresetTests
    {
        /// <summary>
        /// Looks up a private instance field of the window by its designer name. A misspelled name
        /// makes GetField return null and ends in a NullReferenceException, and a wrong T ends in
        /// an InvalidCastException, so renaming a designer field breaks these tests.
        /// </summary>
        internal static T Part<T>(FormProdrenalin form, string name)
        {
            return (T)typeof(FormProdrenalin).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Answers the preset filter dialog with OK once it is open.</summary>
        private static void ConfirmFilterDialog(object sender, EventArgs e)
        {
            // Idle fires once the modal dialog's own message loop has nothing to do, so the dialog
            // is open by then. Setting DialogResult ends its ShowDialog with OK.
            FormTabProperties dialog = Application.OpenForms.OfType<FormTabProperties>().FirstOrDefault(f => f.Visible);
            if (dialog != null)
                dialog.DialogResult = DialogResult.OK;
        }

        /// <summary>Closes the message that ends the window's Load (the stand-in engine finds no GPU).</summary>
        private static void CloseMessage(object sender, EventArgs e)
        {
            // Any visible modal form is taken to be the message, and closing it lets the modal
            // call inside Load return.
            Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal);
            if (message != null)
                message.Close();
        }

        /// <summary>The main window after its Load, its closing message answered.</summary>
        internal static FormProdrenalin ShownForm()
        {
            var form = new FormProdrenalin();
            // Show runs the window's Load, which opens a modal message. Without this handler, Show
            // would not return.
            Application.Idle += CloseMessage;
            form.Show();
            Application.Idle -= CloseMessage;
            return form;
        }

        [Fact]
        public void ANewPresetFolderIsNamedByTheTextTypedIntoItsEditBox()
        {
            using (var tree = new melveLia.MedullaClr.MedullaValueTreeComponentClr())
            using (var view = new ValueTreeView())
            using (var presets = new PresetValueTreeService())
            using (var form = new Form())
            {
                // The empty BeginInit/EndInit pair completes the tree's initialisation before the
                // view and the service are linked to it.
                tree.BeginInit();
                tree.EndInit();
                view.ValueTree = tree;
                presets.Values = tree;
                presets.TreeView = view;
                form.Controls.Add(view);
                form.Show();
                presets.NewFolder();

                // NewFolder leaves the new node in label edit, shown as one visible TextBox inside
                // the tree view. Single throws if there is none or more than one.
                TextBox editBox = view.TreeView.Controls.OfType<TextBox>().Single(t => t.Visible);
                editBox.Text = "Holiday";
                // False commits the typed text; true would cancel the edit and keep the default
                // name.
                view.TreeView.SelectedNode.EndEdit(false);
                // The tree started empty, so the only child of the root is the new folder.
                Guid key = tree.GetChildKeys(melveLia.MedullaClr.Medulla.ValueSetNodeID_Root)[0];
                Assert.Equal("Holiday", view.GetNodeName(melveLia.MedullaClr.Medulla.ValueSetNodeID_Root, key));
            }
        }

        [Fact]
        public void APresetLoadedAgainFromItsFileSetsTheStabilizerAndEffectValuesItWasMadeWith()
        {
            // The clip gets a random temp name, so parallel or repeated runs do not collide; it is
            // deleted in finally.
            string clip = TestClips.MakeClip(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".mov"));
            string file = null;
            byte[] kept = null;
            try
            {
                // run 1 makes the preset and saves the presets as the program does when it closes
                using (FormProdrenalin form = ShownForm())
                {
                    var service = Part<MercalliMediaServiceComponent>(form, "mercalliMediaService");
                    var presets = Part<PresetValueTreeService>(form, "presetService");
                    TreeView tree = Part<ValueTreeView>(form, "presetTreeView").TreeView;
                    ToolStripButton newPreset = Part<ToolStripButton>(form, "newPresetToolStripButton");
                    // The autosave file is the one the program itself uses, so its old bytes are
                    // kept and put back in finally. If it did not exist, it is deleted instead.
                    file = presets.Values.GetAutoFileName();
                    kept = File.Exists(file) ? File.ReadAllBytes(file) : null;
                    int before = tree.Nodes.Count;

                    // with no clip open there is nothing to take into a preset
                    newPreset.PerformClick();
                    Assert.Equal(before, tree.Nodes.Count);

                    Part<MediaBinComponent>(form, "sourceMediaBin").AddMedia(clip);
                    // Called after each change that run 2 depends on, so the service's values are
                    // current before the next step reads them.
                    service.TriggerPropertyChangedTimer();
                    service.SetTranslationSmoothing(0.4f);
                    service.ImageBrightness_Editor.SetFLOAT32(0.05f);
                    // With a clip open, the click opens the preset filter dialog modally, and
                    // ConfirmFilterDialog answers it. The finally block removes the handler even
                    // if the click throws.
                    Application.Idle += ConfirmFilterDialog;
                    try
                    {
                        newPreset.PerformClick();
                    }
                    finally
                    {
                        Application.Idle -= ConfirmFilterDialog;
                    }
                    presets.AutoSave();
                }

                // run 2 loads the presets from the file and applies the new one to a new clip
                using (FormProdrenalin form = ShownForm())
                {
                    var service = Part<MercalliMediaServiceComponent>(form, "mercalliMediaService");
                    TreeView tree = Part<ValueTreeView>(form, "presetTreeView").TreeView;
                    Part<MediaBinComponent>(form, "sourceMediaBin").AddMedia(clip);
                    service.TriggerPropertyChangedTimer();
                    // Run 1 appended the new preset after any presets the file already held, so it
                    // is the last root node.
                    tree.SelectedNode = tree.Nodes[tree.Nodes.Count - 1];
                    Part<PresetValueTreeService>(form, "presetService").ApplySelected();
                    service.TriggerPropertyChangedTimer();
                    // Exact float equality holds because the values are stored and read back, not
                    // computed.
                    Assert.Equal(0.4f, service.TranslationSmoothing);
                    Assert.Equal(0.05f, service.ImageBrightness_Editor.GetFLOAT32());
                }
            }
            finally
            {
                if (kept != null)
                    File.WriteAllBytes(file, kept);
                else if (file != null)
                    File.Delete(file);
                File.Delete(clip);
            }
        }
    }
}
