/*
 * A disposable project with edit and save counters, a change event, and lookup by Type.
 */
using System;

namespace melveLia.pProject
{
  public interface IProject: IDisposable
  {
    event EventHandler TouchChanged;
    int TouchCount
    {
      get;
    }
    int LastSaveTouchCount
    {
      get;
    }
    void Touch();
    void Saved();

    object GetObject(Type objectType);
  }
}
