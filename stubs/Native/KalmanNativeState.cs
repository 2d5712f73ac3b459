// Stand-in for the native pMath Kalman filter state (value/velocity model): the state vector,
// its 2x2 covariance and the noise terms, 11 doubles = 88 bytes as KalmanSVf64 allocates.
namespace melveLia.pMath
{
    public unsafe struct KalmanNativeState
    {
        public double X;        // value
        public double V;        // velocity
        public double P00, P01, P10, P11;
        public double ProcessNoise;
        public double MeasurementNoise;
        public double Time;
        public double Gain0, Gain1;

        /// <summary>Constructs in place: value and velocity 0, unit covariance and noise.</summary>
        public static KalmanNativeState* Construct(KalmanNativeState* s)
        {
            *s = default(KalmanNativeState);
            s->P00 = 1.0;
            s->P11 = 1.0;
            s->ProcessNoise = 1.0;
            s->MeasurementNoise = 1.0;
            return s;
        }

        public static double* Value(KalmanNativeState* s) => &s->X;

        public static double* Velocity(KalmanNativeState* s) => &s->V;

        /// <summary>Variance of the value estimate.</summary>
        public static double* Variance(KalmanNativeState* s) => &s->P00;
    }
}
