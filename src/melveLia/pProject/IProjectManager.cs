/*
 * Exposes the current project, notice when it changes, and lookup by Type.
 */
using System;

namespace melveLia.pProject
{
  public interface IProjectManager
  {
     event EventHandler CurrentProjectChanged;
     IProject CurrentProject
     {
       get;
     }
     object GetProjectObject(Type objectType);
  }
}
