/*
 * Fixed GUIDs name the engine's value keys, value types, formats, containers, codecs, stream and
 * display kinds, packing modes and undo texts, and NameOf turns one back into readable text.
 * NameOf finds that text by reflection over the public static Guid fields declared here, so a
 * field's name is its text and the prefix a caller passes picks the group it is looked up in.
 * Other code compares against these fields by value, as TurnOf does with the display orientations
 * and SplitscreenOnlyTargetStream does with MediaSplitscreenValue_OnlyTarget. Renaming a field
 * changes what NameOf returns for it. Changing a value breaks equality with any Guid already held
 * under the old one.
 */
using System;

namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// Identifiers of the media engine: value keys (ID_*), value types, media formats, container
    /// types and codecs, stream types, display and packing modes, undo texts and Envarc settings.
    /// Each is a fixed GUID, as stored in project files and settings.
    /// </summary>
    public static class MediaParam
    {
        /// <summary>
        /// The name of the identifier with the given prefix that has the value id, without the
        /// prefix ("DisplayOrientation_R90" gives "R90"); empty for Guid.Empty, the id itself when
        /// no such identifier is known.
        /// </summary>
        public static string NameOf(Guid id, string prefix)
        {
            // Guid.Empty is answered before the scan, so the empty id gives an empty string
            // whatever the prefix is, and a null prefix goes unnoticed on this path.
            if (id == Guid.Empty)
                return string.Empty;
            // Every public static field is scanned on each call and nothing is cached. A field
            // matches when it is a Guid, its name starts with prefix and its boxed value equals
            // id. The first match in GetFields order wins, and the rest of its name has
            // underscores turned into spaces. For example,
            // NameOf(MediaObjectValue_EncodeProfile_NormalHigh, "MediaObjectValue_") gives
            // "EncodeProfile NormalHigh", and an empty prefix gives the whole name, such as
            // "DisplayOrientation R90". A prefix without its trailing underscore leaves a leading
            // space: "DisplayOrientation" with DisplayOrientation_R90 gives " R90". A null prefix
            // throws ArgumentNullException from StartsWith.
            foreach (var f in typeof(MediaParam).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
                if (f.FieldType == typeof(Guid) && f.Name.StartsWith(prefix) && id.Equals(f.GetValue(null)))
                    return f.Name.Substring(prefix.Length).Replace('_', ' ');
            // Nothing matched under this prefix. That includes a known id asked for with another
            // group's prefix, such as StreamType_Video with "MediaCodec_". The id then comes back
            // in the default hyphenated lowercase form, so the caller always gets some text.
            return id.ToString();
        }

        /// <summary>
        /// These are static readonly rather than const because a Guid can't be a compile-time
        /// constant; each one is built once when the class initializes. Looking one up under its
        /// own group works like NameOf(ID_CaptureDateTime, "ID_"), which gives "CaptureDateTime".
        /// </summary>
        public static readonly Guid ID_CaptureDateTime = new Guid("30e5c381-605d-4afb-9616-39faffd3b09c");
        public static readonly Guid ID_OnscreenTextLayout = new Guid("0d4fd067-97f5-48b0-950c-cca56fb6106b");
        public static readonly Guid ID_OnscreenTextFontSize = new Guid("c5c23663-68b5-4330-8d65-fcb02b96bb49");
        public static readonly Guid ValueType_DateTime = new Guid("f3ae564b-b738-4d98-bed2-6ad0fde98933");
        public static readonly Guid CameraType_Spherical = new Guid("9c96c388-bdfd-4177-8518-bfa5ab3fe84a");
        public static readonly Guid CameraType_Standard = new Guid("9fddb95f-44dc-4d0d-af5b-10314bdaa8b0");
        /// <summary>
        /// This field has no suffix but its name still starts with "DisplayOrientation". NameOf
        /// with that prefix and this id therefore gives an empty string, not the id's text.
        /// </summary>
        public static readonly Guid DisplayOrientation = new Guid("2b5450d4-a5f4-4ec5-a8ab-5664b4d03ed5");
        /// <summary>
        /// TurnOf in MediaDXGraphicsClr compares these by value, with degrees counting
        /// counter-clockwise. R90 draws with Rotate270FlipNone, R180 with Rotate180FlipNone and
        /// R270 with Rotate90FlipNone. Standard and every other id fall through to no turn.
        /// </summary>
        public static readonly Guid DisplayOrientation_R180 = new Guid("482efa5a-c267-4203-843f-0c73383b602e");
        public static readonly Guid DisplayOrientation_R270 = new Guid("9c6d2b8e-df5e-4144-8bac-e4a4e35b7c3b");
        public static readonly Guid DisplayOrientation_R90 = new Guid("0efe35ba-0d80-463f-aa9f-c2c06e37ec41");
        public static readonly Guid DisplayOrientation_Standard = new Guid("94425b68-5771-42bf-91c5-756a4ce990a7");
        /// <summary>
        /// This name has no underscore, so only a prefix such as "Envarc" or an empty one finds it
        /// in NameOf; "Envarc" gives "GpuEnabled".
        /// </summary>
        public static readonly Guid EnvarcGpuEnabled = new Guid("11b7c700-984a-4874-9fee-e744e703a54a");
        /// <summary>
        /// Only the prefix is cut and any later underscores become spaces, so
        /// NameOf(FramePacking_S3D_SideBySide, "FramePacking_") gives "S3D SideBySide".
        /// </summary>
        public static readonly Guid FramePacking_S3D_SideBySide = new Guid("9b3cba7a-e509-4d44-8945-6756cbb7d553");
        public static readonly Guid FramePacking_S3D_TopBottom = new Guid("857e8956-73db-476a-986c-5c3146dfb2a9");
        public static readonly Guid FramePacking_Standard = new Guid("6a83e74e-60aa-41b1-8680-58ba28958c8e");
        public static readonly Guid ID_BinClips = new Guid("fb492700-ee9d-4d8b-b1bd-9913cb4f9269");
        public static readonly Guid ID_ClipID = new Guid("568932b5-d8bb-469a-8b45-7df6aa962ca7");
        public static readonly Guid ID_CursorTime = new Guid("5fd35923-b75c-4a48-814b-5c558a793677");
        public static readonly Guid ID_CutInTime = new Guid("25d70e2f-5587-45e5-9efb-d75735507fe1");
        public static readonly Guid ID_CutOutTime = new Guid("a0c54092-4ee1-4584-9f6b-761661da9dfb");
        public static readonly Guid ID_Description = new Guid("8e8d9bf2-8b24-4117-8fad-e6fad11c733d");
        public static readonly Guid ID_Duration = new Guid("c477ee26-2a2b-47b0-9fe0-3078d17340eb");
        public static readonly Guid ID_ExportMediaEnabled = new Guid("46ea747a-31b7-498f-95ea-5cb79fe7553e");
        public static readonly Guid ID_Extended = new Guid("e97fb35d-9114-4c02-8692-99aa774ef0aa");
        public static readonly Guid ID_FileName = new Guid("a382214b-98c5-4e2f-83cf-f7acbc38518d");
        public static readonly Guid ID_FrameRate = new Guid("c07676cc-d3c1-4769-bde5-2bda512d8fe3");
        public static readonly Guid ID_FrameSize = new Guid("64108525-53bf-45cb-9b42-8fd92573d66c");
        public static readonly Guid ID_ItemID = new Guid("11cc0d45-5ba2-46e0-81e8-03bf36d139d9");
        public static readonly Guid ID_MarkInTime = new Guid("2653fd30-f33c-4f93-b4d2-d2e42c86067d");
        public static readonly Guid ID_MarkOutTime = new Guid("fb9c3d3a-6c3b-4c9b-8ba1-5003cee47efb");
        public static readonly Guid ID_MediaFormat = new Guid("b5dd14e8-fa28-4322-8842-64431279a2b2");
        public static readonly Guid ID_MediaSingleton = new Guid("6ac76454-a8c5-43bf-9152-666fd58f1dc6");
        public static readonly Guid ID_MouseWheelForward = new Guid("c16ec170-c7b9-4a6d-8544-ed273deb0c5d");
        public static readonly Guid ID_NumBlockNavigation = new Guid("736df546-fb71-483a-8f96-49e984602e81");
        public static readonly Guid ID_OffsetTimeCode = new Guid("f4b9bb45-77dc-43e1-8c94-bd4b10ac7a6a");
        public static readonly Guid ID_OutFileName = new Guid("8ff06bbf-2c97-4b18-acea-0a1866618793");
        public static readonly Guid ID_ParentID = new Guid("5d5a38e5-3aeb-481f-8b81-831830c299c9");
        public static readonly Guid ID_PixelAspectRatio = new Guid("c954d933-22d9-4743-b2b7-736449765f51");
        public static readonly Guid ID_Privacy = new Guid("3f7fff83-be4c-4515-9bab-29d8491bbcd9");
        public static readonly Guid ID_SaveLogginPDF = new Guid("c13d6295-a295-444a-bb6d-047879ed5044");
        public static readonly Guid ID_Selected = new Guid("03ee914f-e631-4303-9d8f-e421a0e6fec1");
        public static readonly Guid ID_SelectedTimeSlice = new Guid("21805e7a-70c0-4de3-856b-0615bfc9886d");
        public static readonly Guid ID_ShowForensicDetails = new Guid("91bb889c-3ff5-401d-84b3-243eb11d10db");
        public static readonly Guid ID_Sliced = new Guid("cb0fc6a8-4066-45b8-882b-60f22a75d24a");
        public static readonly Guid ID_TimeBounds = new Guid("90bddb1c-6f10-42fb-a93b-62c33c320642");
        public static readonly Guid ID_TimeBounds2 = new Guid("f6e59dae-48f8-405d-a580-fe5d3bcbc81e");
        public static readonly Guid ID_TimeMeasureType = new Guid("52f0e9a9-28d0-4ca5-b4d5-eedb041295a3");
        public static readonly Guid ID_TimecodeFormatType = new Guid("d57f92f6-0a86-4bfa-808c-27431ba90556");
        public static readonly Guid ID_TimelineShowTimeSpan = new Guid("d732ae7a-cb20-4414-9edd-e0a142f4da9b");
        public static readonly Guid ID_Title = new Guid("2ac213c6-d4fb-4085-99eb-af04e23713c4");
        public static readonly Guid ID_Trimming = new Guid("bd6a1da1-3582-42b9-b7f1-a3825156080a");
        /// <summary>
        /// NameOf(MediaCodec_PCM16LE, "MediaCodec_") gives "PCM16LE". ValidateCodecInfos checks
        /// encoder name strings from the engine and does not read any of these ids.
        /// </summary>
        public static readonly Guid MediaCodec_AAC = new Guid("a2d8898c-1150-4025-ab72-befd79ce6880");
        public static readonly Guid MediaCodec_AC3 = new Guid("e859fc25-a3e2-463e-a5a1-e87502b43ef0");
        public static readonly Guid MediaCodec_ALAC = new Guid("43f18224-c6be-4642-b00c-c375dbce55f1");
        public static readonly Guid MediaCodec_CanopusHQ = new Guid("651c4b80-80f4-405a-8b9d-477ab4c75f38");
        public static readonly Guid MediaCodec_CanopusHQX = new Guid("f99ab0f9-e3fb-4000-963f-027d80f535a2");
        public static readonly Guid MediaCodec_H264 = new Guid("06e178c5-5e2c-4c44-8ea8-e7902275d2ee");
        public static readonly Guid MediaCodec_H265 = new Guid("0e1f386b-d757-44d3-a547-06173d858bcd");
        public static readonly Guid MediaCodec_Intel420 = new Guid("28bb2643-e5c9-4d33-bb17-6e8636944b65");
        public static readonly Guid MediaCodec_MJPEG = new Guid("500f9f41-93da-4c2c-8a18-97230cb178af");
        public static readonly Guid MediaCodec_PCM16LE = new Guid("e42e852a-ab17-4cf6-817e-50f09fd73ed1");
        public static readonly Guid MediaCodec_PRORES = new Guid("03360038-38ac-4284-878e-764075488905");
        public static readonly Guid MediaContainerType_AVI = new Guid("f3e5b195-d62b-41ef-baf5-6ac7f20868e8");
        public static readonly Guid MediaContainerType_JPEG = new Guid("f5de1a90-e83b-4353-9f83-7db66500090c");
        public static readonly Guid MediaContainerType_MOV = new Guid("e1d76fef-c879-46bf-9bd1-c7b80f8d1d42");
        public static readonly Guid MediaContainerType_MP4 = new Guid("97b3a558-669c-4ca9-9f93-c87902edc900");
        public static readonly Guid MediaCryptKey = new Guid("a761880c-2b01-4a26-8076-9cef821886c3");
        public static readonly Guid MediaCryptType = new Guid("c94d78bc-610a-4f4e-ae35-c4fbeea8bd02");
        /// <summary>
        /// NameOf returns names as they are spelled here: NameOf(MediaDisplayType_AnaglpyhRC,
        /// "MediaDisplayType_") gives "AnaglpyhRC".
        /// </summary>
        public static readonly Guid MediaDisplayType_AnaglpyhContrast = new Guid("2277b42b-74b4-4b34-b463-796c6118a355");
        public static readonly Guid MediaDisplayType_AnaglpyhRC = new Guid("9a6919ea-108f-4cef-b584-1fe24b4a0633");
        public static readonly Guid MediaDisplayType_OnlyLeftEye = new Guid("a34e67d2-7bc4-47ec-9427-554cdd416015");
        public static readonly Guid MediaDisplayType_OnlyRightEye = new Guid("22636ea3-3941-471c-ac98-1dcf9c65ff17");
        public static readonly Guid MediaFormat_BGRA_UNIT8 = new Guid("705177c8-076a-4488-86d2-49201d12dbdc");
        public static readonly Guid MediaFormat_BGR_UNIT8 = new Guid("6ba2fd2a-a8a6-4cb8-9be2-79d4e42f7fb8");
        public static readonly Guid MediaFrameFlip = new Guid("80daa712-e667-4e49-86d7-c049a263544d");
        public static readonly Guid MediaFrameRotation = new Guid("e62e129e-8591-4f3f-a19d-109fdcc4df30");
        public static readonly Guid MediaObjectValue_Clip = new Guid("b08e5ddd-9c87-4ebf-9c30-cba1744fdf5a");
        /// <summary>
        /// The three profiles share the prefix "MediaObjectValue_EncodeProfile_". A caller who
        /// wants just "NormalLow" must pass that full prefix, because "MediaObjectValue_" gives
        /// "EncodeProfile NormalLow".
        /// </summary>
        public static readonly Guid MediaObjectValue_EncodeProfile_NormalHigh = new Guid("6dd24b20-4600-4fe2-8237-593682d89753");
        public static readonly Guid MediaObjectValue_EncodeProfile_NormalLow = new Guid("4c572efb-719e-4aca-acb6-3b211abf7dfb");
        public static readonly Guid MediaObjectValue_EncodeProfile_NormalMedium = new Guid("12520ddf-0130-438e-b155-4017ebf80534");
        public static readonly Guid MediaObjectValue_MediaClipPartCollection = new Guid("05175f6b-2078-445a-ada5-fc7cf0da640e");
        public static readonly Guid MediaObjectValue_MediaFileInfo = new Guid("e9ef07d5-6d89-445b-8f57-0ddc169cac7f");
        public static readonly Guid MediaObjectValue_Path = new Guid("42b39a05-8cbb-4928-8be6-f8293020f3a4");
        public static readonly Guid MediaObjectValue_TimeSliceCollection = new Guid("8c764650-445a-4908-ae5c-d766ad28db8d");
        public static readonly Guid MediaObjectValue_VideoStreamInfo = new Guid("64838a48-1518-499c-a692-0899ebf92223");
        public static readonly Guid MediaPurpose_Playback = new Guid("960bc1e8-4b1c-4483-80ed-1f4ff133eed1");
        public static readonly Guid MediaPurpose_Preview = new Guid("9027e656-911e-4fda-bf3b-5a5ada1b1549");
        /// <summary>
        /// SplitscreenOnlyTargetStream is true for this value and for Guid.Empty.
        /// SplitscreenRequired therefore holds for TargetWithOverlay and for any other id in
        /// SplitscreenMode, known or not.
        /// </summary>
        public static readonly Guid MediaSplitscreenValue_OnlyTarget = new Guid("81bc7e30-d1d4-47c7-95b0-b1a153736fb0");
        public static readonly Guid MediaSplitscreenValue_TargetWithOverlay = new Guid("568f091a-cdd2-4b68-9194-18b69e4bac73");
        /// <summary>
        /// NameOf(StreamType_Video, "StreamType_") gives "Video", and StreamType_Audio gives
        /// "Audio" under the same prefix.
        /// </summary>
        public static readonly Guid StreamType_Audio = new Guid("798a80c4-83b3-40c1-8b73-1945bf283da0");
        public static readonly Guid StreamType_Video = new Guid("2baca327-b152-4dfd-bf61-4647126ab5c6");
        public static readonly Guid TimecodeFormat_SmpteDropped = new Guid("178bef96-6add-42ff-b648-5f6dbc22eb95");
        public static readonly Guid TimecodeFormat_SmpteNonDropped = new Guid("eec41c26-0d3d-49ca-8af6-99d394ecf959");
        /// <summary>
        /// NameOf(UndoText_AddKeyframes, "UndoText_") gives "AddKeyframes". The singular
        /// UndoText_AddKeyframe is never returned instead, because the match is made on the value
        /// and not by name likeness.
        /// </summary>
        public static readonly Guid UndoText_AddKeyframe = new Guid("04209626-9309-4c8e-aa77-9bda091e98e0");
        public static readonly Guid UndoText_AddKeyframes = new Guid("6e819bdc-d418-426e-b556-80ad61da5b38");
        public static readonly Guid UndoText_AddMedia = new Guid("9e33ddbb-107b-435d-8395-3c8104bc9588");
        public static readonly Guid UndoText_CameraOptics = new Guid("33b85aaf-8317-4406-a450-e462ee94d40a");
        public static readonly Guid UndoText_ColorEnhancer = new Guid("449cd489-80d2-47a8-ad0e-25338bee3742");
        public static readonly Guid UndoText_CutInOutTimeCode = new Guid("09bc102a-8297-40b6-88c6-30cb7fda3d3d");
        public static readonly Guid UndoText_DisableKeyframes = new Guid("ea1ea6be-c099-4188-b0c0-a0994e8ed783");
        public static readonly Guid UndoText_DisplayOrientation = new Guid("05538299-cb4c-474e-aabb-cc8919ee860a");
        public static readonly Guid UndoText_EnableKeyframes = new Guid("b7fd000f-6a41-45a8-af4f-520b70e4330b");
        public static readonly Guid UndoText_EvalKeyframe = new Guid("404d2b57-c378-4c35-867d-5488f5cc932d");
        public static readonly Guid UndoText_ExportMedia = new Guid("813daf7d-a47b-4896-9ba9-3b14f5c1e419");
        public static readonly Guid UndoText_FileNameMedia = new Guid("514b5b99-d9d7-4d17-aff8-aca27cf031ae");
        public static readonly Guid UndoText_FisheyeRemoval = new Guid("307b362d-5372-4ca2-b3d6-3c9855cb6153");
        public static readonly Guid UndoText_FramePacking = new Guid("fb68f724-4aee-4cd7-a1b7-415bfa64b0c8");
        public static readonly Guid UndoText_ImageSnapshot = new Guid("30dfbd88-1f97-4aaf-bca4-617ac135b0c0");
        public static readonly Guid UndoText_ImportMedia = new Guid("5befc770-812f-4bb2-9669-a632db70e0f6");
        public static readonly Guid UndoText_MarkInOutTimeCode = new Guid("3cc45e7f-cfbc-4106-a2d0-e38cc2b5782c");
        public static readonly Guid UndoText_OffsetTimeCode = new Guid("1a36aaee-5cea-44d2-bb89-6dc0a6d4a26b");
        public static readonly Guid UndoText_OrderMedia = new Guid("5522a3cd-5649-47a1-a397-fa2ded4019b5");
        public static readonly Guid UndoText_RemMedia = new Guid("cc9c8c5c-99dc-41b6-8232-a5857c6bf859");
        public static readonly Guid UndoText_RemoveKeyframe = new Guid("925e9b31-f562-4756-8423-5ae902ca3fbe");
        public static readonly Guid UndoText_RemoveKeyframes = new Guid("b763c675-f7b8-46a0-b8a1-43123ecbb9e3");
        public static readonly Guid UndoText_RenameMedia = new Guid("8a9f7a5b-098f-4cc0-bea6-5c34ec280717");
        /// <summary>
        /// Prefixes are plain string starts, not group names. "ValueType_Time" with
        /// ValueType_TimeCode gives "Code", and with ValueType_TimeBounds it gives "Bounds".
        /// </summary>
        public static readonly Guid ValueType_CameraTypeProperty = new Guid("3c0d453f-cbed-451d-8255-46da0be2c08a");
        public static readonly Guid ValueType_FramePackingProperty = new Guid("89f64c84-ed3e-4bf6-ae8f-851fd3f496fb");
        public static readonly Guid ValueType_InterpupillaryDistanceProperty = new Guid("cd18259b-90b7-40f6-9530-2b6b83c826cb");
        public static readonly Guid ValueType_Orientation3D = new Guid("1117b386-9f23-4522-80d2-41bf4430184b");
        public static readonly Guid ValueType_RGBA32f = new Guid("c2bb3208-d977-4027-a555-e960267754f3");
        public static readonly Guid ValueType_SphericalVideoCaptureMetricProperty = new Guid("0e239845-1255-4a0a-aeaa-9cc0c5c6b505");
        public static readonly Guid ValueType_Rational = new Guid("1b9459f6-a126-4b72-9a03-b06ffe7f0c63");
        public static readonly Guid ValueType_Size = new Guid("35dbe3ff-5b19-4899-a4ec-87fb2dfa5456");
        public static readonly Guid ValueType_TimeCode = new Guid("d127e329-c94b-469e-97b3-98225c6a84b8");
        /// <summary>
        /// These keys sit apart from the sorted run above, which does not matter to NameOf. It
        /// matches on name and value only, and the runtime does not promise any GetFields order.
        /// </summary>
        public static readonly Guid ID_SampleRate = new Guid("6adafcef-e91e-43e5-9554-71927ac7ed40");
        public static readonly Guid ID_TimeCode = new Guid("1d5b20fc-5a79-4ef8-98df-286c52ae3f5b");
        public static readonly Guid ID_CodecName = new Guid("e29cde0d-d73f-47e7-88b9-855839e65346");
        public static readonly Guid ID_Interlaced = new Guid("1fc20ca5-f803-4b95-bcdb-3e4c46311a3c");
        public static readonly Guid ID_TopFieldFirst = new Guid("4c895555-7d47-4042-b1f9-2af769aa72f3");
        public static readonly Guid ValueType_TimeBounds = new Guid("288a70cd-e2cb-467e-bc6d-1f2fa0c3ee65");
    }
}
