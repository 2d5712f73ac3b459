/*
 * Concrete wrappers over native media objects. SuperMedia owns an opened media COM object and
 * lazily resolves and caches its video stream, audio stream, CPU frame decoder and stream info. It
 * returns frames wrapped in SuperVidFrame for plain decodes or in SuperDisplayVidFrame for preview
 * decodes, which also get the media's current progress object. Opening runs through
 * MedullaMedia.TryOpenMedia, then FromPathMO applies properties and rejects media with no video,
 * no frames or a size outside 4..64000 pixels. Each wrapper releases its native object in Close,
 * which both Dispose and the finalizer call.
 */
using melveLia.Medulla;
using System;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using Object = System.Object;
using System.Runtime.ExceptionServices;
using System.Drawing;
using System.Diagnostics;
namespace melveLia.MedullaClr.MediaClr
{
	public partial class SuperVidFrame : ISuperVidFrame, IDisposable
	{
		public override IMediaFrame Frame
		{
			[DebuggerStepThrough]
			get { return mFrame; }
		}

		public override VideoFrameInfo VideoFrameInf
		{
			[DebuggerStepThrough]
			get 
			{
				// Unlike SuperDisplayVidFrame, this is not cached: each read queries the frame's
				// value set again.
				VideoFrameInfo frameInfo = MedullaMedia.GetVideoFrameInfo(mFrame);
				GC.KeepAlive(this);
				return frameInfo;
			}
		}

		/// <summary>
		/// mFrame is nulled after release, so a second call does nothing.
		/// </summary>
		public override void Close()
		{
			IMediaFrame frame = mFrame;
			if (frame != null)
			{
				// When mFrameRef is set, disposing it replaces the direct release, so only one of
				// the two release paths runs.
				if (mFrameRef != null)
					mFrameRef.Dispose();
				else
					Module1.ReleaseMediaObject(frame);
				mFrame = null;
			}
		}

		public override Bitmap CreateBitmap(MedullaMedia.DeinterlaceModeType fields)
		{
			IMediaFrame frame = mFrame;
			// Returns null once the frame has been closed.
			if (frame == null)
				return null;
			Bitmap bitmap = MedullaMedia.CreateBitmap(frame, fields);
			GC.KeepAlive(this);
			return bitmap;
		}

        /// <summary>
        /// The disposing flag is ignored: the explicit and finalizer paths both just call Close.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			Close();
		}

		public void Dispose()
		{
			Dispose(true);
			// Suppressing finalization after Close keeps the finalizer from running Close again.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Releases the frame if the owner never called Dispose.
		/// </summary>
		~SuperVidFrame()
		{
			Close();
		}

		private IMediaFrame mFrame;
	}

	public partial class SuperDisplayVidFrame : ISuperVidFrame, IDisposable
	{
		public override IMediaFrame Frame
		{
			[DebuggerStepThrough]
			get { return mFrame; }
		}

		public override VideoFrameInfo VideoFrameInf
		{
			[DebuggerStepThrough]
			get 
			{
				// Read from the frame once and then kept in mVideoFrameInf.
				if (mVideoFrameInf == null)
				{
					mVideoFrameInf = MedullaMedia.GetVideoFrameInfo(mFrame);
				}
				GC.KeepAlive(this);
				return mVideoFrameInf;
			}
		}

		public override IAsyncProgress AsyncProgress
		{
		    get { return mAsyncProgress; }
            internal set { mAsyncProgress = value; }
        }

		public override void Close()
		{
            // Unlock runs before the frame is released, so a lock taken in CreateBitmap is dropped
            // while the frame still exists.
            Unlock();

			IMediaFrame frame = mFrame;
			if (frame != null)
			{
				if (mFrameRef != null)
					mFrameRef.Dispose();
				else
					Module1.ReleaseMediaObject(frame);
				mFrame = null;
			}

		    // The progress object is dropped together with the frame.
		    mAsyncProgress = null;
        }

