namespace melveLia.MedullaClr
{
    /// <summary>The native half of DeviceInteraction: releasing the engine's device objects.</summary>
    public unsafe partial class DeviceInteraction
    {
        private void Cleanup()
        {
            Module1.ReleaseNativeObject(mEvents);
            Module1.ReleaseNativeObject(mData);
            Module1.ReleaseNativeObject(mSettings);
            Module1.ReleaseNativeObject(mDI);
            mEvents = null;
            mData = null;
            mSettings = null;
            mDI = null;
        }
    }
}
