/*
 * Drives the taskbar progress display through a native taskbar list that is made on the first
 * progress update and released on disposal.
 */
using System;

namespace melveLia.MedullaClr
{
    /// <summary>The native half of MedullaSingletonComponentClr: the taskbar progress list.</summary>
    public unsafe partial class MedullaSingletonComponentClr
    {
        private void SetTaskbarProgress(IntPtr hwnd, int state, float progressFactor)
        {
            // Made on first use, so a component that never reports progress holds no taskbar list.
            if (mTaskbarList == null)
                mTaskbarList = Module1.TaskbarListCreate();
            Module1.TaskbarSetProgress(mTaskbarList, hwnd, state, progressFactor);
        }

        private void PrvDispose()
        {
            Module1.ReleaseNativeObject(mTaskbarList);
            mTaskbarList = null;
        }
    }
}