		public override Bitmap CreateBitmap(MedullaMedia.DeinterlaceModeType fields)
		{
		    // Returns null if the lock fails. Nothing here unlocks the frame afterwards; Close
		    // does that.
		    if (!Lock())
		        return null;
            Bitmap bitmap = MedullaMedia.CreateBitmapFromLockedFrame(mFrame, fields);
			GC.KeepAlive(this);
			return bitmap;
		}

        [HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			Close();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		~SuperDisplayVidFrame()
		{
			Close();
		}

		private IMediaFrame mFrame;
		private IAsyncProgress mAsyncProgress;

		private unsafe IObjectLock* mObjectLock;
		private VideoFrameInfo mVideoFrameInf;        
	}

	public class SuperMedia : ISuperMedia, IDisposable
	{
		/// <summary>
		/// A zero pointer throws. Otherwise the runtime callable wrapper for that IUnknown is
		/// wrapped.
		/// </summary>
		public static SuperMedia FromMedia(IntPtr mediaObject)
		{
			if (mediaObject == IntPtr.Zero)
				throw new NullReferenceException("mediaObject");
			Object media = mediaObject != IntPtr.Zero ? Marshal.GetObjectForIUnknown(mediaObject) : null;
			return FromMedia(media);
		}

		/// <summary>
		/// The object must implement IMedia, or the cast throws. Unlike FromPathMO, no format
		/// checks run, and the wrapper releases the object in Close.
		/// </summary>
		public static SuperMedia FromMedia(Object mediaObject)
		{
			if (mediaObject == null)
				throw new NullReferenceException("mediaObject");
			SuperMedia media = new SuperMedia();
			media.mMediaObject = mediaObject;
			media.mMedia = (IMedia)mediaObject;
			return media;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool TryOpenMedia(out ComInterface<IMedia> mediaInterface, OpenMediaParam p)
		{
			// True only when opening succeeded and a ComInterface was created.
			mediaInterface = null;
			Object iMediaObject = null;
			if (TryOpenMedia(out iMediaObject, p))
				mediaInterface = new ComInterface<IMedia>(iMediaObject);
			return mediaInterface != null;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool TryOpenMedia(out Object iMediaObject, OpenMediaParam p)
		{
			return MedullaMedia.TryOpenMedia(out iMediaObject, p.FileName, p.CryptType, p.CryptKey);
		}

		public static SuperMedia FromPath(String path)
		{
            // Opens the media without encryption.
            Guid cryptType = Guid.Empty;
			String cryptKey = null;
			return FromPath(path, cryptType, cryptKey);
		}

		public static SuperMedia FromPath(String path, Guid cryptType, String cryptKey)
		{
			OpenMediaParam p = new OpenMediaParam();
			p.FileName = path;
			p.CryptType = cryptType;
			p.CryptKey = cryptKey;
			return FromPath(p);
		}

		/// <summary>
		/// Returns null when opening fails instead of throwing; validation errors from FromPathMO
		/// still throw.
		/// </summary>
		public static SuperMedia FromPath(OpenMediaParam p)
		{
			SuperMedia media = null;
			Object mediaObject = null;
			if (TryOpenMedia(out mediaObject, p))
				media = FromPathMO(mediaObject, p.Properties);
			return media;
		}

		/// <summary>
		/// Null input returns null. For example, a 1920x1080 stream with frames passes, while a
		/// 2x1080 stream throws "Unsupported video format (Resolution 2x1080)".
		/// </summary>
		public static SuperMedia FromPathMO(Object mediaObject, ValueItem[] properties)
		{
			SuperMedia media = null;
			if (mediaObject != null)
			{
				String err = null;
				String msgInvFormat = "Unsupported video format";
				media = new SuperMedia();
				media.mMediaObject = mediaObject;
				media.mMedia = (IMedia)mediaObject;
				// Properties are applied before the checks below, so the checks see the updated
				// stream info; null or empty properties change nothing.
				media.UpdateVideoProperty(properties);
				if (media.VideoStream == null)
				{
					err = msgInvFormat;
				}
				else
				{
					VideoStreamInfo video = media.VideoStreamInf;
					if (video == null)
					{
						err = msgInvFormat;
					}
					else if (video.Duration.FrameNumber <= 0)
					{
						err = msgInvFormat + " (Duration <= 0 frames)";
					}
					else if (video.Size.Width < 4 || video.Size.Height < 4 || video.Size.Width > 64000 || video.Size.Height > 64000)
					{
						err = msgInvFormat + " (Resolution " + video.Size.Width + "x" + video.Size.Height + ")"; 
					}
				}
				if (err != null)
				{
					// The opened COM object is released before this throw.
					media.Dispose();
					throw new Exception(err);
				}
			}
			return media;
		}

		public override String Path
		{
			get 
			{
				// Read from the media's value set on every access.
				String path = MedullaMedia.GetPath(mMedia);
				GC.KeepAlive(this);
				return path;
			}
		}

		public override IMedia Media { get { return mMedia; } }

		public override IMediaStream VideoStream { get { return ValidateVidStream(); } }

		public override MediaFileInfo MediaFileInf
		{
			get
			{
				// Built once from the media's value set and cached until Close.
				if (mCacheMediaFileInfo == null && mMedia != null)
				{
					MediaFileInfo info = new MediaFileInfo();
					info.DeserializeValue(MedullaMedia.GetValueSet(mMedia));
					mCacheMediaFileInfo = info;
				}
				return mCacheMediaFileInfo;
			}
		}

		public override VideoStreamInfo VideoStreamInf
		{
			get 
			{				
				// A cached value is returned without querying the stream again.
				VideoStreamInfo video = mCacheVideoStreamInfo;
				if (video != null)
					return video;
				if (mMedia != null)
					mCacheVideoStreamInfo = MedullaMedia.GetVideoStreamInfo(ValidateVidStream());
				GC.KeepAlive(this);
				return mCacheVideoStreamInfo;
			}
		}

		public override IMediaVideoCpuFrameDecoder VideoCpuFrameDecoder { get { return ValidateVidCpuFrameDecoder(); } }

		public override IMediaStream AudioStream { get { return ValidateAudStream(); } }

		public override AudioStreamInfo AudioStreamInf
		{
			get
			{
				AudioStreamInfo audio = mCacheAudioStreamInfo;
				if (audio != null)
					return audio;
				if (mMedia != null)
					mCacheAudioStreamInfo = MedullaMedia.GetAudioStreamInfo(ValidateAudStream());
				GC.KeepAlive(this);
				return mCacheAudioStreamInfo;
			}
		}

		/// <summary>
		/// Stored here and given to each display frame that is created later.
		/// </summary>
		public IAsyncProgress AsyncProgress
		{
			get { return mAsyncProgress; }
			set { mAsyncProgress = value; }
		}

        public override IMediaTimeRegionClr CacheTimeRegion
        {
            get { return mCacheTimeRegion; }
            set { mCacheTimeRegion = value; }
        }

		/// <summary>
		/// Cached interfaces and info are dropped first, then the owned media object is released
		/// once. Nulling mMediaObject keeps repeated calls from releasing it again.
		/// </summary>
		public override void Close()
		{
			mMedia = null;
			mVidStream = null;
			mAudStream = null;
			mVidCpuFrameDecoder = null;
			mAsyncProgress = null;

		    mCacheMediaFileInfo = null;
			mCacheVideoStreamInfo = null;
			mCacheAudioStreamInfo = null;
			
			Object mediaObject = mMediaObject;
			if (mediaObject != null)
			{
				Module1.ReleaseMediaObject(mediaObject);
				mMediaObject = null;
			}
		}

		public override ISuperVidFrame GetVideoFrame(Size size, TimeCode tc, Guid format)
		{
			// An empty purpose asks for a plain decode; null is returned when decoding yields no
			// frame.
			Guid purpose = Guid.Empty;
			IMediaFrame frame = MedullaMedia.GetVideoFrame(ValidateVidCpuFrameDecoder(), size, tc, format, purpose);
			GC.KeepAlive(this);
			return frame != null ? new SuperVidFrame(frame) : null;
		}

		public override ISuperVidFrame GetDisplayVideoFrame(DisplayFrameParams param, TimeCode tc, Guid format, uint s3dEyeMask)
		{
            // The preview purpose sets display frames apart from the plain decodes above.
            Guid purpose = MediaParam.MediaPurpose_Preview;
			IMediaFrame frame = MedullaMedia.GetVideoFrame(ValidateVidCpuFrameDecoder(), param, tc, format, purpose, s3dEyeMask);
			GC.KeepAlive(this);
            if (frame == null)
                return null;

			IAsyncProgress asyncProgress = mAsyncProgress;
            ISuperVidFrame result = new SuperDisplayVidFrame(frame, asyncProgress);
            return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool UpdateVideoProperty(ValueItem[] props)
		{
			// Cleared up front, so the next VideoStreamInf read queries again even when props is
			// null or empty.
			bool updated = false;
			mCacheVideoStreamInfo = null;
			if (props != null && props.Length > 0)
			{
				IMediaStream video = ValidateVidStream();
				if (video != null)
				{
					// The native update takes a raw IUnknown pointer. GetIUnknownForObject adds a
					// reference, and the finally block releases it even if the update throws.
					IntPtr iVids = Marshal.GetIUnknownForObject(video);
					try
					{
						updated = MedullaMedia.UpdateVideoProperty(iVids, props);
					}
					finally
					{
						Marshal.Release(iVids);
					}
					if (updated)
						mCacheVideoStreamInfo = null;
				}
			}
			return updated;
		}

		public static AsyncTaskProgress OpenMediaProgress;

		/// <summary>
		/// A null result is not cached, so each call tries again until a stream is found.
		/// </summary>
		private IMediaStream ValidateVidStream()
		{
			if (mVidStream == null)
			{
				IMedia media = mMedia;
				if (media != null)
					mVidStream = MedullaMedia.GetVideoStream(media);
			}
			GC.KeepAlive(this);
			return mVidStream;
		}

		private IMediaVideoCpuFrameDecoder ValidateVidCpuFrameDecoder()
		{
			IMedia media = mMedia;
			// The decoder is built from the lazily resolved video stream and reused once it is
			// non-null.
			if (mVidCpuFrameDecoder == null && media != null)
			{
				mVidCpuFrameDecoder = MedullaMedia.GetVideoCpuFrameDecoder(ValidateVidStream());
			}
			GC.KeepAlive(this);
			return mVidCpuFrameDecoder;
		}

		/// <summary>
		/// Follows the same lazy, retry-on-null pattern as ValidateVidStream, but for the audio
		/// stream.
		/// </summary>
		private IMediaStream ValidateAudStream()
		{
			if (mAudStream == null)
			{
				IMedia media = mMedia;
				if (media != null)
					mAudStream = MedullaMedia.GetAudioStream(media);
			}
			GC.KeepAlive(this);
			return mAudStream;
		}

		/// <summary>
		/// The flag is ignored; both paths just call Close.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			Close();
		}
		
		public void Dispose()
		{
			Dispose(true);
			// After Close, suppressing finalization avoids a second release.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Releases the media object if Dispose was never called.
		/// </summary>
		~SuperMedia()
		{
			Close();
		}

		/// <summary>
		/// This is the raw object returned by opening, and it is what Close releases; mMedia is the
		/// same object seen as IMedia.
		/// </summary>
		private Object mMediaObject;
		private IMedia mMedia;
		private IMediaStream mVidStream;
		private IMediaStream mAudStream;
		private IMediaVideoCpuFrameDecoder mVidCpuFrameDecoder;
        private IAsyncProgress mAsyncProgress;
        private IMediaTimeRegionClr mCacheTimeRegion;

		private MediaFileInfo mCacheMediaFileInfo;
		/// <summary>
		/// Caches are filled on first read and cleared by Close; the video info is also cleared by
		/// UpdateVideoProperty.
		/// </summary>
		private VideoStreamInfo mCacheVideoStreamInfo;
		private AudioStreamInfo mCacheAudioStreamInfo;
	}
}
