/*
 * Editor for one media parameter identified by a Guid, holding two native keyframe editor pointers
 * that every constructor nulls first. Each constructor disposes the base and rethrows if its body
 * fails. Release and Dispose both call InternalRelease before the base class's own cleanup.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.ExceptionServices;
using System.Diagnostics;
using melveLia.Medulla.Media;

namespace melveLia.MedullaClr.MediaClr
{
  unsafe public partial class MediaParameterSelectionEditor : ValueEditor, IMediaKeyframeInstantEditorService, IMediaKeyframeTimeBoundsEditorService
  {
    IMediaKeyframeInstantEditor* InstantEditor;
    IMediaKeyframeTimeBoundsEditor* TimeBoundsEditor;
    Guid ParamID;

    /// <summary>
    /// Copies only ParamID; the native editor pointers are not shared with other and start null.
    /// </summary>
    public MediaParameterSelectionEditor(MediaParameterSelectionEditor other)
      : base(other)
    {
      ParamID = other.ParamID;
      // If anything in the try throws, base.Dispose(true) runs before the exception is rethrown.
      try
      {
        InstantEditor = null;
        TimeBoundsEditor = null;
      }
      catch
      {
        base.Dispose(true);
        throw;
      }
    }

    /// <summary>
    /// Attaches the object through SetObject after nulling the pointers; ParamID is not set by this
    /// constructor.
    /// </summary>
    public MediaParameterSelectionEditor(IntPtr obj)
    {
      try
      {
        InstantEditor = null;
        TimeBoundsEditor = null;
        SetObject(obj);
      }
      catch
      {
        base.Dispose(true);
        throw;
      }
    }

    public MediaParameterSelectionEditor(Guid paramID)
    {
      try
      {
        InstantEditor = null;
        TimeBoundsEditor = null;
        ParamID = paramID;
      }
      catch
      {
        base.Dispose(true);
        throw;
      }
    }

    public MediaParameterSelectionEditor()
    {
      try
      {
        InstantEditor = null;
        TimeBoundsEditor = null;
      }
      catch
      {
        base.Dispose(true);
        throw;
      }
    }

    /// <summary>
    /// Releases this class's pointers first, then the base's.
    /// </summary>
    public void Release()
    {
      InternalRelease();
      base.Release();
    }

    public virtual Guid ID
    {
      [DebuggerStepThrough]
      get { return ParamID; }
    }

    /// <summary>
    /// Fixed at true here; subclasses can override it.
    /// </summary>
    public virtual bool TimeVariantAllowed
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return true; }
    }

    public virtual bool Enabled
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return true; }
    }

    /// <summary>
    /// Both branches call InternalRelease and then base.Dispose with the matching flag; the finally
    /// makes the base run even when InternalRelease throws.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          InternalRelease();
          return;
        }
        finally
        {
          base.Dispose(true);
        }
      }
      try
      {
        InternalRelease();
      }
      finally
      {
        base.Dispose(false);
      }
    }
  } // class MediaParameterSelectionEditor
} // namespace melveLia.MedullaClr.MediaClr
