namespace melveLia.pSystemClr
{
    /// <summary>
    /// A boolean that may also be unknown. Undefined (also read as Unknown) is the zero value, so a
    /// field never set reports it. Mixed tells that several parts disagree; Default stands for
    /// "whatever the default is" and is kept apart from Undefined. T/Yes and F/No are other names
    /// for True and False.
    /// </summary>
    public enum TripleBoolean
    {
        Undefined = 0,
        Unknown = Undefined,
        False = 1,
        F = False,
        No = False,
        True = 2,
        T = True,
        Yes = True,
        Mixed = 3,
        Default = 4
    }
}
