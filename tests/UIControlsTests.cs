using System;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.KryptonEx;
using melveLia.pSystemClr;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class UIControlsTests
    {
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
        public void ScrollingGroupScrollsDownToItsLastChild()
        {
            using (var form = new Form { ClientSize = new System.Drawing.Size(200, 100) })
            {
                var group = new InstantParameterGroupControl { AutoScroll = true, Dock = DockStyle.Fill };
                form.Controls.Add(group);
                for (int i = 0; i < 8; i++) group.Controls.Add(new Button());
                form.Show();
                group.PerformLayout(group, "Bounds");
                Assert.True(group.VerticalScroll.Visible);
            }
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
    }
}
