/*
 * Reads and writes typed values in a native value buffer. The instance Contains methods ask
 * whether the current value has a given MedullaValueType. Each static Set and Get pair takes a
 * type GUID and a raw pointer, checks that the GUID matches the C# type, and then writes or reads
 * the value directly at the pointer. Booleans have no type of their own; they are stored as SINT8
 * bytes holding 0 or 1. GUIDs are read through NativeGlobals.ToGuid.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using melveLia.MedullaClr;

namespace melveLia.MedullaClr
{
    public partial class ValueEditor : IValueEditorService, IDisposable
    {
        /// <summary>
        /// The native editor pointer and its modified counter; both start null in the constructor.
        /// </summary>
        private unsafe melveLia.Medulla.IValueEditor* Object;
        private unsafe melveLia.Medulla.IModifiedCounter* ModifiedCounter;

        private void DisposeManaged()
        {
            ReleaseNative();
        }

        public unsafe ValueEditor()
        {
            Object = null;
            ModifiedCounter = null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ContainsSINT8()
        {
            return Contains(MedullaValueType.SINT8);
        }

        public unsafe static void SetSINT8(sbyte value, Guid dataType, IntPtr data, int size)
        {
            // Only the type GUID is checked before the write, so the caller must supply a pointer
            // to storage of the matching width, here one byte. A mismatched GUID throws through
            // Medulla.NewExceptionHR with the parameter name, and nothing is written.
            if (dataType != MedullaValueType.SINT8)
            {
                throw Medulla.NewExceptionHR(-2147024809, "dataType");
            }
            *(sbyte*)data.ToPointer() = value;
        }

        public unsafe static sbyte GetSINT8(Guid dataType, IntPtr data, int size)
        {
            if (dataType != MedullaValueType.SINT8)
            {
                throw Medulla.NewExceptionHR(-2147024809, "dataType");
            }
            return *(sbyte*)data.ToPointer();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ContainsSINT16()
        {
            return Contains(MedullaValueType.SINT16);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ContainsSINT32()
        {
            return Contains(MedullaValueType.SINT32);
        }


        /// <summary>
        /// Same pattern with a four-byte write. FLOAT32 also uses four bytes, while SINT64 and
        /// FLOAT64 use eight.
        /// </summary>
        public unsafe static void SetSINT32(int value, Guid dataType, IntPtr data, int size)
        {
            if (dataType != MedullaValueType.SINT32)
            {
                throw Medulla.NewExceptionHR(-2147024809, "dataType");
            }
            *(int*)data.ToPointer() = value;
        }

        public unsafe static int GetSINT32(Guid dataType, IntPtr data, int size)
        {
            if (dataType != MedullaValueType.SINT32)
            {
                throw Medulla.NewExceptionHR(-2147024809, "dataType");
            }
            return *(int*)data.ToPointer();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ContainsSINT64()
        {
            return Contains(MedullaValueType.SINT64);
        }

        public unsafe static void SetSINT64(long value, Guid dataType, IntPtr data, int size)
        {
            if (dataType != MedullaValueType.SINT64)
            {
                throw Medulla.NewExceptionHR(-2147024809, "dataType");
            }
            *(long*)data.ToPointer() = value;
        }

        public unsafe static long GetSINT64(Guid dataType, IntPtr data, int size)
        {
            if (dataType != MedullaValueType.SINT64)
            {
                throw Medulla.NewExceptionHR(-2147024809, "dataType");
            }
            return *(long*)data.ToPointer();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ContainsFLOAT32()
        {
            return Contains(MedullaValueType.FLOAT32);
        }

        public unsafe static void SetFLOAT32(float value, Guid dataType, IntPtr data, int size)
        {
            if (dataType != MedullaValueType.FLOAT32)
            {
                throw Medulla.NewExceptionHR(-2147024809, "dataType");
            }
            *(float*)data.ToPointer() = value;
        }

        public unsafe static float GetFLOAT32(Guid dataType, IntPtr data, int size)
        {
            if (dataType != MedullaValueType.FLOAT32)
            {
                throw Medulla.NewExceptionHR(-2147024809, "dataType");
            }
            return *(float*)data.ToPointer();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ContainsFLOAT64()
        {
            return Contains(MedullaValueType.FLOAT64);
        }

        public unsafe static void SetFLOAT64(double value, Guid dataType, IntPtr data, int size)
        {
            if (dataType != MedullaValueType.FLOAT64)
            {
                throw Medulla.NewExceptionHR(-2147024809, "dataType");
            }
            *(double*)data.ToPointer() = value;
        }

        public unsafe static double GetFLOAT64(Guid dataType, IntPtr data, int size)
        {
            if (dataType != MedullaValueType.FLOAT64)
            {
                throw Medulla.NewExceptionHR(-2147024809, "dataType");
            }
            return *(double*)data.ToPointer();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ContainsBool()
        {
            // Checks for SINT8 because booleans are held as signed bytes. The result is therefore
            // true for any SINT8 value, boolean or not.
            return Contains(MedullaValueType.SINT8);
        }

        public unsafe static void SetBool([MarshalAs(UnmanagedType.U1)] bool value, Guid dataType, nint data, int size)
        {
            // Maps true to 1 and false to 0 before the type check; the masks only restate that
            // range.
            int byteValue = ((int)((byte)((value ? 1u : 0) & 1u)));
            var pointer = (IntPtr)data;
            var dt = dataType;
            if (dt != MedullaValueType.SINT8)
            {
                throw Medulla.NewExceptionHR(-2147024809, "dataType");
            }
            *(sbyte*)pointer.ToPointer() = (((sbyte)byteValue));
        }

        public void SetBool([MarshalAs(UnmanagedType.U1)] bool value)
        {
            int byteValue = ((int)((byte)((value ? 1u : 0) & 1u)));
            // Goes through the instance SetSINT8, so the editor's own SINT8 handling applies.
            this.SetSINT8(((sbyte)byteValue));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe static bool GetBool(Guid dataType, nint data, int size)
        {
            var pointer = (IntPtr)data;
            var dt = dataType;
            if (dt != MedullaValueType.SINT8)
            {
                throw Medulla.NewExceptionHR(-2147024809, "dataType");
            }
            // Any nonzero byte reads as true, so a stored -1 and a stored 2 both give true; only 0
            // gives false.
            return ((int)((byte)(((*(sbyte*)pointer.ToPointer()) == 0) ? 0u : 1u))) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetBool()
        {
            // Applies the same rule as the static GetBool: any nonzero value is true.
            return ((int)((byte)((this.GetSINT8() != 0) ? 1u : 0))) != 0;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ContainsGuid()
        {
            return Contains(MedullaValueType.GUID);

        }

        public unsafe static Guid GetGuid(Guid dataType, IntPtr data, int size)
        {
            if (dataType != MedullaValueType.GUID)
            {
                throw Medulla.NewExceptionHR(-2147024809, "dataType");
            }
            // Converts the native _GUID at the pointer into a managed Guid.
            return NativeGlobals.ToGuid((_GUID*)data.ToPointer());
        }

        public Guid GetValidGuid()
        {
            // An invalid value and a stored empty GUID both yield Guid.Empty.
            if (Valid)
            {
                return GetGuid();
            }
            return Guid.Empty;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ContainsString()
        {
            return Contains(MedullaValueType.UniString);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both paths end in ReleaseNative, either directly or through DisposeManaged.
            if (disposing)
            {
                DisposeManaged();
            }
            else
            {
                ReleaseNative();
            }
        }

        public void Dispose()
        {
            // KeepAlive stops the collector from treating this editor as dead before
            // SuppressFinalize has run.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
