/*
 * Declares three UI enumerations: a three-level status, a type with None plus twelve kinds, and a
 * chart type with None plus fourteen kinds.
 */
namespace melveLia.MercalliUI
{
    public enum FlighAmatureStatus
    {
        Normal,
        Active,
        Warn
    }

    public enum FlighAmatureType
    {
        /// <summary>
        /// None is 0, so it is the default for unassigned values.
        /// </summary>
        None,

        Roll,
        Sensor,
        PlaneTranslation,
        GForce,
        Suppress,
        Wind,
        LeftVolt,
        RightVolt,
        CmosMap,
        Vibrations,
        Tilt,
        Test,
    }

    public enum PathologyChartType
    {
        None,
        TranslationXYCorrection,
        TranslationZCorrection,
        RotationXYCorrection,
        RotationZCorrection,
        RollershutterCorrection,
        ZoomInCorrection,
        Shake,
        TranslationXY,
        TranslationZ,
        RotationXY,
        RotationZ,
        ZoomIn,
        RollingShutter,
        InterestImage
    }
}
