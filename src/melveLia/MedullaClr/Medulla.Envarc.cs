using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace melveLia.MedullaClr
{
    public partial class Medulla
    {
        /// <summary>
        /// Registers the program whose settings are used: the name picks the folder of the
        /// Envarc files (see AppPath0).
        /// </summary>
        public static void SetSeatApplication(string appName, string version)
        {
            Module1.SetSeatApplication(appName, version);
        }

        /// <summary>
        /// Folder of the settings file of a location: the user's local application data for
        /// Local, the machine's common application data for Shared, each under the program name.
        /// </summary>
        public static string AppPath0(Envarc_Location location)
        {
            Environment.SpecialFolder root = location == Envarc_Location.Shared
                ? Environment.SpecialFolder.CommonApplicationData
                : Environment.SpecialFolder.LocalApplicationData;
            return Path.Combine(Environment.GetFolderPath(root), "melveLia", Module1.SeatApplicationName(), NameFrom(location));
        }

        /// <summary>
        /// The settings of a location. They are read from the location's Envarc.dat on first use
        /// unless -noenv made the environment unreadable.
        /// </summary>
        public static unsafe ValueSet PersistentEnvarc(Envarc_Location location)
        {
            int index = location == Envarc_Location.Shared ? 1 : 0;
            return new ValueSetObject(Module1.EnvarcRoot(index, AppEnvarcPath(location), EnvReadable));
        }

        private static ValueSet PersistentSubEnvarc(Envarc_Location location, Guid guid, bool create)
        {
            using (ValueSet root = PersistentEnvarc(location))
            {
                if (!root.Contains(guid, MedullaValueType.Container) && create)
                {
                    var sub = new ValueSetObject();
                    sub.Create();
                    root.SetValueSet(guid, sub);
                }
                return root.GetValueSet(guid);
            }
        }

        public static void PersistentEnvarcGetBool(Envarc_Location location, Guid id, out bool value, bool defaultValue)
        {
            using (ValueSet root = PersistentEnvarc(location))
                value = root.ContainsBool(id) ? root.GetBool(id) : defaultValue;
        }

        public static void PersistentEnvarcSetBool(Envarc_Location location, Guid id, bool value)
        {
            using (ValueSet root = PersistentEnvarc(location))
                root.SetBool(id, value);
        }

        /// <summary>
        /// Settings of this run only: they are never read from or written to a file.
        /// </summary>
        public static unsafe void EnvarcGetBool(Guid id, out bool value, bool defaultValue)
        {
            using (ValueSet env = new ValueSetObject(Module1.EnvarcSession()))
                value = env.ContainsBool(id) ? env.GetBool(id) : defaultValue;
        }

        public static unsafe void EnvarcSetBool(Guid id, bool value)
        {
            using (ValueSet env = new ValueSetObject(Module1.EnvarcSession()))
                env.SetBool(id, value);
        }

        private static void ClearPersistentEnvarc(Envarc_Location location)
        {
            Module1.EnvarcClear(location == Envarc_Location.Shared ? 1 : 0);
        }

        /// <summary>
        /// Writes the settings of a location to path, unless -noenv made the environment
        /// unwritable. A failure is only reported in verbose mode.
        /// </summary>
        private static void SavePersistentEnvarc(Envarc_Location location, string path)
        {
            if (!Envwriteable)
                return;
            int hr = Module1.EnvarcSave(location == Envarc_Location.Shared ? 1 : 0, path);
            if (hr < 0)
                VerboseWriteLine(NewExceptionHR(hr, "SavePersistentEnvarc " + path).Message);
        }

        private static void LoadPersistentEnvarc(Envarc_Location location, string path)
        {
            if (!EnvReadable)
                return;
            int hr = Module1.EnvarcLoad(location == Envarc_Location.Shared ? 1 : 0, path);
            if (hr < 0)
                VerboseWriteLine(NewExceptionHR(hr, "LoadPersistentEnvarc " + path).Message);
        }

        public static void VerboseWriteLine(string text)
        {
            if (gbVerboseMode)
                Trace.WriteLine(text);
        }

        public static void VerboseEvent(string text)
        {
            VerboseWriteLine("Event: " + text);
        }

        /// <summary>
        /// level -1 prints only in debug mode, 0 only in verbose mode; 1 always prints and also
        /// shows the message when the exception dialog is on.
        /// </summary>
        private static void PrintException(Exception e, int level)
        {
            if ((level < 0 && !gbDebugMode) || (level == 0 && !gbVerboseMode))
                return;
            Trace.WriteLine("Exception: " + e.Message + "\n" + e.StackTrace);
            if (level > 0 && gbShowExcDialog)
                ShowErrorMessageBox(e, "Exception");
        }

        /// <summary>
        /// Visible and on screen up to its form: every parent is visible and the control's
        /// rectangle overlaps its parent's client area.
        /// </summary>
        public static bool IsControlReallyVisible(Control control)
        {
            if (control == null || !control.IsHandleCreated)
                return false;
            for (Control c = control; c != null; c = c.Parent)
            {
                if (!c.Visible)
                    return false;
                if (c.Parent != null && !c.Parent.ClientRectangle.IntersectsWith(c.Bounds))
                    return false;
            }
            return true;
        }

        public static void DisposeObject(object obj)
        {
            (obj as IDisposable)?.Dispose();
        }

        public static IntPtr WindowFromPoint(System.Drawing.Point p)
        {
            return Module1.WindowFromPoint(p);
        }
    }
}
