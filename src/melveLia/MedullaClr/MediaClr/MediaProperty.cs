using System;
using System.Drawing;

namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// High level access object for object properties.
    /// </summary>
    public class MediaProperty
    {
        /// <summary>
        /// Holds no state of its own.
        /// </summary>
        public MediaProperty()
        {
        }

        /// <summary>Stores width and height under id as one ValueType_Size entry.</summary>
        public static unsafe void SizeWriteTo(Size size, ValueSetObject elements, Guid id)
        {
            int* v = stackalloc int[2];
            v[0] = size.Width;
            v[1] = size.Height;
            elements.SetData(id, MediaParam.ValueType_Size, new IntPtr(v), 2 * sizeof(int));
        }

        /// <summary>Reads what SizeWriteTo stored under id; Size.Empty without such an entry.</summary>
        public static unsafe void SizeReadFrom(out Size size, ValueSetObject elements, Guid id)
        {
            size = Size.Empty;
            if (!elements.Contains(id, MediaParam.ValueType_Size))
                return;
            int* v = stackalloc int[2];
            elements.GetData(id, MediaParam.ValueType_Size, new IntPtr(v), 2 * sizeof(int));
            size = new Size(v[0], v[1]);
        }

        public static void GuidWriteTo(Guid value, ValueSetObject elements, Guid id)
        {
            elements.SetGuid(id, value);
        }

        /// <summary>Reads the GUID stored under id; Guid.Empty without such an entry.</summary>
        public static void GuidReadFrom(out Guid value, ValueSetObject elements, Guid id)
        {
            value = elements.ContainsGuid(id) ? elements.GetGuid(id) : Guid.Empty;
        }
    }
}
