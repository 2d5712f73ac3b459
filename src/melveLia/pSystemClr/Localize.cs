using System;
using System.Diagnostics;
using System.Threading;
using Microsoft.Win32;

namespace melveLia.pSystemClr
{
    /// <summary>
    /// Provides functions to change current thread's culture.
    /// </summary>
    public class Localize
    {
        /// <summary>
        /// Gets the culture name in the format &lt;language&gt;-&lt;country/regioncode2&gt;.
        /// Language is specified by lowercase two-letter code according to ISO 639-1. Country/regioncode2 is specified by uppercase two-letter code.
        /// </summary>
        public static string TwoLetterISOName
        {
            [DebuggerStepThrough]
            get
            {
                // A null or empty stored name falls back to the thread's UI culture, so the getter
                // returns that name until SetCulture stores a non-empty value.
                if (string.IsNullOrEmpty(mTwoLetterISOName)) 
                    return System.Threading.Thread.CurrentThread.CurrentUICulture.Name; // i.e. en-US
                return mTwoLetterISOName;
            }
            set
            {
                if (mTwoLetterISOName != value)
                    mTwoLetterISOName = value;
            }
        }

        /// <summary>
        /// Gets the two-letter language name. The string is specified by lowercase two-letter code according to ISO 639-1
        /// </summary>
        public static string TwoLetterLanguageName
        {
            [DebuggerStepThrough]
            get
            {
                String twoLetterISOName = TwoLetterISOName;
                // Returns "" when the name is shorter than two characters; for "sv-SE" this gives
                // "sv".
                if (!string.IsNullOrEmpty(twoLetterISOName) && twoLetterISOName.Length >= 2)
                    return twoLetterISOName.Substring(0,2);
                return "";
            }
        }

        /// <summary>
        /// Gets the two-letter country or region name. The country or region name is specified by uppercase two-letter code according to ISO 3166.
        /// </summary>
        public static string TwoLetterCountryName
        {
            [DebuggerStepThrough]
            get
            {
                String twoLetterISOName = TwoLetterISOName;
                // Needs at least five characters and assumes a separator at index 2; "sv-SE" gives
                // "SE", while "sv" gives "".
                if (!string.IsNullOrEmpty(twoLetterISOName) && twoLetterISOName.Length >= 5)
                    return twoLetterISOName.Substring(3, 2);
                return "";
            }
        }


        /// <summary>
        /// Attempts to determine language by reading the current activation of a user (melveLia product activations).
        /// </summary>
        /// <returns>Returns the language in case of successful search. Otherwise null.</returns>
        public static string ReadMelveLiaRegistryCulture()
        {
            RegistryKey pMelveLiaKeyLM = null;
            RegistryKey pMelveLiaKeyCU = null;

            Exception pExceptionCU = null;
            Exception pExceptionLM = null;

            String twoLetterISOName = null;

            // 1. try HKEY_CURRENT_USER
            try
            {
                // The current user's value wins; the machine-wide key is read only when this one
                // is missing, empty or throws.
                pMelveLiaKeyCU = Registry.CurrentUser.OpenSubKey(@"Software\melveLia");
                if (pMelveLiaKeyCU != null)
                {
                    // The cast throws if "Culture" is stored as a non-string type; the catch below
                    // turns that into a fallback to the machine key.
                    twoLetterISOName = (String)pMelveLiaKeyCU.GetValue("Culture", null);
                }
            } catch (Exception pException) {
                pExceptionCU = pException;
                Debug.WriteLine(@"CurrentUser:Software\melveLia\Culture Exception: " + pExceptionCU.Message);
            }



            // 2. try HKEY_LOCAL_MACHINE
            if (String.IsNullOrEmpty(twoLetterISOName))
            {
                try
                {
                    pMelveLiaKeyLM = Registry.LocalMachine.OpenSubKey(@"Software\melveLia");
                    if (pMelveLiaKeyLM != null)
                    {
                        twoLetterISOName = (String)pMelveLiaKeyLM.GetValue("Culture", null);
                    }
                } catch (Exception pException) {
                    pExceptionLM = pException;
                    Debug.WriteLine(@"LocalMachine:Software\melveLia\Culture Exception: " + pExceptionLM.Message);
                }
            }

            if (pMelveLiaKeyCU != null)
                pMelveLiaKeyCU.Close();
            if (pMelveLiaKeyLM != null)
                pMelveLiaKeyLM.Close();

            return twoLetterISOName;
        }

        /// <summary>
        /// Attempts to determine language from command-line arguments.
        /// </summary>
        /// <returns>Returns the computer language in case of successful search. Otherwise null.</returns>
        public static string ReadCommandLineArgsLanguage()
        {
            string twoLetterISOName = null;

            // Element 0 is the executable, so the search also compares it against "-language".
            string[] args = Environment.GetCommandLineArgs();	// including the executable (first element in array)
            if (args != null) {
                int iArgsCount = args.Length;
                if (iArgsCount > 0) {
                    int iIndex = 0;
                    while (iIndex < iArgsCount) {
                        if (String.Equals(args[iIndex], "-language", StringComparison.InvariantCultureIgnoreCase))
                            break;
                        ++iIndex;
                    }

                    // Only the first "-language" counts; later occurrences are ignored.
                    if (iIndex >= iArgsCount)
                        return twoLetterISOName;

                    int next = iIndex + 1;
                    // A trailing "-language" with no value is traced and the method returns null.
                    if (next >= iArgsCount) {
                        Trace.WriteLine("Missing command-line argument after \"-language\n");		// do not localize
                    }
                    else {
                        // The value is trimmed but not validated here; SetCulture does the length
                        // checks.
                        twoLetterISOName = args[next].Trim();
                    }

                }
            }

            return twoLetterISOName;
        }

