/*
 * Restores, saves and corrects a form's on-screen placement, and supplies seven localized UI
 * strings for the current language. ApplicationWindowLayout stores a form's normal rectangle,
 * window state and display name under a per-name subkey of the user's application registry key. On
 * load it reads them back, or falls back to a computed default rectangle, and passes the result
 * through AdjustBounds. A window that lies partly outside a screen's working area is then replaced
 * by a centered rectangle and maximized. AutoLoadMainFormBounds and AutoSaveMainFormBounds wrap
 * this for the key "Main" and use the same Shift and -noenv test. Localize builds one string table
 * on first use and serves every text property from it by fixed index.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Microsoft.Win32;

using melveLia;

namespace melveLia.pProject
{
    /// <summary>
    /// All members are static and keep no fields; each call reads the form, the screens and the
    /// registry again.
    /// </summary>
    public static class ApplicationWindowLayout
    {
        /// <summary>
        /// Returns false and leaves both ref arguments untouched when bounds lies fully inside
        /// desktopBounds. Edges may coincide, since every comparison is strict. Otherwise it
        /// replaces bounds with the desktop area shrunk by one eighth of its width and height on
        /// each side, sets state to Maximized and returns true. Example: a 1920x1040 working area
        /// at 0,0 gives padding 240 and 130, so the new rectangle is 240,130,1440,780.
        /// </summary>
        private static bool AdjustBounds(Rectangle desktopBounds, ref Rectangle bounds, ref FormWindowState state)
        {
            bool res = false;
            Rectangle dr = desktopBounds;
            if (bounds.Left < dr.Left || bounds.Top < dr.Top || bounds.Right > dr.Right || bounds.Bottom > dr.Bottom)
            {
                System.Windows.Forms.Padding p = new System.Windows.Forms.Padding(dr.Width / 8, dr.Height / 8, dr.Width / 8, dr.Height / 8);
                // Padding.Horizontal and Padding.Vertical are the sums of the two opposite sides,
                // so the rectangle keeps three quarters of each dimension, centered in the area.
                Rectangle b = new Rectangle(dr.Left + p.Left, dr.Top + p.Top, dr.Width - p.Horizontal, dr.Height - p.Vertical);
                res = true;

                // Every out-of-bounds case ends maximized, whatever state the caller passed in.
                state = FormWindowState.Maximized;
                bounds = b;
            }
            return res;
        }

        /// <summary>
        /// Checks the form against the working area of either the primary screen or the screen
        /// holding most of the form. The form is changed only when AdjustBounds reports it out of
        /// bounds.
        /// </summary>
        public static void AdjustFormBounds(Form form, bool toPrimaryScreen)
        {
            Rectangle bounds;
            Screen screen;

            FormWindowState state = form.WindowState;
            if (toPrimaryScreen)
            {
                screen = Screen.PrimaryScreen;
            }
            else
            {
                screen = Screen.FromControl(form);
            }
            // A maximized or minimized form's Bounds do not describe its normal placement, so
            // RestoreBounds is tested in those states.
            if (form.WindowState == FormWindowState.Normal)
            {
                bounds = form.Bounds;
            }
            else
            {
                bounds = form.RestoreBounds;
            }

            if (AdjustBounds(screen.WorkingArea, ref bounds, ref state))
            {
                // State is applied before the rectangle. Nothing is written when the form already
                // fits.
                form.WindowState = state;
                form.SetBounds(bounds.X, bounds.Y, bounds.Width, bounds.Height);
            }
        }

        /// <summary>
        /// Builds a start rectangle from the primary screen's working area. On a landscape area the
        /// width is cut to 4/3 of the height. On a portrait area the height is cut to 3/4 of the
        /// width. A sixteenth of each dimension is then removed from both sides, and integer
        /// division truncates every step.
        /// </summary>
        public static Rectangle GetDefaultBounds(Form form)
        {
            Rectangle b;
            int o = 0;
            b = Screen.PrimaryScreen.WorkingArea;

            int h = b.Height * 4 / 3;
            int w = b.Width * 3 / 4;
            // Example: a 1920x1040 area gives h = 1386, which is not wider than 1920, so the width
            // becomes 1386 while X stays at the area's left edge. A 1080x1900 area gives h = 2533,
            // too wide, so w = 810 becomes the height.
            if (h <= b.Width)
            {
                b.Width = h;
            }
            else if (w <= b.Height)
            {
                b.Height = w;
            }

            //
            // Center With Margin
            //
            o = b.Width / 16;
            // Continuing the landscape example, the margins are 86 horizontally and 65 vertically,
            // giving 86,65,1214,910 for an area at 0,0.
            b.X += o;
            b.Width -= o * 2;
            o = b.Height / 16;
            b.Y += o;
            b.Height -= o * 2;

            return b;
        }

        /// <summary>
        /// Writes Left, Top, Width, Height, State and Display under form\&lt;name&gt; in
        /// Application.UserAppDataRegistry, creating subkeys as needed. Any exception, including a
        /// registry access error, is only written to Trace and never reaches the caller.
        /// </summary>
        public static void RegistrySaveFormBounds(string name, Form form)
        {
            try
            {
                Screen screen = Screen.FromControl(form);
                Rectangle bounds;
                FormWindowState state = form.WindowState;
                // The normal-state rectangle is saved even while the form is maximized or
                // minimized, via RestoreBounds.
                if (state == FormWindowState.Normal)
                {
                    bounds = form.Bounds;
                }
                else
                {
                    bounds = form.RestoreBounds;
                    // Minimized is saved as Normal so a reload does not start the window
                    // minimized; Maximized is kept as is.
                    if (state == FormWindowState.Minimized)
                    {
                        state = FormWindowState.Normal;
                    }
                }

                using (RegistryKey pkey = Application.UserAppDataRegistry.CreateSubKey("form"))
                {
                    if (pkey != null)
                    {
                        using (RegistryKey key = pkey.CreateSubKey(name))
                        {
                            if (key != null)
                            {
                                key.SetValue("Left", bounds.Left);
                                key.SetValue("Top", bounds.Top);
                                key.SetValue("Width", bounds.Width);
                                key.SetValue("Height", bounds.Height);
                                // The state is stored by enum name and turned back into the enum
                                // with Enum.Parse on load.
                                key.SetValue("State", state.ToString());
                                // The display's device name lets a reload choose the same monitor
                                // if one with that name is still attached.
                                key.SetValue("Display", screen.DeviceName);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.StackTrace + "\n" + ex.Message);
            }
        }
        /// <summary>
        /// Starts from defaultBounds and the form's current state and screen. It overrides them
        /// with any values saved under form\&lt;name&gt;, then corrects the result with
        /// AdjustBounds against the chosen screen. The result is applied only if it differs from
        /// the current placement. A missing Left, Top, Width, Height or State value, or one of
        /// another type, makes a cast or parse throw. That exception is traced and the form is left
        /// unchanged.
        /// </summary>
        public static void RegistryLoadFormBounds(string name, Form form, Rectangle defaultBounds)
        {
            try
            {
                Screen screen = Screen.FromControl(form);
                Rectangle bounds;
                FormWindowState state = form.WindowState;
                if (form.WindowState == FormWindowState.Normal)
                {
                    bounds = form.Bounds;
                }
                else
                {
                    bounds = form.RestoreBounds;
                }

                // ob keeps the form's current normal rectangle for the change test after
                // AdjustBounds.
                Rectangle ob = bounds;
                // With no saved key, the default rectangle is used together with the form's
                // present state.
                bounds = defaultBounds;
                using (RegistryKey pkey = Application.UserAppDataRegistry.OpenSubKey("form"))
                {
                    if (pkey != null)
                    {
                        using (RegistryKey key = pkey.OpenSubKey(name))
                        {
                            if (key != null)
                            {
                                bounds.X = (int)key.GetValue("Left");
                                bounds.Y = (int)key.GetValue("Top");
                                bounds.Width = (int)key.GetValue("Width");
                                bounds.Height = (int)key.GetValue("Height");
                                state = (FormWindowState)Enum.Parse(typeof(FormWindowState), (string)key.GetValue("State"));
                                string displayDN = (string)key.GetValue("Display");
                                // If no attached screen has the saved device name, screen stays
                                // the one holding the form. The saved rectangle is then checked
                                // against that screen's working area instead.
                                foreach (Screen ds in Screen.AllScreens)
                                {
                                    if (ds.DeviceName == displayDN)
                                    {
                                        screen = ds;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // The return value is not needed here, because bounds and state already carry any
                // correction.
                AdjustBounds(screen.WorkingArea, ref bounds, ref state);
                
                // When both the rectangle and the state already match the form, it is not touched
                // at all.
                if (ob != bounds || state != form.WindowState)
                {
                    form.SetBounds(bounds.X, bounds.Y, bounds.Width, bounds.Height);
                    // A form that is currently minimized keeps that state; only its rectangle is
                    // set.
                    if (form.WindowState != FormWindowState.Minimized)
                    {
                        form.WindowState = state;
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.StackTrace + "\n" + ex.Message);
            }
        }
        /// <summary>
        /// Holding Shift, or passing -noenv, skips the registry and applies the default rectangle
        /// directly. -noenv is matched as a case-insensitive substring anywhere in the full command
        /// line, which includes the program path.
        /// </summary>
        public static void AutoLoadMainFormBounds(Form form)
        {
            Rectangle defaultBounds = GetDefaultBounds(form);
            if ((Control.ModifierKeys & Keys.Shift) == 0 && Environment.CommandLine.IndexOf("-noenv", StringComparison.InvariantCultureIgnoreCase) < 0)
            {
                RegistryLoadFormBounds("Main", form, defaultBounds);
            }
            else
            {
                form.SetBounds(defaultBounds.X, defaultBounds.Y, defaultBounds.Width, defaultBounds.Height);
            }
            // With Shift held, the form is also checked against the primary screen's working area.
            // It is resized and maximized there if it does not fit.
            if ((Control.ModifierKeys & Keys.Shift) != 0)
            {
                AdjustFormBounds(form, true);
            }
        }
        /// <summary>
        /// Uses the same Shift and -noenv test as loading, so a session started with -noenv never
        /// overwrites the saved placement. Shift is sampled at the moment of this call, not at
        /// startup.
        /// </summary>
        public static void AutoSaveMainFormBounds(Form form)
        {
            if ((Control.ModifierKeys & Keys.Shift) == 0 && Environment.CommandLine.IndexOf("-noenv", StringComparison.InvariantCultureIgnoreCase) < 0)
            {
                RegistrySaveFormBounds("Main", form);
            }
        }
    }
    /// <summary>
    /// Each public property returns one entry of a string table chosen once from the current
    /// language and country. Each table lists the same seven texts in the same order, because the
    /// properties address them by index 0 to 6.
    /// </summary>
    public static class Localize
    {
        /// <summary>
        /// Null until the first property read. After that it is reused, so a change of language
        /// later in the run is not picked up.
        /// </summary>
        private static string[] mTextArray;
        /// <summary>
        /// Language-plus-country codes are tested first, so Simplified and Traditional Chinese,
        /// Korean and Brazilian Portuguese win over the plain language tests. After that, the
        /// two-letter language alone selects a table. All comparisons ignore case. Example:
        /// language "pt" with country "PT" gives "ptPT", which matches no pair, so the plain "pt"
        /// table is chosen.
        /// </summary>
        private static string[] CreateTextArray()
        {
            string l2 = pSystemClr.Localize.TwoLetterLanguageName;
            string c2 = pSystemClr.Localize.TwoLetterCountryName;
            string l2c2 = l2 + c2;
            if (string.Equals(l2c2, "zhcn", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_zhcn();
            if (string.Equals(l2c2, "zhtw", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_zhtw();
            if (string.Equals(l2c2, "kokr", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_kokr();
            if (string.Equals(l2c2, "ptbr", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_ptbr();
            if (string.Equals(l2, "en", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_en();
            if (string.Equals(l2, "de", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_de();
            if (string.Equals(l2, "es", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_es();
            if (string.Equals(l2, "nl", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_nl();
            if (string.Equals(l2, "pl", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_pl();
            if (string.Equals(l2, "fr", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_fr();
            if (string.Equals(l2, "it", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_it();
            if (string.Equals(l2, "pt", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_pt();
            if (string.Equals(l2, "ja", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_ja();
            if (string.Equals(l2, "zh", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_zhcn();
            if (string.Equals(l2, "zh", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_zhtw();
            if (string.Equals(l2, "ko", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_kokr();
            if (string.Equals(l2, "pt", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_ptbr();
            // Empty language and country codes give the placeholder table. Any other unmatched
            // language gets the English table.
            if (string.IsNullOrEmpty(l2c2))
                return CreateTextArray_NULL();

            return CreateTextArray_en();
        }
        /// <summary>
        /// The comment above each entry names the property that reads it, and this order is the one
        /// every table follows.
        /// </summary>
        private static string[] CreateTextArray_en()
        {
            return new string[]
            {
// Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A
"Do you want to continue working with the last unsaved changes?",
// Title_OpenProject_01B86E3967E7405194185BAE018952BD
"Open project",
// Standard_File_0C425A44CFE648869E04074431CCF19E
"File",
// Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586
"The project has been modified.\r\nDo you want to save your changes?",
// Standard_All_D8EA5B65003B44BD971652C20725D398
"All",
// Title_SaveProject_8ADB5777069B444080D079BD6EC4931A
"Save project",
// Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
"Files",
            };
        }
        private static string[] CreateTextArray_de()
        {
            return new string[]
            {
// Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A
"Wollen Sie mit den letzten ungesicherte Änderungen weiterarbeiten?",
// Title_OpenProject_01B86E3967E7405194185BAE018952BD
"Projekt öffnen",
// Standard_File_0C425A44CFE648869E04074431CCF19E
"Datei",
// Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586
"Projekt wurde verändert.\r\nZuvor speichern?",
// Standard_All_D8EA5B65003B44BD971652C20725D398
"Alle",
// Title_SaveProject_8ADB5777069B444080D079BD6EC4931A
"Projekt sichern",
// Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
"Dateien",
            };
        }
        private static string[] CreateTextArray_es()
        {
            return new string[]
            {
// Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A
"Do you want to continue working with the last unsaved changes?",
// Title_OpenProject_01B86E3967E7405194185BAE018952BD
"Abrir proyecto",
// Standard_File_0C425A44CFE648869E04074431CCF19E
"Archivo",
// Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586
"El proyecto ha sido modificado.\r\n¿Desea guardarlo?",
// Standard_All_D8EA5B65003B44BD971652C20725D398
"Todo",
// Title_SaveProject_8ADB5777069B444080D079BD6EC4931A
"Guardar proyecto",
// Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
"Archivos",
            };
        }
        private static string[] CreateTextArray_nl()
        {
            return new string[]
            {
// Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A
"Do you want to continue working with the last unsaved changes?",
// Title_OpenProject_01B86E3967E7405194185BAE018952BD
"Project openen",
// Standard_File_0C425A44CFE648869E04074431CCF19E
"Bestand",
// Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586
"Project werd gewijzigd.\r\nEerst opslaan?",
// Standard_All_D8EA5B65003B44BD971652C20725D398
"alle",
// Title_SaveProject_8ADB5777069B444080D079BD6EC4931A
"Project opslaan",
// Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
"Files",
            };
        }
        private static string[] CreateTextArray_pl()
        {
            return new string[]
            {
// Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A
"Do you want to continue working with the last unsaved changes?",
// Title_OpenProject_01B86E3967E7405194185BAE018952BD
"Otwórz projekt",
// Standard_File_0C425A44CFE648869E04074431CCF19E
"Plik",
// Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586
"The project has been modified.\r\nDo you want to save your changes?",
// Standard_All_D8EA5B65003B44BD971652C20725D398
"Wszystkie",
// Title_SaveProject_8ADB5777069B444080D079BD6EC4931A
"Zapisz projekt",
// Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
"Pliki",
            };
        }
        private static string[] CreateTextArray_fr()
        {
            return new string[]
            {
// Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A
"Do you want to continue working with the last unsaved changes?",
// Title_OpenProject_01B86E3967E7405194185BAE018952BD
"Ouvrir projet",
// Standard_File_0C425A44CFE648869E04074431CCF19E
"Fichier",
// Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586
"Le projet a été modifié.\r\nVoulez-vous enregistrer vos modifications ?",
// Standard_All_D8EA5B65003B44BD971652C20725D398
"Tout",
// Title_SaveProject_8ADB5777069B444080D079BD6EC4931A
"Enregistrer projet",
// Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
"Fichiers",
            };
        }
        private static string[] CreateTextArray_it()
        {
            return new string[]
            {
// Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A
"Do you want to continue working with the last unsaved changes?",
// Title_OpenProject_01B86E3967E7405194185BAE018952BD
"Apri progetto",
// Standard_File_0C425A44CFE648869E04074431CCF19E
"File",
// Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586
"Il progetto è stato modificato.\r\nSalvare ?",
// Standard_All_D8EA5B65003B44BD971652C20725D398
"Tutti",
// Title_SaveProject_8ADB5777069B444080D079BD6EC4931A
"Salva progetto",
// Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
"File",
            };
        }
        private static string[] CreateTextArray_pt()
        {
            return new string[]
            {
// Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A
"Do you want to continue working with the last unsaved changes?",
// Title_OpenProject_01B86E3967E7405194185BAE018952BD
"Abrir projecto",
// Standard_File_0C425A44CFE648869E04074431CCF19E
"Ficheiro",
// Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586
"The project has been modified.\r\nDo you want to save your changes?",
// Standard_All_D8EA5B65003B44BD971652C20725D398
"Todos",
// Title_SaveProject_8ADB5777069B444080D079BD6EC4931A
"Gravar projecto",
// Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
"Ficheiros",
            };
        }
        private static string[] CreateTextArray_ja()
        {
            return new string[]
            {
// Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A
"Do you want to continue working with the last unsaved changes?",
// Title_OpenProject_01B86E3967E7405194185BAE018952BD
"プロジェクトを開く",
// Standard_File_0C425A44CFE648869E04074431CCF19E
"ファイル",
// Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586
"プロジェクトが修正されました。\r\n変更を保存しますか ?",
// Standard_All_D8EA5B65003B44BD971652C20725D398
"すべて",
// Title_SaveProject_8ADB5777069B444080D079BD6EC4931A
"プロジェクトを保存",
// Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
"ファイル",
            };
        }
        private static string[] CreateTextArray_zhcn()
        {
            return new string[]
            {
// Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A
"Do you want to continue working with the last unsaved changes?",
// Title_OpenProject_01B86E3967E7405194185BAE018952BD
"打开项目",
// Standard_File_0C425A44CFE648869E04074431CCF19E
"文件",
// Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586
"The project has been modified.\r\nDo you want to save your changes?",
// Standard_All_D8EA5B65003B44BD971652C20725D398
"所有",
// Title_SaveProject_8ADB5777069B444080D079BD6EC4931A
"保存项目",
// Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
"文件",
            };
        }
        private static string[] CreateTextArray_zhtw()
        {
            return new string[]
            {
// Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A
"Do you want to continue working with the last unsaved changes?",
// Title_OpenProject_01B86E3967E7405194185BAE018952BD
"開啟專案",
// Standard_File_0C425A44CFE648869E04074431CCF19E
"檔案",
// Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586
"專案已修改。\r\n是否要儲存您所做的變更 ?",
// Standard_All_D8EA5B65003B44BD971652C20725D398
"全部",
// Title_SaveProject_8ADB5777069B444080D079BD6EC4931A
"儲存專案",
// Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
"檔案",
            };
        }
        private static string[] CreateTextArray_kokr()
        {
            return new string[]
            {
// Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A
"Do you want to continue working with the last unsaved changes?",
// Title_OpenProject_01B86E3967E7405194185BAE018952BD
"프로젝트 열기",
// Standard_File_0C425A44CFE648869E04074431CCF19E
"파일",
// Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586
"The project has been modified.\r\nDo you want to save your changes?",
// Standard_All_D8EA5B65003B44BD971652C20725D398
"모두",
// Title_SaveProject_8ADB5777069B444080D079BD6EC4931A
"프로젝트 저장",
// Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
"파일",
            };
        }
        private static string[] CreateTextArray_ptbr()
        {
            return new string[]
            {
// Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A
"Do you want to continue working with the last unsaved changes?",
// Title_OpenProject_01B86E3967E7405194185BAE018952BD
"Abrir projeto",
// Standard_File_0C425A44CFE648869E04074431CCF19E
"Arquivo",
// Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586
"The project has been modified.\r\nDo you want to save your changes?",
// Standard_All_D8EA5B65003B44BD971652C20725D398
"Todos",
// Title_SaveProject_8ADB5777069B444080D079BD6EC4931A
"Salvar projeto",
// Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
"Arquivos",
            };
        }
        private static string[] CreateTextArray_NULL()
        {
            // The placeholders "?0?" through "?6?" show the index of each text; slot 3, for
            // example, reads "?3?". The count of 7 must stay equal to the number of text
            // properties.
            string[] l1 = new string[7];
            for(int i0 = 0; i0 < 7; i0++)
            {
                l1[i0] = string.Format("?{0}?", i0);
            }
            return l1;
        }

        private static string[] TextArray
        {
            get
            {
                // The table is created on the first read only; later reads return the cached
                // array.
                if (mTextArray == null)
                {
                    mTextArray = CreateTextArray();
                }
                return mTextArray;
            }
        }
        /// <summary>
        /// Each index here must match the position of the text in every CreateTextArray_ table.
        /// Adding a text means appending it to all tables and raising the placeholder count.
        /// </summary>
        public static string Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A { [DebuggerStepThrough] get { return TextArray[0]; } }
        public static string Title_OpenProject_01B86E3967E7405194185BAE018952BD { [DebuggerStepThrough] get { return TextArray[1]; } }
        public static string Standard_File_0C425A44CFE648869E04074431CCF19E { [DebuggerStepThrough] get { return TextArray[2]; } }
        public static string Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586 { [DebuggerStepThrough] get { return TextArray[3]; } }
        public static string Standard_All_D8EA5B65003B44BD971652C20725D398 { [DebuggerStepThrough] get { return TextArray[4]; } }
        public static string Title_SaveProject_8ADB5777069B444080D079BD6EC4931A { [DebuggerStepThrough] get { return TextArray[5]; } }
        public static string Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89 { [DebuggerStepThrough] get { return TextArray[6]; } }
    }
}
