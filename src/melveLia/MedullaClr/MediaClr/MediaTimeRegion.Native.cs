using melveLia.Medulla;
using melveLia.Medulla.Media;

namespace melveLia.MedullaClr.MediaClr
{
  /// <summary>
  /// The rest of MediaTimeRegion (MediaTimeRegion.cs): holding and releasing the engine's time
  /// region and its modified counter.
  /// </summary>
  unsafe public partial class MediaTimeRegion
  {
    /// <summary>
    /// Takes one reference for each of the two interfaces of obj; a null obj leaves both null.
    /// </summary>
    private void InternalObtain(IUnknown* obj)
    {
      InternalRelease();
      if (obj == null)
        return;
      Module1.AddRefNativeObject(obj);
      mMediaTimeRegion = (IMediaTimeRegion*)obj;
      Module1.AddRefNativeObject(obj);
      mModifiedCounter = (IModifiedCounter*)obj;
    }

    private void InternalRelease()
    {
      if (mModifiedCounter != null)
      {
        Module1.ReleaseNativeObject(mModifiedCounter);
        mModifiedCounter = null;
      }
      if (mMediaTimeRegion != null)
      {
        Module1.ReleaseNativeObject(mMediaTimeRegion);
        mMediaTimeRegion = null;
      }
    }
  }
}
