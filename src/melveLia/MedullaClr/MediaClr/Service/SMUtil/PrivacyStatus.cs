/*
 * Privacy choices for a video, with fixed values zero to two.
 */
namespace melveLia.MedullaClr.MediaClr.Service.SMUtil
{
    public enum PrivacyStatus
    {
        Private = 0,
        Public = 1,
        Unlisted = 2,
    }
}
