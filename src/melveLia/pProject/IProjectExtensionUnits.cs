/*
 * Declares presence checks, retrieval and storage for objects keyed by Guid.
 */
using System;

namespace melveLia.pProject
{
  public interface IProjectExtensionUnits
  {
    bool ContainsUnit(Guid id);
    object GetUnit(Guid id, bool create);
    void SetUnit(Guid id, object unit);
  }
}
