/*
 * Passes a zoom value and a mode from the nested enum to event handlers. Both are public fields
 * that the constructor sets but callers can still change afterward.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    public class ZoomBarEventArgs : EventArgs
    {
        public Double Zoom;
        public ZoomBarEventArgs.ModeType Mode;

        public ZoomBarEventArgs(
            Double zoom,
            ZoomBarEventArgs.ModeType mode)
        {
            Zoom = zoom;
            Mode = mode;
        }

        public enum ModeType
        {
            Summertric,

            Begin,

            End,
        }
    }
}
