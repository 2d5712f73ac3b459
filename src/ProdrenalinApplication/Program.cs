/*
 * Starts the desktop application: it shows a splash screen, applies library-wide and
 * program-specific command-line switches, starts the bootstrap, and runs the main form's message
 * loop. After the loop it saves settings and cleans up, in that order. The splash is closed by the
 * first Application.Idle event once the loop runs, and the next Idle removes the handler.
 */
using System;
using System.Windows.Forms;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pSystemClr;
using ProdrenalinApplication.Properties;

namespace ProdrenalinApplication
{
    internal static class Program
    {
        /// <summary>
        /// Set when an argument is exactly -forensic or ends with Forensic.exe, ignoring case. The
        /// first element from GetCommandLineArgs is the program path, so an executable named that
        /// way also turns the flag on.
        /// </summary>
        public static bool ForensicMode;

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Shown and painted with Update before the slow startup below, so it is visible while
            // no message loop runs yet.
            Splash = new FormSplash(Properties.Resources.Mercalli_Logo_128, new Padding(20, 20, 20, 10));
            Splash.Show();
            Splash.Update();
           
            string[] arguments = Environment.GetCommandLineArgs();
            
            // Interpret common command line arguments
            Medulla.InterpretCommandLineArgs(arguments);
            PAV2ServiceComponentClr.InterpretCommandLineArgs(arguments);

            // Interpret program specific command line arguments
            foreach (string argument in arguments)
            {
                // Set the envarc variable, becuase the GPU Enabled is called very often, but read from a file, this results in serious speed loss
                if (argument == "-nogpu")
                {
                    Medulla.EnvarcSetBool(MediaParam.EnvarcGpuEnabled, false);
                }               
                else if (argument == "-forensic" || argument.EndsWith("Forensic.exe", StringComparison.InvariantCultureIgnoreCase))
                {
                    ForensicMode = true;                    
                }                              
            }

            Medulla.EnvReadArgs();

            Medulla.VerboseWriteLine("Run: " + Environment.CommandLine);
            Medulla.VerboseWriteLine("pwd: " + Environment.CurrentDirectory);
                        
            // Attached before Application.Run so that the splash closes on the first idle pass of
            // the main loop.
            Application.Idle += Application_Idle;
            Application.ThreadException += Application_ThreadException;

            AppKeysComponent.Install();

            MedullaMedia.CreateFlushers();

            // Startup comes before the culture is applied and the program settings are loaded.
            // Cleanup comes only after the main form has closed and the settings are saved.
            using (MasterBootstrap setup = new MasterBootstrap())
            {
                setup.Startup();
                                     
                melveLia.pSystemClr.Localize.ApplyCulture();
                                                         
                RibbonMediaTranscodeUIGrearComponent.LoadProgramSettings();

                Application.Run(new FormProdrenalin());
                
                RibbonMediaTranscodeUIGrearComponent.SaveProgramSettings();                

                if (Settings.Default != null)
                {
                    Settings.Default.Save();
                }              
                // Forces a collection and waits for pending finalizers, so they run before
                // setup.Cleanup.
                GC.Collect();
                GC.WaitForPendingFinalizers();

                setup.Cleanup();                              
            }

            Medulla.VerboseWriteLine("Exit: " + Environment.CommandLine);
        }

        private static FormSplash Splash;

        /// <summary>
        /// Runs on each Idle event: the first call disposes the splash, and the next finds it null
        /// and unsubscribes, so the handler runs twice in all.
        /// </summary>
        private static void CloseSplash()
        {
            if (Splash != null)
            {
                Splash.Dispose();
                Splash = null;
            }
            else
            {
                Application.Idle -= Application_Idle;
            }
        }

        /// <summary>
        /// UI-thread exceptions only go to the verbose log; the handler neither rethrows them nor
        /// ends the program.
        /// </summary>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Medulla.VerboseException(e.Exception);
        }

        private static void Application_Idle(object sender, EventArgs e)
        {
            CloseSplash();
        }
    }
}
