// Stand-in for the native stabilizer engine (the deshaker behind CDeshakerV4 and the render engine
// behind IMercalliEngineV4). It does not model a camera in 3D: analysis measures one global image
// shift per frame by comparing each frame with the one before (coarse-to-fine search on the
// luminance), the camera path is the running sum of those shifts, the wanted path is that sum
// smoothed over a window of frames, and rendering shifts each frame by the difference back.
using System;
using System.Collections.Generic;

namespace NativeEngine
{
    /// <summary>Decoded frames for analysis: BGRA, 4 bytes a pixel, rows without padding.</summary>
    internal interface IDeshakerFrameSource
    {
        int FrameCount { get; }

        /// <summary>The frame at index, or null when it cannot be read.</summary>
        byte[] ReadFrame(int index, out int width, out int height);
    }

    internal sealed class DeshakerEngine
    {
        private readonly List<float> mShiftX = new List<float>();
        private readonly List<float> mShiftY = new List<float>();
        private float[] mPreviousLuma;
        private int mPreviousWidth, mPreviousHeight;

        public bool OperationEnabled = true;
        public float VideoSharpIntensity;
        public bool SuperLoupe;
        public float ZAxisRotationOffset;

        /// <summary>Time (seconds) at which the value editors of the unit edit.</summary>
        public double EditTime;

        /// <summary>Frames on each side of a frame that its smoothed position averages over.</summary>
        public int SmoothRadius = 15;

        /// <summary>The unit's effect values by parameter id (see CDeshakerNative.NewEffectValues).</summary>
        public readonly ValueStore Effects = melveLia.Medulla.SDK.Mercalli.CDeshakerNative.NewEffectValues();

        /// <summary>The unit's stabilization settings by name, as the service set them.</summary>
        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        /// <summary>
        /// Stores a setting. The pan smoothing (0 to 1) also sets the smoothing window: up to 60
        /// frames on each side.
        /// </summary>
        public void SetValue(string name, object value)
        {
            Values[name] = value;
            if (name == "TranslationSmoothing" && value is float s)
                SmoothRadius = Math.Max(1, (int)Math.Round(60.0 * Math.Max(0f, Math.Min(1f, s))));
            Touch();
        }

        /// <summary>Counts every change of settings or analysis data.</summary>
        public uint ModifiedCounter;

        public int AnalyzedFieldCount => mShiftX.Count;

        /// <summary>Time (seconds) of the first analysed frame.</summary>
        public double AnalysisStart;

        /// <summary>Frames a second of the analysed frames (0 while there is no analysis).</summary>
        public double FrameRate;

        /// <summary>The analysed frame shown at time (seconds): the one whose interval holds it.</summary>
        public int FrameIndexAt(double time)
        {
            return (int)Math.Floor((time - AnalysisStart) * FrameRate + 1e-6);
        }

        public void Touch()
        {
            unchecked { ModifiedCounter++; }
        }

        /// <summary>Adds to the roll offset; with quadrant the result snaps to a quarter turn.</summary>
        public void AddZAxisRotationOffset(float deltaRad, bool quadrant)
        {
            float v = ZAxisRotationOffset + deltaRad;
            if (quadrant)
            {
                double quarter = Math.PI / 2.0;
                v = (float)(Math.Round(v / quarter) * quarter);
            }
            ZAxisRotationOffset = v;
            Touch();
        }

        /// <summary>Drops all analysis data.</summary>
        public void ResetAnalysis()
        {
            mShiftX.Clear();
            mShiftY.Clear();
            mPreviousLuma = null;
            Touch();
        }

        /// <summary>Puts back a saved analysis: the measured shift of each frame, in order.</summary>
        public void RestoreAnalysis(float[] shiftX, float[] shiftY)
        {
            ResetAnalysis();
            mShiftX.AddRange(shiftX);
            mShiftY.AddRange(shiftY);
        }

        /// <summary>Measures the next frame against the one before; the first frame has no shift.</summary>
        public void AnalyzeFrame(byte[] bgra, int width, int height)
        {
            float[] luma = Luma(bgra, width, height);
            int dx = 0, dy = 0;
            if (mPreviousLuma != null && mPreviousWidth == width && mPreviousHeight == height)
                EstimateShift(mPreviousLuma, luma, width, height, out dx, out dy);
            mShiftX.Add(dx);
            mShiftY.Add(dy);
            mPreviousLuma = luma;
            mPreviousWidth = width;
            mPreviousHeight = height;
            Touch();
        }

