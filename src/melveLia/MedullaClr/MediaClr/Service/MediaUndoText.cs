/*
 * Registers display text for undo-entry identifiers with the undo service. Each call pairs a key
 * with a Localize resource string. The keys come from MediaParam for media-editing actions and
 * from Medulla for shared entries such as reset, presets, dialogs, comments, strength levels,
 * application and environment labels, and on/off. The service must be supplied; the method only
 * adds entries and returns nothing.
 */
using melveLia.MedullaClr;
using System;

namespace melveLia.MedullaClr.MediaClr.Service
{
    public static class MediaUndoText
    {

        /// <summary>
        /// Makes 36 registrations in all: 22 MediaParam keys followed by 14 Medulla keys.
        /// </summary>
        public static void SetupLocalizedText(MedullaUndoServiceComponentClr svr)
        {
            if (svr == null)
            {

                // The check comes before any registration, so a null service throws without partly
                // registering anything.
                throw new NullReferenceException("svr");
            }

            // The singular and plural keyframe keys map to separate strings, so undo text can tell
            // one keyframe from many.
            svr.AddLocalizeText(MediaParam.UndoText_RemoveKeyframe,
                        Localize.Button_RemoveKeyframe_3448BD5C39F9427B984B6BC9B941DBE6);

            svr.AddLocalizeText(MediaParam.UndoText_RemoveKeyframes,
                        Localize.Button_RemoveKeyframes_4D09755C2E0047839060B093D6C254E9);

            svr.AddLocalizeText(MediaParam.UndoText_AddKeyframe,
                        Localize.Button_AddKeyframe_6AD7E21BAEF9468AA3E5E05482543633);

            svr.AddLocalizeText(MediaParam.UndoText_AddKeyframes,
                        Localize.Button_AddKeyframes_B3920AA20CD14AD6AE39ABCA9646DB0E);

            svr.AddLocalizeText(MediaParam.UndoText_EnableKeyframes,
                        Localize.Button_EnableKeyframes_ADCDCF34F47E42E5B347C525F65A1059);

            svr.AddLocalizeText(MediaParam.UndoText_DisableKeyframes,
                        Localize.Button_DisableKeyframes_3322026A1515411F8EB375DD6903C3AA);

            // Evaluating a keyframe is labelled with the general Eval button text.
            svr.AddLocalizeText(MediaParam.UndoText_EvalKeyframe,
                        Localize.Button_Eval_F3EF151F9E5044B2BDE02FC21A864832);

            svr.AddLocalizeText(MediaParam.UndoText_ColorEnhancer,
                        Localize.Button_ColorEnhancer_AF0B704FF5ED4D5BA330463B91F3748E);

            // Media list operations (add, remove, order, export, snapshot, import, rename) each
            // get their own button text.
            svr.AddLocalizeText(MediaParam.UndoText_AddMedia,
                        Localize.Button_AddMedia_1982425799EE44D6AD0C2AB7B8D9920B);

            svr.AddLocalizeText(MediaParam.UndoText_RemMedia,
                        Localize.Button_RemoveMedia_B3D42723CE0544CB98CCEC7A187F55E0);

            svr.AddLocalizeText(MediaParam.UndoText_OrderMedia,
                        Localize.Button_OrderMedia_C1D966D5FD3248E5993D4B0203895053);

            svr.AddLocalizeText(MediaParam.UndoText_ExportMedia,
                        Localize.Button_ExportMedia_DFE8E29E05DC4B72BB7E453EBCB400D5);

            svr.AddLocalizeText(MediaParam.UndoText_ImageSnapshot,
                        Localize.Button_ImageSnapshot_872AB830D95D41EEB5F88AD36D98C9BC);

            svr.AddLocalizeText(MediaParam.UndoText_ImportMedia,
                        Localize.Button_ImportMedia_7AF162E8C2EA41F0B41FD9ACA9C99FAB);

            svr.AddLocalizeText(MediaParam.UndoText_RenameMedia,
                        Localize.Button_RenameMedia_7A02D46B668843458A1B14F04E2807AC);

            // Camera optics uses a title string instead of a button string, and fisheye removal
            // uses the Defish button text.
            svr.AddLocalizeText(MediaParam.UndoText_CameraOptics,
                        Localize.Title_CameraOptics_80E1ECEFA7274D87BE2794FDF458088A);

            svr.AddLocalizeText(MediaParam.UndoText_FisheyeRemoval,
                        Localize.Button_Defish_30A5D9B9CF5047B89138768B81D84CBD);

            // Clip property changes (file name, time offset, trimming, orientation, frame packing)
            // use Standard_ strings.
            svr.AddLocalizeText(MediaParam.UndoText_FileNameMedia,
                        Localize.Standard_ChangeFileName_B55BBDCE305748EDB47C305F17F6A9AD);

            svr.AddLocalizeText(MediaParam.UndoText_OffsetTimeCode,
                        Localize.Standard_ChangeTimeOffset_A9E9B69F67F14A15B2E29BE7E1658E23);

            svr.AddLocalizeText(MediaParam.UndoText_CutInOutTimeCode,
                        Localize.Standard_ChangeTrimming_FA423188034C41B1AFD229FABB4DB471);

            svr.AddLocalizeText(MediaParam.UndoText_DisplayOrientation,
                        Localize.Standard_DisplayOrientation_642A48551AE9484B8702A7057FDCF667);

            svr.AddLocalizeText(MediaParam.UndoText_FramePacking,
                        Localize.Standard_FramePacking_05864B5BA0B94E3D89857FE925953FF8);

            // From here the keys come from Medulla instead of MediaParam, but they are registered
            // through the same service.
            svr.AddLocalizeText(Medulla.UndoText_Reset,
                        Localize.Button_Reset_5DDB5FEC11E04AB8BD74050B37563C86);

            svr.AddLocalizeText(Medulla.UndoText_ApplyPreset,
                        Localize.Button_ApplyPreset_0F66ADC3FF584E5F91C5FDAF7B46691A);

            svr.AddLocalizeText(Medulla.UndoText_OpenDialog,
                        Localize.Standard_OpenDialog_F07913D8FAD5404D85F0AF2A50316CF1);

            svr.AddLocalizeText(Medulla.UndoText_CloseDialog,
                        Localize.Standard_CloseDialog_EC2C5CE7A8654091A53E19F9378A64B9);

            svr.AddLocalizeText(Medulla.UndoText_Comment,
                        Localize.Standard_Comment_D2F4390222714A63A273A5B661D15A8D);

            // The medium and strong level entries reuse list-option strings.
            svr.AddLocalizeText(Medulla.UndoText_LevelMedium,
                        Localize.ListOption_LevelMedium_D8CACC928E6846678E386FABFACC43B1);

            svr.AddLocalizeText(Medulla.UndoText_LevelStrong,
                        Localize.ListOption_LevelStrong_1B100A7D4D58475CA27FE37C09088577);

            // Application name, start, version, user and computer labels all come from Standard_
            // resources.
            svr.AddLocalizeText(Medulla.UndoText_AppName,
                        Localize.Standard_Name_BE7F93AB276A459B884F5EA84A03EE24);

            svr.AddLocalizeText(Medulla.UndoText_AppStart,
                        Localize.Standard_StartApplication_EC96C8D194274E808B4D5E917EC51C95);

            svr.AddLocalizeText(Medulla.UndoText_Version,
                        Localize.Standard_Version_C5C0D1F447CB49A79343A8BACD733909);

            svr.AddLocalizeText(Medulla.UndoText_User,
                        Localize.Standard_User_38274CAD0EFC47C8BD40ABBCAAFEE284);

            svr.AddLocalizeText(Medulla.UndoText_Machine,
                        Localize.Standard_Computer_901842EBC4EE48579DB6DC1B4B3F5AE5);

            // The on and off entries close the list.
            svr.AddLocalizeText(Medulla.UndoText_On,
                        Localize.Standard_On_07A1FF9AAA9E4F83A3965EA96218CC7E);

            svr.AddLocalizeText(Medulla.UndoText_Off,
                        Localize.Standard_Off_D2B23D634CF1471AA88EC95BEEE522A8);

        }
    }
}
