/*
 * Loads the engine's export catalog into lookup tables once and keeps the user's template
 * collection and selection in the local Envarc. Load fills formats first, then codecs that name
 * formats, then containers that name codecs, then templates that name all three, so each step
 * finds the IDs built by the step before. The Find lookups and the Envarc methods rely on those
 * tables. Saving and loading record ModifyCount, so later changes can be told apart from the
 * stored state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using melveLia.MedullaClr;

namespace melveLia.MedullaClr.MediaClr.ExportClr
{
    /// <summary>
    /// The rest of MediaFileExportService (MediaFileExport.cs): loading formats, codecs,
    /// containers and templates from the engine, and keeping the user's templates and selection
    /// in the local Envarc.
    /// </summary>
    public partial class MediaFileExportService
    {
        private static readonly Guid EnvarcID_CommonFileFormats = new Guid("7c1d5e0a-3b9f-4e27-8a61-2f4c9d0b6e31");
        private static readonly Guid EnvarcID_SelectedCommonID = new Guid("7c1d5e0a-3b9f-4e27-8a61-2f4c9d0b6e32");
        private static readonly Guid ValueType_SerializedBytes = new Guid("7c1d5e0a-3b9f-4e27-8a61-2f4c9d0b6e33");

        /// <summary>
        /// Reads the engine's catalog once: every template it offers is a read-only entry of the
        /// common collection.
        /// </summary>
        private unsafe void Load()
        {
            // The common collection serves as the loaded flag, so a repeated call returns at once
            // and the tables are built only once per service.
            if (this.mCommonFileFormats != null)
                return;
            // The native service is created once and kept until PrvFinalize releases it.
            if (this.mService == null)
                this.mService = Module1.CreateMediaFileExportService();
            NativeEngine.ExportCatalog catalog = Module1.GetExportCatalog(this.mService);
            this.mFormats = new Dictionary<Guid, ExportFormat>();
            foreach (var f in catalog.Formats)
                this.mFormats[f.Id] = new ExportFormat(f.Id, NativeEngine.ExportCatalog.Module, f.Name);
            this.mCodecs = new Dictionary<Guid, ExportCodec>();
            foreach (var c in catalog.Codecs)
            {
                List<ExportFormat> formats = new List<ExportFormat>();
                // The indexer throws KeyNotFoundException when a codec lists a format that the
                // catalog lacks, which is why mFormats must be complete first.
                foreach (Guid id in c.Formats)
                    formats.Add(this.mFormats[id]);
                // The first listed format becomes the codec's preferred one, or null when the
                // codec lists none.
                this.mCodecs[c.Id] = new ExportCodec(c.Id, NativeEngine.ExportCatalog.Module, c.Enabled, c.Name, formats, formats.Count > 0 ? formats[0] : null, c.SimpleProfile);
            }
            this.mContainers = new Dictionary<Guid, ExportContainer>();
            foreach (var c in catalog.Containers)
            {
                List<ExportCodec> video = CodecsOf(c.VideoCodecs);
                List<ExportCodec> audio = CodecsOf(c.AudioCodecs);
                // The default codecs are the first enabled ones in catalog order. For example,
                // video codecs [A disabled, B enabled, C enabled] give B, and a list with none
                // enabled gives null.
                this.mContainers[c.Id] = new ExportContainer(c.Id, NativeEngine.ExportCatalog.Module, c.Name, c.Suffix, video, audio, FirstEnabled(video), FirstEnabled(audio));
            }
            this.mFileFormats = new Dictionary<Guid, ExportFileFormat>();
            this.mCommonFileFormats = new CommonExportFileFormatCollection();
            foreach (var t in catalog.FileFormats)
            {
                // Templates use the TryGetValue lookups, unlike codecs and containers, so an
                // unknown ID becomes a null part. Each format is taken from its codec's preferred
                // format, and is null when the codec is missing.
                ExportCodec videoCodec = FindCodec(t.VideoCodec);
                ExportCodec audioCodec = FindCodec(t.AudioCodec);
                ExportFileFormat format = ExportFileFormat.FromEngine(t.Id, NativeEngine.ExportCatalog.Module, t.Name, FindContainer(t.Container),
                    videoCodec, audioCodec, videoCodec?.PreferedFormat, audioCodec?.PreferedFormat, t.VideoSize, t.EncodeProfile);
                this.mFileFormats[t.Id] = format;
                this.mCommonFileFormats.Add(format);
            }
            InitForwardModifiedEvent();
        }

        private List<ExportCodec> CodecsOf(Guid[] ids)
        {
            List<ExportCodec> result = new List<ExportCodec>();
            foreach (Guid id in ids)
                result.Add(this.mCodecs[id]);
            return result;
        }

        private static ExportCodec FirstEnabled(List<ExportCodec> codecs)
        {
            foreach (ExportCodec codec in codecs)
                if (codec.Enabled)
                    return codec;
            return null;
        }

        internal ExportContainer FindContainer(Guid id)
        {
            ExportContainer result;
            return this.mContainers.TryGetValue(id, out result) ? result : null;
        }

        internal ExportCodec FindCodec(Guid id)
        {
            ExportCodec result;
            return this.mCodecs.TryGetValue(id, out result) ? result : null;
        }

        internal ExportFormat FindFormat(Guid id)
        {
            ExportFormat result;
            return this.mFormats.TryGetValue(id, out result) ? result : null;
        }

        /// <summary>
        /// Replaces the user's templates and the selection with those saved in the local Envarc;
        /// the engine's read-only templates stay.
        /// </summary>
        public unsafe void LoadFromEnvarc()
        {
            Load();
            // Load runs first so the tables are filled. The collection is emptied before the saved
            // entries come in, and it stays empty when nothing is saved.
            this.mCommonFileFormats.Clear();
            using (ValueSet env = Medulla.PersistentEnvarc(Envarc_Location.Local))
            {
                if (env.Contains(EnvarcID_CommonFileFormats, ValueType_SerializedBytes))
                {
                    // The first GetData call passes no buffer and gives the size in bytes. The
                    // second fills the array, which is pinned so its address stays fixed during
                    // the native copy.
                    byte[] bytes = new byte[env.GetData(EnvarcID_CommonFileFormats, ValueType_SerializedBytes, IntPtr.Zero, 0)];
                    fixed (byte* p = bytes)
                        env.GetData(EnvarcID_CommonFileFormats, ValueType_SerializedBytes, new IntPtr(p), bytes.Length);
                    // The collection reads its entries with this service, whose tables resolve the
                    // part IDs.
                    using (MedullaSerialization reader = MedullaSerialization.BinaryLoadFromObject(bytes))
                        this.mCommonFileFormats.Deserialize(reader, this);
                }
                // A missing selection resets to Guid.Empty instead of keeping the previous one.
                this.SelectedCommonID = env.ContainsGuid(EnvarcID_SelectedCommonID) ? env.GetGuid(EnvarcID_SelectedCommonID) : Guid.Empty;
            }
            // Recording ModifyCount marks the service as matching the Envarc; any later change
            // makes the two counts differ.
            this.mLastEnvarcModifyCount = this.ModifyCount;
        }

        /// <summary>
        /// Saves the user's templates and the selection in the local Envarc.
        /// </summary>
        public unsafe void SaveToEnvarc()
        {
            // Load runs first so the collection exists and holds the catalog's entries before it
            // is serialized.
            Load();
            byte[] bytes;
            using (MedullaSerialization writer = MedullaSerialization.CreateBinaryWriter())
            {
                this.mCommonFileFormats.Serialize(writer);
                bytes = writer.SaveToBytes();
            }
            using (ValueSet env = Medulla.PersistentEnvarc(Envarc_Location.Local))
            {
                // The collection is stored as one byte block, pinned while SetData copies it. The
                // selection goes under its own key, and Guid.Empty is stored too.
                fixed (byte* p = bytes)
                    env.SetData(EnvarcID_CommonFileFormats, ValueType_SerializedBytes, new IntPtr(p), bytes.Length);
                env.SetGuid(EnvarcID_SelectedCommonID, this.mSelectedCommonID);
            }
            this.mLastEnvarcModifyCount = this.ModifyCount;
        }

        /// <summary>
        /// Releases the native service that Load created and clears the field, so a second call
        /// does nothing.
        /// </summary>
        private unsafe void PrvFinalize()
        {
            if (this.mService != null)
            {
                Module1.ReleaseNativeObject(this.mService);
                this.mService = null;
            }
        }
    }
}
