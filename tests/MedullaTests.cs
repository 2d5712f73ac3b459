/*
 * Tests process-wide state in Medulla: how command-line switches set Verbose and Debug, and how
 * the persistent settings store is saved, reloaded or kept off disk. Each test undoes what it
 * changes in finally, because this static state outlasts the test. It switches verbose and debug
 * off, or it re-enables reading and writing and deletes the settings folders.
 */
using System;
using System.IO;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using Xunit;

namespace ProdrenalinApplication.Tests
{
    public class MedullaTests
    {
        [Fact]
        public void LastOfVerboseAndDebugSwitchWins()
        {
            try
            {
                // The later switch decides. -verbose after -debug leaves Debug off, while -debug
                // after -verbose turns both on.
                Medulla.InterpretCommandLineArgs(new[] { "prog.exe", "-debug", "-verbose" });
                Assert.True(Medulla.Verbose);
                Assert.False(Medulla.Debug);

                Medulla.InterpretCommandLineArgs(new[] { "prog.exe", "-verbose", "-debug" });
                Assert.True(Medulla.Verbose);
                Assert.True(Medulla.Debug);
            }
            finally
            {
                Medulla.DeactivateVerboseDebug();
            }
        }

        /// <summary>
        /// For both the local and the shared location, deletes the folder that holds the settings
        /// file, with its contents, when it exists.
        /// </summary>
        private static void DeleteSettings()
        {
            foreach (var location in new[] { Envarc_Location.Local, Envarc_Location.Shared })
            {
                string dir = Path.GetDirectoryName(Medulla.AppPath0(location));
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }

        /// <summary>The settings as the program keeps them: saved when it ends, read when it starts.</summary>
        [Fact]
        public void PersistentSettingSavedAtTheEndIsReadAtTheNextStart()
        {
            // A fresh application name for each run keeps this test's settings apart from those of
            // other runs.
            Medulla.SetSeatApplication("MedullaTests-" + Guid.NewGuid().ToString("N"), "1.0");
            Guid id = Guid.NewGuid();
            try
            {
                // The value is set and saved as true, then changed to false only in memory.
                // Reading the settings again must bring back the saved true.
                Medulla.PersistentEnvarcSetBool(Envarc_Location.HKCU, id, true);
                RibbonMediaTranscodeUIGrearComponent.SaveProgramSettings();
                // a change that is not saved is gone after the settings are read again
                Medulla.PersistentEnvarcSetBool(Envarc_Location.HKCU, id, false);

                RibbonMediaTranscodeUIGrearComponent.LoadProgramSettings();
                Medulla.PersistentEnvarcGetBool(Envarc_Location.HKCU, id, out bool value, false);
                Assert.True(value);
            }
            finally
            {
                DeleteSettings();
            }
        }

        [Fact]
        public void NoEnvKeepsSettingsOutOfTheFile()
        {
            Medulla.SetSeatApplication("MedullaTests-" + Guid.NewGuid().ToString("N"), "1.0");
            try
            {
                // NoEnv switches off both reading and writing of the settings file.
                Medulla.NoEnv();
                Assert.False(Medulla.EnvReadable);
                Assert.False(Medulla.Envwriteable);

                Medulla.PersistentEnvarcSetBool(Envarc_Location.Local, Guid.NewGuid(), true);
                Medulla.SavePersistentEnvarc();
                // Even an explicit save with a value set leaves no Envarc.dat in the local folder.
                Assert.False(File.Exists(Path.Combine(Medulla.AppPath0(Envarc_Location.Local), "Envarc.dat")));
            }
            finally
            {
                // Both flags are set back by hand, so reading and writing are enabled again for
                // later tests.
                Medulla.EnvReadable = true;
                Medulla.Envwriteable = true;
                DeleteSettings();
            }
        }
    }
}
