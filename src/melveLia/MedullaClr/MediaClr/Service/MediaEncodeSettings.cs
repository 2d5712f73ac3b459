/*
 * Holds one complete export choice: container, video and audio codec, encode profile, the two
 * enabled flags, pixel depth and pixel size. It is checked against the MediaEncodeFormat
 * per-container lists. Encodeable tests each enabled stream. CorrectForAudio and CorrectForVideo
 * move the container to one that accepts the chosen codec, then reset the other stream's codec if
 * the new container rejects it. Settings are stored as named registry values, and
 * ReplaceEmptyFields fills empty GUIDs from Default. Equality compares all eight fields, but
 * ToString and the registry leave out PixelSize.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.Service
{
    public struct MediaEncodeSettings
    {
        /// <summary>
        /// MP4 with H264 and AAC, the NormalMedium profile, both streams on, 8-bit depth and no
        /// size; ReplaceEmptyFields takes its fallbacks from here.
        /// </summary>
        static public readonly MediaEncodeSettings Default = new MediaEncodeSettings(MediaParam.MediaContainerType_MP4,
                                                                                        MediaParam.MediaCodec_H264,
                                                                                        MediaParam.MediaCodec_AAC,
                                                                                        MediaParam.MediaObjectValue_EncodeProfile_NormalMedium,
                                                                                        true,
                                                                                        true,
                                                                                            DepthFormat.Int8,
                                                                                        System.Drawing.Size.Empty);



        /// <summary>
        /// Save writes the numeric value (Undefined 0, Int8 1, Int16 2), so reordering these
        /// members changes how stored settings load.
        /// </summary>
        public enum DepthFormat
        {
            Undefined,
            Int8,
            Int16
        }


        public Guid VideoCodec;
        public Guid AudioCodec;
        public Guid Container;
        public Guid EncodeProfile;

        public Boolean VideoEnabled;
        public Boolean AudioEnabled;

        public DepthFormat PixelDepth;
        public System.Drawing.Size PixelSize;


        /// <summary>
        /// The argument is not read. Unlike default(MediaEncodeSettings), which has PixelDepth
        /// Undefined, this constructor sets Int8.
        /// </summary>
        public MediaEncodeSettings(int v)
        {
            VideoCodec = Guid.Empty;
            AudioCodec = Guid.Empty;
            Container = Guid.Empty;
            EncodeProfile = Guid.Empty;
            VideoEnabled = false;
            AudioEnabled = false;
            PixelDepth = DepthFormat.Int8;
            PixelSize = System.Drawing.Size.Empty;
        }

        public MediaEncodeSettings(Guid container, Guid vidCodec, Guid audCodec,
                        Guid encProfile, Boolean vidEnabled, Boolean audEnabled,
                        DepthFormat pixelDepth, System.Drawing.Size pixelSize)
        {

            VideoCodec = vidCodec;
            AudioCodec = audCodec;
            Container = container;

            EncodeProfile = encProfile;
            VideoEnabled = vidEnabled;
            AudioEnabled = audEnabled;

            PixelDepth = pixelDepth;
            PixelSize = pixelSize;
        }


        /// <summary>
        /// Because this is a struct, the call changes only the copy it runs on; a value read from a
        /// property or readonly field is not updated in place.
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
        /// Empty fields in v match anything; AudioAAC, for example, matches any settings whose
        /// AudioCodec is AAC, whatever the container. v must not be null.
        /// </summary>
        public Boolean EqualIf(MediaEncodeFormat v)
        {

            if (v.Container != Guid.Empty && Container != v.Container) return false;
            if (v.VideoCodec != Guid.Empty && VideoCodec != v.VideoCodec) return false;
            if (v.AudioCodec != Guid.Empty && AudioCodec != v.AudioCodec) return false;
            return true;
        }

        /// <summary>
        /// Only the four GUIDs are filled; the enabled flags, PixelDepth and PixelSize keep their
        /// values.
        /// </summary>
        public void ReplaceEmptyFields()
        {

            if (EncodeProfile == Guid.Empty) EncodeProfile = Default.EncodeProfile;
            if (Container == Guid.Empty) Container = Default.Container;
            if (VideoCodec == Guid.Empty) VideoCodec = Default.VideoCodec;
            if (AudioCodec == Guid.Empty) AudioCodec = Default.AudioCodec;
        }

        public void CorrectForAudio()
        {

            // Example: MP4 with PCM16 fails here, because the MP4 audio list is AAC and AC-3. The
            // loop then skips MP4, finds PCM16 in MOV and switches to MOV. If no container accepts
            // the codec, Container stays as it was.
            if (MediaEncodeFormat.IndexOfAudioCodec(MediaEncodeFormat.GetAudioContainerFormats(Container), AudioCodec) < 0)
            {

                foreach (Guid cont in MediaEncodeFormat.GetContainers())
                {

                    if (MediaEncodeFormat.IndexOfAudioCodec(MediaEncodeFormat.GetAudioContainerFormats(cont), AudioCodec) >= 0)
                    {

                        Container = cont;
                        break;
                    }
                }
            }

            MediaEncodeFormat[] vid_formats = MediaEncodeFormat.GetVideoContainerFormats(Container);
            if (MediaEncodeFormat.IndexOfVideoCodec(vid_formats, VideoCodec) < 0)
            {

                // If Container is none of the three known containers, the list is empty and this
                // index throws IndexOutOfRangeException.
                VideoCodec = vid_formats[0].VideoCodec;
            }
        }

        public void CorrectForVideo()
        {

            // Example: AVI with H265 fails, and the loop picks MP4. PCM16 is then missing from the
            // MP4 audio list, so AudioCodec becomes AAC, the first MP4 audio entry.
            if (MediaEncodeFormat.IndexOfVideoCodec(MediaEncodeFormat.GetVideoContainerFormats(Container), VideoCodec) < 0)
            {

                foreach (Guid cont in MediaEncodeFormat.GetContainers())
                {

                    if (MediaEncodeFormat.IndexOfVideoCodec(MediaEncodeFormat.GetVideoContainerFormats(cont), VideoCodec) >= 0)
                    {

                        Container = cont;
                        break;
                    }
                }
            }

            MediaEncodeFormat[] aud_formats = MediaEncodeFormat.GetAudioContainerFormats(Container);
            if (MediaEncodeFormat.IndexOfAudioCodec(aud_formats, AudioCodec) < 0)
            {

                // As in CorrectForAudio, an unknown container makes this list empty and the index
                // throws.
                AudioCodec = aud_formats[0].AudioCodec;
            }
        }

        /// <summary>
        /// Flags are written as 1 or 0, GUIDs as strings and the depth as an int; PixelSize is not
        /// stored.
        /// </summary>
        public void Save(Microsoft.Win32.RegistryKey key)
        {

            key.SetValue("VideoEnabled", VideoEnabled ? 1 : 0);
            key.SetValue("AudioEnabled", AudioEnabled ? 1 : 0);

            key.SetValue("Container", Container.ToString());
            key.SetValue("VideoCodec", VideoCodec.ToString());
            key.SetValue("AudioCodec", AudioCodec.ToString());
            key.SetValue("EncodeProfile", EncodeProfile.ToString());
            key.SetValue("PixelDepth", (int)PixelDepth);
        }

        static public void DeleteValue(Microsoft.Win32.RegistryKey key)
        {

            // Passing false makes a missing value a no-op instead of an exception.
            key.DeleteValue("VideoEnabled", false);
            key.DeleteValue("AudioEnabled", false);

            key.DeleteValue("Container", false);
            key.DeleteValue("VideoCodec", false);
            key.DeleteValue("AudioCodec", false);
            key.DeleteValue("EncodeProfile", false);
            key.DeleteValue("PixelDepth", false);
        }

        /// <summary>
        /// The incoming Settings act as defaults, and only values present in the key overwrite
        /// them. The casts expect the types Save writes, so a value of another type throws
        /// InvalidCastException, and an unparsable GUID string throws FormatException.
        /// </summary>
        static public MediaEncodeSettings Load(Microsoft.Win32.RegistryKey key, MediaEncodeSettings Settings)
        {

            Object value = key.GetValue("VideoEnabled", null);
            if (value != null)
            {

                Settings.VideoEnabled = ((int)value != 0);
            }

            value = key.GetValue("AudioEnabled", null);
            if (value != null)
            {

                Settings.AudioEnabled = ((int)value != 0);
            }

            value = key.GetValue("Container", null);
            if (value != null)
            {

                Settings.Container = new Guid((string)value);
            }

            value = key.GetValue("VideoCodec", null);
            if (value != null)
            {

                Settings.VideoCodec = new Guid((string)value);
            }

            value = key.GetValue("AudioCodec", null);
            if (value != null)
            {

                Settings.AudioCodec = new Guid((string)value);
            }

            value = key.GetValue("EncodeProfile", null);
            if (value != null)
            {

                Settings.EncodeProfile = new Guid((string)value);
            }

            value = key.GetValue("PixelDepth", null);
            if (value != null)
            {

                Settings.PixelDepth = (DepthFormat)((int)value);
            }

            return Settings;
        }

        /// <summary>
        /// Only enabled streams are checked, so with both streams off the result is true even for
        /// an unknown container.
        /// </summary>
        static public Boolean Encodeable(MediaEncodeSettings v)
        {

            MediaEncodeFormat[] vidFormats = MediaEncodeFormat.GetVideoContainerFormats(v.Container);
            MediaEncodeFormat[] audFormats = MediaEncodeFormat.GetAudioContainerFormats(v.Container);

            if (v.AudioEnabled)
            {

                int index = MediaEncodeFormat.IndexOfAudioCodec(audFormats, v.AudioCodec);
                if (index < 0) return false;

            }

            if (v.VideoEnabled)
            {

                int index = MediaEncodeFormat.IndexOfVideoCodec(vidFormats, v.VideoCodec);
                if (index < 0) return false;
            }

            return true;
        }

        public override string ToString()
        {

            // The parts are joined with no separators, and PixelSize is left out, so two settings
            // that differ only in size print the same.
            return VideoEnabled.ToString() + AudioEnabled.ToString() + VideoCodec.ToString() + AudioCodec.ToString() + Container.ToString() + EncodeProfile.ToString() + PixelDepth.ToString();
        }

        public override bool Equals(object obj)
        {

            if (obj == null) return false;
            if (obj is MediaEncodeSettings == false) return false;
            return IsEquals(this, (MediaEncodeSettings)obj);
        }

        public override int GetHashCode()
        {
            // A constant keeps equal values hashing alike, as Equals requires, though every value
            // shares one hash.
            return 0;
        }

        /// <summary>
        /// PixelSize takes part in equality even though Save, Load and ToString ignore it.
        /// </summary>
        static public Boolean IsEquals(MediaEncodeSettings a, MediaEncodeSettings b)
        {

            return a.VideoCodec == b.VideoCodec &&
                    a.AudioCodec == b.AudioCodec &&
                    a.Container == b.Container &&
                    a.EncodeProfile == b.EncodeProfile &&
                    a.VideoEnabled == b.VideoEnabled &&
                    a.AudioEnabled == b.AudioEnabled &&
                    a.PixelDepth == b.PixelDepth &&
                    a.PixelSize == b.PixelSize;
        }

        /// <summary>
        /// Makes == a field-by-field value comparison instead of the default struct behaviour,
        /// where == is undefined.
        /// </summary>
        static public Boolean operator ==(MediaEncodeSettings a, MediaEncodeSettings b)
        {

            return IsEquals(a, b);
        }

        static public Boolean operator !=(MediaEncodeSettings a, MediaEncodeSettings b)
        {

            return IsEquals(a, b) == false;
        }
    };
}
