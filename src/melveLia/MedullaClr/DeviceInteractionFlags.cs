using System;

namespace melveLia.MedullaClr
{
    /// <summary>
    /// What an input device interaction may do: translate along X, Y and Z (bits 0 to 2), map
    /// data (bit 4) and send events (bit 5).
    /// </summary>
    [Flags]
    public enum DeviceInteractionFlags
    {
        TranslateXYZ = 0x07,
        DataMap = 0x10,
        Events = 0x20,
    }
}
