using System;
using System.IO;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class ValueTreeTests
    {
        private static MedullaValueTreeComponentClr NewTree(Guid fileID)
        {
            var tree = new MedullaValueTreeComponentClr { FileID = fileID };
            tree.BeginInit();
            tree.EndInit();
            return tree;
        }

        /// <summary>The presets as the main window keeps them: saved when it closes, loaded when it starts.</summary>
        [Fact]
        public void PresetsSavedOnCloseAreThereAtTheNextStart()
        {
            Guid fileID = Guid.NewGuid(), node = Guid.NewGuid();
            string file = null;
            try
            {
                using (var tree = NewTree(fileID))
                using (var presets = new PresetValueTreeService { Values = tree })
                using (var data = new ValueSetObject())
                {
                    file = tree.GetAutoFileName();
                    data.Create();
                    data.SetString(Medulla.ValueKey_Name, "Strong");
                    data.SetFLOAT32(Medulla.ValueKey_Priority, 0.75f);
                    using (ComObject obj = data.ToComObject())
                        tree.SetItemData(Medulla.ValueSetNodeID_Root, node, obj);
                    presets.AutoSave();
                }

                using (var tree = NewTree(fileID))
                using (var presets = new PresetValueTreeService { Values = tree })
                {
                    presets.AutoLoad();
                    using (ComObject obj = tree.GetItemData(Medulla.ValueSetNodeID_Root, node))
                    using (var data = new ValueSetObject(obj))
                    {
                        Assert.Equal("Strong", data.GetString(Medulla.ValueKey_Name));
                        Assert.Equal(0.75f, data.GetFLOAT32(Medulla.ValueKey_Priority));
                    }
                }
            }
            finally
            {
                if (file != null)
                    File.Delete(file);
            }
        }
    }
}
