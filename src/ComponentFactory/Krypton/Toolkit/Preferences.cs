/*
 * Process-wide, writable delays in milliseconds; KryptonTrackingController reads the first and
 * next intervals each time BeginTracking arms its timer.
 */
namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// Common tracking preferences.
    /// </summary>
    public static class Preferences
    {
        public static int TrackingFirstTimerInterval = 400;
        public static int TrackingNextTimerInterval = 100;
        public static int TrackingFixedTimerInterval = 200;
    }
}
