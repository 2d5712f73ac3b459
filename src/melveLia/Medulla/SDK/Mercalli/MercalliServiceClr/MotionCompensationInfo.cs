/*
 * Plain holder of four TimeCode fields from the MediaClr namespace, frame and field counts, an
 * Interlaced flag and three required view scale floats, with no logic to keep them consistent.
 */
namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
    public class MotionCompensationInfo
    {
        public melveLia.MedullaClr.MediaClr.TimeCode FrameFirstTimeCode;
        public melveLia.MedullaClr.MediaClr.TimeCode FrameLastTimeCode;
        public melveLia.MedullaClr.MediaClr.TimeCode FieldLastTimeCode;
        public melveLia.MedullaClr.MediaClr.TimeCode FrameEndTimeCode;
        public int FrameCount;
        public int FieldCount;
        public bool Interlaced;
        public float MaxRequiredViewScale;
        public float MinRequiredViewScale;
        public float MedRequiredViewScale;
    }
}
