using System;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.pSystemClr;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class InstantControlsTests
    {
        /// <summary>An instant editor service on one entry of an engine value set.</summary>
        private static unsafe MediaParameterSelectionEditor EditorOnValueSet()
        {
            var vs = Module1.ValueSetCreate();
            return new MediaParameterSelectionEditor(new IntPtr(Module1.ValueEditorCreate(vs, Guid.NewGuid())));
        }

        [Fact]
        public void EditorServiceCarriesTheValuesTheInstantControlsShow()
        {
            using (var e = EditorOnValueSet())
            {
                Assert.Equal(TripleBoolean.Undefined, e.GetTripleBoolean());
                var colour = new RGBA32f(0.5f, 0.25f, 1f, 0.75f);
                colour.WriteTo(e);
                Assert.True(RGBA32f.Contains(e));
                RGBA32f read = RGBA32f.Disabled;
                read.ReadFrom(e);
                Assert.Equal(colour, read);

                var o = Orientation3D.Default;
                o.Angle = new Vector3D32f(0, 0, 90);
                o.Center = new Vector3D32f(0.5f, 0.5f, 0);
                o.WriteTo(e);
                var back = Orientation3D.Default;
                back.ReadFrom(e);
                Assert.True(o == back);

                uint count = e.ModifyCount;
                e.SetString("Titel");
                Assert.Equal("Titel", e.GetString());
                Assert.NotEqual(count, e.ModifyCount);
                e.SetBool(true);
                Assert.Equal(TripleBoolean.True, e.GetTripleBoolean());
            }
        }
    }
}
