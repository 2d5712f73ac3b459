/*
 * Builds read-only templates from the engine's catalog and saves or restores a template as a set
 * of values under fixed keys. Serialize stores the container, codecs and formats only by their
 * IDs, with Guid.Empty for an absent part. Deserialize resolves those IDs back through the export
 * service's lookup tables, so a round trip needs the same catalog loaded, and it always yields an
 * editable template.
 */
using System;
using System.Drawing;
using melveLia.MedullaClr;

namespace melveLia.MedullaClr.MediaClr.ExportClr
{
    /// <summary>
    /// The rest of ExportFileFormat (MediaFileExport.cs): the engine's read-only templates and
    /// saving a user template by the IDs of its parts.
    /// </summary>
    public partial class ExportFileFormat
    {
        /// <summary>
        /// Serialize and Deserialize pair each field with the same key here, so a key and both of
        /// its uses must change together.
        /// </summary>
        private static readonly Guid ValueID_ID = new Guid("3f8a2d61-9c4e-4b17-b5d0-1e6a7c9f2b41");
        private static readonly Guid ValueID_ModuleType = new Guid("3f8a2d61-9c4e-4b17-b5d0-1e6a7c9f2b42");
        private static readonly Guid ValueID_Name = new Guid("3f8a2d61-9c4e-4b17-b5d0-1e6a7c9f2b43");
        private static readonly Guid ValueID_Container = new Guid("3f8a2d61-9c4e-4b17-b5d0-1e6a7c9f2b44");
        private static readonly Guid ValueID_VideoCodec = new Guid("3f8a2d61-9c4e-4b17-b5d0-1e6a7c9f2b45");
        private static readonly Guid ValueID_AudioCodec = new Guid("3f8a2d61-9c4e-4b17-b5d0-1e6a7c9f2b46");
        private static readonly Guid ValueID_VideoFormat = new Guid("3f8a2d61-9c4e-4b17-b5d0-1e6a7c9f2b47");
        private static readonly Guid ValueID_AudioFormat = new Guid("3f8a2d61-9c4e-4b17-b5d0-1e6a7c9f2b48");
        private static readonly Guid ValueID_VideoSize = new Guid("3f8a2d61-9c4e-4b17-b5d0-1e6a7c9f2b49");
        private static readonly Guid ValueID_EncodeProfile = new Guid("3f8a2d61-9c4e-4b17-b5d0-1e6a7c9f2b4a");

        /// <summary>
        /// Every template made here is read-only, and the caller passes its parts already resolved,
        /// including the video and audio formats.
        /// </summary>
        internal static ExportFileFormat FromEngine(Guid id, Guid moduleType, string name, ExportContainer container, ExportCodec videoCodec, ExportCodec audioCodec,
            ExportFormat videoFormat, ExportFormat audioFormat, Size videoSize, Guid encodeProfile)
        {
            ExportFileFormat format = new ExportFileFormat();
            format.mID = id;
            format.mModuleType = moduleType;
            format.mName = name;
            format.mReadOnly = true;
            format.mContainer = container;
            format.mVideoCodec = videoCodec;
            format.mAudioCodec = audioCodec;
            format.mVideoFormat = videoFormat;
            format.mAudioFormat = audioFormat;
            format.mVideoSize = videoSize;
            format.mEncodeProfile = encodeProfile;
            return format;
        }

        /// <summary>
        /// A missing part is written as Guid.Empty. On reading, for example a template with no
        /// audio codec, FindCodec returns null unless the catalog holds that ID.
        /// </summary>
        private static Guid IdOf(ExportContainer v) { return v == null ? Guid.Empty : v.ID; }
        private static Guid IdOf(ExportCodec v) { return v == null ? Guid.Empty : v.ID; }
        private static Guid IdOf(ExportFormat v) { return v == null ? Guid.Empty : v.ID; }

        /// <summary>
        /// Writes the template into the writer's elements; its parts are kept by their IDs.
        /// </summary>
        public void Serialize(MedullaSerialization writer)
        {
            using (ValueSetObject e = writer.ObtainElements())
            {
                e.SetGuid(ValueID_ID, this.mID);
                e.SetGuid(ValueID_ModuleType, this.mModuleType);
                e.SetString(ValueID_Name, this.mName);
                e.SetGuid(ValueID_Container, IdOf(this.mContainer));
                e.SetGuid(ValueID_VideoCodec, IdOf(this.mVideoCodec));
                e.SetGuid(ValueID_AudioCodec, IdOf(this.mAudioCodec));
                e.SetGuid(ValueID_VideoFormat, IdOf(this.mVideoFormat));
                e.SetGuid(ValueID_AudioFormat, IdOf(this.mAudioFormat));
                // The size goes through MediaProperty under its own key instead of being set here
                // field by field.
                MediaProperty.SizeWriteTo(this.mVideoSize, e, ValueID_VideoSize);
                e.SetGuid(ValueID_EncodeProfile, this.mEncodeProfile);
            }
        }

        /// <summary>
        /// Reads a template written by Serialize as an editable one; parts the service doesn't
        /// know come back null. A non-empty context gives the template that ID instead.
        /// </summary>
        public void Deserialize(MedullaSerialization reader, MediaFileExportService exportService, Guid context)
        {
            using (ValueSetObject e = reader.ObtainElements())
            {
                // With context Guid.Empty the ID saved by Serialize is kept. Any other context
                // replaces it, and the saved ID is then ignored.
                this.mID = context != Guid.Empty ? context : e.GetGuid(ValueID_ID);
                this.mModuleType = e.GetGuid(ValueID_ModuleType);
                this.mName = e.GetString(ValueID_Name);
                // A read template is always editable, even one saved from a read-only engine
                // template, because Serialize stores no read-only flag.
                this.mReadOnly = false;
                // Each part is looked up in the service's tables, so those tables must already be
                // filled by its Load. An ID they lack gives null, and the template goes on without
                // that part.
                this.mContainer = exportService.FindContainer(e.GetGuid(ValueID_Container));
                this.mVideoCodec = exportService.FindCodec(e.GetGuid(ValueID_VideoCodec));
                this.mAudioCodec = exportService.FindCodec(e.GetGuid(ValueID_AudioCodec));
                this.mVideoFormat = exportService.FindFormat(e.GetGuid(ValueID_VideoFormat));
                this.mAudioFormat = exportService.FindFormat(e.GetGuid(ValueID_AudioFormat));
                MediaProperty.SizeReadFrom(out this.mVideoSize, e, ValueID_VideoSize);
                this.mEncodeProfile = e.GetGuid(ValueID_EncodeProfile);
            }
        }
    }
}
