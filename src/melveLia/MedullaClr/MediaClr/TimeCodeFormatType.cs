namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// How time codes are written as text: Unspecified lets the frame rate decide (drop-frame
    /// for the NTSC rates 29.97 and 59.94), the others force SMPTE non-drop or drop-frame counting.
    /// </summary>
    public enum TimeCodeFormatType
    {
        Unspecified = 0,
        SmpteNonDropped = 1,
        SSMPTE_DROPPED = 2,
        Non_SMPTE_DROPPED = SmpteNonDropped,
    }
}
