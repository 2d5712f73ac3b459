namespace melveLia.MedullaClr
{
    /// <summary>
    /// Where a persistent Envarc setting is kept. Shared is the machine-wide store ("Persistent");
    /// every other name is the user's own store ("LocalPersistent"), see Medulla.NameFrom.
    /// </summary>
    public enum Envarc_Location
    {
        Local = 0,
        Shared = 1,
        Default = Local,
        User = Local,
        CurrentUser = Local,
        HKCU = Local,
        eEnvarcLocate_SettingsDir = Local,
    }
}
