namespace melveLia.MedullaClr
{
    /// <summary>
    /// The native half of MedullaUpdateCheckClr: a reader thread fetches the version text from
    /// DownloadPath; ValidData tells when it arrived and parsed.
    /// </summary>
    public unsafe partial class MedullaUpdateCheckClr
    {
        public void AsyncStartReading()
        {
            ReleaseNative();
            mData = null;
            mThread = Module1.UpdateCheckStart(DownloadPath);
        }

        public bool ValidData
        {
            get
            {
                if (mData == null && mThread != null)
                {
                    string text = Module1.UpdateCheckResult(mThread);
                    if (text != null)
                    {
                        var data = new CData();
                        if (ParseDwlText(text, data))
                            mData = data;
                    }
                }
                return mData != null;
            }
        }

        private void ReleaseNative()
        {
            Module1.ReleaseNativeObject(mThread);
            mThread = null;
        }
    }
}
