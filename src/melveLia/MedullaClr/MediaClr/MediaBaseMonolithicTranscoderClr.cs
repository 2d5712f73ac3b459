/*
 * Base wrapper for a one-piece transcoder that requires a MediaTranscoderConfigClr for its
 * settings. The target file name is read from that config, and disposal shuts the transcoder down
 * through Close.
 */
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System;
using melveLia.Medulla.Media;

namespace melveLia.MedullaClr.MediaClr
{
  unsafe public partial class MediaBaseMonolithicTranscoderClr : IMediaMonolithicTranscoderClr
  {
    private IExportMediaShell* mExportMediaShell;
    private bool mIsClosed;
    private MediaTranscoderConfigClr mConfig;
    
    public MediaTranscoderConfigClr Config
    {
      get { return mConfig; }
      set { mConfig = value; }
    }

    public virtual string TargetFileName
    {
      get { return mConfig.TargetFileName; }
    }

    /// <summary>
    /// Throws when config is null, after the field has already been assigned, so no instance with a
    /// null config is ever returned.
    /// </summary>
    public MediaBaseMonolithicTranscoderClr(MediaTranscoderConfigClr config)
    {
      mExportMediaShell = null;
      mIsClosed = false;
      mConfig = config;
      if (config == null)
        throw new NullReferenceException("Config");
    }

    /// <summary>
    /// Close runs for both values of disposing.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      Close();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  } // class MediaBaseMonolithicTranscoderClr
} // namespace melveLia.MedullaClr.MediaClr
