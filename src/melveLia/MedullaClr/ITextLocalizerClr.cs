using System;

namespace melveLia.MedullaClr
{
    /// <summary>
    /// Texts by GUID: a view asks Contains first, then GetText.
    /// </summary>
    public interface ITextLocalizerClr
    {
        bool Contains(Guid id);

        string GetText(Guid id);
    }
}
