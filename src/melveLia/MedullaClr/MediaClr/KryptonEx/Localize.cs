/*
 * Supplies ten localized titles for colour and channel names, such as yellow, brightness and hue,
 * in the running UI language. CreateTextArray picks one ten-entry table from the language and
 * country codes read from pSystemClr.Localize. TextArray caches that table in a static field on
 * first use, and each public Title property reads one fixed slot of it. Slot numbers, not names,
 * tie a property to its text, so every table has to list the same ten meanings in the same order.
 */
using melveLia.pSystemClr;
using System;
namespace melveLia.MedullaClr.MediaClr.KryptonEx
{
    public static class Localize
    {
        /// <summary>
        /// Stays null until TextArray is first read, then keeps the chosen table for the life of
        /// the process, since nothing in this class clears it.
        /// </summary>
        static String[] mTextArray = null;
        /// <summary>
        /// Combined language and country checks run first, so a regional table wins over the plain
        /// language one. Language-only checks follow, then the placeholder table for an empty code,
        /// then English for everything else. For example, "zh" with "TW" gives "zhTW", which
        /// matches "zhtw" below, while "zh" with "SG" misses all four combined checks and reaches
        /// the "zh" check, which returns the zhcn table.
        /// </summary>
        static String[] CreateTextArray()
        {
            String ltest_language_name = melveLia.pSystemClr.Localize.TwoLetterLanguageName;
            String ltest_country_name = melveLia.pSystemClr.Localize.TwoLetterCountryName; //tool:country 
            // There is no separator, and string concatenation treats a null part as empty, so a
            // null country leaves just the language code, for example "en".
            String ltest_language_country = ltest_language_name + ltest_country_name;
            
            // InvariantCultureIgnoreCase lets "zhCN", "ZHCN" and "zhcn" all match, whatever case
            // the platform reports the codes in.
            if (String.Equals(ltest_language_country, "zhcn", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_zhcn();
            }
            if (String.Equals(ltest_language_country, "zhtw", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_zhtw();
            }
            if (String.Equals(ltest_language_country, "kokr", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_kokr();
            }
            if (String.Equals(ltest_language_country, "ptbr", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_ptbr();
            }
            // Language-only checks are reached only when none of the four combined codes matched,
            // for example "en" with "GB" or "pt" with "PT".
            if (String.Equals(ltest_language_name, "en", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_en();
            }
            if (String.Equals(ltest_language_name, "de", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_de();
            }
            if (String.Equals(ltest_language_name, "es", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_es();
            }
            if (String.Equals(ltest_language_name, "nl", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_nl();
            }
            if (String.Equals(ltest_language_name, "pl", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_pl();
            }
            if (String.Equals(ltest_language_name, "fr", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_fr();
            }
            if (String.Equals(ltest_language_name, "it", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_it();
            }
            if (String.Equals(ltest_language_name, "pt", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_pt();
            }
            if (String.Equals(ltest_language_name, "ja", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_ja();
            }
            // A Chinese language with any country other than "CN" or "TW" falls back to the zhcn
            // table.
            if (String.Equals(ltest_language_name, "zh", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_zhcn();
            }
            // A Korean language with any country other than "KR" still gets the kokr table.
            if (String.Equals(ltest_language_name, "ko", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_kokr();
            }
            if (String.Equals(ltest_language_name, "ru", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_ru();
            }
            if (String.Equals(ltest_language_name, "tr", StringComparison.InvariantCultureIgnoreCase))
            {
                return CreateTextArray_tr();
            }
            
            //null
            if (String.IsNullOrEmpty(ltest_language_country))
            {
                return CreateTextArray_NULL();
            }
            // Any language not listed above, for example "sv", gets the English table.
            return CreateTextArray_en();
        }
        /// <summary>
        /// Slot order for every table: 0 Yellow, 1 Brightness, 2 Magenta, 3 Hue, 4 Red, 5
        /// Saturation, 6 Green, 7 Luminance, 8 Blue, 9 Cyan. A table with fewer than ten entries
        /// would make the higher Title properties throw IndexOutOfRangeException.
        /// </summary>
        static String[] CreateTextArray_en()
        {
            return new string[]
            {
                "Yellow", //tool:source:en
                "Brightness", //tool:source:en
                "Magenta", //tool:source:en
                "Hue", //tool:source:en
                "Red", //tool:source:en
                "Saturation", //tool:source:en
                "Green", //tool:source:en
                "Luminance", //tool:source:en
                "Blue", //tool:source:en
                "Cyan" //tool:source:en
              };
        }
        /// <summary>
        /// Same ten slots in the same order as the English table, with only the text translated.
        /// </summary>
        static String[] CreateTextArray_de()
        {
            return new string[]
            {
                "Gelb", //tool:source:en
                "Helligkeit", //tool:source:en
                "Magenta", //tool:source:en
                "Farbton", //tool:source:en
                "Rot", //tool:source:en
                "Sättigung", //tool:source:en
                "Grün", //tool:source:en
                "Luminanz", //tool:source:en
                "Blau", //tool:source:en
                "Cyan" //tool:source:en
              };
        }
        static String[] CreateTextArray_es()
        {
            return new string[]
            {
                "Amarillo", //tool:source:en
                "Brillo", //tool:source:en
                "Magenta", //tool:source:en
                "Matiz", //tool:source:en
                "Rojo", //tool:source:en
                "Saturación", //tool:source:en
                "Verde", //tool:source:en
                "Luminancia", //tool:source:en
                "Azul", //tool:source:en
                "Cian" //tool:source:en
              };
        }
        static String[] CreateTextArray_nl()
        {
            return new string[]
            {
                "Geel", //tool:source:en
                "Helderheid", //tool:source:en
                "Magenta", //tool:source:en
                "Tint", //tool:source:en
                "Rood", //tool:source:en
                "Verzadiging", //tool:source:en
                "Groen", //tool:source:en
                "Luminantie", //tool:source:en
                "Blauw", //tool:source:en
                "Cyan" //tool:source:en
              };
        }
        /// <summary>
        /// Only slots 1 and 5, brightness and saturation, hold Polish text here; the other eight
        /// keep the English words.
        /// </summary>
        static String[] CreateTextArray_pl()
        {
            return new string[]
            {
                "Yellow", //tool:source:en
                "Jasność", //tool:source:en
                "Magenta", //tool:source:en
                "Hue", //tool:source:en
                "Red", //tool:source:en
                "Nasycenie", //tool:source:en
                "Green", //tool:source:en
                "Luminance", //tool:source:en
                "Blue", //tool:source:en
                "Cyan" //tool:source:en
              };
        }
        static String[] CreateTextArray_fr()
        {
            return new string[]
            {
                "Jaune", //tool:source:en
                "Luminosité", //tool:source:en
                "Magenta", //tool:source:en
                "Teinte", //tool:source:en
                "Rouge", //tool:source:en
                "Saturation", //tool:source:en
                "Vert", //tool:source:en
                "Luminance", //tool:source:en
                "Bleu", //tool:source:en
                "Cyan" //tool:source:en
              };
        }
        static String[] CreateTextArray_it()
        {
            return new string[]
            {
                "Giallo", //tool:source:en
                "Luminosità", //tool:source:en
                "Magenta", //tool:source:en
                "Tonalità", //tool:source:en
                "Rosso", //tool:source:en
                "Saturazione", //tool:source:en
                "Verde", //tool:source:en
                "Luminanza", //tool:source:en
                "Blu", //tool:source:en
                "Ciano" //tool:source:en
              };
        }
        /// <summary>
        /// The entries match the ptbr table one for one, so "pt" with "BR" and "pt" with any other
        /// country show the same text.
        /// </summary>
        static String[] CreateTextArray_pt()
        {
            return new string[]
            {
                "Yellow", //tool:source:en
                "Brilho", //tool:source:en
                "Magenta", //tool:source:en
                "Hue", //tool:source:en
                "Red", //tool:source:en
                "Saturação", //tool:source:en
                "Green", //tool:source:en
                "Luminance", //tool:source:en
                "Blue", //tool:source:en
                "Cyan" //tool:source:en
              };
        }
        /// <summary>
        /// Every slot is translated here, still in the fixed order from Yellow at 0 to Cyan at 9.
        /// </summary>
        static String[] CreateTextArray_ja()
        {
            return new string[]
            {
                "イエロー", //tool:source:en
                "明るさ", //tool:source:en
                "マゼンタ", //tool:source:en
                "色相", //tool:source:en
                "レッド", //tool:source:en
                "彩度", //tool:source:en
                "グリーン", //tool:source:en
                "輝度", //tool:source:en
                "ブルー", //tool:source:en
                "シアン" //tool:source:en
              };
        }
        /// <summary>
        /// Only slots 1 and 5 are translated; this table also serves the plain "zh" fallback.
        /// </summary>
        static String[] CreateTextArray_zhcn()
        {
            return new string[]
            {
                "Yellow", //tool:source:en
                "亮度", //tool:source:en
                "Magenta", //tool:source:en
                "Hue", //tool:source:en
                "Red", //tool:source:en
                "饱和度", //tool:source:en
                "Green", //tool:source:en
                "Luminance", //tool:source:en
                "Blue", //tool:source:en
                "Cyan" //tool:source:en
              };
        }
        /// <summary>
        /// Differs from the zhcn table only in the characters used for slot 5.
        /// </summary>
        static String[] CreateTextArray_zhtw()
        {
            return new string[]
            {
                "Yellow", //tool:source:en
                "亮度", //tool:source:en
                "Magenta", //tool:source:en
                "Hue", //tool:source:en
                "Red", //tool:source:en
                "飽和度", //tool:source:en
                "Green", //tool:source:en
                "Luminance", //tool:source:en
                "Blue", //tool:source:en
                "Cyan" //tool:source:en
              };
        }
        /// <summary>
        /// Only slots 1 and 5 are translated; this table also serves the plain "ko" fallback.
        /// </summary>
        static String[] CreateTextArray_kokr()
        {
            return new string[]
            {
                "Yellow", //tool:source:en
                "밝기", //tool:source:en
                "Magenta", //tool:source:en
                "Hue", //tool:source:en
                "Red", //tool:source:en
                "채도", //tool:source:en
                "Green", //tool:source:en
                "Luminance", //tool:source:en
                "Blue", //tool:source:en
                "Cyan" //tool:source:en
              };
        }
        static String[] CreateTextArray_ptbr()
        {
            return new string[]
            {
                "Yellow", //tool:source:en
                "Brilho", //tool:source:en
                "Magenta", //tool:source:en
                "Hue", //tool:source:en
                "Red", //tool:source:en
                "Saturação", //tool:source:en
                "Green", //tool:source:en
                "Luminance", //tool:source:en
                "Blue", //tool:source:en
                "Cyan" //tool:source:en
              };
        }
        /// <summary>
        /// Holds the English text unchanged in every slot.
        /// </summary>
        static String[] CreateTextArray_ru()
        {
            return new string[]
            {
                "Yellow", //tes:tool:en
                "Brightness", //tes:tool:en
                "Magenta", //tes:tool:en
                "Hue", //tes:tool:en
                "Red", //tes:tool:en
                "Saturation", //tes:tool:en
                "Green", //tes:tool:en
                "Luminance", //tes:tool:en
                "Blue", //tes:tool:en
                "Cyan" //tes:tool:en
              };
        }
        /// <summary>
        /// Also holds the English text unchanged, so Turkish users see the same titles as English
        /// ones.
        /// </summary>
        static String[] CreateTextArray_tr()
        {
            return new string[]
            {
                "Yellow", //tool:source:en
                "Brightness", //tool:source:en
                "Magenta", //tool:source:en
                "Hue", //tool:source:en
                "Red", //tool:source:en
                "Saturation", //tool:source:en
                "Green", //tool:source:en
                "Luminance", //tool:source:en
                "Blue", //tool:source:en
                "Cyan" //tool:source:en
              };
        }
        /// <summary>
        /// Builds placeholder text "?0?" through "?9?", so an undetermined language shows each
        /// slot's index instead of failing. For example, Title_Hue reads slot 3 and gets "?3?".
        /// </summary>
        static String[] CreateTextArray_NULL()
        {
            String[] result = new String[10];
            // The bound of 10 matches the ten Title properties. Fewer entries would make the later
            // properties throw, and extra entries would never be read.
            for(Int32 i = 0; i < 10; ++i)
            {
                result[i] = String.Format("?{0}?", i);
            }
            return result;
        }
        /// <summary>
        /// The first read runs CreateTextArray and stores the result, and later reads return the
        /// cached array. A language change after that first read therefore does not switch the
        /// titles.
        /// </summary>
        static String[] TextArray
        {
            get
            {
                if (mTextArray == null)
                {
                  mTextArray = CreateTextArray();
                }
                return mTextArray;
            }
        }
        #region TextArray Properties
        /// <summary>
        /// Each Title property returns one fixed slot, and the colour word in its name matches the
        /// English text at that slot. DebuggerStepThrough makes the debugger step over these
        /// one-line getters.
        /// </summary>
        public static String Title_Yellow_9230BE0B85B145B4891B9D470E6A3BD5 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[0]; } } //ID:9230BE0B85B145B4891B9D470E6A3BD5
        public static String Title_Brightness_05591A2A3DF84654980CA58A7394CA18 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[1]; } } //ID:05591A2A3DF84654980CA58A7394CA18 //tool:short:B
        public static String Title_Magenta_B334F5698CA34D839B5EDEBD71947926 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[2]; } } //ID:B334F5698CA34D839B5EDEBD71947926
        public static String Title_Hue_B5BA65874D404266A8E97B628C560D6C { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[3]; } } //ID:B5BA65874D404266A8E97B628C560D6C
        public static String Title_Red_CC5B179FCDC84E60A01ABFE578094C24 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[4]; } } //ID:CC5B179FCDC84E60A01ABFE578094C24
        public static String Title_Saturation_43BA3BB12E8B4E33A75C9533DB2863FC { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[5]; } } //ID:43BA3BB12E8B4E33A75C9533DB2863FC //tool:short:S
        public static String Title_Green_352463C211684F2F8AE11AEACF7702AA { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[6]; } } //ID:352463C211684F2F8AE11AEACF7702AA
        public static String Title_Luminance_93D46BEC2BFC4A9BA89C64FD70515422 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[7]; } } //ID:93D46BEC2BFC4A9BA89C64FD70515422 //tool:short:L
        public static String Title_Blue_24F0C9F082B34BB78D9737448D0982E0 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[8]; } } //ID:24F0C9F082B34BB78D9737448D0982E0
        public static String Title_Cyan_40B0D0F9DFE74500B386EAA5D8915358 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[9]; } } //ID:40B0D0F9DFE74500B386EAA5D8915358
        #endregion TextArray Properties
    }//Localize
}//melveLia.MedullaClr.MediaClr.KryptonEx
