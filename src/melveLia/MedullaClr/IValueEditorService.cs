using System;

namespace melveLia.MedullaClr
{
    /// <summary>An editor of one value: tells whether it holds a value of a given type.</summary>
    public interface IValueEditorService
    {
        bool Contains(Guid dataType);
    }
}
