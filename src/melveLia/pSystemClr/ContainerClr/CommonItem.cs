using System;
using System.Collections.Generic;

namespace melveLia.pSystemClr.ContainerClr
{
    /// <summary>
    /// An entry of a choice list or tree: shown text, a Guid key, a free tag, child items and a
    /// property bag keyed by Guid.
    /// </summary>
    public class CommonItem
    {
        private readonly CommonItemCollection mItems = new CommonItemCollection();
        private readonly Dictionary<Guid, object> mProperties = new Dictionary<Guid, object>();

        public CommonItem(string text)
            : this(text, Guid.Empty, null)
        {
        }

        public CommonItem(string text, Guid key)
            : this(text, key, null)
        {
        }

        public CommonItem(string text, Guid key, object tag)
        {
            Text = text;
            Key = key;
            Tag = tag;
        }

        public string Text { get; set; }

        public Guid Key { get; set; }

        public object Tag { get; set; }

        public CommonItemCollection Items
        {
            get { return mItems; }
        }

        public Dictionary<Guid, object> Properties
        {
            get { return mProperties; }
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
