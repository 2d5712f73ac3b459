/*
 * Wraps the engine's bootstrap object, whose module folders are cleared or added before Startup.
 * Startup adds the application directory and runs the engine start-up. Cleanup acts only after a
 * start, and FinalRelease runs Cleanup before it releases both held native objects.
 */
using System;

namespace melveLia.MedullaClr
{
    /// <summary>
    /// The native half of MasterBootstrap: the engine's start-up object with the folders it scans
    /// for modules. Startup and Cleanup each run once.
    /// </summary>
    public unsafe partial class MasterBootstrap
    {
        public MasterBootstrap()
        {
            mMasterBootstrap = Module1.MasterBootstrapCreate();
        }

        public void ClearFolders()
        {
            Module1.MasterBootstrapClearFolders(mMasterBootstrap);
        }

        public void AddFolder(string path)
        {
            Module1.MasterBootstrapAddFolder(mMasterBootstrap, path);
        }

        public void Startup()
        {
            if (mStarted)
                return;
            AutoAddAppDirectory();
            Module1.MasterBootstrapStartup(mMasterBootstrap);
            mStarted = true;
        }

        public void Cleanup()
        {
            // Does nothing before Startup or on a second call, so FinalRelease may call it in any
            // state.
            if (!mStarted || mCleanuped)
                return;
            Module1.MasterBootstrapCleanup(mMasterBootstrap);
            mCleanuped = true;
        }

        private void FinalRelease()
        {
            Cleanup();
            Module1.ReleaseNativeObject(mAppObject);
            Module1.ReleaseNativeObject(mMasterBootstrap);
            mAppObject = null;
            mMasterBootstrap = null;
        }
    }
}
