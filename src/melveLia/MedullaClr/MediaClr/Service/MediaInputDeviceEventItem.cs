/*
 * Holds one input-device control's current and previous integer reading under a fixed event ID.
 * Each SetValue shifts the current reading into PreValue and computes Delta, and Changed is raised
 * only when a caller invokes OnChanged.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.Service
{
  public class MediaInputDeviceEventItem
  {
    public object Tag { get; set; }
    public string Name { get; set; }

    public Guid EventID { get; private set; }

    public int? PreValue { get; set; }
    public int? Value { get; set; }

    public int Delta { get; private set; }

    public MediaInputDeviceEventItem(Guid eventID)
    {
      Value = null;
      EventID = eventID;
    }

    public event EventHandler Changed;
    public void OnChanged(EventArgs e)
    {
      if (Changed != null)
        Changed(this, e);
    }

    /// <summary>
    /// Delta is 0 when there was no earlier reading, for example on the first call or right after
    /// ResetValue. An unchanged reading still yields a nonzero step: 0 then 0 gives -1, and 5 then
    /// 5 gives +1.
    /// </summary>
    public void SetValue(int v)
    {
      PreValue = Value;
      Value = v;
      if (!PreValue.HasValue || !Value.HasValue)
      {
        Delta = 0;
      }
      else
      {
        Delta = Value.Value - PreValue.Value;
        if (Delta == 0)
        {
          if (v == 0)
            Delta = -1;
          else
            Delta =  1;
        }
      }

    }
    public void ResetValue()
    {
      if (PreValue.HasValue)
        PreValue = null;
      Value = null;
    }
  }
}
