using System;
using melveLia.Medulla.Media;

namespace melveLia.MedullaClr.MediaClr
{
  /// <summary>
  /// The rest of MediaParameterSelectionEditor (MediaParameterSelectionEditor.cs): binding the
  /// engine's value and keyframe editors of a parameter and the keyframe commands.
  /// </summary>
  unsafe public partial class MediaParameterSelectionEditor
  {
    private const int E_NOTIMPL = unchecked((int)0x80004001);

    /// <summary>
    /// Binds the engine editor obj as value editor and as instant and time-range keyframe
    /// editor of the parameter.
    /// </summary>
    public new void SetObject(IntPtr obj)
    {
      InternalRelease();
      base.SetObject(obj);
      if (obj == IntPtr.Zero)
        return;
      InstantEditor = (IMediaKeyframeInstantEditor*)Module1.ObtainKeyframeEditor(obj);
      TimeBoundsEditor = (IMediaKeyframeTimeBoundsEditor*)Module1.ObtainKeyframeEditor(obj);
    }

    private void InternalRelease()
    {
      if (TimeBoundsEditor != null)
      {
        Module1.ReleaseNativeObject(TimeBoundsEditor);
        TimeBoundsEditor = null;
      }
      if (InstantEditor != null)
      {
        Module1.ReleaseNativeObject(InstantEditor);
        InstantEditor = null;
      }
    }

    private static void Check(int hr, string what)
    {
      if (hr == E_NOTIMPL)
        throw new NotImplementedException(what);
      if (hr < 0)
        throw Medulla.NewExceptionHR(hr, what);
    }

    /// <summary>The engine's state id of the parameter's time invariance.</summary>
    public Guid TimeInvariantStat
    {
      get { return Module1.KeyframeEditorTimeInvariantStat(InstantEditor); }
    }

    /// <summary>True while the parameter holds one value for the whole clip.</summary>
    public bool TimeInvariant
    {
      get { return Module1.KeyframeEditorIsTimeInvariant(InstantEditor); }
      set { Check(Module1.KeyframeEditorSetTimeInvariant(InstantEditor, value), "TimeInvariant"); }
    }

    public void AddKeyframe()
    {
      Check(Module1.KeyframeEditorAdd(InstantEditor), "AddKeyframe");
    }

    public void DeleteKeyframe()
    {
      Check(Module1.KeyframeEditorDelete(InstantEditor), "DeleteKeyframe");
    }

    public void GetNearKeyframeInfo(out bool currExist, out bool predExist, out bool succExist)
    {
      Module1.KeyframeEditorNearInfo(InstantEditor, out currExist, out predExist, out succExist);
    }

    /// <summary>TimeCode.Disabled when there is no keyframe in that direction.</summary>
    public void GetNearKeyframeTime(int direction, out TimeCode tc)
    {
      tc = TimeCode.Disabled;
      TimeCode_Type t;
      if (Module1.KeyframeEditorNearTime(InstantEditor, direction, &t))
        tc = TimeCode.FromTimeCode_Type(t);
    }
  }
}
