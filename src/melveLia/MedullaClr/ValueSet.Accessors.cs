/*
 * Typed getters and setters of ValueSet that turn each value into a pointer and a byte count and
 * pass them to the abstract GetData and SetData, so derived sets only move raw bytes. Scalars
 * share one generic pair of helpers, while strings and rectangles handle their sizes themselves.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace melveLia.MedullaClr
{
    /// <summary>
    /// Typed access on top of GetData and SetData. A missing entry reads as the type's default;
    /// bool is kept as one SINT8 byte and strings as UTF-16 without terminator.
    /// </summary>
    public abstract partial class ValueSet : IDisposable
    {
        /// <summary>
        /// Works for any unmanaged T because both its address and sizeof(T) can be taken; the local
        /// starts at default(T), and that is what comes back when GetData writes nothing into it.
        /// </summary>
        private unsafe T GetScalar<T>(Guid id, Guid type) where T : unmanaged
        {
            T value = default(T);
            GetData(id, type, new IntPtr(&value), sizeof(T));
            return value;
        }

        private unsafe void SetScalar<T>(Guid id, Guid type, T value) where T : unmanaged
        {
            SetData(id, type, new IntPtr(&value), sizeof(T));
        }

        /// <summary>
        /// Any non-zero byte reads as true, while SetBool only ever writes 1 or 0.
        /// </summary>
        public bool GetBool(Guid id) { return GetScalar<sbyte>(id, MedullaValueType.SINT8) != 0; }
        public void SetBool(Guid id, bool value) { SetScalar<sbyte>(id, MedullaValueType.SINT8, (sbyte)(value ? 1 : 0)); }
        public int GetSINT32(Guid id) { return GetScalar<int>(id, MedullaValueType.SINT32); }
        public void SetSINT32(Guid id, int value) { SetScalar(id, MedullaValueType.SINT32, value); }
        public float GetFLOAT32(Guid id) { return GetScalar<float>(id, MedullaValueType.FLOAT32); }
        public void SetFLOAT32(Guid id, float value) { SetScalar(id, MedullaValueType.FLOAT32, value); }
        public double GetFLOAT64(Guid id) { return GetScalar<double>(id, MedullaValueType.FLOAT64); }
        public void SetFLOAT64(Guid id, double value) { SetScalar(id, MedullaValueType.FLOAT64, value); }
        public Guid GetGuid(Guid id) { return GetScalar<Guid>(id, MedullaValueType.GUID); }
        public void SetGuid(Guid id, Guid value) { SetScalar(id, MedullaValueType.GUID, value); }

        /// <summary>Null when no string is stored under id.</summary>
        public unsafe string GetString(Guid id)
        {
            if (!Contains(id, MedullaValueType.UniString))
                return null;
            // A call with no buffer and size 0 yields the byte count, for example 4 for "ab", so
            // the second call fills an array of exactly that size.
            int size = GetData(id, MedullaValueType.UniString, IntPtr.Zero, 0);
            byte[] bytes = new byte[size];
            fixed (byte* p = bytes)
                GetData(id, MedullaValueType.UniString, new IntPtr(p), size);
            return Encoding.Unicode.GetString(bytes);
        }

        public unsafe void SetString(Guid id, string value)
        {
            // A null value is stored as an empty string of zero bytes.
            byte[] bytes = Encoding.Unicode.GetBytes(value ?? string.Empty);
            fixed (byte* p = bytes)
                SetData(id, MedullaValueType.UniString, new IntPtr(p), bytes.Length);
        }

        /// <summary>Returns 0 when found, 1 when the default was used.</summary>
        public unsafe int GetRectangle(Guid id, out System.Drawing.Rectangle value, System.Drawing.Rectangle defaultValue)
        {
            // The out value is set first so that the early return still hands back the default;
            // the four ints become X, Y, Width and Height in that order.
            value = defaultValue;
            if (!ContainsRectangle(id))
                return 1;
            int* r = stackalloc int[4];
            GetData(id, MedullaValueType.ValueType_Rectangle_SINT32, new IntPtr(r), 4 * sizeof(int));
            value = new System.Drawing.Rectangle(r[0], r[1], r[2], r[3]);
            return 0;
        }
    }
}
