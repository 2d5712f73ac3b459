using System;
using System.Drawing;
using System.Windows.Forms;
using melveLia.MedullaClr;
using System.IO;
using ComponentFactory.Krypton.Toolkit;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.Krypton.PaletteShells;
using melveLia.MedullaClr.MediaClr.KryptonEx;
using melveLia.pSystemClr.ContainerClr;
using melveLia.pSystemClr;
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

        private class Element : Control, IInstantKeyframeElement
        {
            public IInstantManager Manager;
            public TripleBoolean Neutralized { get; set; }
            public int Resets;
            public void Reset() { Resets++; }
            public void Register(IInstantManager manager) { Manager = manager; }
            public void Unregister(IInstantManager manager) { Manager = null; }
        }

        private class Manager : IInstantManager
        {
            public uint ModifyCount { get; private set; }
            public void TouchState() { ModifyCount++; }
        }

        private class ClickableHeader : InstantParameterHeaderControl
        {
            public void ClickIt() { OnClick(EventArgs.Empty); }
        }

        [Fact]
        public void GroupIsNeutralOnlyWhileAllItsKnownChildrenAgree()
        {
            var group = new InstantParameterGroupControl();
            group.Controls.Add(new Element { Neutralized = TripleBoolean.True });
            group.Controls.Add(new Element { Neutralized = TripleBoolean.Unknown });
            Assert.Equal(TripleBoolean.True, group.Neutralized);

            group.Controls.Add(new Element { Neutralized = TripleBoolean.False });
            group.Controls.Add(new Element { Neutralized = TripleBoolean.True });
            Assert.Equal(TripleBoolean.Mixed, group.Neutralized);
        }

        [Fact]
        public void GroupPassesItsChildrensChangesOnToTheManagerRegisteredWithIt()
        {
            var group = new InstantParameterGroupControl();
            group.BeginInit();
            var child = new Element();
            group.Controls.Add(child);
            group.EndInit();
            var outer = new Manager();
            group.Register(outer);

            child.Manager.TouchState();
            group.Controls.Remove(child);

            Assert.Equal(1u, outer.ModifyCount);
            Assert.Null(child.Manager);
        }

        [Fact]
        public void HeaderCollapsesItsGroupAsOneUndoableStepAndKeepsTheState()
        {
            var key = Guid.NewGuid();
            var group = new Element();
            var header = new ClickableHeader { CollapseControlA = group, EnvCollapsedKey = key };
            var undo = new MedullaUndoServiceComponentClr();
            undo.BeginInit();
            undo.EndInit();
            header.UndoService = undo;

            header.ClickIt();
            Assert.False(group.Visible);
            Medulla.EnvarcGetBool(key, out bool stored, false);
            Assert.True(stored);

            undo.Undo();
            Assert.True(group.Visible);

            var again = new InstantParameterHeaderControl { EnvCollapsedKey = key, DefaultCollapse = true };
            var other = new Element();
            again.BeginInit();
            again.CollapseControlA = other;
            again.EndInit();
            Assert.True(other.Visible);
        }

        [Fact]
        public void PaletteActivatesTheSchemeReadFromItsFileOnTheRegisteredControls()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.WriteAllText(file, "<KryptonCustomPalette><Color name=\"Window\" value=\"#102030\"/><Color name=\"Text\" value=\"#F0E0D0\"/></KryptonCustomPalette>");
            try
            {
                var palette = new KryptonCustomPalette { XmlFileName = file };
                var list = new ListView();
                var panel = new Panel();
                palette.AddStyleControl(list);
                palette.AddStyleControl(panel);

                palette.LoadXmlAndActivate();

                Assert.Equal(Color.FromArgb(0x10, 0x20, 0x30).ToArgb(), list.BackColor.ToArgb());
                Assert.Equal(palette.BackColor, panel.BackColor);
                Assert.Equal(Color.FromArgb(0xF0, 0xE0, 0xD0).ToArgb(), palette.GetContentShortTextColor1(PaletteContentStyle.ButtonForm, PaletteState.Normal).ToArgb());
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void PaletteShellGivesAVideoScopeTheWindowColourAndAFrameViewTheBackColour()
        {
            var palette = new KryptonCustomPalette { XmlFileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml") };
            using (var scope = new melveLia.MedullaClr.MediaClr.FormControls.FrameViewControl())
            using (var view = new melveLia.MedullaClr.MediaClr.FormControls.FrameViewControl())
            {
                palette.AddPaletteShell(new FrameViewPaletteShell(scope, FrameViewPaletteShell.StyleType.VideoScope));
                palette.AddPaletteShell(new FrameViewPaletteShell(view, FrameViewPaletteShell.StyleType.NormalFrameView));

                palette.Activate();

                Assert.Equal(palette.WindowColor, scope.BackColor);
                Assert.Equal(palette.BackColor, view.BackColor);
            }
        }

        [Fact]
        public void ContextMenuBuilderMakesAnEntryPerItemWithItsChildrenAsSubMenu()
        {
            var items = new CommonItemCollection();
            var low = new CommonItem("Low", Guid.NewGuid());
            var more = new CommonItem("More", Guid.NewGuid());
            more.Items.Add(new CommonItem("High", Guid.NewGuid()));
            items.Add(low);
            items.Add(more);
            var menu = new KryptonContextMenuCollection();

            using (var builder = new CommonItemContextMenuBuilder())
            {
                builder.ItemState += (s, e) => e.CheckState = e.Item == low ? CheckState.Checked : CheckState.Unchecked;
                builder.Make(menu, items);
            }

            var first = (KryptonContextMenuItem)menu[0];
            var second = (KryptonContextMenuItem)menu[1];
            Assert.True(first.Checked);
            Assert.False(second.Checked);
            var sub = (KryptonContextMenuItems)second.Items[0];
            Assert.Equal("High", ((KryptonContextMenuItem)sub.Items[0]).Text);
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
            using (var zoom = new ToolStripZoomSlider { BackColor = Color.Transparent, Maximum = 10m, Minimum = 0.1m, Value = 1m })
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
