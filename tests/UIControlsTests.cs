using System;
using System.Drawing;
using System.Windows.Forms;
using melveLia.UI.Controls;
using melveLia.UI.Controls.ZoomSlider;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class UIControlsTests
    {
        private class DraggedSlider : ValueSliderControl
        {
            public void PressAt(int x)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, Height / 2, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, Height / 2, 0));
            }
        }

        [Fact]
        public void SliderKeepsItsValueInsideTheRangeAndRefusesOutsideValues()
        {
            var slider = new ValueSliderControl { Minimum = 0, Maximum = 10, Value = 2 };
            int changes = 0;
            slider.ValueChanged += (s, e) => changes++;

            slider.Minimum = 5;

            Assert.Equal(5, slider.Value);
            Assert.Equal(1, changes);
            Assert.Throws<ArgumentOutOfRangeException>(() => slider.Value = 11);
            slider.Value = 5;
            Assert.Equal(1, changes);
        }

        [Fact]
        public void SliderWithoutSmoothScrollingSnapsAPressOnTheTrackToSmallChangeSteps()
        {
            var slider = new DraggedSlider
            {
                Size = new Size(132, 24), ButtonSize = new Size(13, 12), Minimum = 0, Maximum = 100,
                SmallChange = 10, SmoothScrolling = false
            };

            // The track runs from x = 16 to x = 116; x = 53 is 37 % along it.
            slider.PressAt(53);

            Assert.Equal(40, slider.Value);
        }

        [Fact]
        public void ShapeRedrawsItsSliderOnlyWhenAPropertyReallyChanges()
        {
            var slider = new ValueSliderControl();
            slider.CreateControl();
            int redraws = 0;
            slider.Invalidated += (s, e) => redraws++;
            var shape = new ValueSliderShape { Control = slider };

            shape.Visible = true;
            Assert.Equal(0, redraws);
            shape.Text1 = "x";
            Assert.Equal(1, redraws);

            shape.Dispose();
            shape.Text1 = "y";
            Assert.Equal(1, redraws);
        }

        [Fact]
        public void ZoomSliderHoldsAFactorBeyondItsRangeAtTheNearestEnd()
        {
            using (var zoom = new ToolStripZoomSlider { Maximum = 10m, Minimum = 0.1m, Value = 1m })
            {
                int changes = 0;
                zoom.ValueChanged += (s, e) => changes++;

                zoom.Value = 25m;

                Assert.Equal(10m, zoom.Value);
                Assert.Equal(1, changes);
            }
        }
    }
}
