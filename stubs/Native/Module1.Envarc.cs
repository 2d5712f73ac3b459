// Stand-in for the native engine's settings (CMedullaSettings / CEnvarc / CSeatApplication):
// one value set per location for the persistent settings, stored in a file, and one value set
// for the settings of this run only.
using System;
using System.IO;
using NativeEngine;

internal unsafe partial class Module1
{
    private static readonly ValueStore[] EnvarcStores = new ValueStore[2];
    private static readonly ValueStore EnvarcSessionStore = new ValueStore();
    private static string SeatAppName;
    private static string SeatAppVersion;

    internal static void SetSeatApplication(string appName, string version)
    {
        SeatAppName = appName;
        SeatAppVersion = version;
    }

    internal static string SeatApplicationName()
    {
        if (!string.IsNullOrEmpty(SeatAppName))
            return SeatAppName;
        var entry = System.Reflection.Assembly.GetEntryAssembly();
        return entry != null ? entry.GetName().Name : "Medulla";
    }

    /// <summary>The root value set of a location, with one reference for the caller.</summary>
    internal static melveLia.Medulla.IValueSet* EnvarcRoot(int location, string path, bool readable)
    {
        lock (EnvarcStores)
        {
            if (EnvarcStores[location] == null)
            {
                EnvarcStores[location] = new ValueStore();
                // The first use reads what the last run saved.
                if (readable)
                    EnvarcLoad(location, path);
            }
            return NativeObjects.Obtain<melveLia.Medulla.IValueSet>(EnvarcStores[location]);
        }
    }

    internal static melveLia.Medulla.IValueSet* EnvarcSession()
    {
        return NativeObjects.Obtain<melveLia.Medulla.IValueSet>(EnvarcSessionStore);
    }

    /// <summary>Replaces the settings of a location with the file's; a missing file leaves them empty.</summary>
    internal static int EnvarcLoad(int location, string path)
    {
        lock (EnvarcStores)
        {
            ValueStore store = EnvarcStores[location] ?? (EnvarcStores[location] = new ValueStore());
            store.Clear();
            try
            {
                if (!File.Exists(path))
                    return 1; // S_FALSE
                store.CopyFrom(ValueStore.FromBytes(File.ReadAllBytes(path)));
                return 0;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is EndOfStreamException)
            {
                return e.HResult;
            }
        }
    }

    internal static int EnvarcSave(int location, string path)
    {
        lock (EnvarcStores)
        {
            ValueStore store = EnvarcStores[location];
            if (store == null)
                return 1; // nothing was read or written in this run
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllBytes(path, store.ToBytes());
                return 0;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return e.HResult;
            }
        }
    }

    internal static void EnvarcClear(int location)
    {
        lock (EnvarcStores)
            (EnvarcStores[location] ?? (EnvarcStores[location] = new ValueStore())).Clear();
    }
}
