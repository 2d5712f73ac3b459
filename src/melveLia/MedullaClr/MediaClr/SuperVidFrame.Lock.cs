using melveLia.Medulla;
using System;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr.MediaClr
{
	/// <summary>
	/// The rest of SuperVidFrame (SuperVidFrame.cs): taking over a decoded frame.
	/// </summary>
	public partial class SuperVidFrame
	{
		public SuperVidFrame(IMediaFrame frame)
		{
			mFrame = frame;
		}

		/// <summary>Shares a frame held as a ComObject; Close lets go of this frame's own reference.</summary>
		public unsafe SuperVidFrame(ComObject frame)
		{
			mFrameRef = new ComObject(new IntPtr(frame.NativePointer));
			mFrame = (IMediaFrame)mFrameRef.Target;
		}

		private ComObject mFrameRef;
	}

	/// <summary>
	/// The rest of SuperDisplayVidFrame (SuperVidFrame.cs): taking over a decoded display frame
	/// and locking it while its pixels are read.
	/// </summary>
	public partial class SuperDisplayVidFrame
	{
		public SuperDisplayVidFrame(IMediaFrame frame, IAsyncProgress asyncProgress)
		{
			mFrame = frame;
			mAsyncProgress = asyncProgress;
		}

		/// <summary>Shares a frame held as a ComObject; Close lets go of this frame's own reference.</summary>
		public unsafe SuperDisplayVidFrame(ComObject frame)
		{
			mFrameRef = new ComObject(new IntPtr(frame.NativePointer));
			mFrame = (IMediaFrame)mFrameRef.Target;
		}

		private ComObject mFrameRef;

		/// <summary>
		/// Locks the frame once; later calls keep the same lock. False without a frame.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private unsafe bool Lock()
		{
			if (mObjectLock == null && mFrame != null)
				mObjectLock = Module1.LockMediaFrame(mFrame);
			return mObjectLock != null;
		}

		private unsafe void Unlock()
		{
			if (mObjectLock != null)
			{
				Module1.UnlockMediaFrame(mObjectLock);
				mObjectLock = null;
			}
		}
	}
}
