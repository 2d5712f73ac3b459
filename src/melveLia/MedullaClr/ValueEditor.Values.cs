using System;
using System.Text;
using melveLia.pSystemClr;

namespace melveLia.MedullaClr
{
    /// <summary>
    /// Typed access to the edited entry on top of GetData and SetData, in the layouts ValueSet
    /// uses: scalars as they are, strings as UTF-16 without terminator.
    /// </summary>
    public unsafe partial class ValueEditor
    {
        public float GetFLOAT32()
        {
            float value = 0;
            GetData(MedullaValueType.FLOAT32, new IntPtr(&value), sizeof(float));
            return value;
        }

        public void SetFLOAT32(float value)
        {
            SetData(MedullaValueType.FLOAT32, new IntPtr(&value), sizeof(float));
        }

        public double GetFLOAT64()
        {
            double value = 0;
            GetData(MedullaValueType.FLOAT64, new IntPtr(&value), sizeof(double));
            return value;
        }

        public void SetFLOAT64(double value)
        {
            SetData(MedullaValueType.FLOAT64, new IntPtr(&value), sizeof(double));
        }

        public void SetGuid(Guid value)
        {
            SetData(MedullaValueType.GUID, new IntPtr(&value), sizeof(Guid));
        }

        /// <summary>Writes the 16 bytes of a GUID at data once the type tag matches GUID.</summary>
        public static void SetGuid(Guid value, Guid dataType, IntPtr data, int size)
        {
            if (dataType != MedullaValueType.GUID)
            {
                throw Medulla.NewExceptionHR(-2147024809, "dataType");
            }
            *(Guid*)data.ToPointer() = value;
        }

        /// <summary>Null when the entry holds no string.</summary>
        public string GetString()
        {
            if (!ContainsString())
                return null;
            int size = GetData(MedullaValueType.UniString, IntPtr.Zero, 0);
            byte[] bytes = new byte[size];
            fixed (byte* p = bytes)
                GetData(MedullaValueType.UniString, new IntPtr(p), size);
            return Encoding.Unicode.GetString(bytes);
        }

        public void SetString(string value)
        {
            byte[] bytes = Encoding.Unicode.GetBytes(value ?? string.Empty);
            fixed (byte* p = bytes)
                SetData(MedullaValueType.UniString, new IntPtr(p), bytes.Length);
        }

        /// <summary>True or False from the stored bool; Undefined when the entry holds none.</summary>
        public TripleBoolean GetTripleBoolean()
        {
            if (!ContainsBool())
                return TripleBoolean.Undefined;
            return GetBool() ? TripleBoolean.True : TripleBoolean.False;
        }
    }
}
