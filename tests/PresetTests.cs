using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class PresetTests
    {
        private sealed class Setup : IDisposable
        {
            public readonly MedullaValueTreeComponentClr Tree = new MedullaValueTreeComponentClr();
            public readonly ValueTreeView View = new ValueTreeView();
            public readonly PresetValueTreeService Service = new PresetValueTreeService();
            public readonly ToolStripButton NewButton = new ToolStripButton();
            public readonly ToolStripButton DeleteButton = new ToolStripButton();
            public string Applied;
            public string PresetText;

            public Setup(string presetText)
            {
                Tree.BeginInit();
                Tree.EndInit();
                View.ValueTree = Tree;
                Service.Values = Tree;
                Service.TreeView = View;
                Service.NewPresetToolStripButton = NewButton;
                Service.DeleteToolStripButton = DeleteButton;
                // as the main window does: an unset type becomes an effect preset
                PresetText = presetText;
                Service.UpdatePresetData += (s, e) =>
                {
                    if (PresetText == null) { e.Cancel = true; return; }
                    e.Preset = Preset(PresetText);
                    e.DataType = Medulla.ValueTreeDataType_EffectPreset;
                };
                Service.ApplyPresetData += (s, e) =>
                {
                    using (var set = new ValueSetObject(e.Preset))
                        Applied = set.GetString(Medulla.ValueKey_Name);
                };
            }

            public void Dispose()
            {
                Service.Dispose();
                View.Dispose();
                Tree.Dispose();
            }
        }

        private static ComObject Preset(string text)
        {
            using (var set = new ValueSetObject())
            {
                set.Create();
                set.SetString(Medulla.ValueKey_Name, text);
                return set.ToComObject();
            }
        }

        [Fact]
        public void ANewPresetIsShownAndItsDataIsAppliedWhenOpened()
        {
            using (var s = new Setup("warm look"))
            {
                s.NewButton.PerformClick();

                Assert.Single(s.View.TreeView.Nodes);
                s.View.TreeView.SelectedNode = s.View.TreeView.Nodes[0];
                s.Service.ApplySelected();
                Assert.Equal("warm look", s.Applied);
            }
        }

        [Fact]
        public void ANewFolderIsNamedByTheTextTypedIntoItsEditBox()
        {
            using (var s = new Setup("warm look"))
            using (var form = new Form())
            {
                form.Controls.Add(s.View);
                form.Show();
                s.Service.NewFolder();

                TextBox editBox = s.View.TreeView.Controls.OfType<TextBox>().Single(t => t.Visible);
                editBox.Text = "Holiday";
                s.View.TreeView.SelectedNode.EndEdit(false);

                Guid key = s.Tree.GetChildKeys(Medulla.ValueSetNodeID_Root)[0];
                Assert.Equal("Holiday", s.View.GetNodeName(Medulla.ValueSetNodeID_Root, key));
            }
        }

        [Fact]
        public void ACancelledPresetStoresNothingAndDeleteRemovesTheSelectedNode()
        {
            using (var s = new Setup(null))
            {
                s.NewButton.PerformClick();
                Assert.Empty(s.Tree.GetChildKeys(Medulla.ValueSetNodeID_Root));

                s.Service.NewFolder();
                s.View.TreeView.SelectedNode = s.View.TreeView.Nodes[0];
                s.DeleteButton.PerformClick();
                Assert.Empty(s.Tree.GetChildKeys(Medulla.ValueSetNodeID_Root));
                Assert.Empty(s.View.TreeView.Nodes);
            }
        }

        [Fact]
        public void APresetIsNotAppliedWhileTheProgramRefusesIt()
        {
            using (var s = new Setup("warm look"))
            {
                s.Service.NewPreset();
                s.Service.AligibleStatus += (sender, e) => e.ApplyPresetAligible = false;
                s.View.TreeView.SelectedNode = s.View.TreeView.Nodes[0];
                s.Service.ApplySelected();
                Assert.Null(s.Applied);
            }
        }

        [Fact]
        public void APresetTakesNewDataOnlyWhereTheProgramAllowsUpdating()
        {
            using (var s = new Setup("warm look"))
            {
                bool allowed = false;
                s.Service.AligibleStatus += (sender, e) => e.UpdatePresetAligible = allowed;
                s.Service.NewPreset();
                s.View.TreeView.SelectedNode = s.View.TreeView.Nodes[0];
                s.PresetText = "cold look";

                s.Service.UpdateSelected();
                s.Service.ApplySelected();
                Assert.Equal("warm look", s.Applied);

                allowed = true;
                s.Service.UpdateSelected();
                s.Service.ApplySelected();
                Assert.Equal("cold look", s.Applied);
            }
        }

        [Fact]
        public void AFolderMovedIntoAnotherKeepsItsPresetsAndTheirData()
        {
            using (var s = new Setup("warm look"))
            {
                Guid root = Medulla.ValueSetNodeID_Root;
                s.Service.NewFolder();
                s.View.TreeView.SelectedNode = null;
                s.Service.NewFolder();
                Guid[] folders = s.Tree.GetChildKeys(root);
                s.View.TreeView.SelectedNode = s.View.TreeView.Nodes[0];
                s.Service.NewPreset();
                Guid preset = s.Tree.GetChildKeys(folders[0])[0];

                s.View.MoveNode(folders[0], folders[1]);

                Assert.Equal(new[] { folders[1] }, s.Tree.GetChildKeys(root));
                Assert.Equal(new[] { folders[0] }, s.Tree.GetChildKeys(folders[1]));
                Assert.Equal(new[] { preset }, s.Tree.GetChildKeys(folders[0]));
                using (var data = new ValueSetObject(s.Tree.GetItemData(folders[0], preset)))
                    Assert.Equal("warm look", data.GetString(Medulla.ValueKey_Name));
            }
        }

        [Fact]
        public void SavedPresetsComeBackWithTheirNamesTranslatedByTheLocalizer()
        {
            string file = Path.GetTempFileName();
            Guid textID = Guid.NewGuid();
            try
            {
                using (var s = new Setup("warm look"))
                {
                    s.Service.NewPreset();
                    Guid key = s.Tree.GetChildKeys(Medulla.ValueSetNodeID_Root)[0];
                    s.View.SetNodeInfo(Medulla.ValueSetNodeID_Root, key, textID.ToString(), Medulla.ValueTreeDataType_EffectPreset);
                    s.Tree.SaveToFile(file);
                }
                using (var s = new Setup("other"))
                {
                    s.View.TextLocalizer = new Texts(textID, "Warm");
                    s.Tree.LoadFromFile(file);
                    s.View.RefreshTree();
                    Assert.Equal("Warm", s.View.TreeView.Nodes[0].Text);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        private sealed class Texts : ITextLocalizerClr
        {
            private readonly Guid id;
            private readonly string text;

            public Texts(Guid id, string text) { this.id = id; this.text = text; }
            public Guid[] IDs { get { return new[] { id }; } }
            public bool Contains(Guid key) { return key == id; }
            public string GetText(Guid key) { return text; }
        }
    }
}
