/*
 * Wraps a native time region and its modified counter, both null until InternalObtain reads them
 * from an IUnknown pointer given to a constructor. Release and Dispose free them through
 * InternalRelease.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ExceptionServices;
using melveLia.Medulla;
using melveLia.Medulla.Media;


namespace melveLia.MedullaClr.MediaClr
{
  unsafe public partial class MediaTimeRegion : IMediaTimeRegionClr, IDisposable
  {
    private IMediaTimeRegion* mMediaTimeRegion;
    private IModifiedCounter* mModifiedCounter;

    public MediaTimeRegion(IntPtr obj)
    {
      mMediaTimeRegion = null;
      mModifiedCounter = null;
      // The IntPtr is reinterpreted as an IUnknown pointer with no check.
      IUnknown* unk = (IUnknown*)obj.ToPointer();
      InternalObtain(unk);
    }

    public MediaTimeRegion(IUnknown* obj)
    {
      mMediaTimeRegion = null;
      mModifiedCounter = null;
      InternalObtain(obj);
    }

    public MediaTimeRegion()
    {
      mMediaTimeRegion = null;
      mModifiedCounter = null;
    }

    /// <summary>
    /// Private and empty, so outside code cannot copy an instance through this constructor.
    /// </summary>
    private MediaTimeRegion(MediaTimeRegion other)
    {
    }

    public void Release()
    {
      InternalRelease();
    }

    /// <summary>
    /// Both branches end in InternalRelease; disposing only routes the call through the public
    /// Release.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        Release();
        return;
      }
      InternalRelease();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  } // class MediaTimeRegion
} // namespace melveLia.MedullaClr.MediaClr
