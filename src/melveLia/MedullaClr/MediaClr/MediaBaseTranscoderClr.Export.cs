using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using melveLia.Medulla.Media;

namespace melveLia.MedullaClr.MediaClr
{
  /// <summary>
  /// The rest of MediaBaseTranscoderClr (MediaBaseTranscoderClr.cs): opening the source, the
  /// render graph of streams and operators, and driving the engine's exporter frame by frame.
  /// </summary>
  unsafe public partial class MediaBaseTranscoderClr
  {
    private const int E_FAIL = unchecked((int)0x80004005);
    private const int E_UNEXPECTED = unchecked((int)0x8000FFFF);

    protected unsafe partial class ExportSetupSpan
    {
      /// <summary>
      /// The video streams subclasses composed for the target; the last one added is exported.
      /// </summary>
      internal readonly List<ComInterface<IMediaStreamClr>> OperatorStreams = new List<ComInterface<IMediaStreamClr>>();

      public void AddOperatorStream(ComInterface<IMediaStreamClr> stream)
      {
        if (stream != null)
          OperatorStreams.Add(stream);
      }
    }

    /// <summary>
    /// A null config throws; the video cores default to the processor count.
    /// </summary>
    public MediaBaseTranscoderClr(MediaTranscoderConfigClr config)
    {
      if (config == null)
        throw new NullReferenceException("Config");
      mConfig = config;
      mMaxVideoCores = Environment.ProcessorCount;
    }

    /// <summary>
    /// Source and target are shown side by side unless only the target is wanted.
    /// </summary>
    protected bool SplitscreenRequired
    {
      get { return !SplitscreenOnlyTargetStream; }
    }

    protected bool SplitscreenOnlyTargetStream
    {
      get { return Config.SplitscreenMode == Guid.Empty || Config.SplitscreenMode == MediaParam.MediaSplitscreenValue_OnlyTarget; }
    }

    /// <summary>
    /// Opens the source (through SourceOpenable when set, else by file name) and makes the
    /// export constructor from the config. A negative result when the source can't be opened.
    /// </summary>
    protected int NewExportSetupSpan(out ExportSetupSpan span)
    {
      span = null;
      object media;
      bool opened = mSourceOpenable != null
        ? mSourceOpenable.TryOpenMedia(out media)
        : MedullaMedia.TryOpenMedia(out media, Config.SourceFileName);
      if (!opened || media == null)
        return E_FAIL;
      ReleaseSourceMedia();
      mSourceMedia = Module1.ObtainNativeMedia(media);
      span = new ExportSetupSpan(Config, Module1.CreateMediaExportConstructor(Config));
      return 0;
    }

    /// <summary>
    /// Like Create, with the best video render format switched on for the span.
    /// </summary>
    protected int PerformBestRenderCreate()
    {
      ExportSetupSpan span = NewExportSetupSpan();
      span.UseBestVideoRenderFormat = true;
      SetupSpan(span);
      return SetupAndFinishExporter(span);
    }

    /// <summary>
    /// Lets the subclass add its video stream, then builds the exporter on the last stream added
    /// (the source video when none was added).
    /// </summary>
    protected int SetupAndFinishExporter(ExportSetupSpan span)
    {
      ReleaseSpan();
      mExportSetupSpan = span;
      IMediaStreamClr video = null;
      if (Config.VideoEnabled)
      {
        CreateAndAddVideoStream(span);
        if (span.OperatorStreams.Count == 0)
          span.AddOperatorStream(SourceVideoStream());
        if (span.OperatorStreams.Count > 0)
          video = span.OperatorStreams[span.OperatorStreams.Count - 1].Interface;
      }
      span.MediaExporter = Module1.CreateMediaExporter(span.Constructor, video, mSourceMedia);
      GC.KeepAlive(this);
      return span.MediaExporter != null ? 0 : E_FAIL;
    }

    /// <summary>
    /// The source's stream of streamType as a graph stream; null when the source has none.
    /// </summary>
    protected ComInterface<IMediaStreamClr> SourceStream(Guid streamType)
    {
      object stream = Module1.GetSourceGraphStream(mSourceMedia, streamType);
      return stream != null ? new ComInterface<IMediaStreamClr>(stream) : null;
    }

    protected ComInterface<IMediaStreamClr> ComposeStream(Guid streamType, ComInterface<IMediaRenderFrameOperatorClr> renderOperator, ComInterface<IMediaStreamClr>[] inputStreams)
    {
      IMediaStreamClr[] inputs = new IMediaStreamClr[inputStreams.Length];
      for (int i = 0; i < inputs.Length; i++)
        inputs[i] = inputStreams[i].Interface;
      return new ComInterface<IMediaStreamClr>(Module1.ComposeGraphStream(streamType, renderOperator.Interface, inputs));
    }

    protected ComInterface<IMediaRenderFrameOperatorClr> CreateSplitscreenOperator()
    {
      return new ComInterface<IMediaRenderFrameOperatorClr>(Module1.CreateSplitscreenFrameOperator(Config.SplitscreenMode, Config.SourceDecoImage, Config.TargetDecoImage));
    }

    public int Begin()
    {
      return mExportSetupSpan == null ? E_UNEXPECTED : Module1.MediaExporterBegin(mExportSetupSpan.MediaExporter);
    }

    public int NextFrame()
    {
      return mExportSetupSpan == null ? E_UNEXPECTED : Module1.MediaExporterNextFrame(mExportSetupSpan.MediaExporter);
    }

    /// <summary>
    /// Completes the target file and releases the exporter and the source.
    /// </summary>
    public int Finish()
    {
      if (mExportSetupSpan == null)
        return E_UNEXPECTED;
      int hr = Module1.MediaExporterFinish(mExportSetupSpan.MediaExporter);
      ReleaseSpan();
      ReleaseSourceMedia();
      return hr;
    }

    /// <summary>
    /// Stops a running export; without one there is nothing to stop.
    /// </summary>
    public int Abort()
    {
      int hr = mExportSetupSpan == null ? 0 : Module1.MediaExporterAbort(mExportSetupSpan.MediaExporter);
      ReleaseSpan();
      ReleaseSourceMedia();
      return hr;
    }

    public int GetProgress(out long head, out long tail)
    {
      head = 0;
      tail = 0;
      return mExportSetupSpan == null ? E_UNEXPECTED : Module1.MediaExporterGetProgress(mExportSetupSpan.MediaExporter, out head, out tail);
    }

    private void ReleaseSpan()
    {
      ExportSetupSpan span = mExportSetupSpan;
      mExportSetupSpan = null;
      if (span != null)
        span.Dispose();
    }

    private void ReleaseSourceMedia()
    {
      if (mSourceMedia != null)
      {
        Module1.ReleaseNativeObject(mSourceMedia);
        mSourceMedia = null;
      }
    }
  }
}