        /// <summary>
        /// Checks if the command-line args contains -disable-language entry.
        /// The expected format of the command-line is -disable-language [language1,language2,language3,etc]. 
        /// The function checks the passed argument if it contains language which is specified at the command-line and returns english language (en) instead of function's passed argument 'twoLetterISOName'.
        /// </summary>
        /// <param name="twoLetterISOName">-disable-language will be searched based on given culture. Pass empty string (""), if you want to check the current UI culture.</param>
        /// <returns>Retuns either English (en) or the passed argument 'twoLetterISOName'.</returns>
        public static string FilterCommandLineArgs(string twoLetterISOName)
        {
            String[] args = Environment.GetCommandLineArgs();	// including the executable (first element in array)
            if (args != null) {
                int iArgsCount = args.Length;
                if (iArgsCount > 0) {
                    int iIndex = 0;
                    while (iIndex < iArgsCount) {
                        if (String.Equals(args[iIndex], "-disable-language", StringComparison.InvariantCultureIgnoreCase))
                            break;
                        ++iIndex;
                    }

                    // Without "-disable-language" the input is returned unchanged, so null stays
                    // null.
                    if (iIndex >= iArgsCount)
                        return twoLetterISOName;

                    // An empty input is replaced by the UI culture name, so on this path the
                    // method never returns null or "".
                    if (String.IsNullOrEmpty(twoLetterISOName))
                        twoLetterISOName = Thread.CurrentThread.CurrentUICulture.Name;	// i.e. en-US

                    String twoLetterLanguage;
                    // A name such as "sv-SE" is matched both as "sv-SE" and as "sv", so disabling
                    // "sv" also disables every Swedish region.
                    if (twoLetterISOName.Length <= 2)
                        twoLetterLanguage = twoLetterISOName;
                    else
                        twoLetterLanguage = twoLetterISOName.Substring(0, 2);

                    int next = iIndex + 1;
                    if (next >= args.Length) {
                        Debug.WriteLine("Missing command-line argument after \"-language\n");		// do not localize
                    }
                    else {
                        String szLanguages = args[next];
                        // Accepts several separators, so "de,fr", "de;fr" and "de+fr" all list two
                        // languages; empty entries never match a non-empty name.
                        String[] languageArray = szLanguages.Trim().Split(new char[] { ',', ';', '+', ':', '/', ' ' });
                        int count = languageArray.Length;
                        for (int i = 0; i < count; ++i) {
                            String szLanguage = languageArray[i].Trim();
                            if (String.Equals(szLanguage, twoLetterISOName, StringComparison.InvariantCultureIgnoreCase) ||
                                String.Equals(szLanguage, twoLetterLanguage, StringComparison.InvariantCultureIgnoreCase) ) 
                            {
                                // A disabled language is replaced by "en" without a region,
                                // whatever the input was.
                                twoLetterISOName = "en";
                                break;
                            }
                        }
                    }

                }
            }
            return twoLetterISOName;
        }


        /// <summary>
        /// Set the current culture for the current thread. 
        /// If the function fails to determine the culture based on the parameter twoLetterISOName, it tries to read first the command-line -language argument and then it reads melveLia language registry key.
        /// </summary>
        /// <param name="twoLetterISOName">culture can be a two letter language or a culture name with country code, e.g. en-US or a "?"</param>
        public static void SetCulture(string twoLetterISOName)
        {
            // Order of precedence: explicit argument, then -language, then the registry; each
            // later source is read only when the earlier one gave nothing.
            if (String.IsNullOrEmpty(twoLetterISOName)) {
                // 1. read -language command line
                twoLetterISOName = ReadCommandLineArgsLanguage();
            }

            if (String.IsNullOrEmpty(twoLetterISOName)) {
                // 2. read melveLia registry
                twoLetterISOName = ReadMelveLiaRegistryCulture();
            }

            // 3. check if culture is disabled on the commandline
            twoLetterISOName = Localize.FilterCommandLineArgs(twoLetterISOName);

            // 4. final check
            if (!String.IsNullOrEmpty(twoLetterISOName)) {
                twoLetterISOName = twoLetterISOName.Trim();
                // "?" is kept unchanged and stored as is.
                if (twoLetterISOName == "?") {
                }
                else {
                    // fixup iso-name
                    if (twoLetterISOName.Length < 2 || twoLetterISOName.Length == 3 || twoLetterISOName.Length > 5)
                        twoLetterISOName = "";
                    else {
                        // A four-character name is split as two plus two, e.g. "svSE" becomes
                        // "sv-SE"; case is not changed.
                        if (twoLetterISOName.Length == 4)
                            twoLetterISOName = twoLetterISOName.Substring(0, 2) + "-" + twoLetterISOName.Substring(2, 2);    // convert sv-se to sv-SE
                    }
                    
                }
            }

            // Only the stored name changes here; the thread's CurrentUICulture is not set in this
            // method.
            Localize.TwoLetterISOName = twoLetterISOName;
        }


        public static void ApplyCulture()
        {
            // null makes SetCulture read the command line and then the registry.
            SetCulture(null);
        }


        // Private data
        static string mTwoLetterISOName = null;

    } // Localize
}
