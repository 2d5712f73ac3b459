using System;
using System.Linq;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.Service;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class PropertyDialogTests
    {
        private sealed class Holder
        {
            public int Value;
        }

        private sealed class SwapMemento : IUndoMementoWrapperClr
        {
            private readonly Holder holder;
            private int stored;

            public SwapMemento(Holder holder) { this.holder = holder; }
            public void Distroy() { }
            public int Initialize() { stored = holder.Value; return 0; }
            public int Undo() { return Swap(); }
            public int Redo() { return Swap(); }
            public int EqualTarget(IUndoMementoWrapperClr v) { return 1; }

            private int Swap()
            {
                int live = holder.Value;
                holder.Value = stored;
                stored = live;
                return 0;
            }
        }

        /// <summary>A page that sets the value on Apply through the undo service.</summary>
        private sealed class Page : UserControl, IPropertryPage
        {
            private readonly MedullaUndoServiceComponentClr undo;
            private readonly Holder holder;
            private int before;

            public Page(MedullaUndoServiceComponentClr undo, Holder holder) { this.undo = undo; this.holder = holder; }
            public bool Modified { get { return holder.Value != before; } }
            public bool UndoAble { get { return true; } }
            public void Setup() { before = holder.Value; }
            public void Undo() { holder.Value = before; }

            public bool Apply()
            {
                undo.BeginSection("Set value");
                undo.AddMementoWrapper(new SwapMemento(holder));
                holder.Value = 7;
                undo.CommitSection();
                return true;
            }
        }

        private static void Click(Form form, string text)
        {
            Control button = form.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).First(c => c.Text == text);
            ((Button)button).PerformClick();
        }

        private static MedullaUndoServiceComponentClr NewUndoService()
        {
            var service = new MedullaUndoServiceComponentClr();
            service.BeginInit();
            service.EndInit();
            return service;
        }

        [Fact]
        public void OkKeepsThePagesChangesAsOneUndoStepAndCancelLeavesNothing()
        {
            using (var undo = NewUndoService())
            {
                var holder = new Holder { Value = 1 };
                using (var form = new FormTabProperties { UndoService = undo, ShowApplyButton = true })
                {
                    form.Pages.Add(new Page(undo, holder));
                    form.Show();
                    Click(form, "OK");
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    form.Close();
                }
                Assert.Equal(7, holder.Value);
                undo.Undo();
                Assert.Equal(1, holder.Value);
                Assert.False(undo.UndoEnabled);

                using (var form = new FormTabProperties { UndoService = undo, ShowApplyButton = true })
                {
                    form.Pages.Add(new Page(undo, holder));
                    form.Show();
                    Click(form, "Apply");
                    Click(form, "Cancel");
                    form.Close();
                }
                Assert.Equal(1, holder.Value);
                Assert.False(undo.UndoEnabled);
            }
        }
    }
}
