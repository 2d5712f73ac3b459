/*
 * Serves the user-interface texts from thirteen language arrays of 132 entries each and one
 * generated placeholder array of the same length. On the first read of any property, TextArray
 * calls CreateTextArray. That method joins the two-letter language and country codes from
 * melveLia.pSystemClr.Localize, tests four country pairs, then eleven language codes, and falls
 * back to placeholders for empty codes or to English. The chosen array is cached in mTextArray,
 * and every property after that is a fixed index into it. The index order therefore ties the
 * property list to every CreateTextArray_* method. Callers such as IntrinsicControl read these
 * properties for captions.
 */
using melveLia.pSystemClr;
using System;
using System.Diagnostics;
using System.Resources;

namespace melveLia.MercalliUI
{
    /// <summary>
    /// Every public property reads one slot of a single string array chosen once by user-interface
    /// language and country. A property's index must equal that text's position in every
    /// CreateTextArray_* method and be below the length of the placeholder set.
    /// </summary>
    public static partial class Localize
    {
        /// <summary>
        /// Holds the chosen text set. It stays null until the first property read, then keeps the
        /// same array for the rest of the process.
        /// </summary>
        private static string[] mTextArray = null;

        //
        // methods


        #region - Input text as autoreplace output text by [Menu] + [Language] + [Update All]