        /// <summary>The shift measured between frame index and the frame before (0 for frame 0).</summary>
        public void Shift(int index, out float dx, out float dy)
        {
            bool inRange = index >= 0 && index < mShiftX.Count;
            dx = inRange ? mShiftX[index] : 0f;
            dy = inRange ? mShiftY[index] : 0f;
        }

        /// <summary>Where the content of frame 0 lies in frame index (running sum of the shifts).</summary>
        public void CameraPath(int index, out float x, out float y)
        {
            x = 0f;
            y = 0f;
            for (int i = 0; i <= index && i < mShiftX.Count; i++)
            {
                x += mShiftX[i];
                y += mShiftY[i];
            }
        }

        /// <summary>
        /// The shift that moves frame index from its measured path onto the smoothed one.
        /// </summary>
        public void Correction(int index, out float cx, out float cy)
        {
            cx = 0f;
            cy = 0f;
            int n = mShiftX.Count;
            if (n == 0 || index < 0 || index >= n || !OperationEnabled)
                return;
            float sx = 0f, sy = 0f;
            int from = Math.Max(0, index - SmoothRadius), to = Math.Min(n - 1, index + SmoothRadius);
            for (int i = from; i <= to; i++)
            {
                CameraPath(i, out float px, out float py);
                sx += px;
                sy += py;
            }
            int count = to - from + 1;
            CameraPath(index, out float x, out float y);
            cx = sx / count - x;
            cy = sy / count - y;
        }

        /// <summary>Renders frame index stabilized: the frame shifted by its correction.</summary>
        public byte[] Render(int index, byte[] bgra, int width, int height)
        {
            Correction(index, out float cx, out float cy);
            return ShiftFrame(bgra, width, height, (int)Math.Round(cx), (int)Math.Round(cy));
        }

        /// <summary>out(x, y) = src(x - dx, y - dy); pixels from outside the frame are black.</summary>
        public static byte[] ShiftFrame(byte[] src, int width, int height, int dx, int dy)
        {
            byte[] dst = new byte[width * height * 4];
            for (int y = 0; y < height; y++)
            {
                int sy = y - dy;
                for (int x = 0; x < width; x++)
                {
                    int o = (y * width + x) * 4;
                    int sx = x - dx;
                    if (sx < 0 || sy < 0 || sx >= width || sy >= height)
                    {
                        dst[o + 3] = 255;
                        continue;
                    }
                    int s = (sy * width + sx) * 4;
                    dst[o] = src[s];
                    dst[o + 1] = src[s + 1];
                    dst[o + 2] = src[s + 2];
                    dst[o + 3] = src[s + 3];
                }
            }
            return dst;
        }

        private static float[] Luma(byte[] bgra, int width, int height)
        {
            float[] l = new float[width * height];
            for (int i = 0; i < l.Length; i++)
            {
                int o = i * 4;
                l[i] = 0.114f * bgra[o] + 0.587f * bgra[o + 1] + 0.299f * bgra[o + 2];
            }
            return l;
        }

        private static float[] Half(float[] img, int width, int height, out int hw, out int hh)
        {
            hw = width / 2;
            hh = height / 2;
            float[] h = new float[hw * hh];
            for (int y = 0; y < hh; y++)
                for (int x = 0; x < hw; x++)
                {
                    int o = 2 * y * width + 2 * x;
                    h[y * hw + x] = 0.25f * (img[o] + img[o + 1] + img[o + width] + img[o + width + 1]);
                }
            return h;
        }

        /// <summary>
        /// Mean absolute difference between cur(x, y) and prev(x - dx, y - dy) over the overlap;
        /// an overlap under a quarter of the frame does not count.
        /// </summary>
        private static double Cost(float[] prev, float[] cur, int width, int height, int dx, int dy)
        {
            int x0 = Math.Max(0, dx), x1 = Math.Min(width, width + dx);
            int y0 = Math.Max(0, dy), y1 = Math.Min(height, height + dy);
            long area = (long)(x1 - x0) * (y1 - y0);
            if (x1 <= x0 || y1 <= y0 || area * 4 < (long)width * height)
                return double.MaxValue;
            double sum = 0.0;
            for (int y = y0; y < y1; y++)
            {
                int c = y * width, p = (y - dy) * width - dx;
                for (int x = x0; x < x1; x++)
                    sum += Math.Abs(cur[c + x] - prev[p + x]);
            }
            return sum / area;
        }

