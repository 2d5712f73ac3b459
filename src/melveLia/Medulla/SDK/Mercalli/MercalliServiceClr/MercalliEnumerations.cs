namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
    /// <summary>
    /// How the image border is treated after stabilization. Crop, Smooth, Protect and Raw stand for
    /// the BorderAvoidMode_Crop, _DynCrop, _Suppress and _Raw identifiers of MercalliParam.
    /// </summary>
    public enum BorderMode
    {
        None,
        Crop,
        Smooth,
        Protect,
        Raw,
        Avoid,
        Box,
        FullArea,
    }

    /// <summary>
    /// Fill of the uncovered border area; one value per BorderFill_ identifier of MercalliParam.
    /// </summary>
    public enum BorderFillMode
    {
        Off,
        Inpaint,
        Reflect,
        Replicate,
    }

    public enum ColorEnhancerMode
    {
        Disabled,
        Advanced,
        Intensive,
        Lines,
    }

    /// <summary>
    /// A default that is either taken over from the settings (Inherit) or switched on (Okay). Cast
    /// one to one to and from the engine's InheritBool_Enum.
    /// </summary>
    public enum InheritBool
    {
        Inherit,
        Okay,
    }

    public enum MercalliAnalyzeAbortMode
    {
        AdjustRangeOrDiscard,
    }

    /// <summary>
    /// Range an analysis covers: the clip's cut range, or the span a processing run needs.
    /// </summary>
    public enum MercalliAnalyzeRangeMode
    {
        ClipRange,
        Process,
    }

    public enum MercalliAnalyzeLevel
    {
        Normal,
        Export,
        MotionEstimation,
        ScanStabilization,
    }

    public enum ValueOfChange
    {
        AsLastSelected,
    }

    public enum UnjelloTRemoveVibrationMode
    {
        LOW,
        MEDIUM,
        HIGH,
        EXTREM_HIGH,
    }

    public enum UnjelloTRemoveWavesMode
    {
        MEDIUM,
        LONG,
        EXTREM_LONG,
    }

    /// <summary>
    /// The service setting a settings control is bound to. None binds nothing.
    /// </summary>
    public enum SettingsOption
    {
        None,
        Profile,
        Border,
        BorderAvoid,
        Rs,
        UnjelloT,
        VirtualStabilization,
        DynamicCamera,
        DynamicCameraEnabled,
        Suppress,
        SuppressEnabled,
        Preserve,
        EdgeZoom,
        VideoColorFill,
        VideoColorFilling,
        VideoSharpIntensity,
        ViewScale,
        DynScaleFactor,
        Translation,
        ScaleAutoLimit,
        TranslateAutoLimit,
        ApplyRollAuto,
        AverageRollAuto,
        SmoothingAutoX,
        SmoothingAutoY,
        SmoothingAutoZoom,
        SmoothingAverageX,
        SmoothingAverageY,
        SmoothingAverageZoom,
        XRotationSmooth,
        XRotationSmoothing,
        XRotationSmoothingEnabled,
        YRotationSmooth,
        YRotationSmoothing,
        YRotationSmoothingEnabled,
        ZRotationSmooth,
        ZRotationSmoothing,
        ZRotationSmoothingEnabled,
        ZoomSmooth,
        ZoomSmoothing,
        ZoomSmoothingEnabled,
            // Other names the controls use for the same two switches: camera smoothing is the
        // virtual stabilization switch, rolling-shutter compensation the Rs switch.
        SmoothCamera = VirtualStabilization,
        CameraSmoothEnabled = VirtualStabilization,
        RollingShutter = Rs,
        RollingShutterCompenstationEnabled = Rs,
}
}
