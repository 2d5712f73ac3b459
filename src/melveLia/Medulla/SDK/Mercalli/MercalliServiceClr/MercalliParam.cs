/*
 * Defines 56 Guid identifiers as public static fields, grouped by name prefix: six profiles, four
 * border-avoid modes, one camera-optic entry, five rolling-shutter modes, two camera-smoothing
 * modes, four border-fill modes, seventeen parameter filters, sixteen undo texts and one
 * application option. The static constructor assigns each field exactly once, and the runtime runs
 * it before the first read of any field, so a reader sees the assigned value unless other code has
 * overwritten the field. The fields are neither const nor readonly, so a value can be matched
 * against them only with equality tests, never with switch case labels.
 */
using System;
namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
    /// <summary>
    /// Fixed identifiers for profiles, border modes, rolling-shutter modes, smoothing, border fill,
    /// parameter filters and undo texts; they are compared by value, so the numbers must not
    /// change.
    /// </summary>
    public class MercalliParam
    {
        /// <summary>
        /// These are mutable static fields, not readonly, so any code can overwrite an identifier
        /// after start-up.
        /// </summary>
        public static Guid Profile_Universal3D;
        /// <summary>
        /// Every identifier is a plain Guid, so all groups share one type. Only the field name
        /// tells a profile from a filter or an undo text, and the compiler will not reject one
        /// group's value passed where another group's is expected.
        /// </summary>
        public static Guid Profile_Universal2D;
        public static Guid Profile_AI_2D;
        public static Guid Profile_AI_3D;
        public static Guid Profile_Exp1;
        public static Guid Profile_Exp2;
        public static Guid BorderAvoidMode_Crop;
        public static Guid BorderAvoidMode_DynCrop;
        public static Guid BorderAvoidMode_Suppress;
        public static Guid BorderAvoidMode_Raw;
        public static Guid CamOptic_Custom;
        public static Guid RollingShutter_Disabled;
        public static Guid RollingShutter_RS;
        public static Guid RollingShutter_Pfp;
        public static Guid RollingShutter_Pof;
        public static Guid RollingShutter_T;
        public static Guid CameraSmooth_Disabled;
        public static Guid CameraSmooth_H10;
        public static Guid BorderFill_Off;
        public static Guid BorderFill_Inpaint;
        public static Guid BorderFill_Reflect;
        public static Guid BorderFill_Replicate;
        /// <summary>
        /// Seventeen parameter-filter identifiers run from here through
        /// ParameterFilter_Rollingshutter. That last name is spelled with a lower-case s, which
        /// callers must match exactly.
        /// </summary>
        public static Guid ParameterFilter_WhiteBalance;
        public static Guid ParameterFilter_ColorEnhancer;
        public static Guid ParameterFilter_ColorBasic;
        public static Guid ParameterFilter_ColorTune;
        public static Guid ParameterFilter_ColorToneCurve;
        public static Guid ParameterFilter_ColorSplitToning;
        public static Guid ParameterFilter_ColorChannel;
        public static Guid ParameterFilter_ColorNoise;
        public static Guid ParameterFilter_Location;
        public static Guid ParameterFilter_Vignette;
        public static Guid ParameterFilter_SpotlightBasic;
        public static Guid ParameterFilter_SpotlightLocation;
        public static Guid ParameterFilter_SpotlightTint;
        public static Guid ParameterFilter_CameraSourceIntrinsic;
        public static Guid ParameterFilter_CameraTargetIntrinsic;
        public static Guid ParameterFilter_CameraSmooth;
        public static Guid ParameterFilter_Rollingshutter;
        /// <summary>
        /// The sixteen undo-text entries are identifiers like the rest and hold no text themselves;
        /// nothing in this class maps them to strings.
        /// </summary>
        public static Guid UndoText_SetRollingShutterMode;
        public static Guid UndoText_SetCameraSmoothMode;
        public static Guid UndoText_SetCameraIntrinsic;
        public static Guid UndoText_SetDynScaleFactor;
        public static Guid UndoText_SetDynamicCamera;
        public static Guid UndoText_SetZoomSmoothing;
        public static Guid UndoText_SetXRotationSmoothing;
        public static Guid UndoText_SetYRotationSmoothing;
        public static Guid UndoText_SetZRotationSmoothing;
        public static Guid UndoText_SetTranslationSmoothing;
        public static Guid UndoText_SetBorderMode;
        public static Guid UndoText_SetViewScale;
        public static Guid UndoText_VirtStabiCam;
        public static Guid UndoText_UnjelloSensible;
        public static Guid UndoText_UnjelloTRemoveVibration;
        public static Guid UndoText_UnjelloTRemoveWavesMode;
        /// <summary>
        /// Settings key of the program option ShadowVideoYUV10Bit.
        /// </summary>
        public static Guid AppOption_ShadowVideoYUV10Bit;

        /// <summary>
        /// Sets every identifier before any field of this class is first read.
        /// </summary>
        static MercalliParam()
        {
            // Negative short arguments in the second group are the two's-complement form of values
            // at or above 0x8000; both spellings give the same Guid bits.
            Profile_Universal3D = new Guid(754840377, 3710, 19137, 0xa4, 0x7b, 0xe8, 0x19, 0x98, 0x2b, 0xe4, 0x39);
            // The first argument, 587232665, fits in int and the second is the negative -6077, so
            // this call binds to the Guid(int, short, short, byte × 8) overload.
            Profile_Universal2D = new Guid(587232665, -6077, 16665, 0xa1, 0xab, 0x4b, 0x59, 0x8c, 8, 0xb7, 0x7b);
            // The first argument, 4151881778, is above int.MaxValue (2147483647), so the literal
            // is a uint and the call binds to the Guid(uint, ushort, ushort, byte × 8) overload.
            // The constants 21278 and 19211 lie within ushort range and convert implicitly.
            Profile_AI_2D = new Guid(4151881778, 21278, 19211, 0xb3, 0xf7, 0x37, 0x6b, 0x54, 0xa9, 0x19, 0x7b);
            // The trailing byte arguments mix decimal (120, 240) and hex spellings, which gives
            // identical bytes. Each must lie between 0 and 255, or the constant will not convert
            // to byte and the call fails to compile.
            Profile_AI_3D = new Guid(489414168, 10828, 16432, 0xa9, 0x33, 0xd4, 0xf1, 120, 0x39, 0x5e, 240);
            Profile_Exp1 = new Guid(477239438, -12152, 19481, 0x93, 0xf3, 0xf9, 0x4b, 0x2c, 0xdb, 0xa6, 13);
            Profile_Exp2 = new Guid(51901479, -4929, 16892, 0xb1, 0x3a, 0x1d, 0x59, 0xa5, 12, 70, 0x8b);
            // 0xcc9c is 52380, above short.MaxValue (32767), so only the ushort overload accepts
            // it. The uint first argument, 3872054508, selects that same overload.
            BorderAvoidMode_Crop = new Guid(3872054508, 0xcc9c, 0x4cba, 180, 7, 0x51, 0x97, 1, 0x8b, 14, 4);
            BorderAvoidMode_DynCrop = new Guid(3977520897, 0xf7bf, 0x4903, 0x9f, 0xd0, 0x6d, 0x77, 0x21, 0x4e, 100, 0x5b);
            BorderAvoidMode_Suppress = new Guid(3592925084, 0x1784, 0x4f6e, 0x99, 250, 190, 0x86, 0x4c, 0x94, 80, 0x9b);
            BorderAvoidMode_Raw = new Guid(2425572221, 0x4864, 0x4256, 0x84, 0x81, 0x1f, 0x6d, 0x7f, 0x72, 0x49, 0x6d);
            // This call mixes forms: 1824857677 fits in int, -13781 is a negative short, and
            // 0x4938 (18744) also fits in short, so the int/short overload applies.
            CamOptic_Custom = new Guid(1824857677, -13781, 0x4938, 0xbb, 0x84, 0x9b, 0xa8, 210, 0xb9, 0x2f, 0xe4);
            // The leading zero in 0x05e7 changes nothing, since the value is still 1511 in a
            // 16-bit group. The trailing 2 and 230 are ordinary byte values.
            RollingShutter_Disabled = new Guid(1988632571, 0x05e7, 0x4923, 0x8d, 0xec, 0xfe, 0x7b, 0x9d, 0xcc, 2, 230);
            RollingShutter_RS = new Guid(4127860124, 0xfdb3, 0x401b, 0xbc, 0x84, 0xa4, 0x45, 0xa7, 0x81, 0x19, 0xf9);
            RollingShutter_Pfp = new Guid(4131609355, 0x84ba, 0x4e10, 0xa6, 0x13, 0x5e, 0x75, 12, 0xb5, 150, 0x13);
            RollingShutter_Pof = new Guid(4122262558, 0x315f, 0x4f6d, 0xb3, 0x8d, 0x6a, 0xac, 0xcd, 0x90, 0x85, 0xb3);
            RollingShutter_T = new Guid(2849840550, 0x9266, 0x444b, 0xa8, 0x5c, 0x17, 0x57, 0xbf, 0x57, 9, 0xf8);
            CameraSmooth_Disabled = new Guid(855668066, -31684, 0x4fb8, 0xab, 0x9d, 0xe1, 0xb6, 0xcc, 0xb8, 0x18, 0xd4);
            CameraSmooth_H10 = new Guid(1493948349, 0x4cb1, 0x49e3, 0x95, 170, 0x81, 0x7f, 0x61, 0x52, 0xdd, 0x37);
            BorderFill_Off = new Guid(1905507935, -3950, 0x4212, 0xbb, 0xb8, 0x52, 0xf6, 0x8d, 0x98, 0x16, 0x66);
            BorderFill_Inpaint = new Guid(3357162434, 0x2aae, 0x4194, 0x8e, 0xc7, 0x84, 9, 0x68, 0x67, 0x8b, 0xde);
            BorderFill_Reflect = new Guid(1233494289, 0x69e3, 0x4f0d, 0x98, 0x12, 0xcd, 0x52, 0x24, 9, 0x4f, 0xdd);
            BorderFill_Replicate = new Guid(2103736998, -27703, 0x4628, 0xb5, 200, 250, 0x5d, 60, 180, 0x2c, 0x62);
            ParameterFilter_WhiteBalance = new Guid(4089158077, 0xd30f, 0x44aa, 0x92, 0x8b, 5, 0x66, 0xc9, 0xb5, 0x55, 0xac);
            ParameterFilter_ColorEnhancer = new Guid(2335570364, 0x1208, 0x4d7b, 0xb2, 0xdb, 0xa2, 30, 0x66, 0x83, 0x6c, 0x11);
            ParameterFilter_ColorBasic = new Guid(966632476, 0x5b58, 0x4f3a, 0xa0, 0xa6, 0x3b, 0xd9, 0x2c, 40, 0x9d, 0x19);
            ParameterFilter_ColorTune = new Guid(2547551726, 0xdfad, 0x4d63, 0xae, 0x44, 0xaf, 0xa4, 0x21, 0x70, 210, 100);
            ParameterFilter_ColorToneCurve = new Guid(2531998463, 0x1389, 0x4445, 0x83, 0x7d, 3, 0x74, 0x25, 0xb6, 0x1b, 0xd7);
            ParameterFilter_ColorSplitToning = new Guid(953416762, -20506, 0x466f, 0x8b, 0x51, 0x83, 100, 90, 0xa4, 0xa9, 0x1b);
            ParameterFilter_ColorChannel = new Guid(3983262850, 0xb7ac, 0x442f, 140, 0xf2, 0x80, 0x21, 0xae, 0xa3, 0x1b, 0xb7);
            ParameterFilter_ColorNoise = new Guid(931261378, -12988, 0x4d0d, 0x98, 0x48, 150, 0x22, 0xff, 0x86, 0x90, 0x52);
            ParameterFilter_Location = new Guid(1946101035, 0x6dd2, 0x4b81, 0xbf, 0x7b, 0xec, 0x72, 0x2c, 0x60, 0xc5, 0xd4);
            ParameterFilter_Vignette = new Guid(525189091, 0x7da4, 0x44a1, 0x81, 1, 0x3a, 0x56, 0x1b, 0x86, 0xb0, 0xbf);
            ParameterFilter_SpotlightBasic = new Guid(3585403856, 0x6442, 0x40e9, 0x8b, 220, 0x1b, 1, 0x61, 0xcb, 0x83, 0x37);
            ParameterFilter_SpotlightLocation = new Guid(1455084092, -4755, 0x4b33, 0x8d, 0xed, 0xe0, 0x5e, 0xb6, 0x62, 0x2a, 0xf1);
            ParameterFilter_SpotlightTint = new Guid(3253009135, 0xfa1c, 0x4891, 0x84, 0x1f, 0xa8, 0xf1, 13, 0xce, 0x9a, 0x16);
            ParameterFilter_CameraSourceIntrinsic = new Guid(1592632336, -13994, 0x4c1b, 0xa6, 0x8a, 0x95, 0x47, 0x3b, 0x90, 1, 0xea);
            ParameterFilter_CameraTargetIntrinsic = new Guid(3569991675, 0x9de5, 0x4828, 0xa9, 0xe2, 0x18, 0x7c, 0x9d, 0xb6, 0x38, 0x97);
            ParameterFilter_CameraSmooth = new Guid(1459518241, -12608, 0x4ed9, 0xa8, 0x49, 2, 160, 0x59, 0x65, 240, 0xde);
            ParameterFilter_Rollingshutter = new Guid(696779449, 0x3495, 0x4bfd, 140, 1, 100, 0x74, 0x57, 0xeb, 0xec, 0xb3);
            UndoText_SetRollingShutterMode = new Guid(1870600325, 0x1e34, 0x41d1, 0xa2, 0x35, 0x2f, 0xcc, 0x75, 0x3b, 0x91, 250);
            UndoText_SetCameraSmoothMode = new Guid(3836112901, 0xdc5e, 0x4411, 0x9d, 0xc7, 0x98, 0x6f, 0x1f, 0x8d, 0x88, 0xbd);
            UndoText_SetCameraIntrinsic = new Guid(823156649, -24735, 0x4329, 0x98, 0xc6, 0x53, 1, 0x63, 0xfb, 0xb8, 0x5f);
            UndoText_SetDynScaleFactor = new Guid(4065563574, 0xd03d, 0x42bf, 180, 0xce, 0x5e, 0xf4, 0xcf, 0x99, 0x4e, 0x6f);
            UndoText_SetDynamicCamera = new Guid(2102387035, -5428, 0x4399, 0xa2, 0x63, 0x59, 2, 0x36, 0x1d, 0xb8, 0x84);
            UndoText_SetZoomSmoothing = new Guid(1299049025, -4566, 0x4208, 0xac, 0x1c, 100, 0x4a, 0x76, 0x5c, 0x2c, 0x83);
            UndoText_SetXRotationSmoothing = new Guid(1158077581, 0x470b, 0x4a95, 0x99, 0x7b, 0xf5, 11, 0xd9, 10, 0x4b, 0xb3);
            // 0xdc8 has only three hex digits; its value, 3528, still fills the full 16-bit second
            // group, with the high bits zero.
            UndoText_SetYRotationSmoothing = new Guid(2932674008, 0xdc8, 0x4083, 0xab, 0xd1, 0x25, 0x55, 0x30, 0x2b, 0x43, 0xea);
            UndoText_SetZRotationSmoothing = new Guid(2358135417, 0xb66d, 0x4084, 0x8e, 0xc1, 0x73, 0x79, 0x40, 0x71, 0xc5, 0xf9);
            UndoText_SetTranslationSmoothing = new Guid(275069680, 0x664d, 0x42e6, 180, 0x99, 0x84, 0xde, 0x80, 0xfd, 0xf3, 0x5c);
            UndoText_SetBorderMode = new Guid(2056242889, -23654, 0x4b70, 0xaf, 0xf9, 0x97, 0x7b, 0xea, 0x61, 0x1b, 0xa4);
            UndoText_SetViewScale = new Guid(2435037378, 0xcbf5, 0x4a15, 0xab, 0x12, 0x89, 11, 0xaf, 0xdb, 0x8f, 0x69);
            UndoText_VirtStabiCam = new Guid(4219458648, 0x11ae, 0x41dc, 0x85, 0x19, 0x4b, 0x98, 0x73, 0x8f, 0x5f, 0xed);
            UndoText_UnjelloSensible = new Guid(3030627394, 0xe1bf, 0x45ec, 0x9b, 0xb8, 0xf5, 0x4a, 0x16, 0xd3, 0xc2, 0xb8);
            UndoText_UnjelloTRemoveVibration = new Guid(2505982226, 0xb5a1, 0x4d93, 0x95, 0xd6, 0x76, 0xdb, 0xaf, 0x27, 0x54, 0xac);
            UndoText_UnjelloTRemoveWavesMode = new Guid(2692866081, 0x15bf, 0x4dc3, 130, 0xff, 0x42, 0xc2, 0xb1, 0xee, 0x40, 0x37);
            // This one is parsed from a hyphenated hex string instead of built from numeric parts.
            // A malformed string would throw a FormatException inside the static constructor,
            // which would surface as a TypeInitializationException on any later access to any
            // field of this class.
            AppOption_ShadowVideoYUV10Bit = new Guid("aafa7c1f-f015-42c9-b2d8-91fb334d11c6");
        }
    }

}
