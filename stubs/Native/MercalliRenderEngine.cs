// Stand-in for the native stabilizer's render engine (the object behind IMercalliEngineV4): the
// video render operator of the target view and of a stabilizing export. Each frame of the source
// is shifted by the correction its unit computed for it (see DeshakerEngine), found by the frame's
// time, and then coloured by one colour matrix from the unit's colour enhancer and basic colour
// values (brightness, contrast, saturation, exposure). The unit's other effect values are held but
// not drawn.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using static melveLia.Medulla.SDK.Mercalli.CDeshakerNative;

namespace NativeEngine
{
    internal sealed class MercalliRenderEngine : IMediaRenderFrameOperatorClr
    {
        private readonly DeshakerEngine mUnit;

        public MercalliRenderEngine(DeshakerEngine unit)
        {
            mUnit = unit;
        }

        /// <summary>The first input rendered stabilized and coloured, as a new bitmap of the same size.</summary>
        public Bitmap RenderFrame(TimeCode tc, Bitmap[] inputs)
        {
            Bitmap source = inputs[0];
            var rect = new Rectangle(Point.Empty, source.Size);
            int rowBytes = source.Width * 4;
            byte[] pixels = Pixels(source);

            byte[] rendered = mUnit.Render(mUnit.FrameIndexAt(tc.Time), pixels, source.Width, source.Height);
            float[] matrix = ColorMatrix();
            if (matrix != null)
                ApplyColorMatrix(matrix, rendered);

            var result = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
            BitmapData data = result.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < source.Height; y++)
                Marshal.Copy(rendered, y * rowBytes, data.Scan0 + y * data.Stride, rowBytes);
            result.UnlockBits(data);
            return result;
        }

        /// <summary>The BGRA pixels of a bitmap, rows top first without padding.</summary>
        internal static byte[] Pixels(Bitmap bitmap)
        {
            int rowBytes = bitmap.Width * 4;
            byte[] pixels = new byte[rowBytes * bitmap.Height];
            BitmapData data = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < bitmap.Height; y++)
                Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * rowBytes, rowBytes);
            bitmap.UnlockBits(data);
            return pixels;
        }

        private float Value(Guid id)
        {
            byte[] data = mUnit.Effects.GetData(id, MedullaValueType.FLOAT32);
            return data == null ? 0f : BitConverter.ToSingle(data, 0);
        }

        /// <summary>
        /// The unit's colour as one matrix on colours of 0 to 1 (rows red, green, blue; columns red,
        /// green, blue, offset): exposure e as the gain 2^e, saturation s as 1 + s about the luma,
        /// contrast c as 1 + c about mid grey, brightness b as the offset b / 2. The colour enhancer
        /// adds contrast and saturation (twice as much when intensive), scaled by its dynamics, and
        /// its brightness balance. Null while all of them are neutral.
        /// </summary>
        private float[] ColorMatrix()
        {
            float gain = (float)Math.Pow(2.0, Value(EffectParam_ImageExposure));
            float saturation = 1f + Value(EffectParam_ImageSaturation);
            float contrast = 1f + Value(EffectParam_ImageContrast);
            float brightness = 0.5f * Value(EffectParam_ImageBrightness);
            ColorEnhancerMode enhancer = mUnit.Values.TryGetValue("ColorEnhancer", out object mode) && mode is ColorEnhancerMode m ? m : ColorEnhancerMode.Disabled;
            if (enhancer != ColorEnhancerMode.Disabled)
            {
                float strength = (enhancer == ColorEnhancerMode.Advanced ? 0.15f : 0.3f) * (1f + Value(EffectParam_EnhancerContrast));
                contrast *= 1f + strength;
                saturation *= 1f + strength;
                brightness += 0.25f * Value(EffectParam_EnhancerBrightness);
            }
            if (gain == 1f && saturation == 1f && contrast == 1f && brightness == 0f)
                return null;
            float[] luma = { 0.299f, 0.587f, 0.114f };
            float[] matrix = new float[12];
            for (int row = 0; row < 3; row++)
            {
                for (int col = 0; col < 3; col++)
                    matrix[row * 4 + col] = contrast * gain * ((1f - saturation) * luma[col] + (row == col ? saturation : 0f));
                matrix[row * 4 + 3] = 0.5f * (1f - contrast) + brightness;
            }
            return matrix;
        }

        /// <summary>Colours each BGRA pixel by the matrix; alpha stays.</summary>
        private static void ApplyColorMatrix(float[] m, byte[] bgra)
        {
            for (int o = 0; o < bgra.Length; o += 4)
            {
                float b = bgra[o] / 255f, g = bgra[o + 1] / 255f, r = bgra[o + 2] / 255f;
                bgra[o + 2] = ToByte(m[0] * r + m[1] * g + m[2] * b + m[3]);
                bgra[o + 1] = ToByte(m[4] * r + m[5] * g + m[6] * b + m[7]);
                bgra[o] = ToByte(m[8] * r + m[9] * g + m[10] * b + m[11]);
            }
        }

        private static byte ToByte(float v)
        {
            return v <= 0f ? (byte)0 : v >= 1f ? (byte)255 : (byte)(v * 255f + 0.5f);
        }
    }
}
