/*
 * Registers, on an undo service, the display text that goes with a set of Mercalli parameter keys.
 * The keys cover undo actions such as smoothing, border and rolling-shutter changes, and also the
 * value keys of the border-fill and rolling-shutter choices. SetupLocalizedText is the only entry
 * point, and it makes one AddLocalizeText call per key with a Localize string.
 */
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr;
using System;

namespace melveLia.MercalliUI
{
    public static class MercalliUndoText
    {
        /// <summary>
        /// Fills the given service with every pairing below, in a fixed order. A null service
        /// throws before any pairing is added, so a call never leaves the service only partly
        /// filled.
        /// </summary>
        public static void SetupLocalizedText(MedullaUndoServiceComponentClr svr)
        {
            if (svr == null)
                throw new NullReferenceException("svr");
            // The three BorderFill keys name option values rather than actions, so they take
            // combobox captions. BorderFill_Off is shown with the Solid caption.
            svr.AddLocalizeText(MercalliParam.BorderFill_Replicate, Localize.Combobox_Replicate_8A92CCB4AEB54B5092A3753160B35BF9);
            svr.AddLocalizeText(MercalliParam.BorderFill_Reflect, Localize.Combobox_Reflect_F5996D432D684876BA2470DE22CFD2F4);
            svr.AddLocalizeText(MercalliParam.BorderFill_Off, Localize.Combobox_Solid_8D8650BDBA644688A6DE9E6B52DBB250);
            svr.AddLocalizeText(MercalliParam.UndoText_SetRollingShutterMode, Localize.Checkbox_RollingShutterCompenstation_74388330C9674E2A99FAA16E540A5440);
            svr.AddLocalizeText(MercalliParam.UndoText_SetCameraIntrinsic, Localize.Title_IntrinsicProperties_233F7F66D1614D6A87774368ED2A6BB0);
            svr.AddLocalizeText(MercalliParam.UndoText_SetCameraSmoothMode, Localize.Title_Stabilization_7B0B18D5AE2B48BE8AE916A6E78CED7E);
            // The rolling-shutter value keys RS, Pfp and T get the Standard, Wobble and
            // IntensiveRepair captions.
            svr.AddLocalizeText(MercalliParam.RollingShutter_RS, Localize.Standard_Standard_AB85AE5EDEC5493DABE94B3D32F938A7);
            svr.AddLocalizeText(MercalliParam.RollingShutter_Pfp, Localize.Standard_Wobble_70A03EB0A1CE4B8D90AED709FA494814);
            svr.AddLocalizeText(MercalliParam.RollingShutter_T, Localize.Title_IntensiveRepair_64E0172F633644409A71FF118CC3128E);
            svr.AddLocalizeText(MercalliParam.UndoText_SetDynamicCamera, Localize.Checkbox_DynamicCamera_F1D2ECF47B7C4B759A927DDCC85A26F5);
            svr.AddLocalizeText(MercalliParam.UndoText_SetDynScaleFactor, Localize.Button_DynamicScale_E23332EC380E48F0BE30776D8FE542F7);
            svr.AddLocalizeText(MercalliParam.UndoText_SetZoomSmoothing, Localize.Button_ZoomSmoothing_608D7B2337AB4E509A9373355D26E08D);
            svr.AddLocalizeText(MercalliParam.UndoText_SetXRotationSmoothing, Localize.Button_XRotationSmoothing_269C9B112BBB45998464B9C82423AE79);
            svr.AddLocalizeText(MercalliParam.UndoText_SetYRotationSmoothing, Localize.Button_YRotationSmoothing_6FEAC76931074535995F9B53FFECF1DA);
            svr.AddLocalizeText(MercalliParam.UndoText_SetZRotationSmoothing, Localize.Button_ZRotationSmoothing_3A984FEDE0634B3AAD3D3D94BB02C9BF);
            svr.AddLocalizeText(MercalliParam.UndoText_SetTranslationSmoothing, Localize.Button_PanShotSmoothing_0EF5FCEA2CAF40F9A16512FE618E93C2);
            svr.AddLocalizeText(MercalliParam.UndoText_SetBorderMode, Localize.Standard_Border_CA9F5629F9244B89B25522DD172C1F99);
            svr.AddLocalizeText(MercalliParam.UndoText_SetViewScale, Localize.Status_ViewScale_D80633F2FEEA4A28A9B3A559689B9630);
            svr.AddLocalizeText(MercalliParam.UndoText_UnjelloTRemoveVibration, Localize.Standard_Vibrations_D43817F6B1A6429BAA912F72D18D9E7D);
            svr.AddLocalizeText(MercalliParam.UndoText_UnjelloTRemoveWavesMode, Localize.Standard_Waves_A5306B595A18435AB069D5D46CBD4E50);
            svr.AddLocalizeText(MercalliParam.UndoText_UnjelloSensible, Localize.Standard_Versatile_DFD7187F76854C68A04B634D560E72A7);
            // UndoText_VirtStabiCam reuses the Stabilization title already given to
            // UndoText_SetCameraSmoothMode, so both keys show the same text.
            svr.AddLocalizeText(MercalliParam.UndoText_VirtStabiCam, Localize.Title_Stabilization_7B0B18D5AE2B48BE8AE916A6E78CED7E);
        }
    }
}
