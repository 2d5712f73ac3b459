/*
 * Mutable settings bag for the transcoder classes, holding source and target files and clips,
 * codec and format Guids, cut points, sizes, splitscreen choices and decoration images. Every
 * property is a plain field accessor with no checks, so each value keeps its type's default until
 * set. The only logic is SetSplitscreenDecoImages, which can switch the splitscreen mode when a
 * target image arrives in tryout mode.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Drawing;
using melveLia.Medulla;
using melveLia.Medulla.Media;

namespace melveLia.MedullaClr.MediaClr
{
  /// <summary>
  /// Other classes keep a reference, not a copy: the transcoder bases read TargetFileName and
  /// SourceFileName from it, and ExportSetupSpan writes flags into it.
  /// </summary>
  public class MediaTranscoderConfigClr
  {
    /// <summary>
    /// Typed as object, so any clip type is accepted without checks.
    /// </summary>
    private object mSourceClip;
    public object SourceClip
    {
      get { return mSourceClip; }
      set { mSourceClip = value; }
    }

    private object mTargetClip;
    public object TargetClip
    {
      get { return mTargetClip; }
      set { mTargetClip = value; }
    }

    /// <summary>
    /// Stored as its interface; this class never creates, closes or disposes it.
    /// </summary>
    private IMediaMonolithicTranscoderClr mMonolithicTranscoder;
    public IMediaMonolithicTranscoderClr MonolithicTranscoder
    {
      get { return mMonolithicTranscoder; }
      set { mMonolithicTranscoder = value; }
    }

    /// <summary>
    /// Also used in the exception message when NewExportSetupSpan fails.
    /// </summary>
    private string mSourceFileName;
    public string SourceFileName
    {
      get { return mSourceFileName; }
      set { mSourceFileName = value; }
    }
    
    private string mTargetFileName;
    public string TargetFileName
    {
      get { return mTargetFileName;  }
      set { mTargetFileName = value; }
    }

    private bool mVideoEnabled;
    public bool VideoEnabled
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return mVideoEnabled; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { mVideoEnabled = value; }
    }

    private bool mAudioEnabled;    
    public bool AudioEnabled
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return mAudioEnabled;  }
      [param: MarshalAs(UnmanagedType.U1)]
      set { mAudioEnabled = value; }
    }

    /// <summary>
    /// ExportSetupSpan reads and writes this flag through its own property of the same name.
    /// </summary>
    private bool mUseBestVideoRenderFormat;
    public bool UseBestVideoRenderFormat
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return mUseBestVideoRenderFormat;  }
      [param: MarshalAs(UnmanagedType.U1)]
      set { mUseBestVideoRenderFormat = value; }
    }

    /// <summary>
    /// ExportSetupSpan also reads and writes this flag through a pass-through property.
    /// </summary>
    private bool mKeepSourceResolution;
    public bool KeepSourceResolution
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return mKeepSourceResolution; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { mKeepSourceResolution = value; }
    }

    /// <summary>
    /// Stored as given; nothing here checks that CutIn comes before CutOut.
    /// </summary>
    private TimeCode mCutIn;
    public TimeCode CutIn
    {
      get { return mCutIn;  }
      set { mCutIn = value; }
    }

    private TimeCode mCutOut;
    public TimeCode CutOut
    {
      get { return mCutOut;  }
      set { mCutOut = value; }
    }

    private Guid mContainer;
    public Guid Container
    {
      get { return mContainer;  }
      set { mContainer = value; }
    }

    private Guid mEncodeProfile;
    public Guid EncodeProfile
    {
      get { return mEncodeProfile;  }
      set { mEncodeProfile = value; }
    }

    private Guid mVideoCodec;
    public Guid VideoCodec
    {
      get { return mVideoCodec;  }
      set { mVideoCodec = value; }
    }

    private Guid mVideoFormat;
    public Guid VideoFormat
    {
      get { return mVideoFormat; }
      set { mVideoFormat = value; }
    }

    private Guid mAudioCodec;
    public Guid AudioCodec
    {
      get { return mAudioCodec; }
      set { mAudioCodec = value; }
    }

    private Guid mAudioFormat;
    public Guid AudioFormat
    {
      get { return mAudioFormat; }
      set { mAudioFormat = value; }
    }

    /// <summary>
    /// Size is a value type, so the getter hands out a copy and a change needs the whole property
    /// set again.
    /// </summary>
    private Size mPixelSize;
    public Size PixelSize
    {
      get { return mPixelSize; }
      set { mPixelSize = value; }
    }

    private Guid mVideoFormatPacking;
    public Guid VideoFormatPacking
    {
      get { return mVideoFormatPacking; }
      set { mVideoFormatPacking = value; }
    }

    private Guid mCameraType;
    public Guid CameraType
    {
      get { return mCameraType; }
      set { mCameraType = value; }
    }

    private Guid mDisplayOrientation;
    public Guid DisplayOrientation
    {
      get { return mDisplayOrientation; }
      set { mDisplayOrientation = value; }
    }

    /// <summary>
    /// Read by SetSplitscreenDecoImages when it decides whether to change SplitscreenMode.
    /// </summary>
    private bool mTryoutMode;
    public bool TryoutMode
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return mTryoutMode; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { mTryoutMode = value; }
    }    
        
    /// <summary>
    /// SetSplitscreenDecoImages compares this against MediaParam splitscreen values and can
    /// overwrite it.
    /// </summary>
    private Guid mSplitscreenMode;
    public Guid SplitscreenMode
    {
      get { return mSplitscreenMode;  }
      set { mSplitscreenMode = value; }
    }

    private Guid mSplitscreenCLSID;
    public Guid SplitscreenCLSID
    {
      get { return mSplitscreenCLSID;  }
      set { mSplitscreenCLSID = value; }
    }

    /// <summary>
    /// References are stored as given; the config neither copies nor disposes the bitmaps.
    /// </summary>
    private Bitmap mSourceDecoImage;
    public Bitmap SourceDecoImage
    {
      get { return mSourceDecoImage; }
      set { mSourceDecoImage = value; }
    }

    private Bitmap mTargetDecoImage;
    public Bitmap TargetDecoImage
    {
      get { return mTargetDecoImage; }
      set { mTargetDecoImage = value; }
    }

    private bool mShowForensicDetails;
    public bool ShowForensicDetails
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return mShowForensicDetails; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { mShowForensicDetails = value; }
    }

    private bool mAlwaysShowTargetDecoImage;
    public bool AlwaysShowTargetDecoImage
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return mAlwaysShowTargetDecoImage; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { mAlwaysShowTargetDecoImage = value; }
    }

    private TimeCodeFormatType mTimeCodeFormat;
    public TimeCodeFormatType TimeCodeFormat
    {
      get { return mTimeCodeFormat; }
      set { mTimeCodeFormat = value; }
    }

    /// <summary>
    /// Stores both images, null allowed, then changes only-target mode to target-with-overlay when
    /// tryout mode is on and a target image is given. Example: TryoutMode true, tarImage set and
    /// mode OnlyTarget gives TargetWithOverlay; with tarImage null or TryoutMode false the mode is
    /// left alone. Clearing the images later does not switch the mode back.
    /// </summary>
    public void SetSplitscreenDecoImages(Bitmap srcImage, Bitmap tarImage)
    {
      mSourceDecoImage = srcImage;
      mTargetDecoImage = tarImage;
      if (TryoutMode && tarImage != null && SplitscreenMode == MediaParam.MediaSplitscreenValue_OnlyTarget)
        SplitscreenMode = MediaParam.MediaSplitscreenValue_TargetWithOverlay;
    }

  } // class MediaTranscoderConfigClr
} // namespace melveLia.MedullaClr.MediaClr
