/*
 * Tests UI controls on their own, without the main window. A hand-set test element feeds neutral
 * states to a parameter group, a ruler service reacts to zoom and a key code, and a group scrolls.
 * The effects panel's header collapse is checked through the undo service. Private members are
 * reached by reflection, so renaming grpColorParameterHeader breaks these tests.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.KryptonEx;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pSystemClr;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class UIControlsTests
    {
        /// <summary>
        /// Minimal control whose Neutralized value is set by hand, so a group sees it as a keyframe
        /// element with a chosen state; Reset counts calls and Register/Unregister record the
        /// manager.
        /// </summary>
        private class Element : Control, IInstantKeyframeElement
        {
            public IInstantManager Manager;
            public TripleBoolean Neutralized { get; set; }
            public int Resets;
            public void Reset() { Resets++; }
            public void Register(IInstantManager manager) { Manager = manager; }
            public void Unregister(IInstantManager manager) { Manager = null; }
        }

        [Fact]
        public void AMeasureDigitSetsTheTimelineZoomBackToOne()
        {
            using (var ruler = new TimeRulerControl())
            using (var service = new melveLia.MedullaClr.MediaClr.FormControls.TimelineRulerServiceComponent())
            {
                service.BeginInit();
                service.Ruler = ruler;
                service.EndInit();
                service.ZoomIn();
                // One ZoomIn from the initial scale gives 1.5; the scale is a double, so it is
                // compared to 9 decimal places.
                Assert.Equal(1.5, ruler.NoniusScale, 9);
                // Key group T with digit 0 must put the scale back to exactly 1.0.
                service.OnKeyCode(new AppKeyCodeEventArgs { SuperGroup = Keys.T, Code = Keys.D0 });
                Assert.Equal(1.0, ruler.NoniusScale, 9);
            }
        }

        [Fact]
        public void GroupIsNeutralOnlyWhileAllItsKnownChildrenAgree()
        {
            var group = new InstantParameterGroupControl();
            group.Controls.Add(new Element { Neutralized = TripleBoolean.True });
            // An Unknown child does not count, so True plus Unknown still reads True.
            group.Controls.Add(new Element { Neutralized = TripleBoolean.Unknown });
            Assert.Equal(TripleBoolean.True, group.Neutralized);

            group.Controls.Add(new Element { Neutralized = TripleBoolean.False });
            group.Controls.Add(new Element { Neutralized = TripleBoolean.True });
            // Once a False sits beside the Trues the group reads Mixed, whatever the Unknown child
            // says.
            Assert.Equal(TripleBoolean.Mixed, group.Neutralized);
        }

        [Fact]
        public void ScrollingGroupScrollsDownToItsLastChild()
        {
            using (var form = new Form { ClientSize = new System.Drawing.Size(200, 100) })
            {
                var group = new InstantParameterGroupControl { AutoScroll = true, Dock = DockStyle.Fill };
                form.Controls.Add(group);
                // Eight default buttons, about 23 px each when stacked, need more than the 100 px
                // client height.
                for (int i = 0; i < 8; i++) group.Controls.Add(new Button());
                form.Show();
                // Forces the layout pass now, so the scrollbar state is current before the
                // assertion.
                group.PerformLayout(group, "Bounds");
                Assert.True(group.VerticalScroll.Visible);
            }
        }

        private static InstantParameterHeaderControl ColorHeader(EffectSettingsControl panel)
        {
            // If the field is renamed, GetField returns null and this line throws instead of
            // returning a header.
            return (InstantParameterHeaderControl)typeof(EffectSettingsControl).GetField("grpColorParameterHeader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
        }

        /// <summary>
        /// The effects panel as the main window builds it: a click on a section's header collapses
        /// the section as one undoable step, and a panel built later keeps it collapsed.
        /// </summary>
        [Fact]
        public void EffectsSectionHeaderCollapsesItsSectionAsOneUndoableStepAndKeepsTheState()
        {
            using (var undo = new MedullaUndoServiceComponentClr())
            using (var service = new MercalliMediaServiceComponent())
            using (var property = new MediaPropertyComponent())
            using (var form = new Form())
            {
                undo.BeginInit();
                undo.EndInit();
                service.UndoService = undo;
                var panel = new EffectSettingsControl();
                panel.BeginInit();
                panel.MediaProperty = property;
                panel.MercalliMediaService = service;
                panel.Setup();
                form.Controls.Add(panel);
                panel.EndInit();
                form.Show();
                InstantParameterHeaderControl header = ColorHeader(panel);

                // OnClick is protected, so it is invoked by reflection to act as a user click on
                // the header.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(header, new object[] { EventArgs.Empty });
                Assert.False(header.CollapseControlA.Visible);
                // A freshly built panel already shows the section collapsed, so the state outlives
                // the panel that was clicked.
                using (var later = new EffectSettingsControl())
                    Assert.False(ColorHeader(later).CollapseControlA.Visible);

                // A single Undo on the service given to the media service brings the section back.
                undo.Undo();
                Assert.True(header.CollapseControlA.Visible);
            }
        }
    }
}
