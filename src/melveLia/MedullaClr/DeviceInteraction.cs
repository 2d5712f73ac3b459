/*
 * Holds the state of one device interaction: flag bits that say which operations are allowed,
 * native pointers to the interaction and to its settings, data and events, and three axis readings
 * X, Y and Z. Each axis is a TranslateValue. Its range decides both whether the axis counts as
 * disabled and how its raw value maps to a normalized float. The per-axis properties return those
 * results and keep the instance alive across the read. Every disposal path runs Cleanup.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;


namespace melveLia.MedullaClr
{
    public partial class DeviceInteraction : IDisposable
    {
        /// <summary>
        /// A raw axis reading together with its range. An axis is usable only when MaxValue is
        /// positive and greater than MinValue; IsDisabled and Normalized both apply this same test.
        /// </summary>
        public struct TranslateValue
        {
            public int MaxValue;

            public int MinValue;

            public int Value;

            public bool IsDisabled
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get
                {
                    int disabled = 0;
                    int maxValue = MaxValue;
                    if (maxValue <= MinValue || maxValue <= 0)
                    {
                        disabled = 1;
                    }
                    return ((uint)((byte)((uint)disabled & 1u))) != 0u;
                }
            }

            public float Normalized
            {
                get
                {
                    int maxValue = MaxValue;
                    float result;
                    if (maxValue <= MinValue || maxValue <= 0)
                    {
                        result = 0f;
                    }
                    else
                    {
                        int value = this.Value;
                        // Zero and positive values are divided by MaxValue. Negative values have
                        // their sign flipped and are divided by MinValue. Example with MinValue
                        // -100 and MaxValue 200: Value 50 gives 0.25, and Value -50 gives 50 /
                        // -100 = -0.5.
                        result = ((value >= 0) ? ((float)value / (float)maxValue) : ((float)(-value) / 
                            (float)MinValue));
                    }
                    return result;
                }
            }
        }

        private DeviceInteractionFlags mFlags;

        private unsafe melveLia.Medulla.MedullaDevices.IMedullaDeviceInteraction* mDI;

        private unsafe melveLia.Medulla.IValueSet* mSettings;

        private unsafe melveLia.Medulla.IValueSet* mData;

        private unsafe melveLia.Medulla.IPop* mEvents;

        private TranslateValue mX;

        private TranslateValue mY;

        private TranslateValue mZ;

        private void DisposeManaged()
        {
            Cleanup();
        }

        private void ReleaseNative()
        {
            Cleanup();
        }

        public bool TranslateXYZAllowed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // True only when every bit of TranslateXYZ is set in mFlags, not when just one of
                // them is.
                return ((uint)((byte)((mFlags & DeviceInteractionFlags.TranslateXYZ) == DeviceInteractionFlags.TranslateXYZ ? 1u : 0))) != 0u;
            }
        }

        public bool DataMapAllowed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Tests bit 4 (value 16) of the flags. With mFlags 0x30, both this property and
                // EventsAllowed are true.
                return ((uint)((byte)(((int)mFlags >> 4) & 1))) != 0u;
            }
        }

        public bool EventsAllowed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Tests bit 5 (value 32) of the flags.
                return ((uint)((byte)(((int)mFlags >> 5) & 1))) != 0u;
            }
        }

        public float NormalizedX
        {
            get
            {
                float normalized = mX.Normalized;
                GC.KeepAlive(this);
                return normalized;
            }
        }

        public float NormalizedY
        {
            get
            {
                float normalized = mY.Normalized;
                GC.KeepAlive(this);
                return normalized;
            }
        }

        public float NormalizedZ
        {
            get
            {
                float normalized = mZ.Normalized;
                GC.KeepAlive(this);
                return normalized;
            }
        }

        public float IsDisabledX
        {
            get
            {
                // Reports the disabled state as a float of 1 or 0 rather than as a bool.
                float value = (mX.IsDisabled) ? 1 : 0;
                GC.KeepAlive(this);
                return value;
            }
        }

        public float IsDisabledY
        {
            get
            {
                float value = (mY.IsDisabled) ? 1 : 0;
                GC.KeepAlive(this);
                return value;
            }
        }

        public float IsDisabledZ
        {
            get
            {
                float value = (mZ.IsDisabled) ? 1 : 0;
                GC.KeepAlive(this);
                return value;
            }
        }

        public TranslateValue TX
        {
            get
            {
                // Returns a copy of the struct, so changing the result leaves mX unchanged.
                return mX;
            }
        }

        public TranslateValue TY
        {
            get
            {
                return mY;
            }
        }

        public TranslateValue TZ
        {
            get
            {
                return mZ;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Cleanup();
            }
            else
            {
                Cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
