using System;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Service;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class MediaServiceTests
    {
        [Fact]
        public void ClipPartsSavedAsBytesLoadBackInOrderReplacingTheMainPart()
        {
            var parts = new MediaClipPartCollection();
            parts.Main.FileName = "a.mp4";
            parts.Add(new MediaClipPart { FileName = "b.mp4" });
            parts.Add(new MediaClipPart { FileName = "c.mp4" });

            byte[] data;
            using (var vs = new ValueSetObject())
            {
                vs.Create();
                parts.SerializeValue(vs);
                data = MedullaSerialization.SaveValueSetAsBytes(vs);
            }

            var loaded = new MediaClipPartCollection();
            loaded.Main.FileName = "old.mp4";
            using (ValueSet vs = MedullaSerialization.LoadValueSet(data))
                loaded.DeserializeValue(vs);

            Assert.Equal(new[] { "a.mp4", "b.mp4", "c.mp4" },
                Array.ConvertAll(loaded.ToArray(), p => p.FileName));
            Assert.Equal("a.mp4", loaded.Main.FileName);
        }
    }
}
