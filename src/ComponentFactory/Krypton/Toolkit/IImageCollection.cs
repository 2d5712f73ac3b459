/*
 * The images of an IImageList, reachable by index.
 */
using System.Collections;
using System.Drawing;

namespace ComponentFactory.Krypton.Toolkit
{
    public interface IImageCollection : IList
    {
        new Image this[int index] { get; set; }
    }
}