        private static void Search(float[] prev, float[] cur, int width, int height, int cx, int cy, int radius, out int dx, out int dy)
        {
            double best = double.MaxValue;
            dx = cx;
            dy = cy;
            for (int y = cy - radius; y <= cy + radius; y++)
                for (int x = cx - radius; x <= cx + radius; x++)
                {
                    double c = Cost(prev, cur, width, height, x, y);
                    // Ties keep the smaller motion.
                    if (c < best || (c == best && Math.Abs(x) + Math.Abs(y) < Math.Abs(dx) + Math.Abs(dy)))
                    {
                        best = c;
                        dx = x;
                        dy = y;
                    }
                }
        }

        /// <summary>
        /// Global shift (dx, dy) with cur(x, y) ≈ prev(x - dx, y - dy): a full search on the
        /// coarsest level of a half-size pyramid, refined by one pixel on each finer level.
        /// </summary>
        public static void EstimateShift(float[] prev, float[] cur, int width, int height, out int dx, out int dy)
        {
            var prevs = new List<float[]> { prev };
            var curs = new List<float[]> { cur };
            var sizes = new List<int[]> { new[] { width, height } };
            while (Math.Min(sizes[sizes.Count - 1][0], sizes[sizes.Count - 1][1]) >= 64)
            {
                int[] s = sizes[sizes.Count - 1];
                prevs.Add(Half(prevs[prevs.Count - 1], s[0], s[1], out int hw, out int hh));
                curs.Add(Half(curs[curs.Count - 1], s[0], s[1], out hw, out hh));
                sizes.Add(new[] { hw, hh });
            }
            int top = sizes.Count - 1;
            int[] ts = sizes[top];
            Search(prevs[top], curs[top], ts[0], ts[1], 0, 0, Math.Max(1, Math.Min(ts[0], ts[1]) / 4), out dx, out dy);
            for (int level = top - 1; level >= 0; level--)
            {
                int[] s = sizes[level];
                Search(prevs[level], curs[level], s[0], s[1], dx * 2, dy * 2, 1, out dx, out dy);
            }
        }
    }

    /// <summary>Steps an analysis through the frames of a source, one frame a step.</summary>
    internal sealed class DeshakerAnalysis : IDisposable
    {
        private readonly DeshakerEngine mEngine;
        private readonly IDeshakerFrameSource mSource;
        private int mNext;

        public DeshakerAnalysis(DeshakerEngine engine, IDeshakerFrameSource source)
        {
            mEngine = engine;
            mSource = source;
            engine.ResetAnalysis();
            engine.AnalysisStart = (source as DeshakerFrameReader)?.Start ?? 0.0;
            engine.FrameRate = (source as DeshakerFrameReader)?.FrameRate ?? 0.0;
        }

        public float Progress => mSource.FrameCount <= 0 ? 1f : Math.Min(1f, (float)mNext / mSource.FrameCount);

        /// <summary>0 while frames remain, 1 at the end, -1 when a frame cannot be read.</summary>
        public int MoveNext()
        {
            if (mNext >= mSource.FrameCount)
                return 1;
            byte[] frame = mSource.ReadFrame(mNext, out int width, out int height);
            // A source that ends early has lowered its frame count: that is the end, not an error.
            if (frame == null)
                return mNext >= mSource.FrameCount ? 1 : -1;
            mEngine.AnalyzeFrame(frame, width, height);
            mNext++;
            return mNext >= mSource.FrameCount ? 1 : 0;
        }

        /// <summary>Ends the analysis; one left before its last frame leaves the unit without analysis.</summary>
        public void Dispose()
        {
            if (mNext < mSource.FrameCount)
                mEngine.ResetAnalysis();
            (mSource as IDisposable)?.Dispose();
        }
    }
}
