/*
 * Defines the abstract contracts for a decoded video frame and for an opened media source that
 * hands out frames. The convenience overloads in ISuperMedia turn a time in seconds into a
 * TimeCode and fill in defaults: BGR 8-bit format, an empty Size, or DisplayFrameParams.Empty.
 * They then forward to the abstract GetVideoFrame and GetDisplayVideoFrame that subclasses
 * implement, and every display overload passes uint.MaxValue as the eye mask. ISuperVidFrame
 * exposes the underlying frame, its info, bitmap creation and a scale factor that starts at 1.0.
 */
using melveLia.Medulla;
using System;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Drawing;
namespace melveLia.MedullaClr.MediaClr
{
	public abstract class ISuperVidFrame
	{
		public abstract IMediaFrame Frame { get; }

		public abstract VideoFrameInfo VideoFrameInf { get; }

		/// <summary>
		/// The base version has no progress object and ignores assignments, so a subclass that
		/// tracks progress must override both accessors.
		/// </summary>
		public virtual IAsyncProgress AsyncProgress
		{
			get { return null; }
			internal set { }
		}

		/// <summary>
		/// This is a stored multiplier only; nothing in this class applies it to the frame or the
		/// bitmap.
		/// </summary>
		public float Scale
		{
			get { return mScale; }
			set { mScale = value; }
		}

		public ISuperVidFrame()
		{
		    mScale = 1.0f;
		}

		public abstract void Close();

		public abstract Bitmap CreateBitmap(MedullaMedia.DeinterlaceModeType fields);

		private float mScale;
	}

	public abstract class ISuperMedia
	{
		public abstract String Path { get; }

		public abstract IMedia Media { get; }

		public virtual MediaFileInfo MediaFileInf { get { return null; } }

		public abstract IMediaStream  VideoStream { get; }

		public abstract VideoStreamInfo VideoStreamInf { get; }

		public abstract IMediaVideoCpuFrameDecoder VideoCpuFrameDecoder { get; }
		
		public abstract IMediaStream  AudioStream { get; }

		public virtual AudioStreamInfo AudioStreamInf { get { return null; } }

		/// <summary>
		/// By default there is no cache region: reads give null and writes are dropped.
		/// </summary>
		public virtual IMediaTimeRegionClr CacheTimeRegion
		{
			get { return null; }
			set { }
		}

		public ISuperVidFrame GetVideoFrame(double time) 
		{
            Guid format = MediaParam.MediaFormat_BGR_UNIT8;
			TimeCode tc = TimeCode.FromSeconds(time);

			var rslt=GetVideoFrame(new Size(), tc, format);
			// Keeps this wrapper reachable until the abstract call has returned, so a finalizer
			// cannot release the native media while it is still in use.
			GC.KeepAlive(this);
			return rslt;
		}

		public ISuperVidFrame GetVideoFrame(double time, Guid format) 
		{
			TimeCode tc = TimeCode.FromSeconds(time);

			var rslt = GetVideoFrame(new Size(), tc, format);
			GC.KeepAlive(this);
			return rslt;
	    }

		public ISuperVidFrame GetVideoFrame(TimeCode tc, Guid format) 
		{
		    return GetVideoFrame(new Size(), tc, format);
	    }

		/// <summary>
		/// The shorter overloads pass an empty Size here; what that means is left to the
		/// implementation.
		/// </summary>
		public abstract ISuperVidFrame GetVideoFrame(Size size, TimeCode tc, Guid format);

		public ISuperVidFrame GetDisplayVideoFrame(double time) 
		{
			TimeCode tc = TimeCode.FromSeconds(time);
			
			var rslt = GetDisplayVideoFrame(DisplayFrameParams.Empty, tc, MediaParam.MediaFormat_BGR_UNIT8, uint.MaxValue);
			GC.KeepAlive(this);
			return rslt;
		}

		public ISuperVidFrame GetDisplayVideoFrame(double time, Guid format) 
		{
			TimeCode tc = TimeCode.FromSeconds(time);

			var result = GetDisplayVideoFrame(DisplayFrameParams.Empty, tc, format, uint.MaxValue);
			GC.KeepAlive(this);
			return result;
		}

		public ISuperVidFrame GetDisplayVideoFrame(TimeCode tc, Guid format)
		{
			return GetDisplayVideoFrame(DisplayFrameParams.Empty, tc, format, uint.MaxValue);
		}

		public ISuperVidFrame GetDisplayVideoFrame(Size size, TimeCode tc, Guid format)
		{
			// The requested size is wrapped with a factor of 1.0 into the display parameters.
			DisplayFrameParams p = new DisplayFrameParams(size, 1.0f);
			var rslt = GetDisplayVideoFrame(p, tc, format, uint.MaxValue);
			GC.KeepAlive(this);
			return rslt;
		}

		public abstract ISuperVidFrame GetDisplayVideoFrame(DisplayFrameParams param, TimeCode tc, Guid format, uint s3dEyeMask);

		public abstract void Close();

		/// <summary>
		/// U1 marshals the bool as a single byte for native callers.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public abstract bool UpdateVideoProperty(ValueItem[] props);
	}
}
