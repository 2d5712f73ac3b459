namespace melveLia.Math3D
{
    /// <summary>
    /// A 4x4 matrix, row-major, acting on column vectors (x, y, z, 1).
    /// </summary>
    public class Matrix4
    {
        private readonly float[] m = new float[16];

        public float this[int row, int column]
        {
            get { return m[row * 4 + column]; }
            set { m[row * 4 + column] = value; }
        }

        public static Matrix4 operator *(Matrix4 a, Matrix4 b)
        {
            Matrix4 r = new Matrix4();
            for (int row = 0; row < 4; row++)
                for (int col = 0; col < 4; col++)
                {
                    float s = 0f;
                    for (int k = 0; k < 4; k++)
                        s += a[row, k] * b[k, col];
                    r[row, col] = s;
                }
            return r;
        }

        /// <summary>
        /// The first three rows applied to (x, y, z, 1). There is no division by the fourth
        /// component: callers doing perspective divide by the returned Z themselves.
        /// </summary>
        public Point3D TransformPoint(Point3D p)
        {
            return new Point3D(
                this[0, 0] * p.X + this[0, 1] * p.Y + this[0, 2] * p.Z + this[0, 3],
                this[1, 0] * p.X + this[1, 1] * p.Y + this[1, 2] * p.Z + this[1, 3],
                this[2, 0] * p.X + this[2, 1] * p.Y + this[2, 2] * p.Z + this[2, 3]);
        }
    }
}
