/*
 * The target media of MercalliMediaServiceComponent (ObtainTargetMedia): it follows the service's
 * current media and hands out its frames, each rendered by the current unit's render engine when
 * the media is stabilized and shown in the view's split-screen mode, so the target view shows what
 * a stabilizing export writes.
 */
using System;
using System.Drawing;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;

using static melveLia.Medulla.SDK.Mercalli.CDeshakerNative;

namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
	internal sealed class MercalliTargetMedia : ISuperMedia
	{
		private readonly MercalliMediaServiceComponent mService;
		private readonly bool mStabilized;

		public MercalliTargetMedia(MercalliMediaServiceComponent service, bool stabilized)
		{
			mService = service;
			mStabilized = stabilized;
		}

		private ISuperMedia Source { get { return mService.Media; } }

		public override String Path { get { return Source?.Path; } }

		public override IMedia Media { get { return Source?.Media; } }

		public override MediaFileInfo MediaFileInf { get { return Source?.MediaFileInf; } }

		public override IMediaStream VideoStream { get { return Source?.VideoStream; } }

		public override VideoStreamInfo VideoStreamInf { get { return Source?.VideoStreamInf; } }

		public override IMediaVideoCpuFrameDecoder VideoCpuFrameDecoder { get { return Source?.VideoCpuFrameDecoder; } }

		public override IMediaStream AudioStream { get { return Source?.AudioStream; } }

		public override AudioStreamInfo AudioStreamInf { get { return Source?.AudioStreamInf; } }

		public override ISuperVidFrame GetVideoFrame(Size size, TimeCode tc, Guid format)
		{
			ISuperMedia source = Source;
			return source == null ? null : Render(source.GetVideoFrame(size, tc, format), tc);
		}

		public override ISuperVidFrame GetDisplayVideoFrame(DisplayFrameParams param, TimeCode tc, Guid format, uint s3dEyeMask)
		{
			ISuperMedia source = Source;
			return source == null ? null : Render(source.GetDisplayVideoFrame(param, tc, format, s3dEyeMask), tc);
		}

		/// <summary>The media belongs to the service: the target media closes nothing of it.</summary>
		public override void Close()
		{
		}

		public override bool UpdateVideoProperty(ValueItem[] props)
		{
			ISuperMedia source = Source;
			return source != null && source.UpdateVideoProperty(props);
		}

		private unsafe ISuperVidFrame Render(ISuperVidFrame frame, TimeCode tc)
		{
			if (frame == null || !mStabilized)
				return frame;
			using (Bitmap input = frame.CreateBitmap(MedullaMedia.DeinterlaceModeType.None))
			{
				IMercalliEngineV4* engine = CMercalliEngine_Create(mService.CurrentUnit);
				try
				{
					Bitmap rendered = CMercalliEngine_GetRenderOperator(engine).RenderFrame(tc, new Bitmap[] { input });
					// shown in the view's split-screen mode, as an export in that mode writes it
					var splitscreen = (IMediaRenderFrameOperatorClr) Module1.CreateSplitscreenFrameOperator(mService.SplitscreenMode, null, null);
					using (Bitmap target = rendered)
						rendered = splitscreen.RenderFrame(tc, new Bitmap[] { input, target });
					return new RenderedFrame(frame, rendered);
				}
				finally
				{
					CMercalliEngine_Release(engine);
				}
			}
		}

		/// <summary>
		/// A source frame with its stabilized picture, as a bitmap and as the engine frame that the
		/// view's display draws.
		/// </summary>
		private sealed class RenderedFrame : ISuperVidFrame
		{
			private ISuperVidFrame mSource;
			private Bitmap mRendered;
			private IMediaFrame mFrame;

			public RenderedFrame(ISuperVidFrame source, Bitmap rendered)
			{
				mSource = source;
				mRendered = rendered;
				mFrame = CMercalliEngine_FrameOf(rendered, source.Frame);
				Scale = source.Scale;
			}

			public override IMediaFrame Frame { get { return mFrame; } }

			public override VideoFrameInfo VideoFrameInf { get { return mSource?.VideoFrameInf; } }

			public override void Close()
			{
				if (mSource != null)
					mSource.Close();
				if (mRendered != null)
					mRendered.Dispose();
				mSource = null;
				mRendered = null;
				mFrame = null;
			}

			public override Bitmap CreateBitmap(MedullaMedia.DeinterlaceModeType fields)
			{
				return mRendered == null ? null : new Bitmap(mRendered);
			}
		}
	}
}
