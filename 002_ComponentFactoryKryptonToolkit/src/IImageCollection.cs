/*
 * The images of an IImageList, reachable by index or by key.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;

namespace ComponentFactory.Krypton.Toolkit
{
    public interface IImageCollection : IList
    {
        new Image this[int index] { get; set; }
        Image this[string key] { get; }
        StringCollection Keys { get; }

        void Add(Image image);
        void Add(string key, Image image);
        int IndexOfKey(string key);
        void RemoveByKey(string key);
    }
}
