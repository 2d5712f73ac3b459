/*
 * A run of images of the selector's image list, from ImageIndexStart to ImageIndexEnd inclusive,
 * shown under its Heading.
 */
using System.ComponentModel;

namespace ComponentFactory.Krypton.Toolkit
{
    [ToolboxItem(false)]
    public class KryptonImageSelectRange : Component
    {
        public KryptonImageSelectRange()
        {
        }

        public KryptonImageSelectRange(string heading, int imageIndexStart, int imageIndexEnd)
        {
            Heading = heading;
            ImageIndexStart = imageIndexStart;
            ImageIndexEnd = imageIndexEnd;
        }

        [DefaultValue("")]
        public string Heading { get; set; } = "";

        [DefaultValue(-1)]
        public int ImageIndexStart { get; set; } = -1;

        [DefaultValue(-1)]
        public int ImageIndexEnd { get; set; } = -1;
    }
}