        private static string[] CreateTextArray()
        {
            // The two codes are compared case-insensitively, so "ZH" with "TW" and "zh" with "tw"
            // pick the same set. string.Equals with a null operand returns false, so a null code
            // only falls through to the later checks.
            string tln = melveLia.pSystemClr.Localize.TwoLetterLanguageName;
            // The fully qualified name is required. Inside this class, the simple name Localize
            // binds to this class, not to the melveLia.pSystemClr one that supplies the codes.
            // Both codes are read only during the first TextArray access.
            string tcn = melveLia.pSystemClr.Localize.TwoLetterCountryName;
            // Concatenation turns null into an empty string. If both codes are null or empty, tnc
            // is "", and only that case reaches the placeholder set at the end. For example, "zh"
            // with "TW" gives "zhTW", which matches the "zhtw" test.
            string tnc = tln + tcn;

            // Country-specific sets are checked before the plain language codes because "zh", "ko"
            // and "pt" also match below. If these four lines moved after the language checks,
            // Taiwan would get simplified Chinese and Brazil would get the Portugal set.
            if (string.Equals(tnc, "zhcn", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_zhcn();
            // Traditional Chinese needs the exact pair. For example, "zh" with "HK" gives "zhHK",
            // fails all four pair tests, and reaches the "zh" line below, which returns the
            // simplified set.
            if (string.Equals(tnc, "zhtw", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_zhtw();
            // Korean for Korea. The later "ko" check returns the same CreateTextArray_kokr result,
            // so for Korean this test only changes where the match happens, not which texts are
            // shown.
            if (string.Equals(tnc, "kokr", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_kokr();
            // Brazilian Portuguese. "pt" with "PT", or with any other country, fails here and
            // reaches the generic "pt" set further down, which differs in wording at many slots.
            if (string.Equals(tnc, "ptbr", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_ptbr();


            // Language-only matches follow. Any country not handled above gets the generic set for
            // its language, so "de" with "AT" still gets German.
            if (string.Equals(tln, "en", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_en();
            // German for any country. For example, "de" with "CH" gives "deCH", fails the four
            // pair tests, then matches here; no country-specific German set exists.
            if (string.Equals(tln, "de", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_de();
            // Spanish for any country, for example "es" with "MX". There is no country-specific
            // Spanish set, so all Spanish-speaking regions share one array.
            if (string.Equals(tln, "es", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_es();
            // Dutch for "nl" with "NL", "BE" or any other country code, including an empty
            // country.
            if (string.Equals(tln, "nl", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_nl();
            // Polish. The resulting set holds English wording at many slots, so a Polish interface
            // shows a mix of Polish and English texts.
            if (string.Equals(tln, "pl", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_pl();
            // French for any country, for example "fr" with "CA"; there is no separate Canadian
            // French set.
            if (string.Equals(tln, "fr", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_fr();
            // Italian, matched on the language code alone like the other single-language checks.
            if (string.Equals(tln, "it", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_it();
            // Generic Portuguese. Only "pt" with a country other than "BR" reaches it, since the
            // pair "ptBR" returned earlier.
            if (string.Equals(tln, "pt", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_pt();
            // Japanese. After this, only the "zh" and "ko" fallbacks and the two default cases
            // remain.
            if (string.Equals(tln, "ja", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_ja();
            // Chinese outside the two named countries gets the simplified set. Only the exact pair
            // zh+TW reaches the traditional set.
            if (string.Equals(tln, "zh", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_zhcn();
            // Korean with any country other than KR still gets the kokr set, which is also the set
            // used for ko+KR.
            if (string.Equals(tln, "ko", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_kokr();


            // Placeholder texts are used only when both codes are empty. A known language with an
            // unknown country never gets here, and an unknown but non-empty language skips this
            // check and gets English.
            if (string.IsNullOrEmpty(tnc)) return CreateTextArray_NULL();
            // Fallback for every language without its own set, and also for an empty language code
            // paired with a non-empty country.
            return CreateTextArray_en();
        }


        //
        // UI


        #region - en

        private static string[] CreateTextArray_en()
        {
            // English reference set. Every other set must keep exactly this count (132) and this
            // order, because properties address entries by position only. Inserting or removing an
            // entry in one set shifts every later text in that language onto the wrong control.
            var s = new string[]
            {
                /* 0 */ "CMOS Map"
                /* 1 */ , "Improves stabilization by using a stronger zoom-in"
                /* 2 */ , "Width"
                /* 3 */ , "Roll"
                /* 4 */ , "Suppress"
                /* 5 */ , "Activate stabilization or perform required analysis of the video file"
                /* 6 */ , "Avoid Border"
                /* 7 */ , "Cancel"
                /* 8 */ , "Horizontal Shift"
                /* 9 */ , "X-Axis Smoothing"
                /* 10 */ , "Add Preset"
                /* 11 */ , "Corrects curved image of a fisheye optic and straighten lines."
                /* 12 */ , "Abort ... this may take a few minutes"
                /* 13 */ , "Import"
                /* 14 */ , "Zoom Smoothing"
                /* 15 */ , "Remove Medium Waves"
                /* 16 */ , "{0}:\r\nExtremely fast and very robust video analysis with good to very good results.\r\n\r\n{1}:\r\nVideo analysis is supported by AI (artificial intelligence).\r\nBetter results are often achieved for difficult scenes.\r\n\r\n{2}:\r\nThe AI additionally analyzes the tilting of the camera.\r\nDisturbing perspective effects are reduced."
                /* 17 */ , "Rate"
                /* 18 */ , "Border"
                /* 19 */ , "Pan"
                /* 20 */ , "Seconds"
                /* 21 */ , "Analyze Camera Movement"
                /* 22 */ , "Attention: Higher settings require drastically higher rendering times and should be set only in exceptional cases."
                /* 23 */ , "Experimental"
                /* 24 */ , "Intensive Repair"
                /* 25 */ , "Rolling-Shutter Compensation"
                /* 26 */ , "Resolution"
                /* 27 */ , "Export Media"
                /* 28 */ , "Zoom"
                /* 29 */ , "Reflect"
                /* 30 */ , "Video analyzing"
                /* 31 */ , "Smooth movements"
                /* 32 */ , "Retain fisheye"
                /* 33 */ , "Edit Intensive Repair"
                /* 34 */ , "Folder"
                /* 35 */ , "Vertical Shift"
                /* 36 */ , "Zoom"
                /* 37 */ , "In"
                /* 38 */ , "Customize"
                /* 39 */ , "Waves"
                /* 40 */ , "Enable"
                /* 41 */ , "CMOS Sensor"
                /* 42 */ , "Presets"
                /* 43 */ , "Remove Extreme Long Waves"
                /* 44 */ , "Suppress"
                /* 45 */ , "Standard"
                /* 46 */ , "Y-Axis"
                /* 47 */ , "Smooth camera movements or leave them unchanged"
                /* 48 */ , "Range"
                /* 49 */ , "Intrinsic properties"
                /* 50 */ , "Y-Axis Smoothing"
                /* 51 */ , "Principal Point"
                /* 52 */ , "Range"
                /* 53 */ , "Remove disturbing CMOS sensor image distortions"
                /* 54 */ , "Smooth Camera Path"
                /* 55 */ , "Minutes"
                /* 56 */ , "Without Fisheye"
                /* 57 */ , "This function is only available after {0} has been activated."
                /* 58 */ , "Best Stabilization"
                /* 59 */ , "Close"
                /* 60 */ , "Methods for smoothing the camera movements"
                /* 61 */ , "Versatile"
                /* 62 */ , "Video Color Filling"
                /* 63 */ , "Chart"
                /* 64 */ , "Out"
                /* 65 */ , "Height"
                /* 66 */ , "Shift"
                /* 67 */ , "Scan Mode"
                /* 68 */ , "Remove Medium Frequency Vibration"
                /* 69 */ , "Focal Length"
                /* 70 */ , "Tilt"
                /* 71 */ , "Test menu"
                /* 72 */ , "Remove Ultra-high Frequency Vibration"
                /* 73 */ , "Correction"
                /* 74 */ , "Add Folder"
                /* 75 */ , "Hours"
                /* 76 */ , "Enable/Disable"
                /* 77 */ , "Roll"
                /* 78 */ , "X-Axis"
                /* 79 */ , "Parameter"
                /* 80 */ , "Correct CMOS Distortions"
                /* 81 */ , "Zoom-In"
                /* 82 */ , "G-Force"
                /* 83 */ , "Import"
                /* 84 */ , "Wobble"
                /* 85 */ , "Analyze CMOS Sensor"
                /* 86 */ , "Replicate"
                /* 87 */ , "Examples"
                /* 88 */ , "Remove Fisheye"
                /* 89 */ , "Finishing ... this may take a few minutes"
                /* 90 */ , "Solid"
                /* 91 */ , "Export Media"
                /* 92 */ , "Forensic View"
                /* 93 */ , "Duration"
                /* 94 */ , "Customize"
                /* 95 */ , "Remove High Frequency Vibration"
                /* 96 */ , "Video"
                /* 97 */ , "Remove Long Waves"
                /* 98 */ , "Edit"
                /* 99 */ , "Allows less zoom-in, which can limit stabilization"
                /* 100 */ , "Remove wobble"
                /* 101 */ , "Stabilization"
                /* 102 */ , "Only For Exceptional Cases"
                /* 103 */ , "Source Path"
                /* 104 */ , "Balance"
                /* 105 */ , "Disable"
                /* 106 */ , "Output Optics"
                /* 107 */ , "Intensity of the correction.\r\n1) Removal of most occurring distortions.\r\n2) Removal rarer Wobble distortions.\r\n3) Removal Jello- or Wobble distortions."
                /* 108 */ , "Remove Low Frequency Vibration"
                /* 109 */ , "Save"
                /* 110 */ , "What is {0}?"
                /* 111 */ , "Optical properties of the camera lens:\r\n\r\nFor strong wide-angle lenses, a suitable setting improves stabilization,\r\nby removing or restoring the curved appearance.\r\n\r\nAllows for or removes fisheye effects.\r\n\r\nUnnatural distortion at the edge of the image or jumping bulges are prevented."
                /* 112 */ , "Name"
                /* 113 */ , "Export"
                /* 114 */ , "Scale"
                /* 115 */ , "\"{0}\" is disabled"
                /* 116 */ , "Pan Shot Smoothing"
                /* 117 */ , "Dynamic Scale"
                /* 118 */ , "Reset"
                /* 119 */ , "Z-Axis Smoothing"
                /* 120 */ , "OK"
                /* 121 */ , "Camera Optics"
                /* 122 */ , "Scale"
                /* 123 */ , "Keep Camera Dynamic"
                /* 124 */ , "Vibrations"
                /* 125 */ , "No Video Data Available"
                /* 126 */ , "Methods for reducing CMOS sensor image distortion:\r\n\r\n{0}:\r\nExtremely fast correction of the most common appearing distortions.\r\nWorks only in combination with smoothing of camera movements.\r\n\r\n{1}:\r\nEliminates very annoying pudding-like distortions.\r\n\r\n{2}:\r\nEliminate wavy image distortions using a computationally intensive correction."
                /* 127 */ , "Remove"
                /* 128 */ , "Remaining time"
                /* 129 */ , "Video analyzing"
                /* 130 */ , "CMOS Correction"
                /* 131 */ , "Best Border"
            };
            // The caller caches this array, so the same instance is returned from every later
            // property read.
            return s;
        }

        #endregion


        #region - de

        /// <summary>
        /// German set. It follows the English index order; an entry with the same English text at
        /// two positions can still be translated differently, as "In" at 37 becomes "Startposition"
        /// here.
        /// </summary>
        private static string[] CreateTextArray_de()
        {
            // Entries containing {0}, {1} or {2} must keep the same placeholders as the English
            // set, so one set of format arguments fits every language.
            var s = new string[]
            {
                /* 0 */ "CMOS Abbildung"
                /* 1 */ , "Verbessert die Stabilisierung, indem ein stärkeres Heranzoomen eingesetzt wird"
                /* 2 */ , "Breite"
                /* 3 */ , "Rollen"
                /* 4 */ , "Cam-Limiter"
                /* 5 */ , "Stabilisierung aktivieren bzw. benötigte Analyse der Video-Datei durchführen"
                /* 6 */ , "Rand vermeiden"
                /* 7 */ , "Abbrechen"
                /* 8 */ , "Horizontale Verschiebung"
                /* 9 */ , "X-Achse Glättung"
                /* 10 */ , "Neue Vorlage"
                /* 11 */ , "Gewölbte Darstellung einer Fischaugen-Optik korrigieren und Linienzüge gerade richten."
                /* 12 */ , "Abbrechen ... dies kann einige Minuten dauern"
                /* 13 */ , "Import"
                /* 14 */ , "Zoom Glättung"
                /* 15 */ , "Mittellange Wellen entfernen"
                /* 16 */ , "{0}:\r\nExtrem schnelle und sehr robuste Video-Analyse mit guten bis sehr guten Ergebnissen.\r\n\r\n{1}:\r\nDie Video-Analyse wird von KI (künstlicher Intelligenz) unterstützt.\r\nBei schwierigen Szenen werden oft bessere Ergebnisse erzielt.\r\n\r\n{2}:\r\nDie KI analysiert zusätzlich auch das Kippen der Kamera.\r\nStörende perspektivische Effekte werden reduziert."
                /* 17 */ , "Rate"
                /* 18 */ , "Rand"
                /* 19 */ , "Schwenk"
                /* 20 */ , "Sekunden"
                /* 21 */ , "Kamerabewegung analysieren"
                /* 22 */ , "Achtung: Höhere Einstellungen erfordern deutlich höhere Berechnungszeiten und sollten nur in Ausnahmefällen verwendet werden."
                /* 23 */ , "Experimentell"
                /* 24 */ , "Intensive Reparatur"
                /* 25 */ , "Rolling-Shutter Korrektur"
                /* 26 */ , "Auflösung"
                /* 27 */ , "Medium exportieren"
                /* 28 */ , "Zoom"
                /* 29 */ , "Spiegeln"
                /* 30 */ , "Videoanalyse"
                /* 31 */ , "Bewegungen glätten"
                /* 32 */ , "Fischauge beibehalten"
                /* 33 */ , "Intensive Reparatur bearbeiten"
                /* 34 */ , "Ordner"
                /* 35 */ , "Vertikale Verschiebung"
                /* 36 */ , "Zoom"
                /* 37 */ , "Startposition"
                /* 38 */ , "Anpassen"
                /* 39 */ , "Wellen"
                /* 40 */ , "Aktivieren"
                /* 41 */ , "CMOS Sensor"
                /* 42 */ , "Vorlagen"
                /* 43 */ , "Extrem lange Wellen entfernen"
                /* 44 */ , "Cam-Limiter"
                /* 45 */ , "Standard"
                /* 46 */ , "Y-Achse"
                /* 47 */ , "Kamerabewegungen glätten oder unverändert belassen"
                /* 48 */ , "Bereich"
                /* 49 */ , "Intrinsische Eigenschaften"
                /* 50 */ , "Y-Achse Glättung"
                /* 51 */ , "Hauptpunkt"
                /* 52 */ , "Bereich"
                /* 53 */ , "Störende CMOS-Sensor Bildverzerrungen entfernen"
                /* 54 */ , "Kamerapfad glätten"
                /* 55 */ , "Minuten"
                /* 56 */ , "Ohne Fischauge"
                /* 57 */ , "Erst nach der Aktivierung von {0} steht diese Funktion zur Verfügung."
                /* 58 */ , "Beste Stabilisierung"
                /* 59 */ , "Schließen"
                /* 60 */ , "Methoden zur Glättung der Kamerabewegungen"
                /* 61 */ , "Vielseitig"
                /* 62 */ , "Mit Kantenfarben auffüllen"
                /* 63 */ , "Diagramm"
                /* 64 */ , "Endposition"
                /* 65 */ , "Höhe"
                /* 66 */ , "Verschiebung"
                /* 67 */ , "Scan Mode"
                /* 68 */ , "Mittelfrequente Vibrationen entfernen"
                /* 69 */ , "Brennweite"
                /* 70 */ , "Neigung"
                /* 71 */ , "Test Menü"
                /* 72 */ , "Ultra-hochfrequente Vibrationen entfernen"
                /* 73 */ , "Korrektur"
                /* 74 */ , "Neuer Ordner"
                /* 75 */ , "Stunden"
                /* 76 */ , "Ein-/Ausschalten"
                /* 77 */ , "Rollen"
                /* 78 */ , "X-Achse"
                /* 79 */ , "Parameter"
                /* 80 */ , "CMOS-Verzerrungen korrigieren"
                /* 81 */ , "Zoom-In"
                /* 82 */ , "Beschleunigung"
                /* 83 */ , "Import"
                /* 84 */ , "Wobbeln"
                /* 85 */ , "CMOS Sensor analysieren"
                /* 86 */ , "Wiederholen"
                /* 87 */ , "Beispiele"
                /* 88 */ , "Fischauge entfernen"
                /* 89 */ , "Fertigstellen ... das kann ein paar Minuten dauern"
                /* 90 */ , "Solide"
                /* 91 */ , "Medium exportieren"
                /* 92 */ , "Forensische Ansicht"
                /* 93 */ , "Laufzeit"
                /* 94 */ , "Anpassen"
                /* 95 */ , "Hochfrequente Vibrationen entfernen"
                /* 96 */ , "Video"
                /* 97 */ , "Lange Wellen entfernen"
                /* 98 */ , "Bearbeiten"
                /* 99 */ , "Erlaubt weniger Zoom-in, was die Stabilisierung einschränken kann"
                /* 100 */ , "Wobbeln entfernen"
                /* 101 */ , "Stabilisierung"
                /* 102 */ , "Nur für Ausnahmefällen"
                /* 103 */ , "Quellpfad"
                /* 104 */ , "Ausgleichen"
                /* 105 */ , "Deaktivieren"
                /* 106 */ , "Ausgabeoptik"
                /* 107 */ , "Intensität der Korrektur.\r\n1) Die am meisten auftretenden Verzerrungen entfernen.\r\n2) Seltener vorkommende Wobble Verzerrungen entfernen.\r\n3) Entfernen von Jello- or Wobble- Verzerrungen."
                /* 108 */ , "Tieffrequente Vibrationen entfernen"
                /* 109 */ , "Speichern"
                /* 110 */ , "Was ist {0}?"
                /* 111 */ , "Optische Eigenschaften der Kamera-Linse:\r\n\r\nBei starken Weitwinkel-Objektiven verbessert eine passende Einstellung die Stabilisierung,\r\nindem die gewölbte Darstellung entfernt oder restauriert wird.\r\n\r\nErmöglicht die Berücksichtigung oder Entfernung von Fischaugen-Effekten.\r\n\r\nUnnatürliche Verzerrungen am Bildrand oder springende Wölbungen werden verhindert."
                /* 112 */ , "Name"
                /* 113 */ , "Export"
                /* 114 */ , "Skalierung"
                /* 115 */ , "\"{0}\" ist ausgeschaltet"
                /* 116 */ , "Kameraschwenk glätten"
                /* 117 */ , "Dynamische Skalierung"
                /* 118 */ , "Zurücksetzen"
                /* 119 */ , "Z-Achse Glättung"
                /* 120 */ , "Ok"
                /* 121 */ , "Kameraoptik"
                /* 122 */ , "Skalierung"
                /* 123 */ , "Kamera-Dynamik erhalten"
                /* 124 */ , "Vibrationen"
                /* 125 */ , "keine Videodaten vorhanden"
                /* 126 */ , "Methoden zur Reduzierung von CMOS-Sensor Bildverzerrungen:\r\n\r\n{0}:\r\nExtrem schnelle Korrektur der häufigsten auftretenden Verzerrungen.\r\nArbeitet nur in Kombination mit Glättung der Kamerabewegungen.\r\n\r\n{1}:\r\nBeseitigt sehr störende puddingartige Verzerrungen.\r\n\r\n{2}:\r\nWellenförmige Bildverzerrungen durch eine rechenintensive Korrektur beseitigen."
                /* 127 */ , "Entfernen"
                /* 128 */ , "Verbleibende Zeit"
                /* 129 */ , "Videoanalyse"
                /* 130 */ , "CMOS-Korrektur"
                /* 131 */ , "Ohne Rand"
            };
            // Returned for "de" with any country. A new array is built on each call, but TextArray
            // stores the result and calls CreateTextArray again only while mTextArray is null.
            return s;
        }

        #endregion


        #region - es

        /// <summary>
        /// Spanish set, in the same 132-entry order as the English one.
        /// </summary>
        private static string[] CreateTextArray_es()
        {
            // Entry 16 wraps its lines differently from English. Only the placeholders and entry
            // count must match; line breaks inside a text are free per language.
            var s = new string[]
            {
                /* 0 */ "Mapa CMOS"
                /* 1 */ , "Mejora la estabilización con una ampliación más intensa"
                /* 2 */ , "Ancho"
                /* 3 */ , "Rotación"
                /* 4 */ , "Suprimir"
                /* 5 */ , "Active la estabilización o realice el análisis necesario del archivo de vídeo"
                /* 6 */ , "Evitar borde"
                /* 7 */ , "Cancelar"
                /* 8 */ , "Desplazamiento horizontal"
                /* 9 */ , "Suavizar eje X"
                /* 10 */ , "Añadir preajuste"
                /* 11 */ , "Corrige la imagen curvada de una óptica de ojo de pez y endereza las líneas."
                /* 12 */ , "Anular... esto puede llevar unos minutos"
                /* 13 */ , "Importar"
                /* 14 */ , "Suavizar zoom"
                /* 15 */ , "Eliminar ondas intermedias"
                /* 16 */ , "{0}:\r\nAnálisis de vídeo extremadamente rápido y muy robusto, con resultados de buenos a muy buenos.\r\n\r\n{1}:\r\nAnálisis de vídeo ayudado por la inteligencia artificial (AI). Con frecuencia se consiguen\r\nmejores resultados para escenas difíciles.\r\n\r\n{2}:\r\nLa IA analiza adicionalmente la inclinación de la cámara.\r\nSe reducen los molestos efectos de perspetiva."
                /* 17 */ , "Velocidad"
                /* 18 */ , "Borde"
                /* 19 */ , "Panorámica"
                /* 20 */ , "Segundos"
                /* 21 */ , "Analizar movimiento de cámara"
                /* 22 */ , "Advertencia: Una alta configuración aumenta drásticamente el tiempo de renderización y sólo ha de usarse en caso de ser necesario."
                /* 23 */ , "Experimental"
                /* 24 */ , "Reparación intensiva"
                /* 25 */ , "Corrección del efecto rolling-shutter"
                /* 26 */ , "Resolución"
                /* 27 */ , "Exportar archivo"
                /* 28 */ , "Zoom"
                /* 29 */ , "Reflejar"
                /* 30 */ , "Análisis de vídeo"
                /* 31 */ , "Suavizar movimientos"
                /* 32 */ , "Conservar ojo de pez"
                /* 33 */ , "Editar reparación intensiva"
                /* 34 */ , "Carpeta"
                /* 35 */ , "Desplazamiento vertical"
                /* 36 */ , "Zoom"
                /* 37 */ , "Corte inicial"
                /* 38 */ , "Personalizar"
                /* 39 */ , "Ondas"
                /* 40 */ , "Activar"
                /* 41 */ , "Sensor CMOS"
                /* 42 */ , "Preajustes"
                /* 43 */ , "Eliminar ondas extremadamente largas"
                /* 44 */ , "Suprimir"
                /* 45 */ , "Estándar"
                /* 46 */ , "Eje Y"
                /* 47 */ , "Suavizar movimientos de la cámara o dejarlos sin cambios"
                /* 48 */ , "Intervalo"
                /* 49 */ , "Propiedades intrínsecas"
                /* 50 */ , "Suavizar eje Y"
                /* 51 */ , "Punto principal"
                /* 52 */ , "Intervalo"
                /* 53 */ , "Eliminar distorsiones molestas de la imagen del sensor CMOS"
                /* 54 */ , "Suavizar trayectoria de cámara"
                /* 55 */ , "Minutos"
                /* 56 */ , "Sin ojo de pez"
                /* 57 */ , "Esta función solo está disponible una vez activado {0}."
                /* 58 */ , "Mejor estabilización"
                /* 59 */ , "Cerrar"
                /* 60 */ , "Métodos para suavizar los movimientos de la cámara"
                /* 61 */ , "Versátil"
                /* 62 */ , "Colores de relleno"
                /* 63 */ , "Gráfico"
                /* 64 */ , "Corte final"
                /* 65 */ , "Alto"
                /* 66 */ , "Desplazamiento"
                /* 67 */ , "Modo escanear"
                /* 68 */ , "Eliminar vibración de frecuencia media"
                /* 69 */ , "Distancia focal"
                /* 70 */ , "Inclinación"
                /* 71 */ , "Probar menú"
                /* 72 */ , "Eliminar vibración de ultra alta frecuencia"
                /* 73 */ , "Corrección"
                /* 74 */ , "Añadir carpeta"
                /* 75 */ , "Horas"
                /* 76 */ , "Habilitar/deshabilitar"
                /* 77 */ , "Rotación"
                /* 78 */ , "Eje X"
                /* 79 */ , "Parámetro"
                /* 80 */ , "Corregir distorsiones CMOS"
                /* 81 */ , "Ampliar"
                /* 82 */ , "G-Force"
                /* 83 */ , "Importar"
                /* 84 */ , "Oscilación"
                /* 85 */ , "Analizar sensor CMOS"
                /* 86 */ , "Replicar"
                /* 87 */ , "Ejemplos"
                /* 88 */ , "Quitar ojo de pez"
                /* 89 */ , "Finalizando... esto puede llevar unos minutos"
                /* 90 */ , "Sólido"
                /* 91 */ , "Exportar archivo"
                /* 92 */ , "Vista forense"
                /* 93 */ , "Duración"
                /* 94 */ , "Personalizar"
                /* 95 */ , "Eliminar vibración de alta frecuencia"
                /* 96 */ , "Vídeo"
                /* 97 */ , "Eliminar ondas largas"
                /* 98 */ , "Editar"
                /* 99 */ , "Permite menos ampliación, lo que puede limitar la estabilización"
                /* 100 */ , "Eliminar la oscilación"
                /* 101 */ , "Estabilización"
                /* 102 */ , "Sólo en casos necesarios"
                /* 103 */ , "Ruta de origen"
                /* 104 */ , "Equilibrio"
                /* 105 */ , "Desactivar"
                /* 106 */ , "Óptica de salida"
                /* 107 */ , "Intensidad de la corrección.\r\n1) Eliminación de las distorsiones más frecuentes.\r\n2) Eliminación de las distorsiones Wobble más raras.\r\n3) Eliminación de las distorsiones Wobble o Jello."
                /* 108 */ , "Eliminar vibración de baja frecuencia"
                /* 109 */ , "Guardar"
                /* 110 */ , "¿Qué es {0}?"
                /* 111 */ , "Propiedades ópticas del objetivo de la cámara:\r\n\r\nPara cámaras con objetivo gran angular intenso, un ajuste adecuado mejora la\r\nestabilización al quitar o restaurar el aspecto curvado.\r\n\r\nPermite o elimina los efectos ojo de pez.\r\n\r\nSe evita la distorsión poco natural al borde de la imagen."
                /* 112 */ , "Nombre"
                /* 113 */ , "Exportar"
                /* 114 */ , "Escala"
                /* 115 */ , "\"{0}\" está deshabilitado"
                /* 116 */ , "Suavizar panorámica"
                /* 117 */ , "Escala dinámica"
                /* 118 */ , "Restablecer"
                /* 119 */ , "Suavizar eje Z"
                /* 120 */ , "Ok"
                /* 121 */ , "Óptica de la cámara"
                /* 122 */ , "Escala"
                /* 123 */ , "Mantener dinámica de la cámara"
                /* 124 */ , "Vibraciones"
                /* 125 */ , "No hay datos de vídeo disponibles"
                /* 126 */ , "Métodos para reducir la distorsión de imágenes del sensor CMOS:\r\n\r\n{0}:\r\nCorrección extremadamente rápida de las distorsiones de más frecuente aparición.\r\nSolo funciona junto con el suavizado de los movimientos de la cámara.\r\n\r\n{1}:\r\nElimina distorsiones muy molestas, como de pudding.\r\n\r\n{2}:\r\nElimina distorsiones de imágenes onduladas utilizando una corrección computacionalmente intensa."
                /* 127 */ , "Eliminar"
                /* 128 */ , "Tiempo restante"
                /* 129 */ , "Análisis de vídeo"
                /* 130 */ , "Corrección de CMOS"
                /* 131 */ , "Mejor borde"
            };
            // Returned for "es" with any country. Slots 4 and 44 both read Suprimir here, and slot
            // 23 has the same spelling as English.
            return s;
        }

        #endregion


        #region - nl

        /// <summary>
        /// Dutch set, in the same 132-entry order as the English one.
        /// </summary>
        private static string[] CreateTextArray_nl()
        {
            // Dutch keeps the English text at slots 19, 37, 64, 70, 79 and 96 (Pan, In, Out, Tilt,
            // Parameter, Video). These are still separate entries that can each be changed without
            // affecting any other index.
            var s = new string[]
            {
                /* 0 */ "CMOS-kaart"
                /* 1 */ , "Verbetert de stabilisatie door sterker in te zoomen"
                /* 2 */ , "Breedte"
                /* 3 */ , "Rol"
                /* 4 */ , "Cam-limiter"
                /* 5 */ , "Activeer stabilisatie of voer de vereiste analyse van het videobestand uit"
                /* 6 */ , "Rand vermijden"
                /* 7 */ , "Afbreken"
                /* 8 */ , "Horizontale verplaatsing"
                /* 9 */ , "Vloeiender maken X-as"
                /* 10 */ , "Voorinstelling toevoegen"
                /* 11 */ , "Corrigeert het gebogen beeld van een visoogoptiek en maakt lijnen recht."
                /* 12 */ , "Afbreken ... dit kan enkele minuten duren"
                /* 13 */ , "Importeren"
                /* 14 */ , "Vloeiend zoomen"
                /* 15 */ , "Middelgrote golven verwijderen"
                /* 16 */ , "{0}:\r\nExtreem snelle en zeer robuuste videoanalyse met goede tot zeer goede resultaten.\r\n\r\n{1}:\r\nVideo-analyse wordt ondersteund door AI (kunstmatige intelligentie). Bij moeilijke\r\nscènes worden vaak betere resultaten behaald.\r\n\r\n{2}:\r\nDe AI analyseert bovendien het kantelen van de camera.\r\nVreemde perspectiefeffecten worden verminderd."
                /* 17 */ , "Temp"
                /* 18 */ , "Rand"
                /* 19 */ , "Pan"
                /* 20 */ , "Seconden"
                /* 21 */ , "Camerabeweging analyseren"
                /* 22 */ , "Opgepast: voor hogere instellingen zijn veel hogere rendertijden nodig. Dit mag alleen in uitzonderlijke gevallen worden gebruikt."
                /* 23 */ , "Experimenteel"
                /* 24 */ , "Intensieve reparatie"
                /* 25 */ , "Rolling-Shutter compensatie"
                /* 26 */ , "Resolutie"
                /* 27 */ , "Media exporteren"
                /* 28 */ , "Zoom"
                /* 29 */ , "Reflecteren"
                /* 30 */ , "Videoanalyse"
                /* 31 */ , "Soepele bewegingen"
                /* 32 */ , "Visoog behouden"
                /* 33 */ , "Intensieve reparatie bewerken"
                /* 34 */ , "Map"
                /* 35 */ , "Verticale verplaatsing"
                /* 36 */ , "Zoom"
                /* 37 */ , "In"
                /* 38 */ , "Aanpassen"
                /* 39 */ , "Golven"
                /* 40 */ , "Inschakelen"
                /* 41 */ , "CMOS-sensor"
                /* 42 */ , "Voorinstellingen"
                /* 43 */ , "Extreem lange golven verwijderen"
                /* 44 */ , "Cam-limiter"
                /* 45 */ , "Standaard"
                /* 46 */ , "Y-as"
                /* 47 */ , "Vloeiende camerabewegingen of laat ze ongewijzigd"
                /* 48 */ , "Bereik"
                /* 49 */ , "Intrinsieke eigenschappen"
                /* 50 */ , "Vloeiende Y-as"
                /* 51 */ , "Hoofdpunt"
                /* 52 */ , "Bereik"
                /* 53 */ , "Vreemde beeldvervormingen van de CMOS-sensor verwijderen"
                /* 54 */ , "Vloeiend camerapad"
                /* 55 */ , "Minuten"
                /* 56 */ , "Zonder fisheye"
                /* 57 */ , "Deze functie is alleen beschikbaar nadat {0} is geactiveerd."
                /* 58 */ , "Beste stabilisatie"
                /* 59 */ , "Sluiten"
                /* 60 */ , "Methoden voor het vloeiend maken van camerabewegingen"
                /* 61 */ , "Veelzijdig"
                /* 62 */ , "Auto-vul kleuren"
                /* 63 */ , "Grafiek"
                /* 64 */ , "Out"
                /* 65 */ , "Hoogte"
                /* 66 */ , "Verplaatsen"
                /* 67 */ , "Scanmodus"
                /* 68 */ , "Verwijder middelgrote frequentietrilling"
                /* 69 */ , "Focuslengte"
                /* 70 */ , "Tilt"
                /* 71 */ , "Testmenu"
                /* 72 */ , "Ultra-hoge frequentietrilling verwijderen"
                /* 73 */ , "Correctie"
                /* 74 */ , "Map toevoegen"
                /* 75 */ , "Uren"
                /* 76 */ , "Inschakelen/Uitschakelen"
                /* 77 */ , "Rol"
                /* 78 */ , "X-as"
                /* 79 */ , "Parameter"
                /* 80 */ , "Correcte CMOS vervormingen"
                /* 81 */ , "Inzoomen"
                /* 82 */ , "Zwaartekracht"
                /* 83 */ , "Importeren"
                /* 84 */ , "Wiebelen"
                /* 85 */ , "CMOS-sensor analyseren"
                /* 86 */ , "Repliceren"
                /* 87 */ , "Voorbeelden"
                /* 88 */ , "Visoog verwijderen"
                /* 89 */ , "Bezig met voltooien... dit kan een paar minuten duren"
                /* 90 */ , "Vast"
                /* 91 */ , "Media exporteren"
                /* 92 */ , "Forensische weergave"
                /* 93 */ , "Duur"
                /* 94 */ , "Aanpassen"
                /* 95 */ , "Trilling met hoge frequentie verwijderen"
                /* 96 */ , "Video"
                /* 97 */ , "Lange golven verwijderen"
                /* 98 */ , "Bewerken"
                /* 99 */ , "Maakt minder inzoomen mogelijk, wat de stabilisatie kan beperken"
                /* 100 */ , "Schommeling verwijderen"
                /* 101 */ , "Stabilisatie"
                /* 102 */ , "Alleen voor uitzonderlijke gevallen"
                /* 103 */ , "Bronpad"
                /* 104 */ , "Balans"
                /* 105 */ , "Uitschakelen"
                /* 106 */ , "Output lenzen"
                /* 107 */ , "Intensiteit van de correctie\r\n1) Verwijderen van de meest voorkomende vervormingen.\r\n2) Verwijderen van zeldzamere Wobble-vervormingen.\r\n3) Verwijderen van Jello- of Wobble- vervormingen."
                /* 108 */ , "Lage frequentietrilling verwijderen"
                /* 109 */ , "Opslaan"
                /* 110 */ , "Wat is {0}?"
                /* 111 */ , "Optische eigenschappen van de cameralens:\r\n\r\nBij sterke groothoeklenzen verbetert een geschikte instelling de stabilisatie, door het\r\ngebogen uiterlijk te verwijderen of te herstellen.\r\n\r\nMaakt visoogeffecten mogelijk of verwijdert ze.\r\n\r\nOnnatuurlijke vervorming aan de rand van het beeld of springende bol-effecten worden voorkomen."
                /* 112 */ , "Naam"
                /* 113 */ , "Exporteren"
                /* 114 */ , "Bepalen schaalwaarde"
                /* 115 */ , "\"{0}\" is uitgezet"
                /* 116 */ , "Het gladstrijken van panoramische beelden"
                /* 117 */ , "Dynamische schaal"
                /* 118 */ , "Herstellen"
                /* 119 */ , "Vloeiende Z-as"
                /* 120 */ , "Ok"
                /* 121 */ , "Cameralenzen"
                /* 122 */ , "Bepalen schaalwaarde"
                /* 123 */ , "Camera-dynamiek behouden"
                /* 124 */ , "Trillingen"
                /* 125 */ , "Geen video-data beschikbaar"
                /* 126 */ , "Methoden om beeldvervorming van de CMOS-sensor te verminderen:\r\n\r\n{0}:\r\nExtreem snelle correctie van de meest voorkomende vervormingen.\r\nWerkt alleen in combinatie met vloeiend maken van camerabewegingen.\r\n\r\n{1}:\r\nElimineert vervelende puddingachtige vervormingen.\r\n\r\n{2}:\r\nElimineer golvende beeldvervormingen met behulp van een rekenintensieve correctie."
                /* 127 */ , "Verwijderen"
                /* 128 */ , "Resterende tijd"
                /* 129 */ , "Videoanalyse"
                /* 130 */ , "CMOS-correctie"
                /* 131 */ , "Beste rand"
            };
            // Returned for "nl" with any country. Caption slot 79 holds "Parameter" here, so
            // IntrinsicControl's fisheye-parameter row reads the same in Dutch as in English.
            return s;
        }

        #endregion


        #region - pl

        /// <summary>
        /// Polish set. Many entries hold the English text as it stands, so a Polish interface shows
        /// those English words while all indices stay aligned.
        /// </summary>
        private static string[] CreateTextArray_pl()
        {
            // English texts kept inside a partly translated set must still occupy their own index;
            // leaving one out would shift every later entry.
            var s = new string[]
            {
                /* 0 */ "CMOS Map"
                /* 1 */ , "Improves stabilization by using a stronger zoom-in"
                /* 2 */ , "Width"
                /* 3 */ , "Poruszenie"
                /* 4 */ , "Ograniczniki kamery"
                /* 5 */ , "Activate stabilization or perform required analysis of the video file"
                /* 6 */ , "Unikaj ramy"
                /* 7 */ , "Anuluj"
                /* 8 */ , "Przesunięcie poziome"
                /* 9 */ , "X-Axis Smoothing"
                /* 10 */ , "Add Preset"
                /* 11 */ , "Corrects curved image of a fisheye optic and straighten lines."
                /* 12 */ , "Abort ... this may take a few minutes"
                /* 13 */ , "Import"
                /* 14 */ , "Zoom Smoothing"
                /* 15 */ , "Remove Medium Waves"
                /* 16 */ , "{0}:\r\nExtremely fast and very robust video analysis with good to very good results.\r\n\r\n{1}:\r\nVideo analysis is supported by AI (artificial intelligence).\r\nBetter results are often achieved for difficult scenes.\r\n\r\n{2}:\r\nThe AI additionally analyzes the tilting of the camera.\r\nDisturbing perspective effects are reduced."
                /* 17 */ , "Ilośc klatek"
                /* 18 */ , "Granica"
                /* 19 */ , "Przesunięcie"
                /* 20 */ , "Seconds"
                /* 21 */ , "Analyze Camera Movement"
                /* 22 */ , "Attention: Higher settings require drastically higher rendering times and should be set only in exceptional cases."
                /* 23 */ , "Experimental"
                /* 24 */ , "Intensive Repair"
                /* 25 */ , "Korekta rotacji przesłony"
                /* 26 */ , "Rozdzielczość"
                /* 27 */ , "Eksportuj media"
                /* 28 */ , "Przybliżenie"
                /* 29 */ , "Reflect"
                /* 30 */ , "Analizowanie video"
                /* 31 */ , "Smooth movements"
                /* 32 */ , "Retain fisheye"
                /* 33 */ , "Edit Intensive Repair"
                /* 34 */ , "Folder"
                /* 35 */ , "Przesunięcie pionowe"
                /* 36 */ , "Przybliżenie"
                /* 37 */ , "Wejście"
                /* 38 */ , "Customize"
                /* 39 */ , "Waves"
                /* 40 */ , "Enable"
                /* 41 */ , "Matryca CMOS"
                /* 42 */ , "Presets"
                /* 43 */ , "Remove Extreme Long Waves"
                /* 44 */ , "Ograniczniki kamery"
                /* 45 */ , "Standard"
                /* 46 */ , "Y-Axis"
                /* 47 */ , "Smooth camera movements or leave them unchanged"
                /* 48 */ , "Zasięg"
                /* 49 */ , "Intrinsic properties"
                /* 50 */ , "Y-Axis Smoothing"
                /* 51 */ , "Principal Point"
                /* 52 */ , "Zasięg"
                /* 53 */ , "Remove disturbing CMOS sensor image distortions"
                /* 54 */ , "Smooth Camera Path"
                /* 55 */ , "Minutes"
                /* 56 */ , "Without Fisheye"
                /* 57 */ , "This function is only available after {0} has been activated."
                /* 58 */ , "Najlepsza stabilizacja"
                /* 59 */ , "Close"
                /* 60 */ , "Methods for smoothing the camera movements"
                /* 61 */ , "Versatile"
                /* 62 */ , "Wypełnij kolory automatycznie"
                /* 63 */ , "Wykres"
                /* 64 */ , "Wyjście"
                /* 65 */ , "Height"
                /* 66 */ , "Przesunięcie"
                /* 67 */ , "Tryb skanowania"
                /* 68 */ , "Remove Medium Frequency Vibration"
                /* 69 */ , "Focal Length"
                /* 70 */ , "Przechylenie"
                /* 71 */ , "Test menu"
                /* 72 */ , "Remove Ultra-high Frequency Vibration"
                /* 73 */ , "Correction"
                /* 74 */ , "Add Folder"
                /* 75 */ , "Hours"
                /* 76 */ , "Włącz/wyłącz"
                /* 77 */ , "Poruszenie"
                /* 78 */ , "X-Axis"
                /* 79 */ , "Parametr"
                /* 80 */ , "Correct CMOS Distortions"
                /* 81 */ , "Zoom-In"
                /* 82 */ , "Siła grawitacji"
                /* 83 */ , "Import"
                /* 84 */ , "Wobble"
                /* 85 */ , "Analyze CMOS Sensor"
                /* 86 */ , "Replicate"
                /* 87 */ , "Examples"
                /* 88 */ , "Remove Fisheye"
                /* 89 */ , "Finishing ... this may take a few minutes"
                /* 90 */ , "Solid"
                /* 91 */ , "Eksportuj media"
                /* 92 */ , "Forensic View"
                /* 93 */ , "Czas trwania"
                /* 94 */ , "Customize"
                /* 95 */ , "Remove High Frequency Vibration"
                /* 96 */ , "Video"
                /* 97 */ , "Remove Long Waves"
                /* 98 */ , "Edycja"
                /* 99 */ , "Allows less zoom-in, which can limit stabilization"
                /* 100 */ , "Remove wobble"
                /* 101 */ , "Stabilizacja"
                /* 102 */ , "Only For Exceptional Cases"
                /* 103 */ , "Source Path"
                /* 104 */ , "Równowaga"
                /* 105 */ , "Disable"
                /* 106 */ , "Output Optics"
                /* 107 */ , "Intensity of the correction.\r\n1) Removal of most occurring distortions.\r\n2) Removal rarer Wobble distortions.\r\n3) Removal Jello- or Wobble distortions."
                /* 108 */ , "Remove Low Frequency Vibration"
                /* 109 */ , "Zapisz"
                /* 110 */ , "What is {0}?"
                /* 111 */ , "Optical properties of the camera lens:\r\n\r\nFor strong wide-angle lenses, a suitable setting improves stabilization,\r\nby removing or restoring the curved appearance.\r\n\r\nAllows for or removes fisheye effects.\r\n\r\nUnnatural distortion at the edge of the image or jumping bulges are prevented."
                /* 112 */ , "Nazwa"
                /* 113 */ , "Eksport"
                /* 114 */ , "Skala"
                /* 115 */ , "\"{0}\" jest wyłączone"
                /* 116 */ , "Wygładzenie ujęć panning"
                /* 117 */ , "Dynamic Scale"
                /* 118 */ , "Resetuj"
                /* 119 */ , "Z-Axis Smoothing"
                /* 120 */ , "OK"
                /* 121 */ , "Camera Optics"
                /* 122 */ , "Skala"
                /* 123 */ , "Kamera dynamiczna"
                /* 124 */ , "Vibrations"
                /* 125 */ , "Brak danych wideo"
                /* 126 */ , "Methods for reducing CMOS sensor image distortion:\r\n\r\n{0}:\r\nExtremely fast correction of the most common appearing distortions.\r\nWorks only in combination with smoothing of camera movements.\r\n\r\n{1}:\r\nEliminates very annoying pudding-like distortions.\r\n\r\n{2}:\r\nEliminate wavy image distortions using a computationally intensive correction."
                /* 127 */ , "Usuń"
                /* 128 */ , "Remaining time"
                /* 129 */ , "Analizowanie video"
                /* 130 */ , "CMOS Correction"
                /* 131 */ , "Najlepsze wypełnienie"
            };
            // Returned for "pl". Many slots in this set hold the exact English strings, including
            // all three formatted texts 16, 57 and 110, so callers' format arguments still fit.
            return s;
        }

        #endregion


        #region - fr

        /// <summary>
        /// French set, in the same 132-entry order as the English one.
        /// </summary>
        private static string[] CreateTextArray_fr()
        {
            // French holds the English word unchanged at several slots, among them 29 Reflect, 37
            // In, 55 Minutes, 63 Chart, 64 Out, 73 Correction and 124 Vibrations.
            var s = new string[]
            {
                /* 0 */ "Map CMOS"
                /* 1 */ , "Améliore la stabilisation grâce à un zoom avant plus puissant"
                /* 2 */ , "Largeur"
                /* 3 */ , "Mouv. de roulis"
                /* 4 */ , "Limiteur caméra"
                /* 5 */ , "Activez la stabilisation ou effectuez l'analyse requise du fichier vidéo"
                /* 6 */ , "Éviter marge"
                /* 7 */ , "Annuler"
                /* 8 */ , "Décalage horizontal"
                /* 9 */ , "Lissage axe X"
                /* 10 */ , "Ajouter un préréglage"
                /* 11 */ , "Corrige l'image incurvée d'une optique fisheye et redresse les lignes."
                /* 12 */ , "Abandon... Cela peut prendre quelques minutes."
                /* 13 */ , "Importer"
                /* 14 */ , "Lissage zoom"
                /* 15 */ , "Suppr. ondes moyennes"
                /* 16 */ , "{0}:\r\nAnalyse vidéo extrêmement rapide et très robuste avec de bons à très bons résultats.\r\n\r\n{1}:\r\nL'analyse vidéo est assistée par l'IA (intelligence artificielle). De meilleurs résultats\r\nsont souvent obtenus pour les scènes difficiles.\r\n\r\n{2}:\r\nL'IA analyse en outre l'inclinaison de la caméra.\r\nLes effets de perspective gênants sont réduits."
                /* 17 */ , "Taux"
                /* 18 */ , "Marge"
                /* 19 */ , "Panoramique"
                /* 20 */ , "Secondes"
                /* 21 */ , "Analyzer mouvement caméra"
                /* 22 */ , "Attention : des param. plus élevés génèrent des temps de rendus très supérieurs et sont réservés à des cas d'exception."
                /* 23 */ , "Expérimental"
                /* 24 */ , "Répar. intensive"
                /* 25 */ , "Correction rolling-shutter"
                /* 26 */ , "Résolution"
                /* 27 */ , "Exporter médias"
                /* 28 */ , "Zoom"
                /* 29 */ , "Reflect"
                /* 30 */ , "Analyse vidéo"
                /* 31 */ , "Des mouvements fluides"
                /* 32 */ , "Conserver l'effet fisheye"
                /* 33 */ , "Modif répar. Intensives"
                /* 34 */ , "Répertoire"
                /* 35 */ , "Décalage vertical"
                /* 36 */ , "Zoom"
                /* 37 */ , "In"
                /* 38 */ , "Personnaliser"
                /* 39 */ , "Ondes"
                /* 40 */ , "Activer"
                /* 41 */ , "Capteur CMOS"
                /* 42 */ , "Prédéfinis"
                /* 43 */ , "Suppr. ondes extra longues"
                /* 44 */ , "Limiteur caméra"
                /* 45 */ , "Standard"
                /* 46 */ , "Axe Y"
                /* 47 */ , "Adoucir les mouvements de la caméra ou les laisser inchangés"
                /* 48 */ , "Zone"
                /* 49 */ , "Propriétés intrinsèques"
                /* 50 */ , "Lissage axe Y"
                /* 51 */ , "Point principal"
                /* 52 */ , "Zone"
                /* 53 */ , "Suppression des distorsions d'image gênantes du capteur CMOS"
                /* 54 */ , "Chemin caméra fluide"
                /* 55 */ , "Minutes"
                /* 56 */ , "Sans œil poisson"
                /* 57 */ , "Cette fonction n'est disponible qu'après l'activation de {0}."
                /* 58 */ , "Meilleure stabilisation"
                /* 59 */ , "Fermer"
                /* 60 */ , "Méthodes pour lisser les mouvements de la caméra"
                /* 61 */ , "Polyvalent"
                /* 62 */ , "Remplir couleurs automatiquement"
                /* 63 */ , "Chart"
                /* 64 */ , "Out"
                /* 65 */ , "Hauteur"
                /* 66 */ , "Décaler"
                /* 67 */ , "Mode scanner"
                /* 68 */ , "Suppr. vibration fréq. moyenne"
                /* 69 */ , "Longueur focale"
                /* 70 */ , "Basculement"
                /* 71 */ , "Menu de test"
                /* 72 */ , "Suppr. vibrations tres hte fréquence"
                /* 73 */ , "Correction"
                /* 74 */ , "Ajouter un dossier"
                /* 75 */ , "Heures"
                /* 76 */ , "Activer/Désactiver"
                /* 77 */ , "Mouv. de roulis"
                /* 78 */ , "Axe X"
                /* 79 */ , "Paramètre"
                /* 80 */ , "Corriger distorsions CMOS"
                /* 81 */ , "Zoom-av."
                /* 82 */ , "G-Force"
                /* 83 */ , "Importer"
                /* 84 */ , "Balayer"
                /* 85 */ , "Capteur CMOS d'analyze"
                /* 86 */ , "Répliquer"
                /* 87 */ , "Exemples"
                /* 88 */ , "Supprimer l'effet fisheye"
                /* 89 */ , "Finition... cela peut prendre quelques minutes."
                /* 90 */ , "Solide"
                /* 91 */ , "Exporter médias"
                /* 92 */ , "Vue forensique"
                /* 93 */ , "Durée"
                /* 94 */ , "Personnaliser"
                /* 95 */ , "Suppr. vibration haute fréq."
                /* 96 */ , "Vidéo"
                /* 97 */ , "Suppr. grandes ondes"
                /* 98 */ , "Editer"
                /* 99 */ , "Permet de faire moins de zoom avant, ce qui peut limiter la stabilisation"
                /* 100 */ , "Supprimer le wobbling"
                /* 101 */ , "Stabilisation"
                /* 102 */ , "Seulement cas exceptionnels"
                /* 103 */ , "Chem. source"
                /* 104 */ , "Compenser"
                /* 105 */ , "Désactiver"
                /* 106 */ , "Optique de sortie"
                /* 107 */ , "Intensité de la correction.\r\n1) Élimination des distorsions les plus présentes.\r\n2) Élimination des distorsions oscillantes plus rares.\r\n3) Élimination des distorsions oscillantes ou Jello."
                /* 108 */ , "Suppr. vibration basse fréq."
                /* 109 */ , "Sauvegarder"
                /* 110 */ , "Qu'est-ce que {0} ?"
                /* 111 */ , "Propriétés optiques de l'objectif de la caméra :\r\n\r\nPour les objectifs grand angle puissants, un réglage approprié améliore\r\nla stabilisation, en supprimant ou en rétablissant l'aspect incurvé.\r\n\r\nPermet ou supprime les effets fisheye.\r\n\r\nLes distorsions non naturelles au bord de l'image ou les bourrelets de saut sont évités."
                /* 112 */ , "Nom"
                /* 113 */ , "Exporter"
                /* 114 */ , "Echelle"
                /* 115 */ , "\"{0}\" est désactivé"
                /* 116 */ , "Corriger panoramique"
                /* 117 */ , "Éch. dynamique"
                /* 118 */ , "Réinitialiser"
                /* 119 */ , "Lissage axe Z"
                /* 120 */ , "Ok"
                /* 121 */ , "Caméra optique"
                /* 122 */ , "Echelle"
                /* 123 */ , "Maintenir dynamique de la caméra"
                /* 124 */ , "Vibrations"
                /* 125 */ , "Pas de données vidéo disponibles"
                /* 126 */ , "Méthodes pour réduire la distorsion des images des capteurs CMOS :\r\n\r\n{0}:\r\nCorrection extrêmement rapide des distorsions d'apparition les plus courantes.\r\nNe fonctionne qu'en combinaison avec le lissage des mouvements de caméra.\r\n\r\n{1}:\r\nÉlimine les distorsions très gênantes de type pudding.\r\n\r\n{2}:\r\nÉliminez les distorsions de l'image ondulée à l'aide d'une correction exigeante en termes de calcul."
                /* 127 */ , "Supprimer"
                /* 128 */ , "Temps restant"
                /* 129 */ , "Analyse vidéo"
                /* 130 */ , "Correction CMOS"
                /* 131 */ , "Meilleure marge"
            };
            // Returned for "fr" with any country. Entries 16 and 126 here keep all three
            // placeholders {0}, {1} and {2}, as the formatting calls require.
            return s;
        }

        #endregion


        #region - it

        /// <summary>
        /// Italian set, in the same 132-entry order as the English one.
        /// </summary>
        private static string[] CreateTextArray_it()
        {
            // Italian holds the same word as English at slots 45 Standard, 61 Versatile and 96
            // Video; the remaining slots are translated.
            var s = new string[]
            {
                /* 0 */ "Mappa CMOS"
                /* 1 */ , "Migliora la stabilizzazione usando una funzione di ingrandimento migliore"
                /* 2 */ , "Larghezza"
                /* 3 */ , "Rollio"
                /* 4 */ , "Limitatore videocam"
                /* 5 */ , "Attiva la stabilizzazione o esegue l'analisi richiesta del file video"
                /* 6 */ , "Evita bordo"
                /* 7 */ , "Annulla"
                /* 8 */ , "Spostamento orizzontale"
                /* 9 */ , "Arrotondamento asse X"
                /* 10 */ , "Aggiungi preimpostato"
                /* 11 */ , "Corregge la distorsione ricurva di un obiettivo fisheye e raddrizza le linee."
                /* 12 */ , "Interrompi... questa operazione può richiedere alcuni minuti"
                /* 13 */ , "Importa"
                /* 14 */ , "Arrotondamento zoom"
                /* 15 */ , "Rimuovi onde medie"
                /* 16 */ , "{0}:\r\nAnalisi video estremamente veloce e robusta con risultati eccellenti.\r\n\r\n{1}:\r\nAnalisi video supportata da IA (intelligenza artificiale). Spesso i risultati\r\nmigliori si ottengono per le scene difficili.\r\n\r\n{2}:\r\nL’IA analizza inoltre l'inclinazione della camera.\r\n Si riducono gli effetti prospettici di disturbo."
                /* 17 */ , "Percentuale"
                /* 18 */ , "Bordo"
                /* 19 */ , "Movimento orizzontale"
                /* 20 */ , "Secondi"
                /* 21 */ , "Analizza movimento camera"
                /* 22 */ , "Attenzione: impostazioni più elevate richiedono tempi di rendering superiori e devono essere applicate solo in casi eccezionali."
                /* 23 */ , "Sperimentale"
                /* 24 */ , "Riparazione intensiva"
                /* 25 */ , "Compensazione rolling-shutter"
                /* 26 */ , "Risoluzione"
                /* 27 */ , "Esporta file multimed."
                /* 28 */ , "Zoom"
                /* 29 */ , "Rifletti"
                /* 30 */ , "Analisi video"
                /* 31 */ , "Movimenti fluidi"
                /* 32 */ , "Mantieni fisheye"
                /* 33 */ , "Modifica riparazione intensiva"
                /* 34 */ , "Cartella"
                /* 35 */ , "Spostamento verticale"
                /* 36 */ , "Zoom"
                /* 37 */ , "In Entrata"
                /* 38 */ , "Personalizza"
                /* 39 */ , "Onde"
                /* 40 */ , "Abilita"
                /* 41 */ , "Sensore CMOS"
                /* 42 */ , "Predefiniti"
                /* 43 */ , "Rimuovi onde lunghe estreme"
                /* 44 */ , "Limitatore videocam"
                /* 45 */ , "Standard"
                /* 46 */ , "Asse Y"
                /* 47 */ , "Rendi fluidi i movimenti della camera o lasciali inalterati"
                /* 48 */ , "Gamma"
                /* 49 */ , "Proprietà intrinseche"
                /* 50 */ , "Arrotondamento asse Y"
                /* 51 */ , "Punto principale"
                /* 52 */ , "Gamma"
                /* 53 */ , "Rimuovi distorsioni fastidiose delle immagini del sensore CMOS"
                /* 54 */ , "Arrotonda percorso camera"
                /* 55 */ , "Minuti"
                /* 56 */ , "Senza occhi rossi"
                /* 57 */ , "Questa funzione è disponibile solo dopo l’attivazione di {0}."
                /* 58 */ , "Migliore stabilizzazione"
                /* 59 */ , "Chiudi"
                /* 60 */ , "Metodi per rendere fluidi i movimenti della camera"
                /* 61 */ , "Versatile"
                /* 62 */ , "Riempi colori automaticamente"
                /* 63 */ , "Grafico"
                /* 64 */ , "In Uscita"
                /* 65 */ , "Altezza"
                /* 66 */ , "Spostamento"
                /* 67 */ , "Modalità scansione"
                /* 68 */ , "Rimuovi vibrazione frequenza media"
                /* 69 */ , "Lunghezza focale"
                /* 70 */ , "Movimento verticale"
                /* 71 */ , "Menu Test"
                /* 72 */ , "Rimuovi vibrazione frequenza ultra-elevata"
                /* 73 */ , "Correzione"
                /* 74 */ , "Aggiungi cartella"
                /* 75 */ , "Ore"
                /* 76 */ , "Abilita/Disabilita"
                /* 77 */ , "Rollio"
                /* 78 */ , "Asse X"
                /* 79 */ , "Parametro"
                /* 80 */ , "Distorsioni CMOS corrette"
                /* 81 */ , "Zoom avanti"
                /* 82 */ , "Forza G"
                /* 83 */ , "Importa"
                /* 84 */ , "Oscillazione"
                /* 85 */ , "Analizza sensore CMOS"
                /* 86 */ , "Replica"
                /* 87 */ , "Esempi"
                /* 88 */ , "Rimuovi fisheye"
                /* 89 */ , "Completamento... questa operazione può richiedere alcuni minuti"
                /* 90 */ , "Solido"
                /* 91 */ , "Esporta file multimed."
                /* 92 */ , "Vista Forensic"
                /* 93 */ , "Durata"
                /* 94 */ , "Personalizza"
                /* 95 */ , "Rimuovi vibrazioni ad alta frequenza"
                /* 96 */ , "Video"
                /* 97 */ , "Rimuovi onde lunghe"
                /* 98 */ , "Modifica"
                /* 99 */ , "Riduce l’ingrandimento disponibile, il che può limitare la stabilizzazione"
                /* 100 */ , "Rimuovere l'oscillazione"
                /* 101 */ , "Stabilizzazione"
                /* 102 */ , "Solo per casi eccezionali"
                /* 103 */ , "Percorso sorgente"
                /* 104 */ , "Bilanciamento"
                /* 105 */ , "Disabilita"
                /* 106 */ , "Ottica di output"
                /* 107 */ , "Intensità della correzione.\r\n1) Rimozione delle distorsioni più frequenti.\r\n2) Rimozione delle distorsioni da tremolio.\r\n3) Rimozione delle distorsioni da oscillazioni o tremolio."
                /* 108 */ , "Rimuovi vibrazione bassa frequenza"
                /* 109 */ , "Salva"
                /* 110 */ , "Che cos’è {0}?"
                /* 111 */ , "Proprietà ottiche dell’obiettivo della camera:\r\n\r\nPer le ottiche grandangolari potenti, una regolazione corretta migliora\r\nla stabilizzazione rimuovendo o ripristinando le linee curve.\r\n\r\nConsente o rimuove gli effetti fisheye.\r\n\r\nPreviene la distorsione innaturale lungo i bordi dell’immagine o altre imperfezioni."
                /* 112 */ , "Nome"
                /* 113 */ , "Esporta"
                /* 114 */ , "Scala"
                /* 115 */ , "\"{0}\" è disabilitato"
                /* 116 */ , "Smorza ripresa panoramica"
                /* 117 */ , "Scala dinamica"
                /* 118 */ , "Reimposta"
                /* 119 */ , "Arrotondamento asse Z"
                /* 120 */ , "Ok"
                /* 121 */ , "Ottica fotocamera"
                /* 122 */ , "Scala"
                /* 123 */ , "Mantieni dinamica della telecamera"
                /* 124 */ , "Vibrazioni"
                /* 125 */ , "Nessun dato video disponibile"
                /* 126 */ , "Metodi per ridurre la distorsione delle immagini del sensore CMOS:\r\n\r\n{0}:\r\nCorrezione velocissima delle distorsioni più comuni.\r\nFunziona solo in combinazione con l’opzione per rendere fluidi i movimenti della camera.\r\n\r\n{1}:\r\nElimina altre fastidiose distorsioni ottiche.\r\n\r\n{2}:\r\nElimina le distorsioni da linee ricurve usando un’intensa correzione di calcolo."
                /* 127 */ , "Rimuovi"
                /* 128 */ , "Tempo restante"
                /* 129 */ , "Analisi video"
                /* 130 */ , "Correzione CMOS"
                /* 131 */ , "Migliore bordo"
            };
            // Returned for "it" with any country. Slots 37 and 64 read "In Entrata" and "In
            // Uscita" here, so the two cut-point labels are longer than in English.
            return s;
        }

        #endregion


        #region - pt

        /// <summary>
        /// Portuguese set, used for "pt" with any country except BR. English texts fill the entries
        /// that have no translation.
        /// </summary>
        private static string[] CreateTextArray_pt()
        {
            // Generic Portuguese holds English text at many slots, among them 1, 2, 5 and 10, and
            // writes "câmara" where pt-BR writes "câmera", for example at slot 21.
            var s = new string[]
            {
                /* 0 */ "Mapa CMOS"
                /* 1 */ , "Improves stabilization by using a stronger zoom-in"
                /* 2 */ , "Width"
                /* 3 */ , "Rolar"
                /* 4 */ , "Limitador de camera"
                /* 5 */ , "Activate stabilization or perform required analysis of the video file"
                /* 6 */ , "Evitar margens"
                /* 7 */ , "Cancelar"
                /* 8 */ , "Deslocamento Horizontal"
                /* 9 */ , "Suavizar eixo X"
                /* 10 */ , "Add Preset"
                /* 11 */ , "Corrects curved image of a fisheye optic and straighten lines."
                /* 12 */ , "Abort ... this may take a few minutes"
                /* 13 */ , "Importar"
                /* 14 */ , "Suavizar zoom"
                /* 15 */ , "Eliminar ondas médias"
                /* 16 */ , "{0}:\r\nExtremely fast and very robust video analysis with good to very good results.\r\n\r\n{1}:\r\nVideo analysis is supported by AI (artificial intelligence).\r\nBetter results are often achieved for difficult scenes.\r\n\r\n{2}:\r\nThe AI additionally analyzes the tilting of the camera.\r\nDisturbing perspective effects are reduced."
                /* 17 */ , "Cadência"
                /* 18 */ , "Margem"
                /* 19 */ , "Panorâmica"
                /* 20 */ , "Segundos"
                /* 21 */ , "Analisar movimento da câmara"
                /* 22 */ , "Atenção: Uma configuração alta aumenta drasticamente o tempo de renderização e é recomendável que seja usada somente em casos excepcionais."
                /* 23 */ , "Experimental"
                /* 24 */ , "Reparação intensiva"
                /* 25 */ , "Compensação do obturador de rolamento"
                /* 26 */ , "Resolução"
                /* 27 */ , "Exportar Ficheiro Multimédia"
                /* 28 */ , "Zoom"
                /* 29 */ , "Reflexo"
                /* 30 */ , "Análise do Vídeo"
                /* 31 */ , "Smooth movements"
                /* 32 */ , "Retain fisheye"
                /* 33 */ , "Editar reparação intensiva"
                /* 34 */ , "Pasta"
                /* 35 */ , "Deslocamento vertical"
                /* 36 */ , "Zoom"
                /* 37 */ , "Em"
                /* 38 */ , "Customize"
                /* 39 */ , "Ondas"
                /* 40 */ , "Enable"
                /* 41 */ , "Sensor CMOS"
                /* 42 */ , "Predefinições"
                /* 43 */ , "Eliminar ondas extremamente longas"
                /* 44 */ , "Limitador de camera"
                /* 45 */ , "Padrão"
                /* 46 */ , "Eixo Y"
                /* 47 */ , "Smooth camera movements or leave them unchanged"
                /* 48 */ , "Variação"
                /* 49 */ , "Intrinsic properties"
                /* 50 */ , "Suavizar eixo Y"
                /* 51 */ , "Principal Point"
                /* 52 */ , "Variação"
                /* 53 */ , "Remove disturbing CMOS sensor image distortions"
                /* 54 */ , "Suavizar trajetória da câmara"
                /* 55 */ , "Minutos"
                /* 56 */ , "Sem olho de peixe"
                /* 57 */ , "This function is only available after {0} has been activated."
                /* 58 */ , "Melhor estabilização"
                /* 59 */ , "Fechar"
                /* 60 */ , "Methods for smoothing the camera movements"
                /* 61 */ , "Versátil"
                /* 62 */ , "Preenchimento automático de cor"
                /* 63 */ , "Tabela"
                /* 64 */ , "Fora"
                /* 65 */ , "Height"
                /* 66 */ , "Deslocamento"
                /* 67 */ , "Modo de Scan"
                /* 68 */ , "Eliminar vibração de frequência média"
                /* 69 */ , "Focal Length"
                /* 70 */ , "Inclinação"
                /* 71 */ , "Test menu"
                /* 72 */ , "Eliminar vibração de frequência ultra alta"
                /* 73 */ , "Correção"
                /* 74 */ , "Add Folder"
                /* 75 */ , "Horas"
                /* 76 */ , "Activar/Desactivar"
                /* 77 */ , "Rolar"
                /* 78 */ , "Eixo X"
                /* 79 */ , "Parâmetro"
                /* 80 */ , "Corrigir distorções CMOS"
                /* 81 */ , "Zoom"
                /* 82 */ , "G-Force"
                /* 83 */ , "Importar"
                /* 84 */ , "Oscilação"
                /* 85 */ , "Analisar sensor CMOS"
                /* 86 */ , "Replicar"
                /* 87 */ , "Examples"
                /* 88 */ , "Remove Fisheye"
                /* 89 */ , "Finishing ... this may take a few minutes"
                /* 90 */ , "Solid"
                /* 91 */ , "Exportar Ficheiro Multimédia"
                /* 92 */ , "Visualização forense"
                /* 93 */ , "Duração"
                /* 94 */ , "Customize"
                /* 95 */ , "Eliminar vibração de alta frequência"
                /* 96 */ , "Vídeo"
                /* 97 */ , "Eliminar ondas longas"
                /* 98 */ , "Editar"
                /* 99 */ , "Allows less zoom-in, which can limit stabilization"
                /* 100 */ , "Remove wobble"
                /* 101 */ , "Estabilização"
                /* 102 */ , "Somente em casos excepcionais"
                /* 103 */ , "Localização de origem"
                /* 104 */ , "Equilíbrio"
                /* 105 */ , "Disable"
                /* 106 */ , "Output Optics"
                /* 107 */ , "Intensity of the correction.\r\n1) Removal of most occurring distortions.\r\n2) Removal rarer Wobble distortions.\r\n3) Removal Jello- or Wobble distortions."
                /* 108 */ , "Eliminar vibração de baixa frequência"
                /* 109 */ , "Guardar"
                /* 110 */ , "What is {0}?"
                /* 111 */ , "Optical properties of the camera lens:\r\n\r\nFor strong wide-angle lenses, a suitable setting improves stabilization,\r\nby removing or restoring the curved appearance.\r\n\r\nAllows for or removes fisheye effects.\r\n\r\nUnnatural distortion at the edge of the image or jumping bulges are prevented."
                /* 112 */ , "Nome"
                /* 113 */ , "Exportar"
                /* 114 */ , "Escala"
                /* 115 */ , "\"{0}\" está desabilitado"
                /* 116 */ , "Suavização de captura panorâmica"
                /* 117 */ , "Escala dinâmica"
                /* 118 */ , "Repor"
                /* 119 */ , "Suavizar eixo Z"
                /* 120 */ , "OK"
                /* 121 */ , "Camera Optics"
                /* 122 */ , "Escala"
                /* 123 */ , "Manter câmera dinâmica"
                /* 124 */ , "Vibrações"
                /* 125 */ , "Não há dados de vídeo disponíveis"
                /* 126 */ , "Methods for reducing CMOS sensor image distortion:\r\n\r\n{0}:\r\nExtremely fast correction of the most common appearing distortions.\r\nWorks only in combination with smoothing of camera movements.\r\n\r\n{1}:\r\nEliminates very annoying pudding-like distortions.\r\n\r\n{2}:\r\nEliminate wavy image distortions using a computationally intensive correction."
                /* 127 */ , "Remover"
                /* 128 */ , "Tempo restante"
                /* 129 */ , "Análise do Vídeo"
                /* 130 */ , "Correção de CMOS"
                /* 131 */ , "Melhor margem"
            };
            // Returned for "pt" with any country except "BR". Slot 109 reads Guardar here, where
            // the pt-BR set returns Salvar.
            return s;
        }

        #endregion


        #region - ja

        /// <summary>
        /// Japanese set, in the same 132-entry order as the English one. Some entries keep English
        /// words such as "Wave" or "Wobble" inside the Japanese text.
        /// </summary>
        private static string[] CreateTextArray_ja()
        {
            // Long texts such as entry 16 and entry 126 join sentences on one line that English
            // splits with \r\n. The placeholders {0}, {1} and {2} are still all present.
            var s = new string[]
            {
                /* 0 */ "CMOSマップ"
                /* 1 */ , "より強力なズームインを使用して安定化を向上させます"
                /* 2 */ , "幅"
                /* 3 */ , "ロール"
                /* 4 */ , "カメラリミッター"
                /* 5 */ , "安定化を有効にするか、ビデオファイルの必要な解析を実行します"
                /* 6 */ , "エッジを表示しない"
                /* 7 */ , "キャンセル"
                /* 8 */ , "水平方向にシフト"
                /* 9 */ , "X軸平滑化"
                /* 10 */ , "プリセットの追加"
                /* 11 */ , "魚眼レンズの湾曲した画像を補正し、ラインをまっすぐにします。"
                /* 12 */ , "中止 ... これには数分かかる場合があります"
                /* 13 */ , "インポート"
                /* 14 */ , "ズーム平滑化"
                /* 15 */ , "中程度の揺れを除去"
                /* 16 */ , "{0}:\r\n極めて高速で非常に強力なビデオ解析で、良好から非常に良好までの結果が得られます。\r\n\r\n{1}:\r\nビデオ解析はAI（人工知能）によってサポートされています。難しいシーンでより良い結果が得られる場合がよくあります。\r\n\r\n{2}:\r\nさらにAIは、カメラの傾きも解析します。\r\n遠近感の乱れを軽減します。"
                /* 17 */ , "フレームレート"
                /* 18 */ , "ボーダー"
                /* 19 */ , "パン"
                /* 20 */ , "秒数"
                /* 21 */ , "カメラの動きを解析"
                /* 22 */ , "注意：高度な設定は非常に長いレンダリング時間を必要としますので、例外ケースのみ設定してください。"
                /* 23 */ , "試験的"
                /* 24 */ , "強化修正"
                /* 25 */ , "ローリングシャッター補正"
                /* 26 */ , "解像度"
                /* 27 */ , "メディアをエクスポート"
                /* 28 */ , "ズーム"
                /* 29 */ , "反映"
                /* 30 */ , "ビデオ解析中"
                /* 31 */ , "動きをスムーズにする"
                /* 32 */ , "魚眼の保持"
                /* 33 */ , "強化修正を編集"
                /* 34 */ , "フォルダー"
                /* 35 */ , "垂直方向にシフト"
                /* 36 */ , "ズーム"
                /* 37 */ , "イン点"
                /* 38 */ , "カスタマイズ"
                /* 39 */ , "Wave"
                /* 40 */ , "有効"
                /* 41 */ , "CMOSセンサー"
                /* 42 */ , "プリセット"
                /* 43 */ , "非常に長いWaveを除去"
                /* 44 */ , "カメラリミッター"
                /* 45 */ , "標準"
                /* 46 */ , "Y軸"
                /* 47 */ , "カメラの動きをスムーズにするか、変更しないでおきます"
                /* 48 */ , "範囲"
                /* 49 */ , "固有特性"
                /* 50 */ , "Y軸平滑化"
                /* 51 */ , "主点"
                /* 52 */ , "範囲"
                /* 53 */ , "CMOSセンサーの画像の歪みを除去します"
                /* 54 */ , "カメラの動きを平滑化"
                /* 55 */ , "分"
                /* 56 */ , "フィッシュアイなし"
                /* 57 */ , "この機能は{0}がアクティブになった後でのみ使用できます。"
                /* 58 */ , "ゆれ補正優先"
                /* 59 */ , "閉じる"
                /* 60 */ , "カメラの動きをスムーズにする方法"
                /* 61 */ , "汎用"
                /* 62 */ , "背景色を表示"
                /* 63 */ , "グラフ"
                /* 64 */ , "アウト点"
                /* 65 */ , "高さ"
                /* 66 */ , "シフト"
                /* 67 */ , "スキャンモード"
                /* 68 */ , "中程度の周波数の振動を除去"
                /* 69 */ , "焦点距離"
                /* 70 */ , "傾き"
                /* 71 */ , "テストメニュー"
                /* 72 */ , "極度に高い周波数の振動を除去"
                /* 73 */ , "修正"
                /* 74 */ , "フォルダの追加"
                /* 75 */ , "時間"
                /* 76 */ , "有効/無効"
                /* 77 */ , "ロール"
                /* 78 */ , "X軸"
                /* 79 */ , "パラメーター"
                /* 80 */ , "CMOS歪曲を修正"
                /* 81 */ , "拡大"
                /* 82 */ , "加速度"
                /* 83 */ , "インポート"
                /* 84 */ , "Wobble"
                /* 85 */ , "CMOSセンサーを解析"
                /* 86 */ , "複製"
                /* 87 */ , "例"
                /* 88 */ , "魚眼の除去"
                /* 89 */ , "終了 ... これには数分かかる場合があります"
                /* 90 */ , "ベタ"
                /* 91 */ , "メディアをエクスポート"
                /* 92 */ , "フォレンジックビュー"
                /* 93 */ , "長さ"
                /* 94 */ , "カスタマイズ"
                /* 95 */ , "高い周波数の振動を除去"
                /* 96 */ , "ビデオ"
                /* 97 */ , "長い揺れを除去"
                /* 98 */ , "編集"
                /* 99 */ , "ズームインの倍率低下を許可して、安定化を制限できます"
                /* 100 */ , "ウォブルを除去"
                /* 101 */ , "スタビライズ"
                /* 102 */ , "例外ケースのみ"
                /* 103 */ , "素材パス"
                /* 104 */ , "バランス"
                /* 105 */ , "無効"
                /* 106 */ , "出力光学装置"
                /* 107 */ , "補正の強度。\r\n1) 最も多く発生している歪みの除去。\r\n2) まれな揺れ歪みの除去。\r\n3) ゼリー状または揺れ歪みの除去。"
                /* 108 */ , "低い周波数の振動を除去"
                /* 109 */ , "保存"
                /* 110 */ , "{0}とは何ですか?"
                /* 111 */ , "カメラレンズの光学特性:\r\n\r\n強力な広角レンズの場合、適切な設定により、湾曲した外観を除去または復元することにより、安定化が向上します。\r\n\r\n魚眼レンズの効果を許可または除去します。\r\n\r\n画像端の不自然な歪みや膨らみを防ぎます。"
                /* 112 */ , "名前"
                /* 113 */ , "エクスポート"
                /* 114 */ , "スケール"
                /* 115 */ , "\"{0}\" は無効です"
                /* 116 */ , "パンショット補正"
                /* 117 */ , "ダイナミックスケール"
                /* 118 */ , "リセット"
                /* 119 */ , "Z軸平滑化"
                /* 120 */ , "OK"
                /* 121 */ , "カメラ光学装置"
                /* 122 */ , "スケール"
                /* 123 */ , "カメラ位置を移動"
                /* 124 */ , "振動"
                /* 125 */ , "利用可能なビデオデータがありません"
                /* 126 */ , "CMOSセンサーの画像歪みを低減する方法:\r\n\r\n{0}:\r\n最も一般的に現れる歪みの極めて高速な補正。カメラの動きのスムーズ化と組み合わせた場合にのみ機能します。\r\n\r\n{1}:\r\n非常に厄介なプリンのような歪みを排除します。\r\n\r\n{2}:\r\n計算量の多い補正を使用して、波状の画像の歪みを排除します。"
                /* 127 */ , "除去"
                /* 128 */ , "残り時間"
                /* 129 */ , "ビデオ解析中"
                /* 130 */ , "CMOS修正"
                /* 131 */ , "エッジ優先"
            };
            // Returned for "ja" with any country. The Japanese set keeps Latin "Wave" at slot 39
            // and "Wobble" at slot 84 inside otherwise Japanese texts.
            return s;
        }

        #endregion


        #region - zh-Hans-CN

        /// <summary>
        /// Simplified Chinese set, used for zh+CN and for "zh" with any country other than TW.
        /// English texts fill the untranslated entries.
        /// </summary>
        private static string[] CreateTextArray_zhcn()
        {
            // Entry 22 adds a \r\n that English does not have, so the same warning wraps at a
            // different point in this language.
            var s = new string[]
            {
                /* 0 */ "CMOS 图"
                /* 1 */ , "Improves stabilization by using a stronger zoom-in"
                /* 2 */ , "宽度"
                /* 3 */ , "翻转"
                /* 4 */ , "相机限制器"
                /* 5 */ , "Activate stabilization or perform required analysis of the video file"
                /* 6 */ , "避免边缘"
                /* 7 */ , "取消"
                /* 8 */ , "水平移动"
                /* 9 */ , "X 轴平滑"
                /* 10 */ , "Add Preset"
                /* 11 */ , "Corrects curved image of a fisheye optic and straighten lines."
                /* 12 */ , "Abort ... this may take a few minutes"
                /* 13 */ , "导入"
                /* 14 */ , "缩放平滑"
                /* 15 */ , "消除中波"
                /* 16 */ , "{0}:\r\nExtremely fast and very robust video analysis with good to very good results.\r\n\r\n{1}:\r\nVideo analysis is supported by AI (artificial intelligence).\r\nBetter results are often achieved for difficult scenes.\r\n\r\n{2}:\r\nThe AI additionally analyzes the tilting of the camera.\r\nDisturbing perspective effects are reduced."
                /* 17 */ , "帧率"
                /* 18 */ , "边缘"
                /* 19 */ , "摇镜头"
                /* 20 */ , "秒"
                /* 21 */ , "分析相机移动"
                /* 22 */ , "注意：更高的设置要求更高\r\n渲染时间，应仅在特殊情况下设置。"
                /* 23 */ , "试验性"
                /* 24 */ , "密集修复"
                /* 25 */ , "滚动快门补偿"
                /* 26 */ , "分辨率"
                /* 27 */ , "导出媒体"
                /* 28 */ , "变焦"
                /* 29 */ , "反射"
                /* 30 */ , "视频分析"
                /* 31 */ , "Smooth movements"
                /* 32 */ , "保留鱼眼"
                /* 33 */ , "编辑密集修复"
                /* 34 */ , "文件夹"
                /* 35 */ , "垂直移动"
                /* 36 */ , "变焦"
                /* 37 */ , "剪切开始位置"
                /* 38 */ , "自定义"
                /* 39 */ , "波"
                /* 40 */ , "启用"
                /* 41 */ , "CMOS传感器"
                /* 42 */ , "预设"
                /* 43 */ , "消除极长波"
                /* 44 */ , "相机限制器"
                /* 45 */ , "标准"
                /* 46 */ , "Y 轴"
                /* 47 */ , "Smooth camera movements or leave them unchanged"
                /* 48 */ , "范围"
                /* 49 */ , "内在特性"
                /* 50 */ , "Y 轴平滑"
                /* 51 */ , "主要点"
                /* 52 */ , "范围"
                /* 53 */ , "Remove disturbing CMOS sensor image distortions"
                /* 54 */ , "平滑相机路径"
                /* 55 */ , "分钟"
                /* 56 */ , "无鱼眼"
                /* 57 */ , "This function is only available after {0} has been activated."
                /* 58 */ , "最佳稳定"
                /* 59 */ , "关闭"
                /* 60 */ , "Methods for smoothing the camera movements"
                /* 61 */ , "多功能"
                /* 62 */ , "自动填充颜色"
                /* 63 */ , "图表"
                /* 64 */ , "剪切结束位置"
                /* 65 */ , "高度"
                /* 66 */ , "移动"
                /* 67 */ , "扫描模式"
                /* 68 */ , "消除中频震动"
                /* 69 */ , "焦距"
                /* 70 */ , "倾斜"
                /* 71 */ , "Test menu"
                /* 72 */ , "消除超高频率震动"
                /* 73 */ , "纠正"
                /* 74 */ , "Add Folder"
                /* 75 */ , "小时"
                /* 76 */ , "启用/禁用"
                /* 77 */ , "翻转"
                /* 78 */ , "X 轴"
                /* 79 */ , "参数"
                /* 80 */ , "纠正 CMOS 扭曲"
                /* 81 */ , "放大"
                /* 82 */ , "重力"
                /* 83 */ , "导入"
                /* 84 */ , "摆动"
                /* 85 */ , "分析 CMOS 传感器"
                /* 86 */ , "复制"
                /* 87 */ , "Examples"
                /* 88 */ , "消除鱼眼"
                /* 89 */ , "Finishing ... this may take a few minutes"
                /* 90 */ , "固体"
                /* 91 */ , "导出媒体"
                /* 92 */ , "法证视图"
                /* 93 */ , "时长"
                /* 94 */ , "自定义"
                /* 95 */ , "消除高频震动"
                /* 96 */ , "视频"
                /* 97 */ , "消除长波"
                /* 98 */ , "编辑"
                /* 99 */ , "Allows less zoom-in, which can limit stabilization"
                /* 100 */ , "Remove wobble"
                /* 101 */ , "稳定"
                /* 102 */ , "仅用于特殊情况"
                /* 103 */ , "源路径"
                /* 104 */ , "平衡"
                /* 105 */ , "禁用"
                /* 106 */ , "输出光学元件"
                /* 107 */ , "纠正强度。\r\n1) 消除发生最多的扭曲。\r\n2) 消除较少见的摆动扭曲。\r\n3) 消除变形或摆动扭曲。"
                /* 108 */ , "消除低频震动"
                /* 109 */ , "保存"
                /* 110 */ , "What is {0}?"
                /* 111 */ , "Optical properties of the camera lens:\r\n\r\nFor strong wide-angle lenses, a suitable setting improves stabilization,\r\nby removing or restoring the curved appearance.\r\n\r\nAllows for or removes fisheye effects.\r\n\r\nUnnatural distortion at the edge of the image or jumping bulges are prevented."
                /* 112 */ , "名称"
                /* 113 */ , "导出"
                /* 114 */ , "数值范围"
                /* 115 */ , "\"{0}\" 已禁用"
                /* 116 */ , "摇摄平滑"
                /* 117 */ , "动态缩放"
                /* 118 */ , "重置"
                /* 119 */ , "Z 轴平滑"
                /* 120 */ , "确定"
                /* 121 */ , "相机光学元件"
                /* 122 */ , "数值范围"
                /* 123 */ , "保持相机动态"
                /* 124 */ , "震动"
                /* 125 */ , "无视频数据可用"
                /* 126 */ , "Methods for reducing CMOS sensor image distortion:\r\n\r\n{0}:\r\nExtremely fast correction of the most common appearing distortions.\r\nWorks only in combination with smoothing of camera movements.\r\n\r\n{1}:\r\nEliminates very annoying pudding-like distortions.\r\n\r\n{2}:\r\nEliminate wavy image distortions using a computationally intensive correction."
                /* 127 */ , "删除"
                /* 128 */ , "剩余时间"
                /* 129 */ , "视频分析"
                /* 130 */ , "CMOS 校正"
                /* 131 */ , "最佳边缘"
            };
            // Returned for zh+CN and for "zh" with any country except TW. Both Chinese sets keep
            // English at the same twenty slots: 1, 5, 10, 11, 12, 16, 31, 47, 53, 57, 60, 71, 74,
            // 87, 89, 99, 100, 110, 111 and 126.
            return s;
        }

        #endregion


        #region - zh-Hant-TW

        /// <summary>
        /// Traditional Chinese set, reached only through the exact zh+TW match. English texts fill
        /// the untranslated entries.
        /// </summary>
        private static string[] CreateTextArray_zhtw()
        {
            // Traditional Chinese set, in the same 132-entry order. Like the simplified set, it
            // inserts a \r\n into slot 22, so the warning wraps onto two lines on screen.
            var s = new string[]
            {
                /* 0 */ "CMOS 對應"
                /* 1 */ , "Improves stabilization by using a stronger zoom-in"
                /* 2 */ , "寬度"
                /* 3 */ , "捲動"
                /* 4 */ , "隱藏"
                /* 5 */ , "Activate stabilization or perform required analysis of the video file"
                /* 6 */ , "避免邊框"
                /* 7 */ , "取消"
                /* 8 */ , "水平移位"
                /* 9 */ , "X 軸平滑"
                /* 10 */ , "Add Preset"
                /* 11 */ , "Corrects curved image of a fisheye optic and straighten lines."
                /* 12 */ , "Abort ... this may take a few minutes"
                /* 13 */ , "匯入"
                /* 14 */ , "顯示比例平滑"
                /* 15 */ , "移除中波"
                /* 16 */ , "{0}:\r\nExtremely fast and very robust video analysis with good to very good results.\r\n\r\n{1}:\r\nVideo analysis is supported by AI (artificial intelligence).\r\nBetter results are often achieved for difficult scenes.\r\n\r\n{2}:\r\nThe AI additionally analyzes the tilting of the camera.\r\nDisturbing perspective effects are reduced."
                /* 17 */ , "速率"
                /* 18 */ , "邊框"
                /* 19 */ , "平移"
                /* 20 */ , "秒"
                /* 21 */ , "分析相機移動"
                /* 22 */ , "注意：設定的值越高，就需要更長的\r\n算圖時間，所以請在特殊情況下才設定。"
                /* 23 */ , "實驗性"
                /* 24 */ , "密集修復"
                /* 25 */ , "滾動快門補償"
                /* 26 */ , "解析度"
                /* 27 */ , "匯出媒體"
                /* 28 */ , "縮放"
                /* 29 */ , "反射"
                /* 30 */ , "視訊分析"
                /* 31 */ , "Smooth movements"
                /* 32 */ , "保持魚眼"
                /* 33 */ , "編輯密集修復"
                /* 34 */ , "資料夾"
                /* 35 */ , "垂直移位"
                /* 36 */ , "縮放"
                /* 37 */ , "開始"
                /* 38 */ , "自訂"
                /* 39 */ , "波浪"
                /* 40 */ , "啟用"
                /* 41 */ , "CMOS 感應器"
                /* 42 */ , "預設項目"
                /* 43 */ , "移除特長的波浪"
                /* 44 */ , "隱藏"
                /* 45 */ , "標準"
                /* 46 */ , "Y 軸"
                /* 47 */ , "Smooth camera movements or leave them unchanged"
                /* 48 */ , "範圍"
                /* 49 */ , "內部屬性"
                /* 50 */ , "Y 軸平滑"
                /* 51 */ , "主點"
                /* 52 */ , "範圍"
                /* 53 */ , "Remove disturbing CMOS sensor image distortions"
                /* 54 */ , "平滑像機路徑"
                /* 55 */ , "分鐘復原儲存"
                /* 56 */ , "沒有魚眼"
                /* 57 */ , "This function is only available after {0} has been activated."
                /* 58 */ , "最佳穩定狀態"
                /* 59 */ , "關閉"
                /* 60 */ , "Methods for smoothing the camera movements"
                /* 61 */ , "多功能"
                /* 62 */ , "填滿視訊色彩"
                /* 63 */ , "圖表"
                /* 64 */ , "結束"
                /* 65 */ , "高度"
                /* 66 */ , "移位"
                /* 67 */ , "掃描模式"
                /* 68 */ , "移除中度頻率震動"
                /* 69 */ , "焦距"
                /* 70 */ , "傾斜"
                /* 71 */ , "Test menu"
                /* 72 */ , "移除超高頻率震動"
                /* 73 */ , "校正"
                /* 74 */ , "Add Folder"
                /* 75 */ , "小時"
                /* 76 */ , "啟用/停用"
                /* 77 */ , "捲動"
                /* 78 */ , "X 軸"
                /* 79 */ , "參數"
                /* 80 */ , "校正 CMOS 變形"
                /* 81 */ , "放大"
                /* 82 */ , "G 力"
                /* 83 */ , "匯入"
                /* 84 */ , "搖擺"
                /* 85 */ , "分析 CMOS 感測器"
                /* 86 */ , "仿製"
                /* 87 */ , "Examples"
                /* 88 */ , "移除魚眼"
                /* 89 */ , "Finishing ... this may take a few minutes"
                /* 90 */ , "純色"
                /* 91 */ , "匯出媒體"
                /* 92 */ , "鑑識檢視方式"
                /* 93 */ , "時間長度"
                /* 94 */ , "自訂"
                /* 95 */ , "移除高頻率震動"
                /* 96 */ , "視訊"
                /* 97 */ , "移除長波"
                /* 98 */ , "編輯"
                /* 99 */ , "Allows less zoom-in, which can limit stabilization"
                /* 100 */ , "Remove wobble"
                /* 101 */ , "穩定處理"
                /* 102 */ , "僅限特殊情況下使用"
                /* 103 */ , "來源路徑"
                /* 104 */ , "平衡"
                /* 105 */ , "停用"
                /* 106 */ , "輸出光學"
                /* 107 */ , "校正的強度。\r\n1) 移除最常發生的變形。\r\n2) 移除比較罕見的搖擺變形。\r\n3) 移除搖晃或搖擺變形。"
                /* 108 */ , "移除低頻率震動"
                /* 109 */ , "儲存"
                /* 110 */ , "What is {0}?"
                /* 111 */ , "Optical properties of the camera lens:\r\n\r\nFor strong wide-angle lenses, a suitable setting improves stabilization,\r\nby removing or restoring the curved appearance.\r\n\r\nAllows for or removes fisheye effects.\r\n\r\nUnnatural distortion at the edge of the image or jumping bulges are prevented."
                /* 112 */ , "名稱"
                /* 113 */ , "匯出"
                /* 114 */ , "縮放比例"
                /* 115 */ , "\"{0}\" 已停用"
                /* 116 */ , "平移拍攝平滑處理"
                /* 117 */ , "動態縮放"
                /* 118 */ , "重設"
                /* 119 */ , "Z 軸平滑"
                /* 120 */ , "確定"
                /* 121 */ , "相機光學"
                /* 122 */ , "縮放比例"
                /* 123 */ , "相機持續移動"
                /* 124 */ , "震動"
                /* 125 */ , "沒有可用的視訊資料"
                /* 126 */ , "Methods for reducing CMOS sensor image distortion:\r\n\r\n{0}:\r\nExtremely fast correction of the most common appearing distortions.\r\nWorks only in combination with smoothing of camera movements.\r\n\r\n{1}:\r\nEliminates very annoying pudding-like distortions.\r\n\r\n{2}:\r\nEliminate wavy image distortions using a computationally intensive correction."
                /* 127 */ , "移除"
                /* 128 */ , "剩餘時間"
                /* 129 */ , "視訊分析"
                /* 130 */ , "CMOS 校正"
                /* 131 */ , "最佳邊框"
            };
            // Returned only for the exact pair zh+TW, compared without regard to case. Slot 4 and
            // slot 44 read the same here, as in every other set.
            return s;
        }

        #endregion


        #region - ko

        /// <summary>
        /// Korean set, reached by ko+KR and by "ko" with any other country. Roughly half of the
        /// entries are English texts.
        /// </summary>
        private static string[] CreateTextArray_kokr()
        {
            // Korean set. English texts fill many slots, including 0 CMOS Map, 2 Width, 9 X-Axis
            // Smoothing and every long tooltip such as 16, 107, 111 and 126.
            var s = new string[]
            {
                /* 0 */ "CMOS Map"
                /* 1 */ , "Improves stabilization by using a stronger zoom-in"
                /* 2 */ , "Width"
                /* 3 */ , "롤"
                /* 4 */ , "생략"
                /* 5 */ , "Activate stabilization or perform required analysis of the video file"
                /* 6 */ , "경계 없애기"
                /* 7 */ , "취소"
                /* 8 */ , "수평 이동"
                /* 9 */ , "X-Axis Smoothing"
                /* 10 */ , "Add Preset"
                /* 11 */ , "Corrects curved image of a fisheye optic and straighten lines."
                /* 12 */ , "Abort ... this may take a few minutes"
                /* 13 */ , "가져오기"
                /* 14 */ , "Zoom Smoothing"
                /* 15 */ , "Remove Medium Waves"
                /* 16 */ , "{0}:\r\nExtremely fast and very robust video analysis with good to very good results.\r\n\r\n{1}:\r\nVideo analysis is supported by AI (artificial intelligence).\r\nBetter results are often achieved for difficult scenes.\r\n\r\n{2}:\r\nThe AI additionally analyzes the tilting of the camera.\r\nDisturbing perspective effects are reduced."
                /* 17 */ , "속도"
                /* 18 */ , "경계"
                /* 19 */ , "팬"
                /* 20 */ , "초"
                /* 21 */ , "Analyze Camera Movement"
                /* 22 */ , "Attention: Higher settings require drastically higher rendering times and should be set only in exceptional cases."
                /* 23 */ , "Experimental"
                /* 24 */ , "Intensive Repair"
                /* 25 */ , "롤링-셔터 보정"
                /* 26 */ , "해상도"
                /* 27 */ , "미디어 내보내기"
                /* 28 */ , "확대/축소"
                /* 29 */ , "Reflect"
                /* 30 */ , "비디오 분석 중"
                /* 31 */ , "Smooth movements"
                /* 32 */ , "Retain fisheye"
                /* 33 */ , "Edit Intensive Repair"
                /* 34 */ , "폴더"
                /* 35 */ , "수직 이동"
                /* 36 */ , "확대/축소"
                /* 37 */ , "입력"
                /* 38 */ , "Customize"
                /* 39 */ , "Waves"
                /* 40 */ , "Enable"
                /* 41 */ , "CMOS 센서"
                /* 42 */ , "Presets"
                /* 43 */ , "Remove Extreme Long Waves"
                /* 44 */ , "생략"
                /* 45 */ , "Standard"
                /* 46 */ , "Y-Axis"
                /* 47 */ , "Smooth camera movements or leave them unchanged"
                /* 48 */ , "범위"
                /* 49 */ , "Intrinsic properties"
                /* 50 */ , "Y-Axis Smoothing"
                /* 51 */ , "Principal Point"
                /* 52 */ , "범위"
                /* 53 */ , "Remove disturbing CMOS sensor image distortions"
                /* 54 */ , "Smooth Camera Path"
                /* 55 */ , "분"
                /* 56 */ , "Without Fisheye"
                /* 57 */ , "This function is only available after {0} has been activated."
                /* 58 */ , "최상의 손떨림 보정"
                /* 59 */ , "Close"
                /* 60 */ , "Methods for smoothing the camera movements"
                /* 61 */ , "Versatile"
                /* 62 */ , "비디오 색 채우기"
                /* 63 */ , "차트"
                /* 64 */ , "출력"
                /* 65 */ , "Height"
                /* 66 */ , "이동"
                /* 67 */ , "스캔 모드"
                /* 68 */ , "Remove Medium Frequency Vibration"
                /* 69 */ , "Focal Length"
                /* 70 */ , "경사도"
                /* 71 */ , "Test menu"
                /* 72 */ , "Remove Ultra-high Frequency Vibration"
                /* 73 */ , "Correction"
                /* 74 */ , "Add Folder"
                /* 75 */ , "시간"
                /* 76 */ , "활성화/비활성화"
                /* 77 */ , "롤"
                /* 78 */ , "X-Axis"
                /* 79 */ , "매개변수"
                /* 80 */ , "Correct CMOS Distortions"
                /* 81 */ , "Zoom-In"
                /* 82 */ , "G-Force"
                /* 83 */ , "가져오기"
                /* 84 */ , "Wobble"
                /* 85 */ , "Analyze CMOS Sensor"
                /* 86 */ , "Replicate"
                /* 87 */ , "Examples"
                /* 88 */ , "Remove Fisheye"
                /* 89 */ , "Finishing ... this may take a few minutes"
                /* 90 */ , "Solid"
                /* 91 */ , "미디어 내보내기"
                /* 92 */ , "Forensic View"
                /* 93 */ , "기간"
                /* 94 */ , "Customize"
                /* 95 */ , "Remove High Frequency Vibration"
                /* 96 */ , "비디오"
                /* 97 */ , "Remove Long Waves"
                /* 98 */ , "편집"
                /* 99 */ , "Allows less zoom-in, which can limit stabilization"
                /* 100 */ , "Remove wobble"
                /* 101 */ , "손떨림 보정"
                /* 102 */ , "Only For Exceptional Cases"
                /* 103 */ , "Source Path"
                /* 104 */ , "균형"
                /* 105 */ , "Disable"
                /* 106 */ , "Output Optics"
                /* 107 */ , "Intensity of the correction.\r\n1) Removal of most occurring distortions.\r\n2) Removal rarer Wobble distortions.\r\n3) Removal Jello- or Wobble distortions."
                /* 108 */ , "Remove Low Frequency Vibration"
                /* 109 */ , "저장"
                /* 110 */ , "What is {0}?"
                /* 111 */ , "Optical properties of the camera lens:\r\n\r\nFor strong wide-angle lenses, a suitable setting improves stabilization,\r\nby removing or restoring the curved appearance.\r\n\r\nAllows for or removes fisheye effects.\r\n\r\nUnnatural distortion at the edge of the image or jumping bulges are prevented."
                /* 112 */ , "이름"
                /* 113 */ , "내보내기"
                /* 114 */ , "스케일"
                /* 115 */ , "\"{0}\"이(가) 비활성화됨"
                /* 116 */ , "팬 샷 스무딩"
                /* 117 */ , "Dynamic Scale"
                /* 118 */ , "재설정"
                /* 119 */ , "Z-Axis Smoothing"
                /* 120 */ , "확인"
                /* 121 */ , "Camera Optics"
                /* 122 */ , "스케일"
                /* 123 */ , "카메라 동적 유지"
                /* 124 */ , "Vibrations"
                /* 125 */ , "사용 가능한 비디오 데이터 없음"
                /* 126 */ , "Methods for reducing CMOS sensor image distortion:\r\n\r\n{0}:\r\nExtremely fast correction of the most common appearing distortions.\r\nWorks only in combination with smoothing of camera movements.\r\n\r\n{1}:\r\nEliminates very annoying pudding-like distortions.\r\n\r\n{2}:\r\nEliminate wavy image distortions using a computationally intensive correction."
                /* 127 */ , "제거"
                /* 128 */ , "남은 시간"
                /* 129 */ , "비디오 분석 중"
                /* 130 */ , "CMOS Correction"
                /* 131 */ , "최적의 경계"
            };
            // Returned both for ko+KR and for "ko" with any other country. Of the IntrinsicControl
            // captions, only slot 26 Resolution is translated here; slots 51, 56 and 69 stay
            // English.
            return s;
        }

        #endregion


        #region - pt-BR

        /// <summary>
        /// Brazilian Portuguese set, reached only by pt+BR. It differs from the "pt" set in wording
        /// such as "Salvar" against "Guardar" and "câmera" against "câmara".
        /// </summary>
        private static string[] CreateTextArray_ptbr()
        {
            // Brazilian Portuguese set. It uses Brazilian wording such as "câmera" at slot 21,
            // "Rolagem" at slots 3 and 77, and "Suprimir" at slots 4 and 44, where generic
            // Portuguese uses other words.
            var s = new string[]
            {
                /* 0 */ "Mapa CMOS"
                /* 1 */ , "Improves stabilization by using a stronger zoom-in"
                /* 2 */ , "Width"
                /* 3 */ , "Rolagem"
                /* 4 */ , "Suprimir"
                /* 5 */ , "Activate stabilization or perform required analysis of the video file"
                /* 6 */ , "Evitar borda"
                /* 7 */ , "Cancelar"
                /* 8 */ , "Deslocamento horizontal"
                /* 9 */ , "Suavizar eixo X"
                /* 10 */ , "Add Preset"
                /* 11 */ , "Corrects curved image of a fisheye optic and straighten lines."
                /* 12 */ , "Abort ... this may take a few minutes"
                /* 13 */ , "Importar"
                /* 14 */ , "Suavizar zoom"
                /* 15 */ , "Eliminar ondas médias"
                /* 16 */ , "{0}:\r\nExtremely fast and very robust video analysis with good to very good results.\r\n\r\n{1}:\r\nVideo analysis is supported by AI (artificial intelligence).\r\nBetter results are often achieved for difficult scenes.\r\n\r\n{2}:\r\nThe AI additionally analyzes the tilting of the camera.\r\nDisturbing perspective effects are reduced."
                /* 17 */ , "Taxa"
                /* 18 */ , "Borda"
                /* 19 */ , "Panorâmica"
                /* 20 */ , "Segundos"
                /* 21 */ , "Analisar movimento da câmera"
                /* 22 */ , "Atenção: Uma configuração alta aumenta drasticamente o tempo de renderização e é recomendável que seja usada somente em casos excepcionais."
                /* 23 */ , "Experimental"
                /* 24 */ , "Reparação intensiva"
                /* 25 */ , "Correção de rolling shutter"
                /* 26 */ , "Resolução"
                /* 27 */ , "Exportação de mídia"
                /* 28 */ , "Zoom"
                /* 29 */ , "Refletir"
                /* 30 */ , "Análise de vídeo"
                /* 31 */ , "Smooth movements"
                /* 32 */ , "Retain fisheye"
                /* 33 */ , "Editar reparação intensiva"
                /* 34 */ , "Pasta"
                /* 35 */ , "Deslocamento vertical"
                /* 36 */ , "Zoom"
                /* 37 */ , "Corte inicial"
                /* 38 */ , "Customize"
                /* 39 */ , "Ondas"
                /* 40 */ , "Enable"
                /* 41 */ , "Sensor CMOS"
                /* 42 */ , "Pré-definições"
                /* 43 */ , "Eliminar ondas extremadamente longas"
                /* 44 */ , "Suprimir"
                /* 45 */ , "Padrão"
                /* 46 */ , "Eixo Y"
                /* 47 */ , "Smooth camera movements or leave them unchanged"
                /* 48 */ , "Intervalo"
                /* 49 */ , "Intrinsic properties"
                /* 50 */ , "Suavizar eixo Y"
                /* 51 */ , "Principal Point"
                /* 52 */ , "Intervalo"
                /* 53 */ , "Remove disturbing CMOS sensor image distortions"
                /* 54 */ , "Suavizar trajetória da câmera"
                /* 55 */ , "Minutos"
                /* 56 */ , "Sem olho de peixe"
                /* 57 */ , "This function is only available after {0} has been activated."
                /* 58 */ , "Melhor estabilização"
                /* 59 */ , "Fechar"
                /* 60 */ , "Methods for smoothing the camera movements"
                /* 61 */ , "Versátil"
                /* 62 */ , "Preenchimento de cor de vídeo"
                /* 63 */ , "Gráfico"
                /* 64 */ , "Corte final"
                /* 65 */ , "Height"
                /* 66 */ , "Deslocamento"
                /* 67 */ , "Modo Scan"
                /* 68 */ , "Eliminar vibração de frequência média"
                /* 69 */ , "Focal Length"
                /* 70 */ , "Inclinação"
                /* 71 */ , "Test menu"
                /* 72 */ , "Eliminar vibração de frequência ultra alta"
                /* 73 */ , "Correção"
                /* 74 */ , "Add Folder"
                /* 75 */ , "Horas"
                /* 76 */ , "Ativar/desativar"
                /* 77 */ , "Rolagem"
                /* 78 */ , "Eixo X"
                /* 79 */ , "Parâmetro"
                /* 80 */ , "Corrigir distorções CMOS"
                /* 81 */ , "Zoom"
                /* 82 */ , "G-Force"
                /* 83 */ , "Importar"
                /* 84 */ , "Oscilação"
                /* 85 */ , "Analisar sensor CMOS"
                /* 86 */ , "Replicar"
                /* 87 */ , "Examples"
                /* 88 */ , "Remove Fisheye"
                /* 89 */ , "Finishing ... this may take a few minutes"
                /* 90 */ , "Solid"
                /* 91 */ , "Exportação de mídia"
                /* 92 */ , "Visualização forense"
                /* 93 */ , "Duração"
                /* 94 */ , "Customize"
                /* 95 */ , "Eliminar vibração de alta frequência"
                /* 96 */ , "Vídeo"
                /* 97 */ , "Eliminar ondas longas"
                /* 98 */ , "Editar"
                /* 99 */ , "Allows less zoom-in, which can limit stabilization"
                /* 100 */ , "Remove wobble"
                /* 101 */ , "Estabilização"
                /* 102 */ , "Somente em casos excepcionais"
                /* 103 */ , "Localização de origem"
                /* 104 */ , "Equilíbrio"
                /* 105 */ , "Disable"
                /* 106 */ , "Output Optics"
                /* 107 */ , "Intensity of the correction.\r\n1) Removal of most occurring distortions.\r\n2) Removal rarer Wobble distortions.\r\n3) Removal Jello- or Wobble distortions."
                /* 108 */ , "Eliminar vibração de baixa frequência"
                /* 109 */ , "Salvar"
                /* 110 */ , "What is {0}?"
                /* 111 */ , "Optical properties of the camera lens:\r\n\r\nFor strong wide-angle lenses, a suitable setting improves stabilization,\r\nby removing or restoring the curved appearance.\r\n\r\nAllows for or removes fisheye effects.\r\n\r\nUnnatural distortion at the edge of the image or jumping bulges are prevented."
                /* 112 */ , "Nome"
                /* 113 */ , "Exportar"
                /* 114 */ , "Escala"
                /* 115 */ , "\"{0}\" está desativado"
                /* 116 */ , "Suavizar panorâmica"
                /* 117 */ , "Escala dinâmica"
                /* 118 */ , "Redefinir"
                /* 119 */ , "Suavizar eixo Z"
                /* 120 */ , "OK"
                /* 121 */ , "Camera Optics"
                /* 122 */ , "Escala"
                /* 123 */ , "Manter a câmera dinâmica"
                /* 124 */ , "Vibrações"
                /* 125 */ , "Nenhum dado de vídeo disponível"
                /* 126 */ , "Methods for reducing CMOS sensor image distortion:\r\n\r\n{0}:\r\nExtremely fast correction of the most common appearing distortions.\r\nWorks only in combination with smoothing of camera movements.\r\n\r\n{1}:\r\nEliminates very annoying pudding-like distortions.\r\n\r\n{2}:\r\nEliminate wavy image distortions using a computationally intensive correction."
                /* 127 */ , "Remover"
                /* 128 */ , "Tempo restante"
                /* 129 */ , "Análise de vídeo"
                /* 130 */ , "Correção de CMOS"
                /* 131 */ , "Melhor borda"
            };
            // Returned only for the pair pt+BR. Slot 109 reads Salvar and slot 118 reads
            // Redefinir, where the generic Portuguese set has Guardar and Repor.
            return s;
        }

        #endregion

        #endregion


        //
        // UI no changes

        private static string[] CreateTextArray_NULL()
        {
            // The placeholder set must have the same length as the language sets, here 132, or a
            // property reading a high index throws IndexOutOfRangeException when no language is
            // known.
            var s = new string[132];
            // Each slot shows its own index between question marks, so on screen every control
            // reveals which entry it reads. For example, slot 7 becomes "?7?" and slot 131 becomes
            // "?131?". These texts contain no {0}, so a format call with arguments still succeeds
            // and simply ignores them.
            for (int i = 0; i < 132; i++) s[i] = string.Format("?{0}?", i);
            // Reached only when both culture codes are null or empty. Each slot then carries its
            // own index, which makes an unlabelled or wrongly indexed control easy to spot on
            // screen.
            return s;
        }


        //
        // properties


        private static string[] TextArray
        {
            // Chooses the language on first use only. A change of interface language after the
            // first property read is not picked up, because the cached array is returned from then
            // on.
            get
            {
                // Any property read triggers the language selection, so the first label drawn
                // decides the text set for every later one.
                if (mTextArray == null) mTextArray = CreateTextArray();
                // Returns the cached array itself, not a copy. Every property here only reads a
                // slot from it by index.
                return mTextArray;
            }
        }



        //
        // properties


        /* 0 */
        public static string Title_CmosMap_2CEE4400CA4147299D5F22D3749E1841
        // CMOS Map
        {
            // Each getter returns the slot whose number stands in the comment above the property.
            // The name and the English comment under the name do not take part in the lookup.
            [DebuggerStepThrough] get { return TextArray[0]; } // Localize:True
        }

        /* 1 */
        public static string ToolTip_StabilizePlus_0710C60044764AF0AF5A7CA1D1422736
        // Improves stabilization by using a stronger zoom-in
        {
            // Six sets return this tooltip in English: pl, pt, pt-BR, zh-CN, zh-TW and Korean. Its
            // opposite tooltip is slot 99, which is English in the same six sets.
            [DebuggerStepThrough] get { return TextArray[1]; } // Localize:True
        }

        /* 2 */
        public static string Standard_Width_8FE7470209F04F5A89B1FB76BC0BB2EC
        // Width
        {
            // Width label. pl, pt, pt-BR and Korean keep "Width", while both Chinese sets
            // translate it. IntrinsicControl does not read this slot; its resolution row is
            // captioned by slot 26.
            [DebuggerStepThrough] get { return TextArray[2]; } // Localize:True
        }

        /* 3 */
        public static string Title_Roll_04CA2A0569324DE1AF728DEFAEC6DE05
        // Roll
        {
            // Slot 3 and slot 77 hold the same text in every one of the thirteen sets. They stay
            // separate properties, so either entry can be reworded without touching the other.
            [DebuggerStepThrough] get { return TextArray[3]; } // Localize:True
        }

        /* 4 */
        public static string Title_Suppress_95C2EB058FC9474DB94931CCB274B1EE
        // Suppress
        {
            // Pairs with slot 44, which repeats the same text in every set. Spanish and pt-BR use
            // Suprimir here, while German, French, Italian and others use a camera-limiter wording
            // instead.
            [DebuggerStepThrough] get { return TextArray[4]; } // Localize:True
        }

        /* 5 */
        public static string ToolTip_ActivateStabilization_1B748406F3B74041866F484B60487C5A
        // Activate stabilization or perform required analysis of the video file
        {
            // Tooltip that six sets return unchanged in English (pl, pt, pt-BR, zh-CN, zh-TW,
            // Korean), so users of those languages see this sentence in English.
            [DebuggerStepThrough] get { return TextArray[5]; } // Localize:True
        }

        /* 6 */
        public static string Button_QualityBalance_3D16920651A643D0A37568D85B4A0224
        // Avoid Border
        {
            // The property name speaks of quality balance, but index 6 holds "Avoid Border" in
            // English and the matching phrase in the other sets; only the index decides the text
            // returned.
            [DebuggerStepThrough] get { return TextArray[6]; } // Localize:True
        }

        /* 7 */
        public static string Button_Cancel_689B830B3168400789A26FCD30F786E5
        // Cancel
        {
            // Cancel button text. German has Abbrechen here and also starts slot 12 with that
            // word, so the button and the aborting status share it in German.
            [DebuggerStepThrough] get { return TextArray[7]; } // Localize:True
        }

        /* 8 */
        public static string Title_HorizontalShift_EE21410EBDBC4E399BBF55FBD3FF651C
        // Horizontal Shift
        {
            // Every language set translates this slot; none keeps "Horizontal Shift". Its vertical
            // counterpart is slot 35, not the next index.
            [DebuggerStepThrough] get { return TextArray[8]; } // Localize:True
        }

        /* 9 */
        public static string Button_XRotationSmoothing_269C9B112BBB45998464B9C82423AE79
        // X-Axis Smoothing
        {
            // Only Polish and Korean keep the English "X-Axis Smoothing". The Y and Z counterparts
            // sit at slots 50 and 119, so the three axes are spread across the table.
            [DebuggerStepThrough] get { return TextArray[9]; } // Localize:True
        }

        /* 10 */
        public static string Button_AddPreset_89887E18AA7B425391BB8981080EDF91
        // Add Preset
        {
            // "Add Preset" stays English in pl, pt, pt-BR, both Chinese sets and Korean. The
            // related Presets label is slot 42, which is English only in Polish and Korean.
            [DebuggerStepThrough] get { return TextArray[10]; } // Localize:True
        }

        /* 11 */
        public static string ToolTip_Defish_9065B71A411E4A788F43C850440D4F4E
        // Corrects curved image of a fisheye optic and straighten lines.
        {
            // Tooltip next to the Remove Fisheye button text at slot 88. Both Chinese sets
            // translate slot 88 but leave this sentence in English, as do pl, pt, pt-BR and
            // Korean.
            [DebuggerStepThrough] get { return TextArray[11]; } // Localize:True
        }

        /* 12 */
        public static string Status_Aborting_8BE2101BA9804C32982A3D1189CD28AC
        // Abort ... this may take a few minutes
        {
            // Status shown while aborting. It is English in the same six sets that keep the
            // finishing status at slot 89 in English.
            [DebuggerStepThrough] get { return TextArray[12]; } // Localize:True
        }

        /* 13 */
        public static string Standard_Import_E3FB4723298D4C608E8A914F39861D92
        // Import
        {
            // Same text as slot 83 in every set. German and Polish keep the word "Import"
            // unchanged, and Korean uses one Korean word for both slots.
            [DebuggerStepThrough] get { return TextArray[13]; } // Localize:True
        }

        /* 14 */
        public static string Button_ZoomSmoothing_608D7B2337AB4E509A9373355D26E08D
        // Zoom Smoothing
        {
            // Zoom smoothing label; English remains only in Polish and Korean. Slots 28, 36 and 81
            // carry other zoom wordings and are separate entries.
            [DebuggerStepThrough] get { return TextArray[14]; } // Localize:True
        }

        /* 15 */
        public static string Checkbox_RemoveMediumWaves_81376E26556246BEB16DA45CE1635DC9
        // Remove Medium Waves
        {
            // "Remove Medium Waves" stays English in Polish and Korean only. The waves texts also
            // occupy slots 39, 43 and 97, which must stay at those indices in every set.
            [DebuggerStepThrough] get { return TextArray[15]; } // Localize:True
        }

        /* 16 */
        public static string ToolTip_MethodsSmoothingCameraDetails_FE80EF267E0C473B9B26B4B266BDFA30
        // {0}:\r\nExtremely fast and very robust video analysis with good to very good results.\r\n\r\n{1}:\r\nVideo analysis is supported by AI (artificial intelligence).\r\nBetter results are often achieved for difficult scenes.\r\n\r\n{2}:\r\nThe AI additionally analyzes the tilting of the camera.\r\nDisturbing perspective effects are reduced.
        {
            // This text carries {0}, {1} and {2} in every language. A format call with fewer than
            // three arguments throws FormatException.
            [DebuggerStepThrough] get { return TextArray[16]; } // Localize:True
        }

        /* 17 */
        public static string Status_Rate_1E374B277DB2444DAB1D7D603B22F9A1
        // Rate
        {
            // Rate status. German holds the same word as English; Polish, Korean and the Asian
            // sets use their own wording.
            [DebuggerStepThrough] get { return TextArray[17]; } // Localize:True
        }

        /* 18 */
        public static string Standard_Border_CA9F5629F9244B89B25522DD172C1F99
        // Border
        {
            // Border label. Every non-English set translates it, and slots 6 and 131 carry longer
            // border-related phrases.
            [DebuggerStepThrough] get { return TextArray[18]; } // Localize:True
        }

        /* 19 */
        public static string Title_Pan_E1C7A92965364421A463C01EC3C25A79
        // Pan
        {
            // Pan title. Only the Dutch set keeps the English word. Pan Shot Smoothing at slot 116
            // is a separate entry with its own translations.
            [DebuggerStepThrough] get { return TextArray[19]; } // Localize:True
        }

        /* 20 */
        public static string Standard_Seconds_C718CD2A854F43A689D0C847F44950FF
        // Seconds
        {
            // Seconds; only Polish leaves it in English. Minutes and hours sit at slots 55 and 75,
            // so a duration display reads three separate slots.
            [DebuggerStepThrough] get { return TextArray[20]; } // Localize:True
        }

        /* 21 */
        public static string Status_AnalyzeCameraMovements_6785D12AC84D47A4AD55023ACCA0498A
        // Analyze Camera Movement
        {
            // Status during camera-movement analysis, kept in English by Polish and Korean. The
            // CMOS sensor analysis status is slot 85.
            [DebuggerStepThrough] get { return TextArray[21]; } // Localize:True
        }

        /* 22 */
        public static string Title_IntensiveRepairNote_D08BA82BB56A4093A2CED83AEB8A2952
        // Attention: Higher settings require drastically higher rendering times and should be set only in exceptional cases.
        {
            // Long warning text. Both Chinese sets insert a \r\n into it, while Polish and Korean
            // keep the English single line, so its height on screen differs by language.
            [DebuggerStepThrough] get { return TextArray[22]; } // Localize:True
        }

        /* 23 */
        public static string Standard_Experimental_BE516E2C01914DF28F4BE30F56277800
        // Experimental
        {
            // The Spanish, Polish, Portuguese, pt-BR and Korean entries are all literally
            // "Experimental", the same as English.
            [DebuggerStepThrough] get { return TextArray[23]; } // Localize:True
        }

        /* 24 */
        public static string Title_IntensiveRepair_64E0172F633644409A71FF118CC3128E
        // Intensive Repair
        {
            // Intensive Repair title, kept in English by Polish and Korean. Its edit variant is
            // slot 33 and its warning text is slot 22.
            [DebuggerStepThrough] get { return TextArray[24]; } // Localize:True
        }

        /* 25 */
        public static string Checkbox_RollingShutterCompenstation_74388330C9674E2A99FAA16E540A5440
        // Rolling-Shutter Compensation
        {
            // Every non-English set translates the rolling-shutter label. pt-BR keeps the term
            // "rolling shutter" inside Portuguese wording.
            [DebuggerStepThrough] get { return TextArray[25]; } // Localize:True
        }

        /* 26 */
        public static string Standard_Resolution_0A42003AF8CC4661A4DF75D606C6F79D
        // Resolution
        {
            // Caption of IntrinsicControl's resolution row, to which the control appends a colon.
            // If no other text was read before, constructing an IntrinsicControl makes this the
            // first read and fixes the language for the process.
            [DebuggerStepThrough] get { return TextArray[26]; } // Localize:True
        }

        /* 27 */
        public static string Status_ExportMedia_3B622E3FB8734652BFFB2BAFD69EACDA
        // Export Media
        {
            // Export Media status. Slot 91 holds the identical text in every set; that entry is
            // the Title_ property, this one the Status_ property.
            [DebuggerStepThrough] get { return TextArray[27]; } // Localize:True
        }

        /* 28 */
        public static string Checkbox_Zoom_B5D79342C831414782D9B9017549EA85
        // Zoom
        {
            // Zoom check box text, identical to slot 36 in every set. Seven sets (de, es, nl, fr,
            // it, pt, pt-BR) hold the word "Zoom" itself.
            [DebuggerStepThrough] get { return TextArray[28]; } // Localize:True
        }

        /* 29 */
        public static string Combobox_Reflect_F5996D432D684876BA2470DE22CFD2F4
        // Reflect
        {
            // Polish, French and Korean keep the English "Reflect" here. Other Combobox_
            // properties sit at slots 58, 86, 90, 92 and 131.
            [DebuggerStepThrough] get { return TextArray[29]; } // Localize:True
        }

        /* 30 */
        public static string Title_VideoAnalyzing_E5224847DA5A48ECA30B1EC4632B065B
        // Video analyzing
        {
            // Identical to slot 129 in all thirteen sets. This one is the Title_ property and slot
            // 129 the Status_ property, so they can diverge if only one entry is edited.
            [DebuggerStepThrough] get { return TextArray[30]; } // Localize:True
        }

        /* 31 */
        public static string Button_SmoothMovements_0055B94832154A0182A6EB11D70A0424
        // Smooth movements
        {
            // "Smooth movements" stays English in six sets: pl, pt, pt-BR, both Chinese sets and
            // Korean.
            [DebuggerStepThrough] get { return TextArray[31]; } // Localize:True
        }

        /* 32 */
        public static string Button_KeepFisheye_3BF8DF4D823B4D418A908A502D0B9998
        // Retain fisheye
        {
            // Retain fisheye stays English in Polish, Portuguese, pt-BR and Korean, while both
            // Chinese sets translate it. The same four sets keep the Remove Fisheye text at slot
            // 88 in English.
            [DebuggerStepThrough] get { return TextArray[32]; } // Localize:True
        }

        /* 33 */
        public static string Title_EditIntensiveRepair_D52DDC4E3DD6458DAE7CA74BE18FB9B1
        // Edit Intensive Repair
        {
            // Edit Intensive Repair, kept in English by Polish and Korean. It shares its noun with
            // slot 24, but each set translates the two slots separately.
            [DebuggerStepThrough] get { return TextArray[33]; } // Localize:True
        }

        /* 34 */
        public static string Status_Folder_F10E4751974C49B2A8B89C7C1120799A
        // Folder
        {
            // Folder status. Polish keeps the English word, and both Portuguese sets use Pasta.
            // Add Folder is slot 74.
            [DebuggerStepThrough] get { return TextArray[34]; } // Localize:True
        }

        /* 35 */
        public static string Title_VerticalShift_BC5A4552696E44C4BFA5DA1F274A42DE
        // Vertical Shift
        {
            // Vertical Shift is translated in every set; it pairs with slot 8 for the horizontal
            // direction.
            [DebuggerStepThrough] get { return TextArray[35]; } // Localize:True
        }

        /* 36 */
        public static string Title_Zoom_7A594752595D4339B835D362727EC3A7
        // Zoom
        {
            // Zoom title, matching slot 28 in every set. Both properties return the same string
            // today but would differ if only one entry changed.
            [DebuggerStepThrough] get { return TextArray[36]; } // Localize:True
        }

        /* 37 */
        public static string Status_CutIn_21D24A5643A749AA8D99F25D0490445B
        // In
        {
            // English "In". Dutch and French keep it, while German reads Startposition. The
            // matching "Out" is slot 64.
            [DebuggerStepThrough] get { return TextArray[37]; } // Localize:True
        }

        /* 38 */
        public static string Button_Customize_EF366A573ABF4B7D92A7AD56324DA219
        // Customize
        {
            // Customize button. Slot 94 matches it in every set, and Polish, Portuguese, pt-BR and
            // Korean keep the English word in both.
            [DebuggerStepThrough] get { return TextArray[38]; } // Localize:True
        }

        /* 39 */
        public static string Standard_Waves_A5306B595A18435AB069D5D46CBD4E50
        // Waves
        {
            // Waves label. Polish and Korean keep it; Japanese writes the singular "Wave" in Latin
            // letters and reuses that word inside slot 43.
            [DebuggerStepThrough] get { return TextArray[39]; } // Localize:True
        }

        /* 40 */
        public static string Standard_Enable_570F74594A184DEEA0DBB8E11722CA0B
        // Enable
        {
            // Enable text, English in pl, pt, pt-BR and Korean. Disable is slot 105 and the
            // combined Enable/Disable text is slot 76.
            [DebuggerStepThrough] get { return TextArray[40]; } // Localize:True
        }

        /* 41 */
        public static string Title_CmosSensor_9C94C85A6EC143C2B67E972E03958341
        // CMOS Sensor
        {
            // CMOS Sensor title; German holds exactly the English text. Other CMOS texts sit at
            // slots 0, 53, 80, 85 and 130.
            [DebuggerStepThrough] get { return TextArray[41]; } // Localize:True
        }

        /* 42 */
        public static string Standard_Presets_F8BF455BCDED4B7A925DF6C37B4186E7
        // Presets
        {
            // Presets label; only Polish and Korean keep the English word.
            [DebuggerStepThrough] get { return TextArray[42]; } // Localize:True
        }

        /* 43 */
        public static string Checkbox_RemoveExtremLongWaves_B454725B6D6C4595B6C6E263F5AA1656
        // Remove Extreme Long Waves
        {
            // "Remove Extreme Long Waves" is English in Polish and Korean. It belongs to the waves
            // texts at slots 15, 39, 43 and 97.
            [DebuggerStepThrough] get { return TextArray[43]; } // Localize:True
        }

        /* 44 */
        public static string Checkbox_Suppress_5FBBE75C74144493830E713F7AE76575
        // Suppress
        {
            // Checkbox_ variant of slot 4, holding the same text in every set.
            [DebuggerStepThrough] get { return TextArray[44]; } // Localize:True
        }

        /* 45 */
        public static string Standard_Standard_AB85AE5EDEC5493DABE94B3D32F938A7
        // Standard
        {
            // Standard label. German, Polish, French, Italian and Korean hold the same word as
            // English.
            [DebuggerStepThrough] get { return TextArray[45]; } // Localize:True
        }

        /* 46 */
        public static string Standard_YAxis_5595A75F0C464CF984AD5299BF081A09
        // Y-Axis
        {
            // Y-Axis label, English in Polish and Korean. The X-Axis label is slot 78, not an
            // adjacent slot.
            [DebuggerStepThrough] get { return TextArray[46]; } // Localize:True
        }

        /* 47 */
        public static string ToolTip_SwitchSmoothCameraMovements_AA5FF263890F49F88FB230C28B1B945E
        // Smooth camera movements or leave them unchanged
        {
            // Tooltip that six sets keep in English: pl, pt, pt-BR, zh-CN, zh-TW and Korean.
            [DebuggerStepThrough] get { return TextArray[47]; } // Localize:True
        }

        /* 48 */
        public static string Status_Range_2B65AA649A0C40B78336AC0E73AB6C3E
        // Range
        {
            // Range status. Slot 52 holds the same text in every set; this one is the Status_
            // property and slot 52 the Standard_ property.
            [DebuggerStepThrough] get { return TextArray[48]; } // Localize:True
        }

        /* 49 */
        public static string Title_IntrinsicProperties_233F7F66D1614D6A87774368ED2A6BB0
        // Intrinsic properties
        {
            // Intrinsic properties title, English in Polish, Portuguese, pt-BR and Korean.
            [DebuggerStepThrough] get { return TextArray[49]; } // Localize:True
        }

        /* 50 */
        public static string Button_YRotationSmoothing_6FEAC76931074535995F9B53FFECF1DA
        // Y-Axis Smoothing
        {
            // Y-Axis Smoothing, English in Polish and Korean only, like slots 9 and 119.
            [DebuggerStepThrough] get { return TextArray[50]; } // Localize:True
        }

        /* 51 */
        public static string Standard_PrincipalPoint_E811C969D35448A1BE6CD5D116379E5B
        // Principal Point
        {
            // Caption of IntrinsicControl's principal-point row, which also gets a colon. Polish,
            // Portuguese, pt-BR and Korean show it in English.
            [DebuggerStepThrough] get { return TextArray[51]; } // Localize:True
        }

        /* 52 */
        public static string Standard_Range_F2815D6D5BC14CF6A42808DADEDFBBEB
        // Range
        {
            // Standard_ twin of slot 48, holding the same text in every set.
            [DebuggerStepThrough] get { return TextArray[52]; } // Localize:True
        }

        /* 53 */
        public static string ToolTip_RemoveCMOSdistortions_F1EE786D7C2A4DB080EA9AD7A8FACD1D
        // Remove disturbing CMOS sensor image distortions
        {
            // Tooltip kept in English by pl, pt, pt-BR, both Chinese sets and Korean.
            [DebuggerStepThrough] get { return TextArray[53]; } // Localize:True
        }

        /* 54 */
        public static string Checkbox_SmoothCameraPath_9595DC6EE02043EEA289210D4839490A
        // Smooth Camera Path
        {
            // Smooth Camera Path check box text; Polish and Korean keep the English.
            [DebuggerStepThrough] get { return TextArray[54]; } // Localize:True
        }

        /* 55 */
        public static string Standard_Minutes_C09C9A72463E4725A42FA55CE5E27C67
        // Minutes
        {
            // Minutes; Polish and French hold the same spelling as English.
            [DebuggerStepThrough] get { return TextArray[55]; } // Localize:True
        }

        /* 56 */
        public static string Checkbox_NoFisheye_6F59ED73CF7B4862B9076EE85759EBB5
        // Without Fisheye
        {
            // Text of IntrinsicControl's no-fisheye check box, which spans all three table
            // columns. Polish and Korean show the English words; with no culture codes it reads
            // "?56?".
            [DebuggerStepThrough] get { return TextArray[56]; } // Localize:True
        }

        /* 57 */
        public static string Dialog_AppActivationRequired_16CEA77484434524B2082695712868F8
        // This function is only available after {0} has been activated.
        {
            // This text carries {0} in every language and needs one format argument.
            [DebuggerStepThrough] get { return TextArray[57]; } // Localize:True
        }

        /* 58 */
        public static string Combobox_DynCrop_ABF88E76122C463BBE3234970F1DCF99
        // Best Stabilization
        {
            // Best Stabilization option; no set keeps the English. The property name says DynCrop,
            // but the text is decided only by index 58.
            [DebuggerStepThrough] get { return TextArray[58]; } // Localize:True
        }

        /* 59 */
        public static string Standard_Close_E68A467D7E834CF7A9E93CDC59550438
        // Close
        {
            // Close label, kept in English by Polish and Korean.
            [DebuggerStepThrough] get { return TextArray[59]; } // Localize:True
        }

        /* 60 */
        public static string ToolTip_MethodsSmoothingCamera_7A37CA7DFA8B4D498F11C3404E2BB20E
        // Methods for smoothing the camera movements
        {
            // Tooltip for the smoothing methods, English in six sets. Its detailed companion is
            // slot 16, which needs three format arguments.
            [DebuggerStepThrough] get { return TextArray[60]; } // Localize:True
        }

        /* 61 */
        public static string Standard_Versatile_DFD7187F76854C68A04B634D560E72A7
        // Versatile
        {
            // Versatile; Polish, Italian and Korean hold the same word as English.
            [DebuggerStepThrough] get { return TextArray[61]; } // Localize:True
        }

        /* 62 */
        public static string Checkbox_VideoColorFilling_5A69C87F44C4446DBE6270397B1D2B0F
        // Video Color Filling
        {
            // Video Color Filling check box text, translated in every set.
            [DebuggerStepThrough] get { return TextArray[62]; } // Localize:True
        }

        /* 63 */
        public static string Standard_Chart_BD1F8D8046B24EB3B77A2401347B9A8B
        // Chart
        {
            // Chart label; the French set keeps the English word.
            [DebuggerStepThrough] get { return TextArray[63]; } // Localize:True
        }

        /* 64 */
        public static string Status_CutOut_788B2384E756456480D5579D4236E5EA
        // Out
        {
            // "Out", the partner of slot 37. Dutch and French keep the English word.
            [DebuggerStepThrough] get { return TextArray[64]; } // Localize:True
        }

        /* 65 */
        public static string Standard_Height_F44153868A3342BC90B0EB645802AA5C
        // Height
        {
            // Height label, English in Polish, Portuguese, pt-BR and Korean, the same four sets
            // that keep Width at slot 2.
            [DebuggerStepThrough] get { return TextArray[65]; } // Localize:True
        }

        /* 66 */
        public static string Title_Shift_9BCC6B86A2934C9EBA524EF184349BDF
        // Shift
        {
            // Shift title, translated in every set. Horizontal and vertical shift are separate
            // entries at slots 8 and 35.
            [DebuggerStepThrough] get { return TextArray[66]; } // Localize:True
        }

        /* 67 */
        public static string Status_ScanMode_6169F786FA38415BAC004A4D65A5F3D6
        // Scan Mode
        {
            // Scan Mode status; German holds the English text unchanged.
            [DebuggerStepThrough] get { return TextArray[67]; } // Localize:True
        }

        /* 68 */
        public static string Checkbox_RemoveMediumVibrationFrequency_8AEC808AE4994237A855B01128F8B74F
        // Remove Medium Frequency Vibration
        {
            // Remove Medium Frequency Vibration, English in Polish and Korean. The vibration texts
            // occupy slots 68, 72, 95 and 108.
            [DebuggerStepThrough] get { return TextArray[68]; } // Localize:True
        }

        /* 69 */
        public static string Standard_FocalLength_37C11E90461F41C1B432603B99CE61F9
        // Focal Length
        {
            // Caption of IntrinsicControl's focal-length row. Polish, Portuguese, pt-BR and Korean
            // return the English text.
            [DebuggerStepThrough] get { return TextArray[69]; } // Localize:True
        }

        /* 70 */
        public static string Title_Tilt_ABCD67947D974589B8D685CE67E629C2
        // Tilt
        {
            // Tilt title; the Dutch set keeps the English word.
            [DebuggerStepThrough] get { return TextArray[70]; } // Localize:True
        }

        /* 71 */
        public static string Button_TestMenu_F16DB19434E941F991B3D63803456008
        // Test menu
        {
            // Test menu button, English in six sets, the same six that keep slots 1 and 5 in
            // English.
            [DebuggerStepThrough] get { return TextArray[71]; } // Localize:True
        }

        /* 72 */
        public static string Checkbox_RemoveUltraHighVibrationFrequency_0837A59519C449C6B7C3B93E79E1D938
        // Remove Ultra-high Frequency Vibration
        {
            // Remove Ultra-high Frequency Vibration, English in Polish and Korean.
            [DebuggerStepThrough] get { return TextArray[72]; } // Localize:True
        }

        /* 73 */
        public static string Title_Correction_98741896A37F424991AB3F8539656F1C
        // Correction
        {
            // Correction title. Polish, French and Korean hold the same text as English.
            [DebuggerStepThrough] get { return TextArray[73]; } // Localize:True
        }

        /* 74 */
        public static string Button_AddFolder_5711DB96B4E241B1898C65EC4FFE4EB6
        // Add Folder
        {
            // Add Folder button, English in pl, pt, pt-BR, zh-CN, zh-TW and Korean.
            [DebuggerStepThrough] get { return TextArray[74]; } // Localize:True
        }

        /* 75 */
        public static string Standard_Hours_721F3497ADE44A7AB3523B88CE4054CD
        // Hours
        {
            // Hours; Polish keeps the English word.
            [DebuggerStepThrough] get { return TextArray[75]; } // Localize:True
        }

        /* 76 */
        public static string Standard_EnableDisable_13A2E398E08C4B71B7DA16312CFBBD05
        // Enable/Disable
        {
            // Enable/Disable label, translated in every set.
            [DebuggerStepThrough] get { return TextArray[76]; } // Localize:True
        }

        /* 77 */
        public static string Checkbox_Roll_35A20A9A223540C5A880B24E2C8B321B
        // Roll
        {
            // Checkbox_ twin of slot 3, with identical text in every set.
            [DebuggerStepThrough] get { return TextArray[77]; } // Localize:True
        }

        /* 78 */
        public static string Standard_XAxis_FE28FB9ECC8D46438983A03A3ADB51AC
        // X-Axis
        {
            // X-Axis label, English in Polish and Korean.
            [DebuggerStepThrough] get { return TextArray[78]; } // Localize:True
        }

        /* 79 */
        public static string Standard_Parameter_27C394A11E8844B79AD0297DA5FE3B18
        // Parameter
        {
            // Caption of IntrinsicControl's fisheye-parameter row, the only row with a single
            // field. German and Dutch hold the English word "Parameter".
            [DebuggerStepThrough] get { return TextArray[79]; } // Localize:True
        }

        /* 80 */
        public static string Status_CorrectCmosDistortions_4C1AEBA836074D4585F3CEAB192B4E01
        // Correct CMOS Distortions
        {
            // Correct CMOS Distortions status, English in Polish and Korean.
            [DebuggerStepThrough] get { return TextArray[80]; } // Localize:True
        }

        /* 81 */
        public static string Title_ZoomIn_12AC34AB92A045C9A78A4E29863FC554
        // Zoom-In
        {
            // Zoom-In title. German, Polish and Korean keep the exact English text, while both
            // Portuguese sets shorten it to Zoom.
            [DebuggerStepThrough] get { return TextArray[81]; } // Localize:True
        }

        /* 82 */
        public static string Title_GForce_6267B0AC8F654E4EB4ABDC8C404E2E48
        // G-Force
        {
            // G-Force title. Spanish, French, Portuguese, pt-BR and Korean keep the English word.
            [DebuggerStepThrough] get { return TextArray[82]; } // Localize:True
        }

        /* 83 */
        public static string Button_Import_57387BADF2DD4596BE871E4055A315D4
        // Import
        {
            // Button_ twin of slot 13; every set holds the same text in both slots.
            [DebuggerStepThrough] get { return TextArray[83]; } // Localize:True
        }

        /* 84 */
        public static string Standard_Wobble_70A03EB0A1CE4B8D90AED709FA494814
        // Wobble
        {
            // Wobble label. Polish, Japanese and Korean hold the English word.
            [DebuggerStepThrough] get { return TextArray[84]; } // Localize:True
        }

        /* 85 */
        public static string Status_AnalyzeCmosSensor_9B6B2AB34DA5432B83671CAC20ECAC19
        // Analyze CMOS Sensor
        {
            // Analyze CMOS Sensor status, English in Polish and Korean.
            [DebuggerStepThrough] get { return TextArray[85]; } // Localize:True
        }

        /* 86 */
        public static string Combobox_Replicate_8A92CCB4AEB54B5092A3753160B35BF9
        // Replicate
        {
            // Replicate option, English in Polish and Korean.
            [DebuggerStepThrough] get { return TextArray[86]; } // Localize:True
        }

        /* 87 */
        public static string Standard_Examples_75E9BFB5FBFC4A30A71E6583B10A3993
        // Examples
        {
            // Examples label, English in six sets: pl, pt, pt-BR, both Chinese sets and Korean.
            [DebuggerStepThrough] get { return TextArray[87]; } // Localize:True
        }

        /* 88 */
        public static string Button_Defish_30A5D9B9CF5047B89138768B81D84CBD
        // Remove Fisheye
        {
            // Remove Fisheye button, English in Polish, Portuguese, pt-BR and Korean. Both Chinese
            // sets translate it, although they leave tooltip 11 in English.
            [DebuggerStepThrough] get { return TextArray[88]; } // Localize:True
        }

        /* 89 */
        public static string Status_Finishing_DA26BDBA1184489298F4CB0875F4C02A
        // Finishing ... this may take a few minutes
        {
            // Finishing status, English in the same six sets as slot 12.
            [DebuggerStepThrough] get { return TextArray[89]; } // Localize:True
        }

        /* 90 */
        public static string Combobox_Solid_8D8650BDBA644688A6DE9E6B52DBB250
        // Solid
        {
            // Solid option, English in Polish, Portuguese, pt-BR and Korean.
            [DebuggerStepThrough] get { return TextArray[90]; } // Localize:True
        }

        /* 91 */
        public static string Title_ExportMedia_727B66BDE3A840EDBB4D7055384B8828
        // Export Media
        {
            // Title_ twin of slot 27; each set repeats the same text.
            [DebuggerStepThrough] get { return TextArray[91]; } // Localize:True
        }

        /* 92 */
        public static string Combobox_ForensicView_3FAA28C44B574B5595422CEE228F65D5
        // Forensic View
        {
            // Forensic View option, English in Polish and Korean.
            [DebuggerStepThrough] get { return TextArray[92]; } // Localize:True
        }

        /* 93 */
        public static string Status_Duration_C9E927C6141C4D2EAE29EC1E5A431888
        // Duration
        {
            // Duration status, translated in every set.
            [DebuggerStepThrough] get { return TextArray[93]; } // Localize:True
        }

        /* 94 */
        public static string Standard_Customize_B9022DC6CE2045FFA2FD9DFCA9E997E5
        // Customize
        {
            // Standard_ twin of slot 38, with the same text in every set.
            [DebuggerStepThrough] get { return TextArray[94]; } // Localize:True
        }

        /* 95 */
        public static string Checkbox_RemoveHighVibrationFrequency_88D537C9803F4F2EBD4DEE52ED6A2D53
        // Remove High Frequency Vibration
        {
            // Remove High Frequency Vibration, English in Polish and Korean.
            [DebuggerStepThrough] get { return TextArray[95]; } // Localize:True
        }

        /* 96 */
        public static string Status_Video_60FC82C9018647CDABE68F0E2D490F1B
        // Video
        {
            // Video status. German, Dutch, Italian and Polish hold the same word as English.
            [DebuggerStepThrough] get { return TextArray[96]; } // Localize:True
        }

        /* 97 */
        public static string Checkbox_RemoveLongWaves_82551DCA62D74C9D91E1FDA062E77AF0
        // Remove Long Waves
        {
            // Remove Long Waves, English in Polish and Korean.
            [DebuggerStepThrough] get { return TextArray[97]; } // Localize:True
        }

        /* 98 */
        public static string Standard_Edit_9D5240CA945349F498AD61DBC982FB23
        // Edit
        {
            // Edit label, translated in every set.
            [DebuggerStepThrough] get { return TextArray[98]; } // Localize:True
        }

        /* 99 */
        public static string ToolTip_StabilizeMinus_497B92D04B984C87A7BD03AEDD1E0BBA
        // Allows less zoom-in, which can limit stabilization
        {
            // Tooltip opposite slot 1; both stay English in the same six sets.
            [DebuggerStepThrough] get { return TextArray[99]; } // Localize:True
        }

        /* 100 */
        public static string Button_RemoveWobble_1B8FA6D108CF4AE39FE907EC29D22717
        // Remove wobble
        {
            // Remove wobble button, English in six sets. The Wobble label at slot 84 is English in
            // only Polish, Japanese and Korean.
            [DebuggerStepThrough] get { return TextArray[100]; } // Localize:True
        }

        /* 101 */
        public static string Title_Stabilization_7B0B18D5AE2B48BE8AE916A6E78CED7E
        // Stabilization
        {
            // Stabilization title, translated in every set.
            [DebuggerStepThrough] get { return TextArray[101]; } // Localize:True
        }

        /* 102 */
        public static string Title_ExceptionalCases_56B4A5D69BEA481E9B164A5483A7F1D4
        // Only For Exceptional Cases
        {
            // Only For Exceptional Cases, English in Polish and Korean.
            [DebuggerStepThrough] get { return TextArray[102]; } // Localize:True
        }

        /* 103 */
        public static string Standard_SourcePath_864554D982ED43E29C9E59A50A1622C5
        // Source Path
        {
            // Source Path label, English in Polish and Korean.
            [DebuggerStepThrough] get { return TextArray[103]; } // Localize:True
        }

        /* 104 */
        public static string Standard_MotionBalance_3A18A8D929FA42B1AC9816AD2B9517A1
        // Balance
        {
            // The property name says MotionBalance, but the slot text is "Balance". Every set
            // translates it.
            [DebuggerStepThrough] get { return TextArray[104]; } // Localize:True
        }

        /* 105 */
        public static string Standard_Disable_D1B663DADED04C148425AA50BB7462B6
        // Disable
        {
            // Disable label, English in Polish, Portuguese, pt-BR and Korean, the same four sets
            // as Enable at slot 40.
            [DebuggerStepThrough] get { return TextArray[105]; } // Localize:True
        }

        /* 106 */
        public static string Title_OutputOptics_FCF9E2DA6811405CBBB2509203064E3D
        // Output Optics
        {
            // Output Optics title, English in pl, pt, pt-BR and Korean. Camera Optics at slot 121
            // is English in the same four sets.
            [DebuggerStepThrough] get { return TextArray[106]; } // Localize:True
        }

        /* 107 */
        public static string ToolTip_RSStarIntensity_1DD940DD8FFE4F2488FC42B8054D6D08
        // Intensity of the correction.\r\n1) Removal of most occurring distortions.\r\n2) Removal rarer Wobble distortions.\r\n3) Removal Jello- or Wobble distortions.
        {
            // Multi-line tooltip with numbered lines, English in pl, pt, pt-BR and Korean. It has
            // no placeholders, so it can be shown without a format call.
            [DebuggerStepThrough] get { return TextArray[107]; } // Localize:True
        }

        /* 108 */
        public static string Checkbox_RemoveLowVibrationFrequency_2D6FE1DE68E9478CB1CE35198BCDD736
        // Remove Low Frequency Vibration
        {
            // Remove Low Frequency Vibration, English in Polish and Korean.
            [DebuggerStepThrough] get { return TextArray[108]; } // Localize:True
        }

        /* 109 */
        public static string Button_Save_37A3CBE1C41D4EE59F6C52672EEE1FFC
        // Save
        {
            // Save button, translated in every set: Guardar in generic Portuguese and Salvar in
            // pt-BR.
            [DebuggerStepThrough] get { return TextArray[109]; } // Localize:True
        }

        /* 110 */
        public static string Standard_WhatIs_FC801DE4E1A94050B0CEF8C18AA68A4F
        // What is {0}?
        {
            // This text carries {0} in every language and needs one format argument.
            [DebuggerStepThrough] get { return TextArray[110]; } // Localize:True
        }

        /* 111 */
        public static string ToolTip_CameraIntrinsicMenuDetails_81863CE5413640FDAD41C450FA49FBF6
        // Optical properties of the camera lens:\r\n\r\nFor strong wide-angle lenses, a suitable setting improves stabilization,\r\nby removing or restoring the curved appearance.\r\n\r\nAllows for or removes fisheye effects.\r\n\r\nUnnatural distortion at the edge of the image or jumping bulges are prevented.
        {
            // Camera-optics tooltip, English in six sets. Unlike slots 16 and 126, it has no
            // placeholders.
            [DebuggerStepThrough] get { return TextArray[111]; } // Localize:True
        }

        /* 112 */
        public static string Status_Name_74E685E5FD30470B8B4C37CFDF601CBD
        // Name
        {
            // Name status; German holds the same word as English.
            [DebuggerStepThrough] get { return TextArray[112]; } // Localize:True
        }

        /* 113 */
        public static string Button_Export_6E4052E756AA415390AE1AF55B51C69B
        // Export
        {
            // Export button. German keeps "Export" unchanged. The Export Media texts at slots 27
            // and 91 are separate entries.
            [DebuggerStepThrough] get { return TextArray[113]; } // Localize:True
        }

        /* 114 */
        public static string Standard_Scale_979AC8E85E5C4A3C9F3CA3A2B8AA8838
        // Scale
        {
            // Same text as slot 122 in every set; this is the Standard_ property and slot 122 the
            // Status_ property.
            [DebuggerStepThrough] get { return TextArray[114]; } // Localize:True
        }

        /* 115 */
        public static string Status_CompensationChartDisabled_B94080EAD9964FF4823A1BAAD8A09489
        // "{0}" is disabled
        {
            // The quotation marks around {0} are part of the text in every language, so the caller
            // passes only the bare name.
            [DebuggerStepThrough] get { return TextArray[115]; } // Localize:True
        }

        /* 116 */
        public static string Button_PanShotSmoothing_0EF5FCEA2CAF40F9A16512FE618E93C2
        // Pan Shot Smoothing
        {
            // Pan Shot Smoothing button, translated in every set. It is separate from the Pan
            // title at slot 19.
            [DebuggerStepThrough] get { return TextArray[116]; } // Localize:True
        }

        /* 117 */
        public static string Button_DynamicScale_E23332EC380E48F0BE30776D8FE542F7
        // Dynamic Scale
        {
            // Dynamic Scale button, English in Polish and Korean.
            [DebuggerStepThrough] get { return TextArray[117]; } // Localize:True
        }

        /* 118 */
        public static string Button_Reset_5DDB5FEC11E04AB8BD74050B37563C86
        // Reset
        {
            // Reset button, translated in every set.
            [DebuggerStepThrough] get { return TextArray[118]; } // Localize:True
        }

        /* 119 */
        public static string Button_ZRotationSmoothing_3A984FEDE0634B3AAD3D3D94BB02C9BF
        // Z-Axis Smoothing
        {
            // Z-Axis Smoothing button, English in Polish and Korean, like the X and Y versions at
            // slots 9 and 50.
            [DebuggerStepThrough] get { return TextArray[119]; } // Localize:True
        }

        /* 120 */
        public static string Button_OK_86600CEF9A984B30BC1B0126BE826387
        // OK
        {
            // OK button. Polish, Portuguese, Japanese and pt-BR hold "OK", while German, Spanish,
            // Dutch, French and Italian write "Ok".
            [DebuggerStepThrough] get { return TextArray[120]; } // Localize:True
        }

        /* 121 */
        public static string Title_CameraOptics_80E1ECEFA7274D87BE2794FDF458088A
        // Camera Optics
        {
            // Camera Optics title, English in Polish, Portuguese, pt-BR and Korean.
            [DebuggerStepThrough] get { return TextArray[121]; } // Localize:True
        }

        /* 122 */
        public static string Status_ViewScale_D80633F2FEEA4A28A9B3A559689B9630
        // Scale
        {
            // Status_ twin of slot 114, with the same text in every set.
            [DebuggerStepThrough] get { return TextArray[122]; } // Localize:True
        }

        /* 123 */
        public static string Checkbox_DynamicCamera_F1D2ECF47B7C4B759A927DDCC85A26F5
        // Keep Camera Dynamic
        {
            // Keep Camera Dynamic check box text, translated in every set.
            [DebuggerStepThrough] get { return TextArray[123]; } // Localize:True
        }

        /* 124 */
        public static string Standard_Vibrations_D43817F6B1A6429BAA912F72D18D9E7D
        // Vibrations
        {
            // Vibrations label. French and Korean hold the same word as English.
            [DebuggerStepThrough] get { return TextArray[124]; } // Localize:True
        }

        /* 125 */
        public static string Status_EmtryCompensationChart_FA3E73F74314460AB2E2FE851EE334BE
        // No Video Data Available
        {
            // No Video Data Available status, translated in every set; German begins it with a
            // lower-case letter.
            [DebuggerStepThrough] get { return TextArray[125]; } // Localize:True
        }

        /* 126 */
        public static string ToolTip_RollingShutterMenuDetails_7C2875F744704F28950299C9903DB0FE
        // Methods for reducing CMOS sensor image distortion:\r\n\r\n{0}:\r\nExtremely fast correction of the most common appearing distortions.\r\nWorks only in combination with smoothing of camera movements.\r\n\r\n{1}:\r\nEliminates very annoying pudding-like distortions.\r\n\r\n{2}:\r\nEliminate wavy image distortions using a computationally intensive correction.
        {
            // This text carries {0}, {1} and {2} in every language. A format call with fewer than
            // three arguments throws FormatException.
            [DebuggerStepThrough] get { return TextArray[126]; } // Localize:True
        }

        /* 127 */
        public static string Button_Remove_6F2D16F80F5F420CB35B0BDFA5141B78
        // Remove
        {
            // Remove button, translated in every set. The Remove... phrases elsewhere in the table
            // are separate entries.
            [DebuggerStepThrough] get { return TextArray[127]; } // Localize:True
        }

        /* 128 */
        public static string Status_RemainingTime_26BE07F9EC80487997C2DFC962FCA645
        // Remaining time
        {
            // Remaining time status; Polish keeps the English text.
            [DebuggerStepThrough] get { return TextArray[128]; } // Localize:True
        }

        /* 129 */
        public static string Status_VideoAnalyzing_BDEC8EF99B7C4C53A760944491AE002B
        // Video analyzing
        {
            // Status_ twin of slot 30, with the same text in all thirteen sets.
            [DebuggerStepThrough] get { return TextArray[129]; } // Localize:True
        }

        /* 130 */
        public static string Title_CmosCorrection_97DC3CFB1CCF4BDE94B1BC1BF6D39D13
        // CMOS Correction
        {
            // CMOS Correction title, English in Polish and Korean; with no culture codes it reads
            // "?130?".
            [DebuggerStepThrough] get { return TextArray[130]; } // Localize:True
        }

        /* 131 */
        public static string Combobox_Suppress_74EC8FFB5F6F41C394043E6B3886E714
        // Best Border
        {
            // This is the last slot, index 131. A new text must be appended as index 132 to every
            // language set and to the placeholder count together.
            [DebuggerStepThrough] get { return TextArray[131]; } // Localize:True
        }

    } // class
} // namespace
