/*
 * Quaternion stores a rotation as four floats. FromEulerAngles builds one from half-angle sines
 * and cosines, and ToRotationMatrix4 expands it into a Matrix4 that rotates but does not
 * translate. Nothing normalizes the values, so the matrix is a pure rotation only for unit length.
 */
using System;

namespace melveLia.Math3D
{
    /// <summary>
    /// A rotation as a unit quaternion.
    /// </summary>
    public struct Quaternion
    {
        public float W;
        public float X;
        public float Y;
        public float Z;

        public Quaternion(float w, float x, float y, float z)
        {
            W = w;
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// Rotation by x about the X axis, then y about Y, then z about Z (radians).
        /// </summary>
        public static Quaternion FromEulerAngles(float x, float y, float z)
        {
            // Half angles are used because a rotation by θ appears as cos(θ/2) and sin(θ/2). For
            // example, x = π with y = z = 0 gives (0, 1, 0, 0).
            double cx = Math.Cos(x / 2.0), sx = Math.Sin(x / 2.0);
            double cy = Math.Cos(y / 2.0), sy = Math.Sin(y / 2.0);
            double cz = Math.Cos(z / 2.0), sz = Math.Sin(z / 2.0);
            return new Quaternion(
                (float)(cz * cy * cx + sz * sy * sx),
                (float)(cz * cy * sx - sz * sy * cx),
                (float)(cz * sy * cx + sz * cy * sx),
                (float)(sz * cy * cx - cz * sy * sx));
        }

        public Matrix4 ToRotationMatrix4()
        {
            // A new Matrix4 is all zeros, so the translation column and fourth row stay zero. The
            // identity quaternion (1, 0, 0, 0) yields the identity matrix.
            Matrix4 r = new Matrix4();
            r[0, 0] = 1f - 2f * (Y * Y + Z * Z);
            r[0, 1] = 2f * (X * Y - W * Z);
            r[0, 2] = 2f * (X * Z + W * Y);
            r[1, 0] = 2f * (X * Y + W * Z);
            r[1, 1] = 1f - 2f * (X * X + Z * Z);
            r[1, 2] = 2f * (Y * Z - W * X);
            r[2, 0] = 2f * (X * Z - W * Y);
            r[2, 1] = 2f * (Y * Z + W * X);
            r[2, 2] = 1f - 2f * (X * X + Y * Y);
            // Setting [3, 3] keeps products with other Matrix4 values correct.
            r[3, 3] = 1f;
            return r;
        }
    }
}
