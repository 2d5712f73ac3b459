/*
 * Mutable holder that repeats the six translation and rotation floats of AnalyzeFrameInfo, then
 * adds RS values, zoom values, an iteration count and a range flag; it has no logic.
 */
namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
    public class DeshakeFrameInfo
    {
        public float XTranslate;
        public float YTranslate;
        public float ZTranslate;
        public float XRotation;
        public float YRotation;
        public float ZRotation;
        public float RSTranslateX;
        public float RSTranslateY;
        public float RSError;
        public float RSSpeed;
        public float RequiredZoomIn;
        public float ZoomIn;
        public int RSIterations;
        public bool InRange;
    }

}
