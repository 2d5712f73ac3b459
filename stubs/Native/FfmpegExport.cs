// Stand-in for the native media engine's export side: the render graph streams of a
// transcoder, the splitscreen frame operator and the exporter. Source frames come from ffmpeg as
// raw BGRA through a pipe, run through the graph's operators, and go as raw BGRA through a pipe
// into a second ffmpeg that encodes the target file (with the source's audio when wanted).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using melveLia.MedullaClr.MediaClr;

namespace NativeEngine
{
    /// <summary>A stream of the render graph: a source stream or an operator over inputs.</summary>
    internal sealed class GraphStream : IMediaStreamClr
    {
        public Guid StreamType { get; set; }
        public FfmpegStream Source;
        public IMediaRenderFrameOperatorClr Operator;
        public IMediaStreamClr[] Inputs;

        /// <summary>The frame at tc; frames of the source come from sourceFrame.</summary>
        public Bitmap Render(TimeCode tc, Bitmap sourceFrame, List<Bitmap> made)
        {
            if (Source != null)
                return sourceFrame;
            var inputs = new Bitmap[Inputs.Length];
            for (int i = 0; i < inputs.Length; i++)
                inputs[i] = ((GraphStream)Inputs[i]).Render(tc, sourceFrame, made);
            Bitmap result = Operator.RenderFrame(tc, inputs);
            made.Add(result);
            return result;
        }

        public FfmpegStream FindSource()
        {
            if (Source != null)
                return Source;
            foreach (IMediaStreamClr input in Inputs)
            {
                FfmpegStream s = (input as GraphStream)?.FindSource();
                if (s != null)
                    return s;
            }
            return null;
        }
    }

    /// <summary>
    /// The split-screen operator over the source (first input) and the result (second input): the
    /// whole result for "only target" and "target with overlay", the whole source for "only
    /// source"; the vertical split shows the left half of the source beside the right half of the
    /// result, the horizontal split the upper half of the source above the lower half of the
    /// result. Except for "only target", each part carries its deco image in its lower right
    /// corner (the target's is the tryout overlay).
    /// </summary>
    internal sealed class SplitscreenOperator : IMediaRenderFrameOperatorClr
    {
        public Guid Mode;
        public Bitmap SourceDecoImage;
        public Bitmap TargetDecoImage;

        public Bitmap RenderFrame(TimeCode tc, Bitmap[] inputs)
        {
            Bitmap source = inputs[0];
            Bitmap target = inputs.Length > 1 ? inputs[1] : inputs[0];
            int width = source.Width, height = source.Height;
            var whole = new Rectangle(0, 0, width, height);
            Rectangle sourcePart = Rectangle.Empty, targetPart = whole;
            if (Mode == Module1.MediaSplitscreenValue_OnlySource)
            {
                sourcePart = whole;
                targetPart = Rectangle.Empty;
            }
            else if (Mode == Module1.MediaSplitscreenValue_VerticalSplit)
            {
                sourcePart = Rectangle.FromLTRB(0, 0, width / 2, height);
                targetPart = Rectangle.FromLTRB(width / 2, 0, width, height);
            }
            else if (Mode == Module1.MediaSplitscreenValue_HorizontalSplit)
            {
                sourcePart = Rectangle.FromLTRB(0, 0, width, height / 2);
                targetPart = Rectangle.FromLTRB(0, height / 2, width, height);
            }
            bool deco = Mode != Guid.Empty && Mode != MediaParam.MediaSplitscreenValue_OnlyTarget;
            var result = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(result))
            {
                DrawPart(g, source, sourcePart, whole.Size, deco ? SourceDecoImage : null);
                DrawPart(g, target, targetPart, whole.Size, deco ? TargetDecoImage : null);
            }
            return result;
        }

