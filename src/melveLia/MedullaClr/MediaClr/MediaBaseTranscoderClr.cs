/*
 * Base for transcoders that build an export pipeline on native objects. Create makes an
 * ExportSetupSpan holding the native constructor and exporter, lets a subclass fill it through
 * SetupSpan, and then passes it to SetupAndFinishExporter. The Compose helpers join source and
 * operator streams into video, audio or splitscreen streams for subclasses to use. ExportSetupSpan
 * frees its native objects in its own Cleanup, while the outer class's Dispose calls the virtual
 * Cleanup that subclasses override.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using melveLia.Medulla.Media;


namespace melveLia.MedullaClr.MediaClr
{
  unsafe public partial class MediaBaseTranscoderClr : IMediaTranscoderClr
  {
    private MediaTranscoderConfigClr mConfig;
    private IMediaSourceOpenable mSourceOpenable;
    private int mMaxVideoCores;
    private IMediaTranscoderProcess* mTranscoderProcess;
    private IMediaExportTranscoder* mExportTranscoder;
    protected unsafe partial class ExportSetupSpan : IDisposable
    {
      /// <summary>
      /// Constructor comes from the span constructor and MediaExporter starts null; the span frees
      /// both in Cleanup.
      /// </summary>
      internal MediaExportConstruction2021.CConstructor* Constructor;
      internal MediaExportConstruction2021.CMediaExporter* MediaExporter;
      /// <summary>
      /// Holds the object passed in, so the span's property setters write straight into that
      /// config.
      /// </summary>
      internal MediaTranscoderConfigClr Config;

      /// <summary>
      /// Releases the exporter before the constructor, each with its Module1 release call and then
      /// delete, and nulls each pointer afterwards so a second Cleanup finds nothing left to free.
      /// </summary>
      private void Cleanup()
      {
        MediaExportConstruction2021.CMediaExporter* exporter = MediaExporter;
        if (exporter != null)
        {
          Module1.arf(exporter);
          Module1.delete((void*)exporter, 16uL);
          MediaExporter = null;
        }
        MediaExportConstruction2021.CConstructor* constructor = Constructor;
        if (constructor != null)
        {
          Module1.are((CMediaExportParam*)constructor);
          Module1.delete((void*)constructor, 304uL);
          Constructor = null;
        }
      }

      public ExportSetupSpan(MediaTranscoderConfigClr config, MediaExportConstruction2021.CConstructor* constructor)
      {
        Constructor = constructor;
        Config = config;
      }

      /// <summary>
      /// Pass-through to Config; the span keeps no copy of this flag.
      /// </summary>
      public bool UseBestVideoRenderFormat
      {
        [return: MarshalAs(UnmanagedType.U1)]
        get { bool useBestVideoRenderFormat = Config.UseBestVideoRenderFormat; GC.KeepAlive(this); return useBestVideoRenderFormat; }
        [param: MarshalAs(UnmanagedType.U1)]
        set { Config.UseBestVideoRenderFormat = value; GC.KeepAlive(this); }
      }

      public bool KeepSourceResolution
      {
        [return: MarshalAs(UnmanagedType.U1)]
        get { bool keepSourceResolution = Config.KeepSourceResolution; GC.KeepAlive(this); return keepSourceResolution; }
        [param: MarshalAs(UnmanagedType.U1)]
        set { Config.KeepSourceResolution = value; GC.KeepAlive(this); }
      }

      /// <summary>
      /// Cleanup runs for both values of disposing.
      /// </summary>
      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
        Cleanup();
      }

      public void Dispose()
      {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
      }
    } // class ExportSetupSpan
    private IMediaFrameFactory* mVideoFrameFactory;
    private IMediaFrameFactory* mAudioFrameFactory;
    private ExportSetupSpan mExportSetupSpan;
    private IMedia* mSourceMedia;

    public MediaTranscoderConfigClr Config
    {
      get { return mConfig;  }
      set { mConfig = value; }
    }

    public IMediaSourceOpenable SourceOpenable
    {
      get { return mSourceOpenable;  }
      set { mSourceOpenable = value; }
    }

    public int MaxVideoCores
    {
      get { return mMaxVideoCores;  }
      set { mMaxVideoCores = value; }
    }

    /// <summary>
    /// The order matters: the span must exist before SetupSpan fills it, and
    /// SetupAndFinishExporter's result is returned as is. A failed NewExportSetupSpan throws, so
    /// SetupSpan is never reached.
    /// </summary>
    public virtual int Create()
    {
      ExportSetupSpan span = NewExportSetupSpan();
      SetupSpan(span);
      return SetupAndFinishExporter(span);
    }

    /// <summary>
    /// Empty hook where subclasses configure the span before the exporter is finished.
    /// </summary>
    protected virtual void SetupSpan(ExportSetupSpan span)
    {
    }

    protected virtual void CreateAndAddVideoStream(ExportSetupSpan span)
    {
    }

    /// <summary>
    /// Empty by default; Dispose calls it, so subclasses put their release work here.
    /// </summary>
    protected virtual void Cleanup()
    {
    }

    /// <summary>
    /// Turns a negative result from the out-parameter overload into an exception naming
    /// Config.SourceFileName; a zero or positive result returns the span.
    /// </summary>
    protected ExportSetupSpan NewExportSetupSpan()
    {
      string sourceFileName;
      ExportSetupSpan span = null;
      if (NewExportSetupSpan(out span) < 0)
      {
        sourceFileName = Config.SourceFileName;
        throw new Exception("NewExportSetupSpan failed: " + sourceFileName);
      }
      GC.KeepAlive(this);
      return span;
    }

    /// <summary>
    /// Composes over the video stream type; inputStreams can be given as a comma-separated list.
    /// </summary>
    protected ComInterface<IMediaStreamClr> ComposeVideoStream(ComInterface<IMediaRenderFrameOperatorClr> renderOperator, params ComInterface<IMediaStreamClr>[] inputStreams)
    {
      return ComposeStream(MediaParam.StreamType_Video, renderOperator, inputStreams);
    }

    protected ComInterface<IMediaStreamClr> ComposeAudioStream(ComInterface<IMediaRenderFrameOperatorClr> renderOperator, params ComInterface<IMediaStreamClr>[] inputStreams)
    {
      return ComposeStream(MediaParam.StreamType_Audio, renderOperator, inputStreams);
    }

    /// <summary>
    /// Uses the source video stream as the first input.
    /// </summary>
    protected ComInterface<IMediaStreamClr> ComposeSplitscreenStream(ComInterface<IMediaStreamClr> operatorStream)
    {
      ComInterface<IMediaStreamClr> sourceStream = SourceStream(MediaParam.StreamType_Video);
      return ComposeSplitscreenStream(sourceStream, operatorStream);
    }

    /// <summary>
    /// Input order is fixed, source first and operator second, and a new splitscreen operator
    /// combines them into a video stream.
    /// </summary>
    protected ComInterface<IMediaStreamClr> ComposeSplitscreenStream(ComInterface<IMediaStreamClr> sourceStream, ComInterface<IMediaStreamClr> operatorStream)
    {
      ComInterface<IMediaStreamClr>[] inputStreams = new ComInterface<IMediaStreamClr>[2] {
        sourceStream,
        operatorStream
      };
      ComInterface<IMediaRenderFrameOperatorClr> renderOperator = CreateSplitscreenOperator();
      return ComposeStream(MediaParam.StreamType_Video, renderOperator, inputStreams);
    }

    protected ComInterface<IMediaStreamClr> AutoComposeSplitscreenStream(ComInterface<IMediaStreamClr> operatorStream)
    {
      ComInterface<IMediaStreamClr> sourceStream = SourceStream(MediaParam.StreamType_Video);
      return AutoComposeSplitscreenStream(sourceStream, operatorStream);
    }

    /// <summary>
    /// Chooses by two flags. Only-target without a required splitscreen returns operatorStream, any
    /// other case without a required splitscreen returns sourceStream, and a required splitscreen
    /// composes both whatever SplitscreenOnlyTargetStream says. Example: OnlyTarget true and
    /// Required false gives operatorStream, while both true gives the composed stream.
    /// </summary>
    protected ComInterface<IMediaStreamClr> AutoComposeSplitscreenStream(ComInterface<IMediaStreamClr> sourceStream, ComInterface<IMediaStreamClr> operatorStream)
    {
      if (SplitscreenOnlyTargetStream && !SplitscreenRequired)
        return operatorStream;
      if (!SplitscreenRequired)
        return sourceStream;
      return ComposeSplitscreenStream(sourceStream, operatorStream);
    }

    protected ComInterface<IMediaStreamClr> SourceVideoStream()
    {
      return SourceStream(MediaParam.StreamType_Video);
    }

    protected ComInterface<IMediaStreamClr> SourceAudioStream()
    {
      return SourceStream(MediaParam.StreamType_Audio);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      Cleanup();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  } // class MediaBaseTranscoderClr
} // namespace melveLia.MedullaClr.MediaClr
