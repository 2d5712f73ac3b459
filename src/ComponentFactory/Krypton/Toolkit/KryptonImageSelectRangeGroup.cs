/*
 * A named set of image ranges; the grouped image selector shows one group at a time. A Heading
 * with slashes ("Looks/Warm") places the group under a path in the bread-crumb chooser.
 */
using System.ComponentModel;

namespace ComponentFactory.Krypton.Toolkit
{
    [ToolboxItem(false)]
    public class KryptonImageSelectRangeGroup : Component
    {
        public KryptonImageSelectRangeGroup()
        {
        }

        public KryptonImageSelectRangeGroup(string heading)
        {
            Heading = heading;
        }

        [DefaultValue("")]
        public string Heading { get; set; } = "";

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public KryptonImageSelectRangeCollection Ranges { get; } = new KryptonImageSelectRangeCollection();

        /// <summary>Shown by the combobox chooser.</summary>
        public override string ToString()
        {
            return Heading;
        }
    }
}
