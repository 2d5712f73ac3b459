// Stand-in for the native stabilizer's frame reading during analysis: the frames of a local
// video file (or of a time range of it) decoded by Debian's ffmpeg into raw BGRA frames through a
// pipe, one after the other; ffprobe gives the size, rate and duration. Only existing local files
// are opened, so no run reaches the network.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace NativeEngine
{
    internal sealed class DeshakerFrameReader : IDeshakerFrameSource, IDisposable
    {
        private readonly string mPath;
        private readonly double mStart;
        private readonly double mLength;
        private readonly int mWidth, mHeight;
        private readonly double mFrameRate;
        private int mFrameCount;
        private int mNext;
        private Process mDecoder;

        /// <summary>
        /// The frames from start (seconds) to end; an end at or before start means to the end of
        /// the file. Throws FileNotFoundException for anything but an existing local file.
        /// </summary>
        public DeshakerFrameReader(string path, double start, double end)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                throw new FileNotFoundException("Media file not found", path);
            mPath = Path.GetFullPath(path);
            Probe(mPath, out mWidth, out mHeight, out double fps, out double duration);
            mFrameRate = fps;
            mStart = Math.Max(0.0, start);
            double stop = end > mStart ? Math.Min(end, duration) : duration;
            mLength = Math.Max(0.0, stop - mStart);
            mFrameCount = (int)Math.Round(mLength * fps);
        }

        /// <summary>Time (seconds) of the first frame read.</summary>
        public double Start => mStart;

        /// <summary>Frames a second.</summary>
        public double FrameRate => mFrameRate;

        /// <summary>Frames in the range; lowered to the frames really decoded once the stream ends.</summary>
        public int FrameCount => mFrameCount;

        public byte[] ReadFrame(int index, out int width, out int height)
        {
            width = mWidth;
            height = mHeight;
            // Frames come in decoding order only.
            if (index != mNext || index >= mFrameCount)
                return null;
            if (mDecoder == null)
                mDecoder = StartDecoder();
            byte[] frame = new byte[mWidth * mHeight * 4];
            Stream s = mDecoder.StandardOutput.BaseStream;
            int got = 0;
            while (got < frame.Length)
            {
                int n = s.Read(frame, got, frame.Length - got);
                if (n <= 0)
                {
                    mFrameCount = mNext;
                    return null;
                }
                got += n;
            }
            mNext++;
            return frame;
        }

        public void Dispose()
        {
            if (mDecoder != null)
            {
                FfmpegTools.Kill(mDecoder);
                mDecoder.Dispose();
                mDecoder = null;
            }
        }

        private Process StartDecoder()
        {
            string args = string.Format(CultureInfo.InvariantCulture,
                "-v error -nostdin -ss {0:0.######} -i \"{1}\" -t {2:0.######} -map 0:v:0 -f rawvideo -pix_fmt bgra -",
                mStart, mPath, mLength);
            return Process.Start(new ProcessStartInfo("ffmpeg", args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true,
            });
        }

        private static void Probe(string path, out int width, out int height, out double fps, out double duration)
        {
            width = height = 0;
            fps = 0.0;
            duration = 0.0;
            var psi = new ProcessStartInfo("ffprobe",
                "-v error -select_streams v:0 -show_entries stream=width,height,avg_frame_rate:format=duration -of default=nw=1 \"" + path + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true,
            };
            using (Process p = Process.Start(psi))
            {
                string line;
                while ((line = p.StandardOutput.ReadLine()) != null)
                {
                    int eq = line.IndexOf('=');
                    if (eq < 0)
                        continue;
                    string key = line.Substring(0, eq), value = line.Substring(eq + 1);
                    if (key == "width")
                        int.TryParse(value, out width);
                    else if (key == "height")
                        int.TryParse(value, out height);
                    else if (key == "duration")
                        double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out duration);
                    else if (key == "avg_frame_rate")
                    {
                        string[] r = value.Split('/');
                        if (r.Length == 2 && double.TryParse(r[0], NumberStyles.Float, CultureInfo.InvariantCulture, out double num)
                            && double.TryParse(r[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double den) && den > 0)
                            fps = num / den;
                    }
                }
                p.WaitForExit();
            }
            if (width <= 0 || height <= 0 || fps <= 0.0)
                throw new InvalidDataException("No video stream: " + path);
        }
    }
}
