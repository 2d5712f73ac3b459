/*
 * Reports which encoder codecs are available through instance properties backed by static flags,
 * so every instance sees the same values. Each getter calls ValidateCodecInfos before reading its
 * flag, and all flags start false. A static RegistrySpecPath string is stored alongside them.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace melveLia.MedullaClr.MediaClr
{
  public partial class MediaExportSpecification
  {
    /// <summary>
    /// Starts false, like every availability flag below it.
    /// </summary>
    private static bool HasCodecInfos = false;
    private static bool mEncCodecIntel420_Availabale = false;
    private static bool mEncCodecCanopusHQ_Availabale = false;
    private static bool mEncCodecCanopusHQX_Availabale = false;
    private static bool mEncCodecH265_Availabale = false;
    private static bool mEncCodecProRes_Availabale = false;
    private static bool mEncCodecALAC_Availabale = false;
    private static bool mEncCodecAC3_Availabale = false;

    public bool EncCodecCanopusHQ_Availabale
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { ValidateCodecInfos(); return mEncCodecCanopusHQ_Availabale; }
    }

    public bool EncCodecCanopusHQX_Availabale
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { ValidateCodecInfos(); return mEncCodecCanopusHQX_Availabale; }
    }

    public bool EncCodecIntel420_Availabale
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { ValidateCodecInfos(); return mEncCodecIntel420_Availabale; }
    }

    public bool EncCodecH265_Availabale
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { ValidateCodecInfos(); return mEncCodecH265_Availabale; }
    }

    /// <summary>
    /// Reads mEncCodecProRes_Availabale; the property and field names differ.
    /// </summary>
    public bool EncCodecAppleProRes_Availabale
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { ValidateCodecInfos(); return mEncCodecProRes_Availabale; }
    }

    /// <summary>
    /// Reads mEncCodecALAC_Availabale; the property and field names differ.
    /// </summary>
    public bool EncCodecAppleALAC_Availabale
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { ValidateCodecInfos(); return mEncCodecALAC_Availabale; }
    }

    public bool EncCodecAC3_Availabale
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { ValidateCodecInfos(); return mEncCodecAC3_Availabale; }
    }

    #region static members -------------------------------------------------------------------------
    /// <summary>
    /// Null until set; the setter stores any value, null included, without checks.
    /// </summary>
    private static string mRegistrySpecPath = null;
    
    public static string RegistrySpecPath
    {
      get
      {
        return mRegistrySpecPath;
      }
      set
      {
        mRegistrySpecPath = value;
      }
    }
    #endregion static members ----------------------------------------------------------------------

  } // class MediaExportSpecification
} // namespace melveLia.MedullaClr.MediaClr
