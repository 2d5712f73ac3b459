/*
 * Defines auto-save settings compared field by field, and a default project. The project keeps a
 * Type-keyed object registry and counts edits. Touch bumps an edit count, and Saved copies that
 * count into the last-save count. Each change raises TouchChanged, so listeners can compare the
 * two counts to tell whether there are unsaved edits.
 */
using System;
using System.Collections.Generic;

namespace melveLia.pProject
{
  public struct ProjectAutoSaveSettings
  {
    public bool Active;
    /// <summary>
    /// For example, BackupEnabled true with BackupPath "" still yields false.
    /// </summary>
    public bool BackupPossibleAndEnabled
    {
      get
      {
        return (BackupEnabled && !string.IsNullOrEmpty(this.BackupPath));
      }
    }
    public int Interval;
    public string BackupPath;
    public bool BackupEnabled;
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
    /// <summary>
    /// BackupPath is compared by string content, and a null path equals only another null path.
    /// </summary>
    public static bool operator == (ProjectAutoSaveSettings a, ProjectAutoSaveSettings b)
    {
      return (
        (a.Active == b.Active) &&
        (a.Interval == b.Interval) &&
        (a.BackupPath == b.BackupPath) &&
        (a.BackupEnabled == b.BackupEnabled)
        );
    }
    public static bool operator != (ProjectAutoSaveSettings a, ProjectAutoSaveSettings b)
    {
      return !(a == b);
    }
    /// <summary>
    /// Returns false for null and for any boxed value of another type.
    /// </summary>
    public override bool Equals(object obj)
    {
      if ((obj == null) || (!(obj is ProjectAutoSaveSettings)))
        return (false);
      return (this == ((ProjectAutoSaveSettings) obj));
    }
  }

  public class DefaultProject: IProject
  {
    /// <summary>
    /// The dictionary doubles as the lock object; its null state marks the project as disposed.
    /// </summary>
    private Dictionary<Type, object> Interfaces;

    /// <summary>
    /// The two counts differ exactly when edits exist since the last Saved call. For example, three
    /// Touch calls give 3 against 0, and Saved then makes both 3.
    /// </summary>
    private int mTouchCount = 0;
    private int mLastSaveTouchCount = 0;

    ~DefaultProject()
    {
      Dispose(false);
    }

    public DefaultProject()
    {
      Interfaces = new Dictionary<Type, object>();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    protected virtual void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (Interfaces != null)
        {
          foreach (KeyValuePair<Type, object> pair in Interfaces)
          {
            IDisposable Project = pair.Value as IDisposable;
            if (Project != null)
            {
              Project.Dispose();
            }
          }
          Interfaces.Clear();
          Interfaces = null;
        }
      }
      // Drops all subscribers on both the explicit and the finalizer path.
      TouchChanged = null;
    }
    public void DisposeObject()
    {
      Dispose();
    }

    public event EventHandler TouchChanged;
    public void OnTouchChanged(EventArgs e)
    {
      if (TouchChanged != null)
      {
        TouchChanged(this, e);
      }
    }
    public int TouchCount
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return (mTouchCount);
      }
    }
    public int LastSaveTouchCount
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return (mLastSaveTouchCount);
      }
    }
    public void AddInterface(Type type, object ifc)
    {
      if (Interfaces == null)
        throw new ObjectDisposedException("DefaultProject");
      if (type == null)
        throw new NullReferenceException("type");
      if (ifc == null)
        throw new NullReferenceException("ifc");
      // The disposed check runs before the lock, so the lock is only taken on a live dictionary.
      lock (Interfaces)
      {
        if (Interfaces.ContainsKey(type))
          throw new Exception("Interface already registered: " + type.ToString());
        Interfaces.Add(type, ifc);
      }
    }
    public object GetObject(Type objectType)
    {
      if (Interfaces == null)
        throw new ObjectDisposedException("DefaultProject");
      lock (Interfaces)
      {
        if (!Interfaces.ContainsKey(objectType))
          return (null);
        return (Interfaces[objectType]);
      }
    }
    /// <summary>
    /// Every call raises TouchChanged. In the default unchecked context the count wraps past
    /// int.MaxValue, which still leaves it different from the saved count.
    /// </summary>
    public void Touch()
    {
      mTouchCount++;
      OnTouchChanged(EventArgs.Empty);
    }

    /// <summary>
    /// A repeated Saved call with no Touch in between raises no event.
    /// </summary>
    public void Saved()
    {
      if (mLastSaveTouchCount != mTouchCount)
      {
        mLastSaveTouchCount = mTouchCount;
        OnTouchChanged(EventArgs.Empty);
      }
    }
  }
}
