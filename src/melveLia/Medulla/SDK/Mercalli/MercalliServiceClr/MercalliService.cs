/*
 * Keeps static, process-wide data for the stabilization service: an ordered array of three profile
 * identifiers built by the static constructor, and a GPU status that is checked only while it is
 * still zero.
 */
using System;

namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
    public partial class MercalliService
    {
        public static Guid[] Profiles
        {
            get { return mProfiles; }
        }
        private static Guid[] mProfiles;

        /// <summary>
        /// Returns true if at least one GPU was found.
        /// </summary>
        public static bool GPUAvalable
        {
            get
            {
                // Only a positive status reports a GPU; zero triggers UpdateGPUAvalableStatus
                // first, and negative values read as false.
                if (mGPUStatus == 0)
                    UpdateGPUAvalableStatus();
                return mGPUStatus > 0;
            }
        }
        private static int mGPUStatus = 0;

        static MercalliService()
        {
            mProfiles = new Guid[3];

            mProfiles[0] = MercalliParam.Profile_Universal2D;

            mProfiles[1] = MercalliParam.Profile_AI_3D;

            mProfiles[2] = MercalliParam.Profile_AI_2D;
        }
   }

}
