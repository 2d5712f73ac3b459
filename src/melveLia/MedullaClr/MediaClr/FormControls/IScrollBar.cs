/*
 * Scroll bar contract with a long-valued position, content, begin and end, plus an event raised
 * when the position changes.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
  

  public interface IScrollBar
  {
    event EventHandler PositionChanged;

    long Position { get; set; }
    long Content { get; set; }
    long Begin { get; set; }
    long End { get; set; }
    
  }
}
