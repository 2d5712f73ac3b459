/*
 * Extends the scroll bar contract with an event that reports zoom changes through
 * ZoomBarEventArgs.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
  public interface IScrollAndZoomBar : IScrollBar
  {
    event EventHandler<ZoomBarEventArgs> ZoomChanged;
  }
}
