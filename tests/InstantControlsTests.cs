/*
 * Drives the effects service's contrast editor as the main window does, with an undo service
 * attached and the undo texts registered. It expects a value set through the editor to stay with
 * the unit it was set on, to show up as the first recorded memento named after the contrast
 * parameter, and to be reverted by the service's Undo.
 */
using System;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.pSystemClr;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class InstantControlsTests
    {
        /// <summary>
        /// The main window's path: the undo texts are registered by the effects panel, the service's
        /// editors record their changes for undo.
        /// </summary>
        [Fact]
        public void EffectValueSetThroughTheServicesEditorIsKeptOnTheUnitAndUndone()
        {
            using (var undo = new MedullaUndoServiceComponentClr())
            using (var service = new MercalliMediaServiceComponent())
            {
                undo.BeginInit();
                undo.EndInit();
                service.UndoService = undo;
                service.UndoEditorsSupported = true;
                EffectSettingsControl.SetupUndoLocalizeText(service);
                object unit = MercalliMediaServiceComponent.NewUnit();
                service.SetMercalliUnit(unit);
                MediaParameterSelectionEditor contrast = service.ImageContrast_Editor;
                Assert.Equal(0f, contrast.GetFLOAT32());

                contrast.SetFLOAT32(0.25f);
                // A fresh unit reads 0 and the first unit reads 0.25 again, so the value is kept
                // on the unit, not in the editor.
                service.SetMercalliUnit(MercalliMediaServiceComponent.NewUnit());
                Assert.Equal(0f, contrast.GetFLOAT32());
                service.SetMercalliUnit(unit);
                Assert.Equal(0.25f, contrast.GetFLOAT32());
                Assert.EndsWith(" | " + Localize.Param_Contrast_BC1632530A2A4A61AB2E19DD41E810A9, undo.FlatMementos.MementoAt(0).Name);

                service.Undo();
                Assert.Equal(0f, contrast.GetFLOAT32());
            }
        }
    }
}
