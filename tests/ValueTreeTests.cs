using System;
using System.IO;
using melveLia.MedullaClr;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class ValueTreeTests
    {
        private static MedullaValueTreeComponentClr NewTree()
        {
            var tree = new MedullaValueTreeComponentClr();
            tree.BeginInit();
            tree.EndInit();
            return tree;
        }

        [Fact]
        public void ItemDataSavedToAFileIsLoadedIntoAnotherTree()
        {
            string file = Path.GetTempFileName();
            Guid node = Guid.NewGuid();
            try
            {
                using (var tree = NewTree())
                using (var data = new ValueSetObject())
                {
                    data.Create();
                    data.SetString(Medulla.ValueKey_Name, "Strong");
                    data.SetFLOAT32(Medulla.ValueKey_Priority, 0.75f);
                    using (ComObject obj = data.ToComObject())
                        tree.SetItemData(Medulla.ValueSetNodeID_Root, node, obj);
                    tree.SaveToFile(file);
                }

                using (var tree = NewTree())
                {
                    Guid[] added = tree.LoadFromFile(file, Medulla.ValueSetNodeID_Root);
                    Assert.Equal(new[] { node }, added);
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
                File.Delete(file);
            }
        }
    }
}
