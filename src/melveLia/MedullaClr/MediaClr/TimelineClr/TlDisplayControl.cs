/*
 * Declares a timeline view able to scroll either a time range or a single time code into view.
 */
namespace melveLia.MedullaClr.MediaClr.TimelineClr {
    public abstract class TlDisplayControl {
        public abstract void ScrollIntoView(TimeBounds tb);

        public abstract void ScrollIntoView(TimeCode tc);

        public TlDisplayControl() {
        }
    }
}
