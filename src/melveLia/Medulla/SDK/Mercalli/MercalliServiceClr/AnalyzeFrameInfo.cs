/*
 * Plain holder of six public floats, a translation and a rotation on each of X, Y and Z, with no
 * logic.
 */
namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
    public class AnalyzeFrameInfo
    {
        public float XTranslate    ;
        public float YTranslate    ;
        public float ZTranslate    ;
        public float XRotation     ;
        public float YRotation     ;
        public float ZRotation     ;
    }
}
