/*
 * Plain holder of a MeanError float, an Iterations count and seven float arrays, each null until
 * assigned; no logic.
 */
namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
    public class UnjelloFrameInfo
    {
        public float MeanError;
        public int Iterations;
        public float[] TrajTx;
        public float[] TrajTy;
        public float[] TrajRz;
        public float[] MapUX;
        public float[] MapUY;
        public float[] MapVX;
        public float[] MapVY;
    }

}
