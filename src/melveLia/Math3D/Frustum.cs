namespace melveLia.Math3D
{
    /// <summary>
    /// Perspective projection of a viewing frustum.
    /// </summary>
    public static class Frustum
    {
        /// <summary>
        /// The projection matrix of the frustum with the given near-plane edges and near and far
        /// distances, the camera looking down -Z (as OpenGL's glFrustum).
        /// </summary>
        public static Matrix4 FrustumMatrix(float left, float right, float bottom, float top, float near, float far)
        {
            Matrix4 r = new Matrix4();
            r[0, 0] = 2f * near / (right - left);
            r[0, 2] = (right + left) / (right - left);
            r[1, 1] = 2f * near / (top - bottom);
            r[1, 2] = (top + bottom) / (top - bottom);
            r[2, 2] = -(far + near) / (far - near);
            r[2, 3] = -2f * far * near / (far - near);
            r[3, 2] = -1f;
            return r;
        }
    }
}
