/*
 * Lists named container and codec choices for export. Video entries set a container and a video
 * codec, while audio entries set only an audio codec. An empty GUID means unset, which lets
 * AssignIf and ComposeFrom overlay a video entry and an audio entry into one format. The list
 * methods return either fixed per-container arrays or lists filtered by the
 * MediaExportSpecification availability flags. The IndexOf helpers search those arrays by codec
 * and return -1 on a miss, and MediaEncodeSettings relies on them to check and correct its fields.
 */
using System;
using System.Collections.Generic;

namespace melveLia.MedullaClr.MediaClr.Service
{
    public class MediaEncodeFormat
    {
        /// <summary>
        /// Video entries leave AudioCodec empty, so merging one over a format never overwrites the
        /// audio choice.
        /// </summary>
        static public readonly MediaEncodeFormat Mp4VideoH264 = new MediaEncodeFormat("AVC/H264 (mp4)", MediaParam.MediaContainerType_MP4, MediaParam.MediaCodec_H264, Guid.Empty);
        static public readonly MediaEncodeFormat MovVideoH264 = new MediaEncodeFormat("AVC/H264 (mov)", MediaParam.MediaContainerType_MOV, MediaParam.MediaCodec_H264, Guid.Empty);
        static public readonly MediaEncodeFormat Mp4VideoH265 = new MediaEncodeFormat("HEVC/H265 (mp4)", MediaParam.MediaContainerType_MP4, MediaParam.MediaCodec_H265, Guid.Empty);
        static public readonly MediaEncodeFormat MovVideoH265 = new MediaEncodeFormat("HEVC/H265 (mov)", MediaParam.MediaContainerType_MOV, MediaParam.MediaCodec_H265, Guid.Empty);
        static public readonly MediaEncodeFormat MovVideoProRes = new MediaEncodeFormat("ProRes (mov)", MediaParam.MediaContainerType_MOV, MediaParam.MediaCodec_PRORES, Guid.Empty);
        static public readonly MediaEncodeFormat MovVideoMJpeg = new MediaEncodeFormat("MJpeg (mov)", MediaParam.MediaContainerType_MOV, MediaParam.MediaCodec_MJPEG, Guid.Empty);
        static public readonly MediaEncodeFormat AviIntel420 = new MediaEncodeFormat("Intel420 (avi)", MediaParam.MediaContainerType_AVI, MediaParam.MediaCodec_Intel420, Guid.Empty);
        static public readonly MediaEncodeFormat AviCanopusHQ = new MediaEncodeFormat("CanopusHQ (avi)", MediaParam.MediaContainerType_AVI, MediaParam.MediaCodec_CanopusHQ, Guid.Empty);
        static public readonly MediaEncodeFormat AviCanopusHQX = new MediaEncodeFormat("CanopusHQX (avi)", MediaParam.MediaContainerType_AVI, MediaParam.MediaCodec_CanopusHQX, Guid.Empty);

        /// <summary>
        /// Audio entries leave Container and VideoCodec empty, so merging one over a video entry
        /// supplies only the audio codec.
        /// </summary>
        static public readonly MediaEncodeFormat AudioAAC = new MediaEncodeFormat("AAC", Guid.Empty, Guid.Empty, MediaParam.MediaCodec_AAC);
        static public readonly MediaEncodeFormat AudioPCM16 = new MediaEncodeFormat("PCM 16bit", Guid.Empty, Guid.Empty, MediaParam.MediaCodec_PCM16LE);
        static public readonly MediaEncodeFormat AudioAC3 = new MediaEncodeFormat("AC-3", Guid.Empty, Guid.Empty, MediaParam.MediaCodec_AC3);
        static public readonly MediaEncodeFormat AudioALAC = new MediaEncodeFormat("Lossless (ALAC)", Guid.Empty, Guid.Empty, MediaParam.MediaCodec_ALAC);


        public String Text { get; set; }

