namespace melveLia.MedullaClr.MediaClr
{
  /// <summary>
  /// The rest of MediaExportSpecification (MediaExportSpecification.cs): which encoders the
  /// engine offers.
  /// </summary>
  public partial class MediaExportSpecification
  {
    /// <summary>
    /// Asks the engine once for its encoders and sets the availability flags from the answer.
    /// </summary>
    private static void ValidateCodecInfos()
    {
      if (HasCodecInfos)
        return;
      System.Collections.Generic.ICollection<string> encoders = Module1.GetMediaEncoderNames();
      mEncCodecIntel420_Availabale = encoders.Contains("h264_qsv");
      mEncCodecCanopusHQ_Availabale = encoders.Contains("hq");
      mEncCodecCanopusHQX_Availabale = encoders.Contains("hqx");
      mEncCodecH265_Availabale = encoders.Contains("libx265") || encoders.Contains("hevc");
      mEncCodecProRes_Availabale = encoders.Contains("prores") || encoders.Contains("prores_ks");
      mEncCodecALAC_Availabale = encoders.Contains("alac");
      mEncCodecAC3_Availabale = encoders.Contains("ac3");
      HasCodecInfos = true;
    }
  }
}
