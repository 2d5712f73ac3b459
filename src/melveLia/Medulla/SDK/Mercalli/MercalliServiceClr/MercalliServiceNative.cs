/*
 * The native side of MercalliService: reading a GUID that the engine hands out, and asking the
 * engine once for its GPUs.
 */
using System;

using static melveLia.Medulla.SDK.Mercalli.CDeshakerNative;

namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
    public partial class MercalliService
    {
        /// <summary>
        /// Converts a native GUID; a null pointer gives Guid.Empty.
        /// </summary>
        public static unsafe Guid FromGUID(_GUID* g)
        {
            if (g == null)
                return Guid.Empty;
            return *(Guid*)g;
        }

        /// <summary>
        /// Sets the GPU status from the engine: 1 when it found a GPU, -1 when it found none, so
        /// the question is asked only once.
        /// </summary>
        private static void UpdateGPUAvalableStatus()
        {
            mGPUStatus = CDeshaker_GetGPUCount() > 0 ? 1 : -1;
        }
    }
}