        /// <summary>
        /// These are public mutable fields on shared static instances, so assigning one on a static
        /// entry changes it for every user of that entry.
        /// </summary>
        public Guid VideoCodec;
        public Guid AudioCodec;
        public Guid Container;


        /// <summary>
        /// Starts with every GUID empty and Text empty, as ComposeFrom needs for its overlay.
        /// </summary>
        public MediaEncodeFormat()
        {
            Text = "";
            Container = Guid.Empty;
            VideoCodec = Guid.Empty;
            AudioCodec = Guid.Empty;
        }

        public MediaEncodeFormat(String text, Guid container, Guid videoCodec, Guid audioCodec)
        {
            Text = text;
            Container = container;
            VideoCodec = videoCodec;
            AudioCodec = audioCodec;
        }

        /// <summary>
        /// Copies only non-empty GUIDs and ignores null; Text is never copied.
        /// </summary>
        public void AssignIf(MediaEncodeFormat v)
        {

            if (v != null)
            {
                if (v.Container != Guid.Empty) Container = v.Container;
                if (v.VideoCodec != Guid.Empty) VideoCodec = v.VideoCodec;
                if (v.AudioCodec != Guid.Empty) AudioCodec = v.AudioCodec;
            }
        }

        /// <summary>
        /// Example: passing Mp4VideoH264 and AudioAAC gives container MP4, video H264 and audio
        /// AAC. Text stays empty because AssignIf leaves it alone. The second argument wins any
        /// field that both set.
        /// </summary>
        static public MediaEncodeFormat ComposeFrom(MediaEncodeFormat vid, MediaEncodeFormat aud)
        {

            MediaEncodeFormat sett = new MediaEncodeFormat();
            if (vid != null) sett.AssignIf(vid);
            if (aud != null) sett.AssignIf(aud);
            return sett;
        }

        static public MediaEncodeFormat[] GetVideoFormats()
        {
            List<MediaEncodeFormat> outp = new List<MediaEncodeFormat>();

            // A new specification is created on each call, so the availability flags are read
            // afresh every time.
            MediaExportSpecification ea = new MediaExportSpecification();
            // The H264 and MJpeg entries are always listed; H265, ProRes and the three AVI codecs
            // appear only when their flags are set.
            outp.Add(Mp4VideoH264);
            outp.Add(MovVideoH264);
            if (ea.EncCodecH265_Availabale)
            {
                outp.Add(Mp4VideoH265);
                outp.Add(MovVideoH265);
            }
            outp.Add(MovVideoMJpeg);
            if (ea.EncCodecAppleProRes_Availabale)
            {
                outp.Add(MovVideoProRes);
            }

            if (ea.EncCodecCanopusHQ_Availabale) outp.Add(AviCanopusHQ);
            if (ea.EncCodecCanopusHQX_Availabale) outp.Add(AviCanopusHQX);
            if (ea.EncCodecIntel420_Availabale) outp.Add(AviIntel420);

            return outp.ToArray();
        }


        /// <summary>
        /// A reduced list: H264 always, and H265 for both containers when available.
        /// </summary>
        static public MediaEncodeFormat[] GetHxVideoFormats()
        {
            List<MediaEncodeFormat> outp = new List<MediaEncodeFormat>();

            MediaExportSpecification ea = new MediaExportSpecification();
            outp.Add(Mp4VideoH264);
            outp.Add(MovVideoH264);
            if (ea.EncCodecH265_Availabale)
            {
                outp.Add(Mp4VideoH265);
                outp.Add(MovVideoH265);
            }

            return outp.ToArray();
        }

        static public MediaEncodeFormat[] GetAudioFormats()
        {
            List<MediaEncodeFormat> outp = new List<MediaEncodeFormat>();

            MediaExportSpecification ea = new MediaExportSpecification();
            // AAC and PCM16 are always offered, while ALAC and AC-3 depend on their flags.
            outp.Add(AudioAAC);
            outp.Add(AudioPCM16);

            if (ea.EncCodecAppleALAC_Availabale) outp.Add(AudioALAC);
            if (ea.EncCodecAC3_Availabale) outp.Add(AudioAC3);

            return outp.ToArray();
        }

