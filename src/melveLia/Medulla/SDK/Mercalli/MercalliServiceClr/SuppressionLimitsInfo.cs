/*
 * Plain holder of the same six axis floats as AnalyzeFrameInfo plus a Scale float, with no logic.
 */
namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
    public class SuppressionLimitsInfo
    {
        public float XTranslate    ;
        public float YTranslate    ;
        public float ZTranslate    ;
        public float XRotation     ;
        public float YRotation     ;
        public float ZRotation     ;
        public float Scale;
    }
}
