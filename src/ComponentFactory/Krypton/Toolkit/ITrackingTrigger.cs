/*
 * Implemented by an object that wants to hear itself when a KryptonTrackingController starts or
 * ends tracking it.
 */
namespace ComponentFactory.Krypton.Toolkit
{
    public interface ITrackingTrigger
    {
        void OnTriggerTracking(TrackingEventArgs e);
    }
}
