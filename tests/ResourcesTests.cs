using System.ComponentModel;
using System.Drawing;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void EachPartsResourcesLoad()
        {
            Assert.Equal(128, ProdrenalinApplication.Properties.Resources.Mercalli_Logo_128.Width);
            Assert.NotNull(ProdrenalinApplication.Properties.Resources.ProDrenalin);
            Assert.NotNull(melveLia.MercalliUI.Properties.Resources.Flat_Stabilize_s32);
            Assert.NotEmpty(melveLia.MedullaClr.MediaClr.FormControls.Properties.Resources.BlankCursor);
        }

        [Fact]
        public void FormResourcesLoadUnderTheirTypeNames()
        {
            var asm = typeof(ProdrenalinApplication.Properties.Resources).Assembly;
            var rm = new System.Resources.ResourceManager("melveLia.MercalliUI.AmatureFlightPlaneControl", asm);
            Assert.Equal(new PointF(1, 1), (PointF)rm.GetObject("flighAmatureControl.Param2D4"));
            rm = new System.Resources.ResourceManager("ProdrenalinApplication.FormProdrenalin", asm);
            Assert.IsAssignableFrom<Image>(rm.GetObject("newPresetToolStripButton.Image"));
        }
    }
}
