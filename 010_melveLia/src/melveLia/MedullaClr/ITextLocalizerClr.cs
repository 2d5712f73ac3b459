using System;

namespace melveLia.MedullaClr
{
    /// <summary>
    /// Texts by GUID: a view asks Contains first, then GetText; IDs lists every text it holds.
    /// </summary>
    public interface ITextLocalizerClr
    {
        Guid[] IDs { get; }

        bool Contains(Guid id);

        string GetText(Guid id);
    }
}
