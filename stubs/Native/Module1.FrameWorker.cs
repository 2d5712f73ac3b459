// Stand-in for the native engine's frame processing (the processing worker's source and target
// stack, and the video scope's histogram performer): a frame pushed to a running worker is taken
// by its performer, which computes a new frame from the pixels, puts it on the worker's target
// stack and calls the finish command on the thread that pushed the frame.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using NativeEngine;
using melveLia.Medulla;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;

internal unsafe partial class Module1
{
    /// <summary>
    /// Hands source (a frame) to the performer working on settings; a source not yet taken is
    /// replaced. finishCommand is called for each frame done.
    /// </summary>
    internal static void WorkerPushSource(IValueSet* settings, IUnknown* source, IMedullaCommand* finishCommand)
    {
        var frame = ObjectOf(source) as IMediaFrame;
        if (frame == null)
            throw new System.Runtime.InteropServices.COMException("No frame", unchecked((int)0x80004003));
        FrameChannel.Of(NativeObjects.Require<ValueStore>(settings)).Push(frame, NativeObjects.Get<CommandTarget>(finishCommand), (IntPtr)settings);
    }

    /// <summary>The last frame done, with one reference, and the older ones dropped; null when none is ready.</summary>
    internal static IUnknown* WorkerPopLastTarget(IValueSet* settings)
    {
        IMediaFrame frame = FrameChannel.Of(NativeObjects.Require<ValueStore>(settings)).PopLast();
        return frame == null ? null : UnknownOf(frame);
    }
}

namespace NativeEngine
{
    /// <summary>The sources and done frames of one worker (kept with its settings).</summary>
    internal sealed class FrameChannel
    {
        private static readonly ConditionalWeakTable<ValueStore, FrameChannel> Channels = new ConditionalWeakTable<ValueStore, FrameChannel>();
        private readonly object sync = new object();
        private readonly List<IMediaFrame> targets = new List<IMediaFrame>();
        private IMediaFrame source;
        private CommandTarget finish;
        private IntPtr settingsPointer;
        private SynchronizationContext context;

        public static FrameChannel Of(ValueStore settings)
        {
            return Channels.GetValue(settings, s => new FrameChannel());
        }

        public void Push(IMediaFrame frame, CommandTarget finishCommand, IntPtr settings)
        {
            lock (sync)
            {
                source = frame;
                finish = finishCommand;
                settingsPointer = settings;
                context = SynchronizationContext.Current;
                Monitor.PulseAll(sync);
            }
        }

        /// <summary>Waits for a source until the task is asked to stop; null then.</summary>
        public IMediaFrame Take(TaskState task)
        {
            lock (sync)
            {
                while (source == null)
                {
                    if (task.AbortRequested)
                        return null;
                    Monitor.Wait(sync, 100);
                }
                IMediaFrame frame = source;
                source = null;
                return frame;
            }
        }

        /// <summary>Puts a done frame on the target stack and calls the finish command.</summary>
        public void Done(IMediaFrame frame)
        {
            CommandTarget command;
            IntPtr settings;
            SynchronizationContext post;
            lock (sync)
            {
                targets.Add(frame);
                command = finish;
                settings = settingsPointer;
                post = context;
            }
            if (command == null)
                return;
            SendOrPostCallback call = state =>
            {
                using (var settingsObj = new ComObject(settings))
                {
                    command.Callback(settingsObj, null, out ComObject result);
                    result?.Dispose();
                }
            };
            if (post != null)
                post.Post(call, null);
            else
                call(null);
        }

        public IMediaFrame PopLast()
        {
            lock (sync)
            {
                if (targets.Count == 0)
                    return null;
                IMediaFrame last = targets[targets.Count - 1];
                targets.Clear();
                return last;
            }
        }
    }

    /// <summary>
    /// Takes each pushed frame until the task is stopped and hands on the frame that Render makes
    /// of it, in the frame size of the settings.
    /// </summary>
    internal abstract unsafe class FramePerformer : ProcessingPerformer
    {
        public override void Run(ValueStore settings, TaskState task)
        {
            FrameChannel channel = FrameChannel.Of(settings);
            IMediaFrame source;
            while ((source = channel.Take(task)) != null)
            {
                var frame = source as FfmpegFrame;
                if (frame == null)
                    continue;
                Size size;
                IValueSet* p = NativeObjects.Obtain<IValueSet>(settings);
                try
                {
                    using (var com = new ComObject((IntPtr)p))
                    using (var vs = new ValueSetObject(com))
                        MediaProperty.SizeReadFrom(out size, vs, MediaParam.ID_FrameSize);
                }
                finally
                {
                    NativeObjects.Free(p);
                }
                if (size.Width <= 0 || size.Height <= 0)
                    size = new Size(256, 128);
                channel.Done(new FfmpegFrame(Render(frame, size), size, frame));
            }
        }

        /// <summary>The BGRA pixels (top row first) of the frame made of source.</summary>
        protected abstract byte[] Render(FfmpegFrame source, Size size);
    }

    /// <summary>
    /// The video scope's histogram: for each of red, green and blue the count of pixels per
    /// value (0 at the left edge .. 255 at the right edge), drawn as bars rising from the bottom in that colour on black,
    /// the longest bar filling the height.
    /// </summary>
    internal sealed class HistogramPerformer : FramePerformer
    {
        public static readonly Guid Clsid = new Guid("8BBE836F-A402-4caf-BABA-FA8CBE7F5C38");

        protected override byte[] Render(FfmpegFrame source, Size size)
        {
            var counts = new long[3, 256];
            int bpp = source.BytesPerPixel;
            for (int i = 0; i + 2 < source.Pixels.Length; i += bpp)
                for (int c = 0; c < 3; c++)
                    counts[c, source.Pixels[i + c]]++;
            long max = 1;
            foreach (long n in counts)
                max = Math.Max(max, n);
            byte[] pixels = new byte[size.Width * size.Height * 4];
            for (int x = 0; x < size.Width; x++)
            {
                int value = size.Width > 1 ? x * 255 / (size.Width - 1) : 0;
                for (int c = 0; c < 3; c++)
                {
                    int bar = (int)((counts[c, value] * size.Height + max - 1) / max);
                    for (int y = size.Height - bar; y < size.Height; y++)
                        pixels[(y * size.Width + x) * 4 + c] = 255;
                }
                for (int y = 0; y < size.Height; y++)
                    pixels[(y * size.Width + x) * 4 + 3] = 255;
            }
            return pixels;
        }
    }

    /// <summary>A frame made by a performer: BGRA pixels with the rate and time of its source.</summary>
    internal sealed partial class FfmpegFrame
    {
        public FfmpegFrame(byte[] pixels, Size size, FfmpegFrame source)
        {
            Pixels = pixels;
            Size = size;
            BytesPerPixel = 4;
            Format = MediaParam.MediaFormat_BGRA_UNIT8;
            VideoFrameInfo info = MedullaMedia.GetVideoFrameInfo(source.Settings);
            MediaProperty.SizeWriteTo(size, Settings, MediaParam.ID_FrameSize);
            MediaProperty.GuidWriteTo(Format, Settings, MediaParam.ID_MediaFormat);
            info.FrameRate.WriteTo(Settings, MediaParam.ID_FrameRate);
            new Rational(1, 1).WriteTo(Settings, MediaParam.ID_PixelAspectRatio);
            info.TimeCode.WriteTo(Settings, MediaParam.ID_TimeCode);
        }
    }
}
