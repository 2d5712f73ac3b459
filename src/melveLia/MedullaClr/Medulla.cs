/*
 * Static helper layer between the managed UI and native routines reached through Module1. It holds
 * fixed GUID identifiers, process-wide switches for verbose and debug output, and a two-bit mask
 * that turns environment reads and writes off. It also loads, saves and clears persistent "Envarc"
 * data for a shared and a local location. The rest wraps message boxes that echo to the verbose
 * log, window-handle queries, on-screen placement of forms, redraw suspension and the native
 * image-list drag calls. The static constructor starts in the quiet mode, and command-line parsing
 * can later move it to verbose or debug.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;

namespace melveLia.MedullaClr
{
    public partial class Medulla
    {
        /// <summary>
        /// Verbose output flag. ActivateVerbose, ActivateDebug and DeactivateVerboseDebug set it
        /// together with the debug and exception-dialog flags; SetVerboseClr sets it alone.
        /// </summary>
        static bool gbVerboseMode = false;
        static bool gbDebugMode = false;
        static bool gbUnlimited = false;
        static bool gbShowExcDialog = false;
        /// <summary>
        /// Bit mask for environment access: bit 0 set blocks reads and bit 1 set blocks writes. The
        /// default 0 allows both.
        /// </summary>
        static int gbEnvStat;
        /// <summary>
        /// Fixed identifiers grouped by prefix: value status, error reasons, value keys, workspace
        /// IDs, evaluation operators and undo-text keys. Each one is built from literal parts, so
        /// its value is the same in every process.
        /// </summary>
        public static Guid ValueStatusParam_Enabled = new Guid(0x208AC54D, 0xE140, 0x43A5, 0xB8, 0x38, 0x70, 0x8F, 0x19, 0x5E, 0x80, 0x03);
        public static Guid ValueStatusParam_Disabled = new Guid(0x4397D20C, 0xD4F4, 0x4862, 0xAA, 0x24, 0x04, 0xFD, 0x85, 0x3D, 0x5D, 0x72);
        public static Guid ValueStatusParam_Ignore = new Guid(0x4FB75C38, 0x8200, 0x4C92, 0xBF, 0x95, 0x0F, 0x9A, 0xC2, 0x99, 0x75, 0xFD);
        public static Guid ValueStatusParam_OneShot = new Guid(0x5A37A9F0, 0xB208, 0x44A9, 0xAE, 0x7E, 0x04, 0xB8, 0x5A, 0x92, 0xF4, 0x88);
        public static Guid ValueStatusParam_Error = new Guid(0xE112B266, 0x77CE, 0x4AE5, 0x9D, 0x57, 0x73, 0x16, 0x41, 0x85, 0xD8, 0xBF);
        public static Guid ValueStatusParam_Ambivalent = new Guid(0x65F27141, 0x12BE, 0x4D9A, 0xA0, 0x82, 0x60, 0x27, 0x28, 0x74, 0xD8, 0xB0);
        public static Guid ValueStatusParam_Valid = new Guid(0x2C025460, 0xA815, 0x4123, 0xB3, 0x4E, 0xFA, 0xB4, 0x11, 0xE3, 0x3A, 0xEB);
        public static Guid ValueStatusParam_Invalid = new Guid(0xCA6AB26C, 0x5C4E, 0x4124, 0x88, 0xF2, 0x03, 0x6B, 0x42, 0x46, 0x7B, 0x8E);
        public static Guid ValueStatusParam_Empty = new Guid(0x16EB21EF, 0x3E03, 0x413F, 0xA1, 0x08, 0x62, 0xFB, 0xE2, 0x4D, 0x20, 0xA7);
        public static Guid ValueStatusParam_True = new Guid(0x3D3620DA, 0x6CCD, 0x483C, 0xAA, 0x26, 0x19, 0x3C, 0x1D, 0x61, 0x86, 0xF8);
        public static Guid ValueStatusParam_False = new Guid(0x5E31EF4C, 0x71D0, 0x48AD, 0xB7, 0xFB, 0xB0, 0xB3, 0x52, 0x35, 0xD7, 0x0B);
        public static Guid PAErrorReason_AlreadyRegistered = new Guid(0xD49434D7, 0xB739, 0x482B, 0xA0, 0xE1, 0xEC, 0xD3, 0xC8, 0xF0, 0x2F, 0x32);
        public static Guid PAErrorReason_Expired = new Guid(0x2079C68B, 0x564F, 0x4B26, 0x8E, 0xFE, 0x20, 0x52, 0x2D, 0xF9, 0xB8, 0xA5);
        public static Guid PAErrorReason_MissValidateDate = new Guid(0x62FE522A, 0x88C9, 0x4548, 0x90, 0xAD, 0x80, 0xC4, 0xD0, 0x3C, 0x48, 0x99);
        public static Guid PAErrorReason_MissRCSign = new Guid(0xFC79E899, 0xC2D8, 0x44B5, 0x87, 0x40, 0x99, 0x13, 0x8D, 0xC6, 0xE4, 0x6B);
        public static Guid PAErrorReason_WrongValidateDateSign = new Guid(0x5FADD518, 0x096C, 0x4284, 0x95, 0x19, 0x50, 0x5E, 0x8F, 0x97, 0x44, 0x79);
        public static Guid PAErrorReason_OutOfTime = new Guid(0x0D8362E3, 0x299D, 0x498A, 0xAA, 0x64, 0x55, 0x7F, 0xBC, 0xE7, 0xA4, 0xA2);
        public static Guid PAErrorReason_Unknown = new Guid(0xEA5DE440, 0x0820, 0x41D6, 0xB9, 0xAA, 0x55, 0x11, 0xE7, 0x5A, 0x96, 0x49);
        public static Guid ValueSetNodeID_Root = new Guid(0x59638250, 0xF176, 0x42C8, 0x9C, 0xF3, 0x01, 0x6E, 0xBE, 0x20, 0x63, 0x06);
        public static Guid ValueKey_Priority = new Guid(0x9049962A, 0x4853, 0x49DE, 0xAB, 0xDC, 0xBC, 0x9A, 0x60, 0xB2, 0x66, 0x7E);
        public static Guid ValueKey_Name = new Guid(0xD39943E3, 0xC6A5, 0x42F0, 0x97, 0xD3, 0x15, 0xDE, 0x7F, 0x02, 0xF5, 0xBE);
        public static Guid ValueKey_Data = new Guid(0xCAD93CFE, 0x3CC6, 0x424A, 0xA6, 0x12, 0x0F, 0x9B, 0xE1, 0x8D, 0x1B, 0xD2);
        public static Guid ValueKey_DataType = new Guid(0x3E8E9AC7, 0x8FE1, 0x4BC0, 0x81, 0x59, 0xE9, 0x8C, 0xCA, 0x21, 0x4D, 0x6F);
        public static Guid ValueKey_DataFilter = new Guid(0xBF99E2B0, 0xBF60, 0x45B3, 0xA6, 0xA6, 0xFC, 0x5B, 0x02, 0x04, 0x98, 0x92);
        public static Guid ValueKey_ID = new Guid(0x5EF6E604, 0xCDC3, 0x4209, 0xAC, 0x19, 0x2D, 0xF9, 0x27, 0x21, 0x5A, 0x51);
        public static Guid ValueKey_Source = new Guid(0x7F0BD7A4, 0x6DBD, 0x4525, 0xA8, 0xC1, 0xA9, 0x42, 0xBE, 0x5A, 0xAD, 0xCB);
        public static Guid ValueKey_Target = new Guid(0x03284E12, 0x6242, 0x455F, 0x8C, 0x85, 0x90, 0x57, 0xEF, 0x51, 0xE8, 0xD9);
        public static Guid ValueKey_Selected = new Guid(0xCB1CFF60, 0xB4A1, 0x41CC, 0xBD, 0xEF, 0x9D, 0x5A, 0x82, 0x73, 0x6C, 0xB8);
        public static Guid ValueTreeDataType_EffectPreset = new Guid(0xE1DDC469, 0x1CAC, 0x46C3, 0xAD, 0xDE, 0x79, 0xE1, 0xB5, 0x00, 0xF0, 0x5D);
        public static Guid WorkspaceID_ImageMediaBin = new Guid(0x51C8683C, 0xE938, 0x42F8, 0xB8, 0x81, 0x7C, 0x19, 0xDE, 0xFE, 0xB6, 0xB5);
        public static Guid WorkspaceID_PresetTreeView = new Guid(0x1F26F57B, 0x7757, 0x467E, 0xB0, 0x08, 0x09, 0xDB, 0xD1, 0xA0, 0xCD, 0x32);
        public static Guid WorkspaceID_Histogram = new Guid(0x5F3BB736, 0xD031, 0x4FC9, 0x84, 0xB2, 0xEA, 0x05, 0xA3, 0x1E, 0xC1, 0xD4);
        public static Guid WorkspaceID_MediaDevice = new Guid(0x9A67754C, 0x36E2, 0x4D1D, 0xAD, 0x48, 0xED, 0x60, 0xCB, 0x52, 0x3E, 0xD0);
        public static Guid WorkspaceID_Timelines = new Guid(0x7C1AE90D, 0x69D5, 0x4C19, 0x8C, 0x2B, 0x18, 0x68, 0xFC, 0x9D, 0xF8, 0x09);
        public static Guid WorkspaceID_LayerListView = new Guid(0x524D6C90, 0x33D4, 0x4F90, 0xA4, 0xDB, 0xD0, 0x0E, 0x16, 0x99, 0xF0, 0xC4);
        public static Guid WorkspaceID_NeedToEdit = new Guid(0xF0152538, 0xCAB5, 0x402C, 0xA4, 0xF8, 0xC0, 0x4C, 0x0F, 0x30, 0x25, 0x1F);
        public static Guid WorkspaceID_Logging = new Guid(0x791E6BFD, 0xE267, 0x4D6C, 0xA8, 0xAF, 0xE9, 0x9F, 0x98, 0xE2, 0x02, 0xBB);
        public static Guid EnvID_WindowBounds = new Guid(0xF27D2EDA, 0x04D4, 0x4C15, 0x8C, 0xE8, 0x19, 0x04, 0xDE, 0x97, 0x2E, 0xF7);
        public static Guid EvaluateValue_Mul = new Guid(0x69EBC6D3, 0x534E, 0x47EF, 0x99, 0x38, 0xCC, 0xE3, 0x85, 0x33, 0xDE, 0x74);
        public static Guid EvaluateValue_Add = new Guid(0x893DCE4A, 0x4500, 0x47FC, 0xBE, 0x55, 0xA0, 0x05, 0xEF, 0xA2, 0x66, 0xBB);
        public static Guid EvaluateValue_Min = new Guid(0x8A67539C, 0xBF1E, 0x487A, 0xA0, 0xB9, 0x90, 0x32, 0x15, 0x6F, 0x68, 0x4E);
        public static Guid EvaluateValue_Max = new Guid(0x3309B79D, 0x1B9F, 0x4ABF, 0x85, 0x9C, 0xB2, 0x3D, 0x4F, 0x0D, 0xBF, 0x31);
        public static Guid UndoText_Reset = new Guid(0x84E111D3, 0x5DC9, 0x4127, 0xAB, 0x20, 0x5C, 0xC5, 0x17, 0xB8, 0x81, 0x62);
        public static Guid UndoText_ApplyPreset = new Guid(0x3C216D0F, 0x8CA7, 0x4347, 0x89, 0xF7, 0x2C, 0x3D, 0xA5, 0xB0, 0x37, 0x5B);
        public static Guid UndoText_LevelMedium = new Guid(0xF5FDAD90, 0x75C4, 0x40BE, 0xA6, 0x9B, 0xC0, 0xE4, 0x25, 0x54, 0xC4, 0x34);
        public static Guid UndoText_LevelStrong = new Guid(0x52A6A5FB, 0x1143, 0x4CD6, 0xB3, 0x88, 0x27, 0x96, 0x2C, 0x57, 0x98, 0xD4);
        public static Guid UndoText_On = new Guid(0xD851878E, 0x338A, 0x40F0, 0x9B, 0x9E, 0x30, 0xFF, 0xBB, 0x4D, 0x6F, 0x1F);
        public static Guid UndoText_Off = new Guid(0xB8C4DF1D, 0xF6AE, 0x4574, 0xB1, 0xE8, 0x92, 0x78, 0x9E, 0xDD, 0x98, 0xF1);
        public static Guid UndoText_OpenDialog = new Guid(0xED7060AB, 0x59D3, 0x4E62, 0xAE, 0x63, 0xA2, 0x4B, 0x49, 0x19, 0x01, 0x32);
        public static Guid UndoText_CloseDialog = new Guid(0xD6DCE102, 0x3ECC, 0x4612, 0x94, 0x38, 0x12, 0x04, 0x0D, 0xA7, 0xE4, 0x78);
        public static Guid UndoText_Comment = new Guid(0x23D77DD5, 0xE0C1, 0x41F7, 0xBF, 0x73, 0x49, 0x76, 0x9B, 0xA2, 0x19, 0x0D);
        public static Guid UndoText_AppStart = new Guid(0xC08B7653, 0xCF6B, 0x4ABF, 0x9D, 0x05, 0x0A, 0xCD, 0x85, 0xEC, 0x34, 0xC9);
        public static Guid UndoText_AppName = new Guid(0xD9BC7D0E, 0xE2D6, 0x454D, 0x82, 0x62, 0x88, 0x1C, 0x21, 0x9A, 0xD4, 0xF7);
        public static Guid UndoText_Version = new Guid(0xB9E6AFF4, 0x659B, 0x44B6, 0xA1, 0x03, 0xDF, 0x0F, 0x93, 0xE5, 0x32, 0x7F);
        public static Guid UndoText_User = new Guid(0x053F95BD, 0x6986, 0x413A, 0x90, 0x28, 0xA0, 0x4E, 0x6E, 0x62, 0x6B, 0xA4);
        public static Guid UndoText_Machine = new Guid(0xE0E614C1, 0xC2F2, 0x4632, 0x95, 0x61, 0xBE, 0x28, 0xC5, 0xC5, 0x01, 0x1C);

        public static bool CompanyLicensee;

        /// <summary>
        /// Private so no instance can be created; every member is static.
        /// </summary>
        private Medulla()
        {
        }

        static Medulla()
        {
            // Runs before any member is first used, so the trace level and flags begin in the
            // non-verbose state unless the designer check skips it.
            DeactivateVerboseDebug();
        }

        /// <summary>
        /// Converts a native GUID pointer into a managed Guid.
        /// </summary>
        public static Guid GuidFrom(IntPtr guidPtr)
        {
            unsafe
            {
                // A null pointer gives Guid.Empty instead of being dereferenced.
                return (guidPtr.ToPointer() == null) ? Guid.Empty : Module1.GuidFromNative((_GUID*)guidPtr.ToPointer());
            }
        }

        /// <summary>
        /// Releases a COM object and clears the caller's variable through the ref parameter, so a
        /// second call with the same variable does nothing.
        /// </summary>
        public static void ReleaseObject(ref object obj)
        {
            // Works on a local copy so the caller's reference is set to null only after the
            // release call returns.
            object obj2 = obj;
            if (obj2 != null)
            {
                Marshal.ReleaseComObject(obj2);
                obj = null;
            }
        }

        /// <summary>
        /// Passes through the tick value from Module1.GetSystemTicks unchanged.
        /// </summary>
        public static uint GetTickCount1000()
        {
            return Module1.GetSystemTicks();
        }

        /// <summary>
        /// Forwards both tick values to Module1.AbsTickCountDiff and returns its result.
        /// </summary>
        public static uint AbsTickCount1000Diff(uint a, uint b)
        {
            return Module1.AbsTickCountDiff(a, b);
        }

        /// <summary>
        /// Arguments are handled in order, so the last switch wins. For "-debug -verbose", debug
        /// mode ends up off, because ActivateVerbose clears it. Any other argument is ignored.
        /// </summary>
        public static void InterpretCommandLineArgs(IEnumerable<string> args)
        {
            foreach (string current in args)
            {
                if (current == "-verbose")
                {
                    ActivateVerbose();
                }
                else if (current == "-debug")
                {
                    ActivateDebug();
                }
            }
        }

        /// <summary>
        /// Readable when bit 0 of gbEnvStat is clear. Setting true clears that bit and setting
        /// false sets it, without touching bit 1.
        /// </summary>
        public static bool EnvReadable
        {
            get
            {
                // Inverts the mask and tests bit 0. For example, gbEnvStat = 2 gives ~2 & 1 = 1,
                // so reads are allowed.
                return (byte)(~gbEnvStat & 1) != 0;
            }
            set
            {
                // -2 is all ones except bit 0, so the AND clears only that bit. For example, 3 &
                // -2 = 2.
                if (value)
                    gbEnvStat &= -2;
                else
                    gbEnvStat |= 1;
            }
        }

        /// <summary>
        /// Same scheme as EnvReadable, but for bit 1. Assigning a value changes only that bit.
        /// </summary>
        public static bool Envwriteable
        {
            get
            {
                // Shifts bit 1 down before the test. For example, gbEnvStat = 1 gives ~(0) & 1 =
                // 1, so writes are allowed.
                return (byte)(~(gbEnvStat >> 1) & 1) != 0;
            }
            set
            {
                // -3 is all ones except bit 1. For example, 3 & -3 = 1, which keeps reads blocked
                // while allowing writes.
                if (value)
                    gbEnvStat &= -3;
                else
                    gbEnvStat |= 2;
            }
        }

        /// <summary>
        /// Sets both bits, so EnvReadable and Envwriteable both return false until a setter clears
        /// them.
        /// </summary>
        public static void NoEnv()
        {
            gbEnvStat |= 3;
        }

        /// <summary>
        /// Reads the process's own command line, not the arguments given to
        /// InterpretCommandLineArgs. It only ever disables access; it never re-enables it.
        /// </summary>
        public static void EnvReadArgs()
        {
            int num;
            string[] commandLineArgs = Environment.GetCommandLineArgs();
            for (num = 0; num < commandLineArgs.Length; num++)
            {
                // Any occurrence of "-noenv" counts; repeats just set the same bits again.
                if (commandLineArgs[num] == "-noenv")
                    NoEnv();
            }
        }

        static string[] EnvarcPaths;

        /// <summary>
        /// Path of the data file inside the folder that AppPath0 returns for the location.
        /// </summary>
        private static string AppEnvarcPath(Envarc_Location A_0)
        {
            string text = "Envarc.dat";
            return Path.Combine(Medulla.AppPath0(A_0), text);
        }

        /// <summary>
        /// Maps a location to a fixed name: Shared gives "Persistent", and every other value, Local
        /// included, falls to the default "LocalPersistent".
        /// </summary>
        private static string NameFrom(Envarc_Location A_0)
        {
            switch (A_0)
            {
                // The default branch also covers values outside the named ones, so the method
                // always returns a string.
                default:
                    return "LocalPersistent";
                case Envarc_Location.Shared:
                    return "Persistent";
            }
        }

        /// <summary>
        /// PersistentCreateEnvarc and PersistentOpenEnvarc differ only in the last flag passed to
        /// PersistentSubEnvarc: true here, false in the open variant.
        /// </summary>
        public static ValueSet PersistentCreateEnvarc(Envarc_Location location, Guid guid)
        {
            return Medulla.PersistentSubEnvarc(location, guid, true);
        }

        public static ValueSet PersistentOpenEnvarc(Envarc_Location location, Guid guid)
        {
            return Medulla.PersistentSubEnvarc(location, guid, false);
        }

        /// <summary>
        /// Clears the local store first and then the shared one.
        /// </summary>
        public static void ClearPersistentEnvarc()
        {
            ClearPersistentEnvarc(Envarc_Location.Local);
            ClearPersistentEnvarc(Envarc_Location.Shared);
        }

        /// <summary>
        /// Writes the shared store and then the local one, each to "Envarc.dat" in its own AppPath0
        /// folder. It returns 0 whatever the two calls do.
        /// </summary>
        public static int SavePersistentEnvarc()
        {
            SavePersistentEnvarc(Envarc_Location.Shared, Path.Combine(Medulla.AppPath0(Envarc_Location.Shared), "Envarc.dat"));
            SavePersistentEnvarc(Envarc_Location.Local, Path.Combine(Medulla.AppPath0(Envarc_Location.Local), "Envarc.dat"));
            return 0;
        }

        /// <summary>
        /// Loads the shared store before the local one, using the same file paths as
        /// SavePersistentEnvarc, and returns 0 whatever happens.
        /// </summary>
        public static int LoadPersistentEnvarc()
        {
            LoadPersistentEnvarc(Envarc_Location.Shared, Path.Combine(Medulla.AppPath0(Envarc_Location.Shared), "Envarc.dat"));
            LoadPersistentEnvarc(Envarc_Location.Local, Path.Combine(Medulla.AppPath0(Envarc_Location.Local), "Envarc.dat"));
            return 0;
        }

        /// <summary>
        /// Cache for IsInDesigner: 0 means not yet computed, a positive value means designer, a
        /// negative value means normal run.
        /// </summary>
        public static int _IsInDesigner = 0;

        /// <summary>
        /// Turns on verbose output without debug, and turns on the exception dialog. Skipped
        /// entirely when IsInDesigner is true, so the trace level is left alone there.
        /// </summary>
        public static void ActivateVerbose()
        {
            if (!IsInDesigner)
            {
                Module1.SetTraceLevel(4180u);
                gbVerboseMode = true;
                gbDebugMode = false;
                gbShowExcDialog = true;
            }
        }

        /// <summary>
        /// Sets all three flags and a trace level one above the verbose one. Skipped when
        /// IsInDesigner is true.
        /// </summary>
        public static void ActivateDebug()
        {
            if (!IsInDesigner)
            {
                Module1.SetTraceLevel(4181u);
                gbVerboseMode = true;
                gbDebugMode = true;
                gbShowExcDialog = true;
            }
        }

        /// <summary>
        /// Clears all three flags and sets the lowest of the three trace levels used here. The
        /// static constructor also calls it.
        /// </summary>
        public static void DeactivateVerboseDebug()
        {
            if (!IsInDesigner)
            {
                Module1.SetTraceLevel(4176u);
                gbVerboseMode = false;
                gbDebugMode = false;
                gbShowExcDialog = false;
            }
        }

        /// <summary>
        /// Reads the verbose flag. Assigning a value calls ActivateVerbose.
        /// </summary>
        public static bool Verbose
        {
            get
            {
                return gbVerboseMode;
            }
            set
            {
                ActivateVerbose();
            }
        }

        public static bool Debug
        {
            get
            {
                return gbDebugMode;
            }
        }

        /// <summary>
        /// Changes only the managed verbose flag; the native trace level and the debug and dialog
        /// flags stay as they are.
        /// </summary>
        public static void SetVerboseClr(bool value)
        {
            gbVerboseMode = value;
        }

        /// <summary>
        /// Calls Module1.GetTaskState and discards the result.
        /// </summary>
        public static void ObserverFlush()
        {
            Module1.GetTaskState();
        }

        /// <summary>
        /// Logs the title and text to the verbose log before the modal box appears, and logs a
        /// closing marker after the user dismisses it.
        /// </summary>
        public static void ShowErrorMessageBox(string text, string title)
        {
            VerboseWriteLine("\n++++++ ShowErrorMessageBox ++++++");
            VerboseWriteLine("<<<" + title + ">>>\n" + text);
            MessageBox.Show(text, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            VerboseWriteLine("--- ShowErrorMessageBox ---");
        }

        /// <summary>
        /// The verbose log gets the message and the stack trace, while the box itself shows only
        /// e.Message.
        /// </summary>
        public static void ShowErrorMessageBox(Exception e, string title)
        {
            VerboseWriteLine("\n++++++ ShowErrorMessageBox ++++++");
            string message = e.Message;
            VerboseWriteLine("<<<" + title + ">>>\n" + message);
            var stackTrace = e.StackTrace;
            VerboseWriteLine("Call Stack:\n" + stackTrace);
            VerboseWriteLine("---");
            MessageBox.Show(e.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            VerboseWriteLine("--- ShowErrorMessageBox ---");
        }

        /// <summary>
        /// The answer is logged after the box closes, so the log line includes the button the user
        /// chose, and that same result is returned.
        /// </summary>
        public static DialogResult ShowQuestionMessageBox(string text, string title, MessageBoxButtons buttons)
        {
            VerboseWriteLine("\n++++++ ShowQuestionMessageBox ++++++");
            DialogResult dialogResult = MessageBox.Show(text, title, buttons, MessageBoxIcon.Question);
            VerboseWriteLine(string.Concat("<<<" + title, ">>>\n" + text, "\n--> ", dialogResult.ToString()));
            VerboseWriteLine("--- ShowQuestionMessageBox ---");
            return dialogResult;
        }

        /// <summary>
        /// Ensures a process named "Dbgview" is running. If none is found, it offers to open the
        /// download address, then keeps asking until the process appears or the user presses
        /// Cancel. Any exception is shown in an error box instead of being thrown.
        /// </summary>
        public static void StartDebugView()
        {
            string name = "Dbgview";
            try
            {
                Process process;
                // ProcessName has no ".exe" suffix, so the search uses the bare name.
                if ((process = FindProcess(name)) == null)
                {
                    // Process.Start with an address opens it in the system's default handler; the
                    // code does not wait for the download to finish.
                    if (MessageBox.Show("Download Dbgview.exe from Microsoft?", name, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        Process.Start("https://live.sysinternals.com/Dbgview.exe");
                        // Short pause before the first search, so the handler can start.
                        Module1.WaitMilliseconds(500);
                    }
                    // Runs at least one search even if the user declined the download, because the
                    // program may have been started by hand.
                    do
                    {
                        process = FindProcess(name);
                    } while (process == null && (MessageBox.Show("Press the OK button after Dbgview.exe is downloaded and started.\nAfter that, logging can be started. ", name, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.Cancel));
                }
            }
            catch (Exception e)
            {
                // The exception message is used both as the box text and as its title.
                string message = e.Message;
                MessageBox.Show(e.Message, message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Returns the first running process whose name matches exactly, with case-sensitive
        /// comparison, or null if none matches.
        /// </summary>
        public static Process FindProcess(string name)
        {
            int num;
            Process[] processes = Process.GetProcesses();
            for (num = 0; num < processes.Length; num++)
            {
                Process process = processes[num];
                // Ordinal comparison, so "dbgview" does not match "Dbgview".
                if (string.Equals(process.ProcessName, name, StringComparison.Ordinal))
                    return process;
            }
            return null;
        }

        /// <summary>
        /// VerboseException, DebugException and ShowException differ only in the level passed to
        /// PrintException: 0, -1 and 1.
        /// </summary>
        public static void VerboseException(Exception e)
        {
            PrintException(e, 0);
        }

        public static void DebugException(Exception e)
        {
            PrintException(e, -1);
        }

        public static void ShowException(Exception e)
        {
            PrintException(e, 1);
        }

        /// <summary>
        /// Plain read and write of a static flag shared by the whole process.
        /// </summary>
        public static bool Unlimited
        {
            get
            {
                return gbUnlimited;
            }
            set
            {
                gbUnlimited = value;
            }
        }

        /// <summary>
        /// Builds an exception whose message is txt, then " : ", then, for a non-zero hr, the
        /// native error text and hr in hex. For example, hr = -1 adds "[FFFFFFFF]". When hr = 0 the
        /// suffix is null, which concatenates as empty, leaving "txt : ".
        /// </summary>
        public static unsafe Exception NewExceptionHR(int hr, string txt)
        {
            string message = null;
            if (hr != 0)
            {
                message = string.Format("{0} [{1:X}]", Module1.ToManagedString(Module1.GetErrorMessage(hr)), hr);
            }
            return new Exception(txt + " : " + message);
        }

        /// <summary>
        /// Computed once and cached. It is true when Assembly.GetEntryAssembly returns null, which
        /// holds when the code is hosted without a managed entry point.
        /// </summary>
        public static bool IsInDesigner
        {
            get
            {
                if (_IsInDesigner == 0)
                {
                    int num = 1;
                    // A found entry assembly flips 1 to -1, so a normal run caches -1 and returns
                    // false.
                    if (System.Reflection.Assembly.GetEntryAssembly() != null)
                    {
                        num = -num;
                    }
                    _IsInDesigner = num;
                }
                return _IsInDesigner > 0;
            }
        }

        /// <summary>
        /// Uses the framework's type converter for Keys. For example, Keys.Control | Keys.S becomes
        /// "Ctrl+S".
        /// </summary>
        public static string ShortKeyText(Keys k)
        {
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(Keys));
            return converter.ConvertToString(k);
        }

        /// <summary>
        /// The next four methods wrap the native window-handle queries into IntPtr; a null native
        /// result becomes IntPtr.Zero.
        /// </summary>
        public static unsafe IntPtr GetFocusHwnd()
        {
            IntPtr ptr = new IntPtr(Module1.GetFocus());
            return ptr;
        }

        public static unsafe IntPtr GetParentHwnd(IntPtr h)
        {
            IntPtr ptr = new IntPtr(Module1.GetParent((HWND__*)h.ToPointer()));
            return ptr;
        }

        public static unsafe IntPtr GetActiveWindowHwnd()
        {
            IntPtr ptr = new IntPtr(Module1.GetActiveWindow());
            return ptr;
        }

        public static unsafe IntPtr GetForegroundWindowHwnd()
        {
            IntPtr ptr = new IntPtr(Module1.GetForegroundWindow());
            return ptr;
        }

        /// <summary>
        /// Returns the managed Control for the foreground window. With goParent it walks up the
        /// parent chain until a window maps to a Control or the chain ends; without it, only the
        /// foreground window itself is checked. It returns null if nothing matches.
        /// </summary>
        public static unsafe Control GetForegroundControl(bool goParent)
        {
            HWND__* currentWindow;
            Control currentControl = null;
            currentWindow = Module1.GetForegroundWindow();
            if (currentWindow != null)
            {
                do
                {
                    IntPtr h = new IntPtr(currentWindow);
                    // FromChildHandle also resolves handles of child windows that belong to a
                    // managed control.
                    if ((currentControl = Control.FromChildHandle(h)) != null)
                        break;
                    currentWindow = Module1.GetParent(currentWindow);
                } while (goParent && (currentWindow != null));
            }
            return currentControl;
        }

        /// <summary>
        /// Shrinks bounds to the screen's size and then shifts it back inside the screen. It uses
        /// Screen.Bounds, not the working area. A null screen returns bounds unchanged.
        /// </summary>
        public static Rectangle FitInScreen(Screen screen, Rectangle bounds)
        {
            int delta;

            if (screen is null)
                return bounds;
            else
            {
                Rectangle cur = screen.Bounds;
                int width = bounds.Width;
                int screenWidth = cur.Width;
                // Width and height are clamped first, so after the shifts below the whole
                // rectangle fits.
                bounds.Width = Math.Min(screenWidth, width);
                cur = screen.Bounds;
                int height = bounds.Height;
                int screenHeight = cur.Height;
                bounds.Height = Math.Min(screenHeight, height);
                cur = screen.Bounds;
                // Right overflow moves the rectangle so its right edge meets the screen's right
                // edge. For example, screen 0..1920 with X=1800 and width 400 gives Right 2200, so
                // X becomes 1920 - 400 = 1520.
                bool pastRight = bounds.Right > cur.Right;
                if (pastRight)
                {
                    Rectangle rectangle = screen.Bounds;
                    // X - Right is minus the width, so X becomes the screen's Right minus the
                    // width.
                    delta = bounds.X - bounds.Right;
                    bounds.X = rectangle.Right + delta;
                }
                cur = screen.Bounds;
                bool pastBottom = bounds.Bottom > cur.Bottom;
                if (pastBottom)
                {
                    Rectangle rectangle = screen.Bounds;
                    delta = bounds.Y - bounds.Bottom;
                    bounds.Y = rectangle.Bottom + delta;
                }
                cur = screen.Bounds;
                // The left and top checks run after the right and bottom ones, so if both apply
                // the left or top edge wins.
                bool pastLeft = bounds.Left < cur.Left;
                if (pastLeft)
                {
                    Rectangle rectangle = screen.Bounds;
                    // X - Left is always 0, so this sets X to the screen's Left.
                    delta = bounds.X - bounds.Left;
                    bounds.X = rectangle.Left + delta;
                }
                cur = screen.Bounds;
                bool pastTop = bounds.Top < cur.Top;
                if (pastTop)
                {
                    Rectangle rectangle = screen.Bounds;
                    delta = bounds.Y - bounds.Top;
                    bounds.Y = rectangle.Top + delta;
                }
                return bounds;
            }
        }

        /// <summary>
        /// Moves a created form so its center sits at the mouse pointer, then clamps it with
        /// FitInScreen. Null forms and forms whose handle has not been created are left untouched.
        /// </summary>
        public static void FormCenterUnderMouse(Form form)
        {
            if (form != null && form.Created)
            {
                Point mousePosition = Control.MousePosition;
                // The screen is the one showing the form, not the one under the mouse.
                Screen screen = Screen.FromControl(form);
                Rectangle bounds = form.Bounds;
                // Integer halves. For example, a 400 x 300 form with the mouse at (1000, 500) is
                // placed at X = 800, Y = 350 before clamping.
                int halfWidth = bounds.Width / 2;
                bounds.X = mousePosition.X - halfWidth;
                int halfHeight = bounds.Height / 2;
                bounds.Y = mousePosition.Y - halfHeight;
                bounds = FitInScreen(screen, bounds);
                form.Bounds = bounds;
            }
        }

        /// <summary>
        /// Converts the native millisecond value to seconds; 500 becomes 0.5.
        /// </summary>
        public static double GetDoubleClickTime()
        {
            return Module1.GetDoubleClickTime() * 0.001;
        }

        /// <summary>
        /// Reads a style value from the window with one message and, only when bit 0x10000 is
        /// clear, sends another message with the same value plus that bit. Other bits are kept, and
        /// no message is sent if the bit is already set.
        /// </summary>
        public static unsafe void EnableDoubleBuffer(IntPtr hwnd)
        {
            long lParam = Module1.SendMessage((HWND__*)hwnd.ToPointer(), 4151u, 0uL, 0L);
            if ((lParam & 0x10000) == 0L)
                Module1.SendMessage((HWND__*)hwnd.ToPointer(), 4150u, 0uL, lParam | 0x10000);
            return;
        }

        /// <summary>
        /// Makes a bitmap copy of the image, draws the image onto it unscaled at (0, 0), and
        /// creates an Icon from the bitmap's icon handle. The bitmap is disposed once the handle
        /// exists.
        /// </summary>
        public static Icon IconFromImage(Image img)
        {
            Bitmap bitmap = new Bitmap(img);
            // Both coordinate expressions evaluate to 0, because multiplication binds tighter than
            // ^ (XOR): 0 ^ 0 = 0.
            using (Graphics graphics = Graphics.FromImage(bitmap)) graphics.DrawImageUnscaled(img, 0 * 2 * 2 ^ 0, 0 * 2 * 2 * 2 ^ 0);
            IntPtr hIcon = bitmap.GetHicon();
            bitmap.Dispose();
            return Icon.FromHandle(hIcon);
        }

        /// <summary>
        /// Suspend and Resume send message 11 directly to the control's default window procedure,
        /// with wParam 0 and 1 respectively. They are meant to be called as a pair around bulk
        /// changes.
        /// </summary>
        public class WindowsControlUpdate
        {
            public static void Suspend(Control control)
            {
                if (control == null)
                {
                    // A null control throws NullReferenceException whose message is the parameter
                    // name.
                    throw new NullReferenceException(nameof(control));
                }
                // Reading Control.Handle creates the window handle if it does not exist yet.
                IntPtr intPtr = control.Handle;
                int num = 11;
                IntPtr zero;
                // zero is assigned inside the argument list, so wParam and lParam are both
                // IntPtr.Zero.
                Message m = Message.Create(intPtr, num, zero = IntPtr.Zero, zero);
                NativeWindow.FromHandle(control.Handle).DefWndProc(ref m);
            }

            /// <summary>
            /// Sends message 11 with wParam 1, then invalidates the control so the skipped painting
            /// happens.
            /// </summary>
            public static void Resume(Control control, bool refresh)
            {
                if (control == null)
                {
                    throw new NullReferenceException(nameof(control));
                }
                IntPtr wParam = new IntPtr(1);
                Message m =
                        Message.Create(control.Handle, 11, wParam, IntPtr.Zero);
                NativeWindow.FromHandle(control.Handle).DefWndProc(ref m);
                control.Invalidate();
                // Refresh repaints right away; without it, the repaint waits for the next paint
                // cycle.
                if (refresh)
                {
                    control.Refresh();
                }
            }
        }

        /// <summary>
        /// Wrappers for the native image-list drag functions. The usual order is BeginDrag,
        /// DragEnter, any number of DragMove calls, DragLeave, then EndDrag. Each returns true when
        /// the native call returns non-zero.
        /// </summary>
        public class DragImageList
        {
            /// <summary>
            /// A null ImageList returns false without calling the native function.
            /// </summary>
            public unsafe static bool BeginDrag(ImageList imageList, int iTrack, int dxHotspot, int dyHotspot)
            {
                if (imageList == null)
                {
                    return false;
                }
                else
                {
                    IntPtr intPtr = imageList.Handle;
                    return Module1.ImageList_BeginDrag((_IMAGELIST*)intPtr.ToPointer(), iTrack, dxHotspot, dyHotspot)
                            != 0;
                }
            }

            /// <summary>
            /// Passes the raw image-list handle straight through; there is no check for a zero
            /// handle.
            /// </summary>
            public unsafe static bool BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot)
            {
                return Module1.ImageList_BeginDrag((_IMAGELIST*)himlTrack.ToPointer(), iTrack, dxHotspot, dyHotspot)
                        != 0;
            }

            /// <summary>
            /// Converts screen coordinates into mainControl's client area and then makes them
            /// relative to subControl's top-left corner. It returns false if either control is
            /// null.
            /// </summary>
            public static bool DragMove(Control mainControl, Control subControl, int x, int y)
            {
                if (mainControl != null && subControl != null)
                {
                    Point point = new Point(x, y);
                    // For example, a screen point mapping to client (300, 200) with subControl at
                    // Left 50, Top 20 moves the image to (250, 180).
                    Point point2 = mainControl.PointToClient(point);
                    int y2 = point2.Y - subControl.Top;
                    return Module1.ImageList_DragMove(point2.X - subControl.Left, y2) != 0;
                }
                return false;
            }

            public static bool DragMove(int x, int y)
            {
                return Module1.ImageList_DragMove(x, y) != 0;
            }

            /// <summary>
            /// Ends the drag started by BeginDrag.
            /// </summary>
            public static void EndDrag()
            {
                Module1.ImageList_EndDrag();
            }

            /// <summary>
            /// Repaints the control synchronously before the native call draws the drag image over
            /// it. It returns false for a null control.
            /// </summary>
            public unsafe static bool DragEnter(Control control, int x, int y)
            {
                if (control == null)
                {
                    return false;
                }
                else
                {
                    control.Refresh();
                    IntPtr intPtr;
                    // Subtracts the control's Left and Top, which are measured in its parent's
                    // coordinates, from x and y.
                    int x2 = x - control.Left;
                    int y2 = y - control.Top;
                    return Module1.ImageList_DragEnter((HWND__*)(intPtr = control.Handle).ToPointer(), x2, y2) !=
                            0;
                }
            }

            public unsafe static bool DragEnter(IntPtr hwndLock, int x, int y)
            {
                return Module1.ImageList_DragEnter((HWND__*)hwndLock.ToPointer(), x, y) != 0;
            }

            /// <summary>
            /// Passes the control's handle to ImageList_DragLeave. A null control returns false
            /// without calling the native function.
            /// </summary>
            public unsafe static bool DragLeave(Control control)
            {
                if (control == null)
                {
                    return false;
                }
                else
                {
                    IntPtr intPtr = control.Handle;
                    return Module1.ImageList_DragLeave((HWND__*)intPtr.ToPointer()) != 0;
                }
            }

            public unsafe static bool DragLeave(IntPtr hwndLock)
            {
                return Module1.ImageList_DragLeave((HWND__*)hwndLock.ToPointer()) != 0;
            }

            /// <summary>
            /// Converts the bool to 1 or 0 for the native call.
            /// </summary>
            public static bool DragShowNolock(bool fShow)
            {
                return Module1.ImageList_DragShowNolock((fShow ? 1 : 0)) != 0;
            }
        }
    }
}