        /// <summary>
        /// This method and the per-container lists below are fixed arrays that check no
        /// availability flag, so they can include codecs that GetVideoFormats or GetAudioFormats
        /// would leave out.
        /// </summary>
        static public MediaEncodeFormat[] GetHxAudioFormats()
        {

            return new MediaEncodeFormat[] { AudioAAC, AudioPCM16 };
        }

        static public MediaEncodeFormat[] GetAviAudioFormats()
        {

            return new MediaEncodeFormat[] { AudioPCM16 };
        }

        static public MediaEncodeFormat[] GetAviVideoFormats()
        {

            return new MediaEncodeFormat[] { AviIntel420, AviCanopusHQ, AviCanopusHQX };
        }

        static public MediaEncodeFormat[] GetMovAudioFormats()
        {

            return new MediaEncodeFormat[] { AudioPCM16, AudioAAC, AudioAC3, AudioALAC };
        }

        static public MediaEncodeFormat[] GetMovVideoFormats()
        {
            return new MediaEncodeFormat[] { MovVideoH264, MovVideoH265, MovVideoProRes, MovVideoMJpeg };
        }

        static public MediaEncodeFormat[] GetMp4AudioFormats()
        {

            return new MediaEncodeFormat[] { AudioAAC, AudioAC3 };
        }

        static public MediaEncodeFormat[] GetMp4VideoFormats()
        {
            return new MediaEncodeFormat[] { Mp4VideoH264, Mp4VideoH265 };
        }

        /// <summary>
        /// The order MP4, MOV, AVI decides which container the MediaEncodeSettings correction
        /// methods choose first when several accept a codec.
        /// </summary>
        static public Guid[] GetContainers()
        {

            return new[] { MediaParam.MediaContainerType_MP4, MediaParam.MediaContainerType_MOV, MediaParam.MediaContainerType_AVI };
        }

        /// <summary>
        /// Any other GUID, including an empty one, yields an empty array, so IndexOfVideoCodec on
        /// the result returns -1.
        /// </summary>
        static public MediaEncodeFormat[] GetVideoContainerFormats(Guid container)
        {

            if (container == MediaParam.MediaContainerType_MP4) return GetMp4VideoFormats();
            if (container == MediaParam.MediaContainerType_MOV) return GetMovVideoFormats();
            if (container == MediaParam.MediaContainerType_AVI) return GetAviVideoFormats();
            return new MediaEncodeFormat[0];
        }

        static public MediaEncodeFormat[] GetAudioContainerFormats(Guid container)
        {

            if (container == MediaParam.MediaContainerType_MP4) return GetMp4AudioFormats();
            if (container == MediaParam.MediaContainerType_MOV) return GetMovAudioFormats();
            if (container == MediaParam.MediaContainerType_AVI) return GetAviAudioFormats();
            return new MediaEncodeFormat[0];
        }

        /// <summary>
        /// Scans from the end because of the pre-decrement. In { Mp4VideoH264, Mp4VideoH265 },
        /// searching for H265 returns 1 and searching for ProRes falls to -1. An empty array
        /// returns -1 without a scan, and a null array or element throws.
        /// </summary>
        static public int IndexOfVideoCodec(MediaEncodeFormat[] formats, Guid codec)
        {

            int count = formats.Length;
            while ((--count) >= 0)
            {

                if (formats[count].VideoCodec == codec) break;
            }

            return count;
        }

        /// <summary>
        /// Searches the audio codec the same way, from the end, returning -1 on a miss.
        /// </summary>
        static public int IndexOfAudioCodec(MediaEncodeFormat[] formats, Guid codec)
        {

            int count = formats.Length;
            while ((--count) >= 0)
            {

                if (formats[count].AudioCodec == codec) break;
            }

            return count;
        }
    };
}
