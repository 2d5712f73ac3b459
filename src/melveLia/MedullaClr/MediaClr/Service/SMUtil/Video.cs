/*
 * Holds a list of video entries with title, description and privacy, stored as an XML file through
 * XmlSerializer. Save writes the whole list to the file. Load reads it back and turns relative
 * file names into paths under the settings file's folder.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace melveLia.MedullaClr.MediaClr.Service.SMUtil
{
    public class Video
    {
        public string FileName { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public PrivacyStatus Privacy { get; set; }
    }

    public class VideoCollection : List<Video>
    {
        /// <summary>
        /// Overwrites any existing file, and the writer is closed even if serialization throws.
        /// </summary>
        public void Save(string settingsFileName)
        {            
            StreamWriter writer = new StreamWriter(settingsFileName);

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(VideoCollection));
                serializer.Serialize(writer, this);
            }
            finally
            {
                writer.Close();
            }
        }

        public static VideoCollection Load(string settingsFileName)
        {
            StreamReader reader = new StreamReader(settingsFileName);

            try
            {
                // Full path requirement!!!
                string direcotry = Path.GetDirectoryName(settingsFileName);

                XmlSerializer serializer = new XmlSerializer(typeof(VideoCollection));
                VideoCollection settings = (VideoCollection)serializer.Deserialize(reader);

                foreach (Video file in settings)
                {
                    // Rooted names stay as they are; with settings file videos/list.xml, the entry
                    // clip.mp4 becomes videos/clip.mp4.
                    if (!Path.IsPathRooted(file.FileName))
                        file.FileName = Path.Combine(direcotry, file.FileName);

                }

                return settings;
            }
            finally
            {
                reader.Close();
            }
        }
    }
}
