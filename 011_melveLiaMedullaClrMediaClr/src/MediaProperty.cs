namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// High level access object for object properties.
    /// </summary>
    public class MediaProperty
    {
        /// <summary>
        /// Holds no state of its own.
        /// </summary>
        public MediaProperty()
        {
        }
    }
}