        /// <summary>The same part of image (scaled from a frame of size), with the deco image in its lower right corner.</summary>
        private static void DrawPart(Graphics g, Bitmap image, Rectangle part, Size size, Bitmap deco)
        {
            if (part.IsEmpty)
                return;
            g.DrawImage(image, part, Rectangle.FromLTRB(part.Left * image.Width / size.Width, part.Top * image.Height / size.Height,
                part.Right * image.Width / size.Width, part.Bottom * image.Height / size.Height), GraphicsUnit.Pixel);
            if (deco != null)
                g.DrawImage(deco, part.Right - deco.Width - 8, part.Bottom - deco.Height - 8, deco.Width, deco.Height);
        }
    }

    /// <summary>What the transcoder config asks of one export.</summary>
    internal sealed class ExportSettings
    {
        public string TargetFileName;
        public TimeCode CutIn;
        public TimeCode CutOut;
        public Guid VideoCodec;
        public Size PixelSize;
        public bool KeepSourceResolution;
        public bool AudioEnabled;
        public Guid DisplayOrientation;
    }

    /// <summary>Decodes the source, renders each frame through the graph and encodes it.</summary>
    internal sealed class FfmpegExporter : IDisposable
    {
        private readonly ExportSettings mSettings;
        private readonly GraphStream mVideo;
        private readonly FfmpegMedia mSource;
        private FfmpegStream mSourceVideo;
        private Process mDecoder;
        private Process mEncoder;
        private double mStart;
        private double mLength;
        private TimeCode mFrameTime;
        public long Head;
        public long Tail;

        public FfmpegExporter(ExportSettings settings, GraphStream video, FfmpegMedia source)
        {
            mSettings = settings;
            mVideo = video;
            mSource = source;
        }

        private static Process Start(string arguments, bool input)
        {
            var info = new ProcessStartInfo(FfmpegTools.FfmpegPath, arguments)
            {
                UseShellExecute = false,
                RedirectStandardInput = input,
                RedirectStandardOutput = !input,
                RedirectStandardError = true,
                CreateNoWindow = true,
            };
            Process p = Process.Start(info);
            p.ErrorDataReceived += (s, e) => { };
            p.BeginErrorReadLine();
            return p;
        }

        /// <summary>Starts decoding the source between cut in and cut out.</summary>
        public int Begin()
        {
            mSourceVideo = mVideo?.FindSource();
            if (mSourceVideo == null || Rational.IsDisabledOrInvalid(mSourceVideo.FrameRate))
                return unchecked((int)0x80004005);
            double duration = mSourceVideo.Duration.Time;
            mStart = TimeCode.IsDisabledOrInvalid(mSettings.CutIn) ? 0.0 : Math.Max(0.0, mSettings.CutIn.Time);
            double end = TimeCode.IsDisabledOrInvalid(mSettings.CutOut) ? duration : Math.Min(duration, mSettings.CutOut.Time);
            mLength = Math.Max(0.0, end - mStart);
            Tail = (long)Math.Round(mLength * mSourceVideo.FrameRate.Rate);
            Head = 0;
            mFrameTime = TimeCode.FromRound(TimeCode.FromSeconds(mStart), mSourceVideo.FrameRate.Reciprocal, TimeCode.TimeCodeRound.FloorFrame);
            mDecoder = Start("-v error -ss " + FfmpegTools.Number(mStart) + " -i " + FfmpegTools.Quote(mSource.Path)
                + " -t " + FfmpegTools.Number(mLength) + " -an -f rawvideo -pix_fmt bgra -", false);
            return 0;
        }

        /// <summary>One frame through the graph into the encoder; 1 after the last frame.</summary>
        public int NextFrame()
        {
            if (mDecoder == null)
                return unchecked((int)0x8000FFFF);
            Size size = mSourceVideo.Size;
            byte[] pixels = new byte[size.Width * size.Height * 4];
            if (Head >= Tail || !FfmpegTools.ReadFully(mDecoder.StandardOutput.BaseStream, pixels))
                return 1;
            var made = new List<Bitmap>();
            using (Bitmap source = FromBgra(pixels, size))
            {
                Bitmap output = mVideo.Render(mFrameTime, source, made);
                byte[] encoded = ToBgra(output);
                if (mEncoder == null)
                    mEncoder = StartEncoder(output.Size);
                mEncoder.StandardInput.BaseStream.Write(encoded, 0, encoded.Length);
            }
            foreach (Bitmap b in made)
                b.Dispose();
            Head++;
            mFrameTime.Value += mFrameTime.Step;
            return 0;
        }

        /// <summary>ffmpeg's encoder and pixel format for the video codecs of the export settings; H.264 for any other.</summary>
        private static readonly Dictionary<Guid, string> VideoEncoders = new Dictionary<Guid, string>
        {
            { MediaParam.MediaCodec_H265, "libx265 -pix_fmt yuv420p" },
            { MediaParam.MediaCodec_MJPEG, "mjpeg -pix_fmt yuvj420p" },
            { MediaParam.MediaCodec_PRORES, "prores_ks -pix_fmt yuv422p10le" },
            { MediaParam.MediaCodec_Intel420, "rawvideo -pix_fmt yuv420p" },
        };

        private Process StartEncoder(Size frameSize)
        {
            Rational rate = mSourceVideo.FrameRate;
            Size target = mSettings.KeepSourceResolution || mSettings.PixelSize.Width <= 0 || mSettings.PixelSize.Height <= 0
                ? frameSize : mSettings.PixelSize;
            ICollection<string> encoders = Module1.GetMediaEncoderNames();
            string codec = VideoEncoders.TryGetValue(mSettings.VideoCodec, out string chosen) && encoders.Contains(chosen.Split(' ')[0]) ? chosen
                : encoders.Contains("libx264") ? "libx264 -pix_fmt yuv420p" : "mpeg4 -pix_fmt yuv420p";
            string audio = mSettings.AudioEnabled && mSource.Audio != null
                ? " -ss " + FfmpegTools.Number(mStart) + " -t " + FfmpegTools.Number(mLength) + " -i " + FfmpegTools.Quote(mSource.Path) + " -map 0:v -map 1:a -c:a aac"
                : "";
            return Start("-v error -y -f rawvideo -pix_fmt bgra -s " + frameSize.Width + "x" + frameSize.Height
                + " -r " + rate.Num + "/" + rate.Den + " -i -" + audio
                + " -vf scale=" + (target.Width & ~1) + ":" + (target.Height & ~1) + Turn(mSettings.DisplayOrientation)
                + " -c:v " + codec + " " + FfmpegTools.Quote(mSettings.TargetFileName), true);
        }

        /// <summary>
        /// The filters that turn the scaled frame as the display shows it (the orientation's degrees
        /// count counter-clockwise); width and height swap for 90 and 270.
        /// </summary>
        private static string Turn(Guid orientation)
        {
            return orientation == MediaParam.DisplayOrientation_R90 ? ",transpose=cclock"
                : orientation == MediaParam.DisplayOrientation_R180 ? ",hflip,vflip"
                : orientation == MediaParam.DisplayOrientation_R270 ? ",transpose=clock" : "";
        }

        /// <summary>Ends the target file; E_FAIL when no frame was written or ffmpeg failed.</summary>
        public int Finish()
        {
            StopDecoder();
            if (mEncoder == null)
                return unchecked((int)0x80004005);
            mEncoder.StandardInput.Close();
            mEncoder.WaitForExit();
            int exit = mEncoder.ExitCode;
            mEncoder.Dispose();
            mEncoder = null;
            return exit == 0 ? 0 : unchecked((int)0x80004005);
        }

        public int Abort()
        {
            StopDecoder();
            if (mEncoder != null)
            {
                FfmpegTools.Kill(mEncoder);
                mEncoder.WaitForExit();
                mEncoder.Dispose();
                mEncoder = null;
            }
            return 0;
        }

        private void StopDecoder()
        {
            if (mDecoder == null)
                return;
            FfmpegTools.Kill(mDecoder);
            mDecoder.WaitForExit();
            mDecoder.Dispose();
            mDecoder = null;
        }

        public void Dispose()
        {
            Abort();
        }

        private static Bitmap FromBgra(byte[] pixels, Size size)
        {
            var bitmap = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
            BitmapData data = bitmap.LockBits(new Rectangle(Point.Empty, size), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < size.Height; y++)
                Marshal.Copy(pixels, y * size.Width * 4, data.Scan0 + y * data.Stride, size.Width * 4);
            bitmap.UnlockBits(data);
            return bitmap;
        }

        private static byte[] ToBgra(Bitmap bitmap)
        {
            var pixels = new byte[bitmap.Width * bitmap.Height * 4];
            BitmapData data = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < bitmap.Height; y++)
                Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * bitmap.Width * 4, bitmap.Width * 4);
            bitmap.UnlockBits(data);
            return pixels;
        }
    }
}
