/*
 * Supplies the program's on-screen texts in the system language by handing out entries of one
 * cached string array through static properties. On the first read of any text, TextArray calls
 * CreateTextArray. That method reads the two-letter language and country codes from
 * pSystemClr.Localize and tries four exact language-plus-country keys, then language-only codes.
 * It falls back to English, or to numbered placeholders when both codes are empty. The chosen
 * builder returns a new array, which mTextArray keeps, and each property reads one fixed index
 * from 0 to 125 of it.
 */
using System;
using System.Windows.Forms;
using melveLia;

namespace ProdrenalinApplication {
    /// <summary>
    /// Static table of on-screen texts. Each language builder returns an array where the same index
    /// means the same text in every language. The properties below only pick an index, so every
    /// array must keep the same order and the same length of 126 entries.
    /// </summary>
    public static partial class Localize {
        /// <summary>
        /// Null until TextArray is first read, then holds the chosen table for the life of the
        /// process.
        /// </summary>
        private static string[] mTextArray;
        /// <summary>
        /// Chooses the text table for the current system language and region. It is called once,
        /// from TextArray.
        /// </summary>
        private static string[] CreateTextArray() {
            // Static String.Equals returns false for a null argument instead of throwing, so a
            // null code simply fails every check below. Only the IsNullOrEmpty test at the end
            // treats missing codes as a special case.
            String sLanguage = melveLia.pSystemClr.Localize.TwoLetterLanguageName;
            // The region counts only for the four pair checks that follow. After them it is not
            // consulted again, so a region that matches no pair has no effect on which table is
            // returned.
            String sReigon = melveLia.pSystemClr.Localize.TwoLetterCountryName;
            // Concatenating nulls gives an empty string rather than throwing. A null language code
            // with a null region still produces a usable key. For example, "ZH" + "TW" gives
            // "ZHTW".
            String sLangReigon = sLanguage + sReigon;

            // The language-plus-region checks come before the language-only checks. "zhtw" would
            // otherwise match the plain "zh" branch and get Simplified Chinese, and "ptbr" would
            // match "pt" and get the European Portuguese table.
            if (String.Equals(sLangReigon, "zhcn", StringComparison.InvariantCultureIgnoreCase)) {
                // A key of "zhCN" returns here. The language-only "zh" check further down returns
                // the same builder, so a Chinese system in another region, such as "zhSG", ends up
                // with identical texts.
                return CreateTextArray_zhcn();
            }

            // Comparisons ignore case, so the platform's casing of the codes, for example "zhTW"
            // or "ZHTW", does not matter.
            if (String.Equals(sLangReigon, "zhtw", StringComparison.InvariantCultureIgnoreCase)) {
                // For "zhTW", index 1 then yields "開始" instead of the Simplified "开始" at the same
                // slot, and index 11 yields "確定" instead of "确定".
                return CreateTextArray_zhtw();
            }

            // This check and the later "ko" check return the same builder. "koKR" therefore gets
            // the Korean table either way, and removing this pair check alone would not change any
            // result.
            if (String.Equals(sLangReigon, "kokr", StringComparison.InvariantCultureIgnoreCase)) {
                return CreateTextArray_kokr();
            }

            // Brazilian Portuguese has its own table. Every other "pt" region uses the generic
            // Portuguese one below.
            if (String.Equals(sLangReigon, "ptbr", StringComparison.InvariantCultureIgnoreCase)) {
                // For "ptBR", index 112 then reads "Salvar", while a "ptPT" system reaches the
                // generic "pt" branch and gets "Guardar" at the same index.
                return CreateTextArray_ptbr();
            }

            // From here on only the two-letter language is compared and the region is ignored. For
            // example, en-GB and en-US get the same table.
            if (String.Equals(sLanguage, "en", StringComparison.InvariantCultureIgnoreCase)) {
                // For "enUS", none of the four pair keys matched, so this is the first test that
                // succeeds, and index 3 then gives "Cancel".
                return CreateTextArray_en();
            } 

                    // Any German region, such as "deAT" or "deCH", lands here, and index 3 then
                    // reads "Abbrechen".
                    if (String.Equals(sLanguage, "de", StringComparison.InvariantCultureIgnoreCase)) {
                return CreateTextArray_de();
            } 

                    // Spanish has a single table for every region, so "esMX" and "esES" both
                    // return here, and index 3 then reads "Cancelar".
                    if (String.Equals(sLanguage, "es", StringComparison.InvariantCultureIgnoreCase)) {
                return CreateTextArray_es();
            } 

                    // Dutch for any region, so "nlBE" also lands here, and index 3 then reads
                    // "Afbreken".
                    if (String.Equals(sLanguage, "nl", StringComparison.InvariantCultureIgnoreCase)) {
                return CreateTextArray_nl();
            } 

                    // Polish for any region. Index 3 then reads "Anuluj" and index 27 "Błąd".
                    if (String.Equals(sLanguage, "pl", StringComparison.InvariantCultureIgnoreCase)) {
                return CreateTextArray_pl();
            } 

                    // French for any region, so "frCA" and "frBE" share this table, and index 0
                    // then reads "Bonus" rather than "Extras".
                    if (String.Equals(sLanguage, "fr", StringComparison.InvariantCultureIgnoreCase)) {
                return CreateTextArray_fr();
            } 

                    // Italian for any region, so "itCH" also lands here, and index 0 then reads
                    // "Extra".
                    if (String.Equals(sLanguage, "it", StringComparison.InvariantCultureIgnoreCase)) {
                return CreateTextArray_it();
            } 

                    // Portuguese with any region except "br" lands here. Brazil is handled by the
                    // region check above.
                    if (String.Equals(sLanguage, "pt", StringComparison.InvariantCultureIgnoreCase)) {
                // For "ptPT", the Brazil pair check has already failed, so this returns the table
                // in which index 1 reads "Começar" and index 112 "Guardar".
                return CreateTextArray_pt();
            } 

                    // Japanese for any region. Index 1 then reads "開始" and index 27 "エラー".
                    if (String.Equals(sLanguage, "ja", StringComparison.InvariantCultureIgnoreCase)) {
                return CreateTextArray_ja();
            } 

                    // A Chinese language whose region is not "cn" or "tw" gets Simplified Chinese.
                    // Only "zhtw" selects Traditional Chinese.
                    if (String.Equals(sLanguage, "zh", StringComparison.InvariantCultureIgnoreCase)) {
                return CreateTextArray_zhcn();
            } 

                    // A Korean language with any region other than "kr" also uses the Korean
                    // table.
                    if (String.Equals(sLanguage, "ko", StringComparison.InvariantCultureIgnoreCase)) {
                return CreateTextArray_kokr();
            }

            // This is reached only when the language matched none of the codes above. If both
            // codes are null or empty, the concatenation is empty and numbered placeholders are
            // shown. If only one code is empty, the concatenation is not empty, so execution falls
            // through to English below.
            if (String.IsNullOrEmpty(sLangReigon)) {
                // Because this test follows all language checks, a system that reports a known
                // language but no region never reaches it. For example, "de" plus an empty region
                // has already returned German above.
                return CreateTextArray_NULL();
            }

            // Any other non-empty language gets the English table, for example a Swedish system.
            return CreateTextArray_en();
        }

        /// <summary>
        /// English reference table. Its order defines the index used by each property below.
        /// Entries that are untranslated in other languages repeat these English texts at the same
        /// index.
        /// </summary>
        private static string[] CreateTextArray_en() {
            // Each builder creates a new array on every call. TextArray calls a builder only while
            // its cache is empty, so one table is allocated per run and the builders for other
            // languages never execute.
            return new string[] {
                "Extras", 
                "Start", 
                "Color Enhancers", 
                "Cancel", 
                "Tint", 
                "Details", 
                "Input device", 
                "The chosen stabilization-options require a re-analysis of the video.", 
                "Saves the current viewing image as JPEG file.", 
                "Shift", 
                "Timeline", 
                "OK", 
                "Deactivate", 
                "Clear", 
                "Cold", 
                "Analyze Video", 
                "Rolling-Shutter Compensation", 
                "Print", 
                "Split Toning", 
                "Brightness Balancing", 
                "Tune", 
                "Blacks", 
                "Information", 
                "Border", 
                "Rotate 90° CCW", 
                "Image details are enhanced by computer techniques.", 
                "Lights", 
                "Error", 
                "Resolution", 
                "Dynamics", 
                "Share Media", 
                "Angle", 
                "Reflect", 
                "Denoise / Sharpen", 
                "Remove a color cast.\r\n\r\nTake the pipette and pick the color, which to be white.", 
                "Setup", 
                "Tone Curve", 
                "Analyze All Selected Media-Bin Items", 
                "Noise reduction", 
                "Contrast", 
                "Effects", 
                "Source Media", 
                "Layout", 
                "Presets", 
                "Enhancer", 
                "Magnifier", 
                "Camera", 
                "Project autosave", 
                "Logging", 
                "All", 
                "Shadows", 
                "Intrinsic properties", 
                "Scale", 
                "Delete", 
                "Smoothing", 
                "Output Media-Bin", 
                "Channel", 
                "For performing the video stabilization the video must be analyzed first.", 
                "Center", 
                "Histogram", 
                "Tools", 
                "White Balance", 
                "Exposure", 
                "Image Magnifier at the mouse position.\r\n\r\nControlled by the mouse wheel, mouse buttons and mouse movement.", 
                "Color", 
                "Rotation", 
                "Whites", 
                "Description", 
                "Warm", 
                "Analyze All Media", 
                "Media Bin", 
                "Help", 
                "Tutorial", 
                "Workspace", 
                "Information", 
                "Vignetting", 
                "Boosts the brightness- and contrast enhancer for stronger looking images.", 
                "Reset", 
                "Spot Size", 
                "Print previewe", 
                "Project Settings", 
                "Activates the brightness- and contrast-enhancer for better looking images.", 
                "Displayed image", 
                "Click here to analyze the video", 
                "Color Shift", 
                "Options", 
                "Armatures", 
                "View Mode", 
                "The hardware acceleration (\"GPU\") of your graphics card is not available.\r\n\r\nIf the GPU is available, renderings can be performed more rapidly and therefore in considerably more detail. However, since the GPU is not available, calculations are slower, but are also mainly carried out less precise by the main processor (\"CPU\") of your computer.\r\n\r\nThe program can therefore be used by only using the CPU, but results are slower and somewhat limited in quality in the calculation.", 
                "Saturation", 
                "Snapshot", 
                "Brightness", 
                "Color Enhancers", 
                "Replicate", 
                "Aspect Ratio", 
                "Color", 
                "Basic colors", 
                "Basics", 
                "Darkening", 
                "Solid", 
                "Export Media", 
                "Bottom", 
                "Video", 
                "Project", 
                "Midtone", 
                "Activate", 
                "Sharpness", 
                "Stabilization", 
                "Location", 
                "Target Media", 
                "Output Optics", 
                "Media file", 
                "Save", 
                "Sharpness", 
                "Export", 
                "Deactivate brightness- and contrast-enhancer.", 
                "Diffusion", 
                "Spotlight", 
                "Optics", 
                "Camera Optics", 
                "Intensive", 
                "Rotate 90° CW", 
                "Settings", 
                "Basics", 
                "Border", 
                "Time code", 
            };
        }

        /// <summary>
        /// German table, returned for every "de" system. Index 13 and index 53 both read "Löschen"
        /// here, while English separates them as "Clear" and "Delete". Each property still reads
        /// only its own slot, so the two can be reworded independently.
        /// </summary>
        private static string[] CreateTextArray_de() {
            // Entry 88 keeps both "\r\n\r\n" paragraph breaks of the English text, so the caller
            // receives the same three-paragraph layout in German.
            return new string[] {
                "Extras", 
                "Start", 
                "Farbverstärker", 
                "Abbrechen", 
                "Tönung", 
                "Details", 
                "Eingabegerät", 
                "Die ausgewählten Stabilisierungs-Optionen erfordern eine erneute Analyse des Videos.", 
                "Aktuell sichtbares Bild als JPEG-Datei speichern.", 
                "Verschiebung", 
                "Zeitleiste", 
                "Ok", 
                "Deaktivieren", 
                "Löschen", 
                "Kalt", 
                "Video analysieren", 
                "Rolling-Shutter Korrektur", 
                "Drucken", 
                "Geteilte Färbung", 
                "Helligkeitsausgleich", 
                "Stimmung", 
                "Schwarze", 
                "Information", 
                "Rand", 
                "Rotation um 90° gegen den Uhrzeigersinn", 
                "Bilddetails werden durch Computertechniken verbessert.", 
                "Lichter", 
                "Fehler", 
                "Auflösung", 
                "Dynamik", 
                "Medien teilen", 
                "Winkel", 
                "Spiegeln", 
                "Entrauschen / Schärfen", 
                "Farbstich entfernen.\r\n\r\nMit der Pipette die Farbe auswählen, die weiß werden soll.", 
                "Einrichten", 
                "Tonwertkurve", 
                "Alle gewählten Einträge der Medienablage analysieren.", 
                "Rauschunterdrückung", 
                "Kontrast", 
                "Effekte", 
                "Quell-Medium", 
                "Layout", 
                "Vorlagen", 
                "Verstärker", 
                "Lupe", 
                "Kamera", 
                "Projekt auto. speichern", 
                "Protokollierung", 
                "Alle", 
                "Tiefen", 
                "Intrinsische Eigenschaften", 
                "Skalierung", 
                "Löschen", 
                "Glättung", 
                "Ausgabe Medienablage", 
                "Kanal", 
                "Zur Durchführung der Video-Stabilisierung muss das Video zuerst analysiert werden.", 
                "Zentrum", 
                "Histogramm", 
                "Werkzeuge", 
                "Weißabgleich", 
                "Belichtung", 
                "Bild-Lupe an der Mausposition.\r\n\r\nWird durch das Mausrad, Maustasten und die Mausbewegung gesteuert.", 
                "Farbe", 
                "Rotation", 
                "Weiße", 
                "Beschreibung", 
                "Warm", 
                "Alle Medien analysieren", 
                "Medienablage", 
                "Hilfe", 
                "Tutorial", 
                "Arbeitsplatz", 
                "Information", 
                "Vignettierung", 
                "Helligkeits- und Kontrastverstärkung für stärker wirkende Bilder.", 
                "Zurücksetzen", 
                "Spot-Größe", 
                "Druckvorschau", 
                "Projekteinstellungen", 
                "Aktiviert die Helligkeits- and Kontrastverstärkung für besser aussehende Bilder.", 
                "Angezeigtes Bild", 
                "Klicken Sie hier, um das Video zu analysieren", 
                "Farbverschiebung", 
                "Optionen", 
                "Armaturen", 
                "Ansicht", 
                "Die Hardwarebeschleunigung (\"GPU\") Ihrer Grafikkarte steht nicht zur Verfügung.\r\n\r\nSteht die GPU zur Verfügung können Berechnungen schneller und somit deutlich detaillierter durchgeführt werden. Da die GPU aber nicht vorhanden ist, werden Berechnungen langsamer, aber vor allem auch weniger präzise mit dem Hauptprozessor (\"CPU\") Ihres Rechners durchgeführt.\r\n\r\nSomit kann mit alleiniger Nutzung der CPU das Programm zwar anwendet werden, aber die Ergebnisse sind in der Berechnung langsamer und in der Qualität etwas eingeschränkt.", 
                "Sättigung", 
                "Schnappschuss", 
                "Helligkeit", 
                "Farbverstärker", 
                "Wiederholen", 
                "Seitenverhältnis", 
                "Farbe", 
                "Grundfarben", 
                "Grundwerte", 
                "Verdunklung", 
                "Solide", 
                "Medium exportieren", 
                "Unten", 
                "Video", 
                "Projekt", 
                "Mittelton", 
                "Aktivieren", 
                "Schärfe", 
                "Stabilisierung", 
                "Lage", 
                "Ziel-Medium", 
                "Ausgabeoptik", 
                "Mediendatei", 
                "Speichern", 
                "Schärfe", 
                "Export", 
                "Helligkeits- und Kontrastverstärkung ausschalten.", 
                "Diffusion", 
                "Strahler", 
                "Optik", 
                "Kameraoptik", 
                "Intensiv", 
                "Rotation um 90° im Uhrzeigersinn", 
                "Einstellungen", 
                "Grundlagen", 
                "Rand", 
                "Zeitcode", 
            };
        }

        /// <summary>
        /// Spanish table, returned for every "es" system. Some slots carry the English wording at
        /// the same index, for example 82 "Displayed image" and 86 "Armatures".
        /// </summary>
        private static string[] CreateTextArray_es() {
            return new string[] {
                "Extras", 
                "Iniciar", 
                "Mejoradores de color", 
                "Cancelar", 
                "Tinte", 
                "Detalles", 
                "Introducir dispositivo", 
                "Las opciones de estabilización seleccionadas requieren un nuevo análisis del vídeo.", 
                "Guarda la imagen de visualización actual como archivo JPEG.", 
                "Desplazamiento", 
                "Línea de tiempo", 
                "Ok", 
                "Desactivar", 
                "Limpiar", 
                "Frío", 
                "Analizar vídeo", 
                "Corrección del efecto rolling-shutter", 
                "Imprimir", 
                "Dividir entonación", 
                "Equilibrio de brillo", 
                "Ajuste", 
                "Negros", 
                "Información", 
                "Borde", 
                "Girar 90º a la izquierda", 
                "Los detalles de la imagen se mejoran informáticamente.", 
                "Claros", 
                "Error", 
                "Resolución", 
                "Dinámica", 
                "Compartir multimedia", 
                "Ángulo", 
                "Reflejar", 
                "Eliminar ruido/dar nitidez", 
                "Eliminar un tono de color.\r\n\r\nEn la pipeta, elija el color que desea que sea blanco.", 
                "Configuración", 
                "Curva de tonos", 
                "Analizar todos los archivos seleccionados de la biblioteca", 
                "Reducir ruido", 
                "Contraste", 
                "Efectos", 
                "Multimedia de origen", 
                "Diseño", 
                "Preajustes", 
                "Mejorador", 
                "Ampliador", 
                "Cámara", 
                "Autoguardado de proyecto", 
                "Logging", 
                "Todo", 
                "Sombras", 
                "Propiedades intrínsecas", 
                "Escala", 
                "Borrar", 
                "Suavizado", 
                "Carpeta de salida", 
                "Canal", 
                "Para realizar la estabilización de video, primero se tiene que analizar el video.", 
                "Centro", 
                "Histograma", 
                "Herramientas", 
                "Balance de blancos", 
                "Exposición", 
                "Ampliador de imagen en la posición del ratón.\r\n\r\nControlado por la rueda, los botones y el movimiento del ratón.", 
                "Color", 
                "Rotación", 
                "Blancos", 
                "Descripción", 
                "Cálido", 
                "Analizar todos los archivos", 
                "Biblioteca", 
                "Ayuda", 
                "Tutorial", 
                "Espacio de trabajo", 
                "Información", 
                "Viñeteado", 
                "Impulsa el mejorador de brillo y contraste para conseguir imágenes de aspecto más fuerte.", 
                "Restablecer", 
                "Tamaño de foco", 
                "Print previewe", 
                "Configuración del proyecto", 
                "Activa el mejorador de brillo y contraste para conseguir imágenes de mejor aspecto.", 
                "Displayed image", 
                "Haga clic aquí para analizar el vídeo", 
                "Desplazamiento de color", 
                "Opciones", 
                "Armatures", 
                "Modo de visualización", 
                "La aceleración de hardware (\"GPU\") de la tarjeta gráfica no está disponible.\r\n\r\nSi GPU está disponible, los procesamientos se pueden realizar con mayor rapidez y, en consecuencia, con mucho más detalle. Sin embargo, como GPU no está disponible, los cálculos son más lentos, pero también se llevan a cabo con menor precisión por parte del procesador principal (\"CPU\") del equipo.\r\n\r\nPor tanto, el programa puede usarse utilizando únicamente la CPU, pero los resultados son más lentos y presentan una calidad en los cálculos algo limitada.", 
                "Saturación", 
                "Instantánea", 
                "Brillo", 
                "Mejoradores de color", 
                "Replicar", 
                "Relación de aspecto", 
                "Color", 
                "Colores básicos", 
                "Básicos", 
                "Oscurecimiento", 
                "Sólido", 
                "Exportar archivo", 
                "Final", 
                "Vídeo", 
                "Proyecto", 
                "Medio tono", 
                "Activar", 
                "Nitidez", 
                "Estabilización", 
                "Ubicación", 
                "Multimedia de destino", 
                "Óptica de salida", 
                "Archivo multimedia", 
                "Guardar", 
                "Nitidez", 
                "Exportar", 
                "Desactivar mejorador de brillo y contraste.", 
                "Difusión", 
                "Foco", 
                "Óptica", 
                "Óptica de la cámara", 
                "Intenso", 
                "Girar 90º a la derecha", 
                "Ajustes", 
                "Basics", 
                "Borde", 
                "Código de tiempo", 
            };
        }

        /// <summary>
        /// Dutch table, returned for every "nl" system. Index 0 reads "Extra's" and index 72 reads
        /// "Handleiding" where English has "Tutorial".
        /// </summary>
        private static string[] CreateTextArray_nl() {
            return new string[] {
                "Extra's", 
                "Starten", 
                "Kleurversterker", 
                "Afbreken", 
                "Tint", 
                "Details", 
                "Invoerapparaat", 
                "De gekozen stabilisatie-opties vereisen een nieuwe analyse van de video.", 
                "Slaat de huidige afbeelding op als JPEG-bestand.", 
                "Verplaatsen", 
                "Tijdlijn", 
                "Ok", 
                "Deactiveren", 
                "Wissen", 
                "Koud", 
                "Video analyseren", 
                "Rolling-Shutter compensatie", 
                "Afdrukken", 
                "Gesplitste toning", 
                "Helderheidsbalans", 
                "Afstemmen", 
                "Zwarte tinten", 
                "Informatie", 
                "Rand", 
                "Draai 90° LD", 
                "Beelddetails worden verbeterd door computertechnieken.", 
                "Lichten", 
                "Fout", 
                "Resolutie", 
                "Dynamics", 
                "Media delen", 
                "Hoek", 
                "Reflecteren", 
                "Denoise/verscherpen", 
                "Een kleurbalans verwijderen.\r\nNeem de pipet en kies de kleur, die wit moet zijn.", 
                "Installatie", 
                "Tooncurve", 
                "Alle geselecteerde items van mediamap analyseren", 
                "Ruisonderdrukking", 
                "Contrast", 
                "Effecten", 
                "Bronmedia", 
                "Indeling", 
                "Voorinstellingen", 
                "Versterker", 
                "Vergrootglas", 
                "Camera", 
                "Project automatisch opslaan", 
                "Logging", 
                "alle", 
                "Schaduwen", 
                "Intrinsieke eigenschappen", 
                "Bepalen schaalwaarde", 
                "Wissen", 
                "Vervloeien", 
                "Uitvoer mediaopslag", 
                "Kanaal", 
                "Voor het uitvoeren van de videostabilisatie, moet de video eerst geanalyseerd worden.", 
                "Centrum", 
                "Histogram", 
                "Hulpprogramma's", 
                "Witbalans", 
                "Belichting", 
                "Beeldvergrootglas op de muispositie.\r\nGecontroleerd door het muiswiel, muisknoppen en muisbewegingen.", 
                "Kleur", 
                "Rotatie", 
                "Witte tinten", 
                "Beschrijving", 
                "Warm", 
                "Alle media analyseren", 
                "Mediaopslag", 
                "Help", 
                "Handleiding", 
                "Werkruimte", 
                "Informatie", 
                "Vignettering", 
                "Verhoogt de helderheid- en contrastversterker voor sterker uitziende beelden.", 
                "Herstellen", 
                "Spotgrootte", 
                "Print previewe", 
                "Projectinstellingen", 
                "Activeert de helderheids- en contrastversterker voor mooiere beelden.", 
                "Displayed image", 
                "Klik hier om de video te analyseren", 
                "Kleurverschuiving", 
                "Opties", 
                "Armatures", 
                "Weergavemodus", 
                "De hardwareversnelling (\"GPU\") van uw grafische kaart is niet beschikbaar.\r\n\r\nWanneer GPU beschikbaar is, kan de weergave sneller en daarmee gedetailleerde worden uitgevoerd. Omdat GPU niet beschikbaar is, worden berekeningen langzamer en minder precies door de hoofdprocessor (\"CPU\") van uw computer uitgevoerd.\r\n\r\nHet programma kan met de CPU worden gebruikt, maar de resultaten zijn langzamer en de berekeningskwaliteit is lager.", 
                "Verzadiging", 
                "Snapshot", 
                "Helderheid", 
                "Kleurversterker", 
                "Repliceren", 
                "Beeldverhouding", 
                "Kleur", 
                "Basiskleuren", 
                "Basis", 
                "Verduistering", 
                "Vast", 
                "Media exporteren", 
                "Onder", 
                "Video", 
                "Project", 
                "Middentoon", 
                "Activeren", 
                "Scherpte", 
                "Stabilisatie", 
                "Locatie", 
                "Doelmedia", 
                "Output lenzen", 
                "Mediabestand", 
                "Opslaan", 
                "Scherpte", 
                "Exporteren", 
                "Helderheids- en contrastversterker deactiveren.", 
                "Diffusie", 
                "Spotlight", 
                "Optiek", 
                "Cameralenzen", 
                "Intensief", 
                "Draai 90° RD", 
                "Instellingen", 
                "Basics", 
                "Rand", 
                "Tijdcode", 
            };
        }

        /// <summary>
        /// Polish table, returned for every "pl" system. Slots without Polish wording hold the
        /// English text of the same index, so index 17 reads "Print" while index 27 reads "Błąd".
        /// </summary>
        private static string[] CreateTextArray_pl() {
            return new string[] {
                "Extras", 
                "Start", 
                "Color Enhancers", 
                "Anuluj", 
                "Tint", 
                "Details", 
                "Input device", 
                "Wybrane opcje stabilizacji wymagają ponownej analizy pliku video.", 
                "Saves the current viewing image as JPEG file.", 
                "Przesunięcie", 
                "Timeline", 
                "OK", 
                "Deactivate", 
                "Wyczyść", 
                "Zimny", 
                "Analizuj video", 
                "Korekta rotacji przesłony", 
                "Print", 
                "Split Toning", 
                "Brightness Balancing", 
                "Tune", 
                "Blacks", 
                "Informacje", 
                "Granica", 
                "Obróć o 90° przeciwnie do ruchu wskazówek zegara", 
                "Image details are enhanced by computer techniques.", 
                "Lights", 
                "Błąd", 
                "Rozdzielczość", 
                "Dynamics", 
                "Share Media", 
                "Angle", 
                "Reflect", 
                "Denoise / Sharpen", 
                "Remove a color cast.\r\n\r\nTake the pipette and pick the color, which to be white.", 
                "Instalacja", 
                "Tone Curve", 
                "Analyze All Selected Media-Bin Items", 
                "Noise reduction", 
                "Kontrast", 
                "Effects", 
                "Source Media", 
                "Layout", 
                "Presets", 
                "Enhancer", 
                "Magnifier", 
                "Kamera", 
                "Project autosave", 
                "Logging", 
                "Wszystkie", 
                "Shadows", 
                "Intrinsic properties", 
                "Skala", 
                "Delete", 
                "Smoothing", 
                "Kosz mediów wyjściowych", 
                "Channel", 
                "Aby przeprowadzić stabilizację video, najpierw należy dokonać analizy video.", 
                "Center", 
                "Histogram", 
                "Tools", 
                "Balans bieli", 
                "Exposure", 
                "Image Magnifier at the mouse position.\r\n\r\nControlled by the mouse wheel, mouse buttons and mouse movement.", 
                "Color", 
                "Rotation", 
                "Whites", 
                "Description", 
                "Ciepły", 
                "Analyze All Media", 
                "Kosz z mediami", 
                "Help", 
                "Tutorial", 
                "Workspace", 
                "Informacje", 
                "Winietowanie", 
                "Boosts the brightness- and contrast enhancer for stronger looking images.", 
                "Resetuj", 
                "Spot Size", 
                "Print previewe", 
                "Project Settings", 
                "Activates the brightness- and contrast-enhancer for better looking images.", 
                "Displayed image", 
                "Kliknij tutaj, aby zanalizować video", 
                "Color Shift", 
                "Options", 
                "Armatures", 
                "Zobacz tryb", 
                "The hardware acceleration (\"GPU\") of your graphics card is not available.\r\n\r\nIf the GPU is available, renderings can be performed more rapidly and therefore in considerably more detail. However, since the GPU is not available, calculations are slower, but are also mainly carried out less precise by the main processor (\"CPU\") of your computer.\r\n\r\nThe program can therefore be used by only using the CPU, but results are slower and somewhat limited in quality in the calculation.", 
                "Nasycenie", 
                "Snapshot", 
                "Jasność", 
                "Color Enhancers", 
                "Replicate", 
                "Aspect Ratio", 
                "Color", 
                "Basic colors", 
                "Basics", 
                "Darkening", 
                "Solid", 
                "Eksportuj media", 
                "Bottom", 
                "Video", 
                "Projekt", 
                "Midtone", 
                "Activate", 
                "Sharpness", 
                "Stabilizacja", 
                "Location", 
                "Target Media", 
                "Output Optics", 
                "Plik multimedialny", 
                "Zapisz", 
                "Sharpness", 
                "Eksport", 
                "Deactivate brightness- and contrast-enhancer.", 
                "Diffusion", 
                "Spotlight", 
                "Optics", 
                "Camera Optics", 
                "Intensive", 
                "Obróć o 90° zgodnie z ruchem wskazówek zegara", 
                "Ustawienia", 
                "Basics", 
                "Granica", 
                "Time code", 
            };
        }

        /// <summary>
        /// French table, returned for every "fr" system. Index 88 quotes GPU and CPU with
        /// guillemets instead of escaped double quotes, so that literal needs no backslash escapes
        /// for its quotes.
        /// </summary>
        private static string[] CreateTextArray_fr() {
            return new string[] {
                "Bonus", 
                "Démarrer", 
                "Améliorateurs de couleur", 
                "Annuler", 
                "Teinte", 
                "Détails", 
                "Périphérique d'entrée", 
                "Les options de stabilisation choisies requièrent une nouvelle analyse de la vidéo.", 
                "Enregistre l'image actuellement affichée sous un fichier JPEG.", 
                "Décaler", 
                "Chronologie", 
                "Ok", 
                "Désactiver", 
                "Supprimer", 
                "Froid", 
                "Analyser vidéo", 
                "Correction rolling-shutter", 
                "Imprimer", 
                "Fractionner les tons", 
                "Équilibrage de la luminosité", 
                "Affiner", 
                "Noirs", 
                "Information", 
                "Marge", 
                "Tourner 90° sens anti-horaire", 
                "Les détails de l'image sont améliorés par des techniques informatiques.", 
                "Lumières", 
                "Erreur", 
                "Résolution", 
                "Dynamique", 
                "Partager le contenu multimédia", 
                "Angle", 
                "Reflect", 
                "Anti-parasites/Amélioration de la netteté", 
                "Supprimer une dominante de couleur.\r\n\r\nChoisissez une pipette, puis une couleur, qui doit être blanche.", 
                "Paramétrage", 
                "Courbe des tons", 
                "Anaylser tous élém. sél. ds corbeille média", 
                "Réduction bruit", 
                "Contraste", 
                "Effets", 
                "Support source", 
                "Disposition", 
                "Prédéfinis", 
                "Améliorateur", 
                "Loupe", 
                "Caméra", 
                "Enregistrement automatique de projet", 
                "Logging", 
                "Tout", 
                "Ombres", 
                "Propriétés intrinsèques", 
                "Echelle", 
                "Supprimer", 
                "Lissage", 
                "Output dossier médias", 
                "Canal", 
                "Pour réaliser la stabilisation vidéo, il faut d’abord analyser la vidéo.", 
                "Centre", 
                "Histogramme", 
                "Outils", 
                "Balance des blancs", 
                "Exposition", 
                "Loupe d'imagerie à la position de la souris.\r\n\r\nContrôlée par la molette, les boutons et les mouvements de la souris.", 
                "Colour", 
                "Rotation", 
                "Blancs", 
                "Description", 
                "Chaud", 
                "Analyser tous médias", 
                "Dossier médias", 
                "Aide", 
                "Tutoriel", 
                "Espace de travail", 
                "Information", 
                "Vignettage", 
                "Booste l'améliorateur de contraste et de luminosité pour des images plus intenses.", 
                "Réinitialiser", 
                "Taille de spot", 
                "Print previewe", 
                "Paramètres de projet", 
                "Active l'améliorateur de contraste et de luminosité générant de meilleures images.", 
                "Displayed image", 
                "Cliquez ici pour analyser la vidéo", 
                "Décalage de couleur", 
                "Options", 
                "Armatures", 
                "Mode de vue", 
                "L'accélération matérielle (« GPU ») de votre carte graphique n'est pas disponible.\r\n\r\nSi le GPU est disponible, les rendus peuvent être exécutés plus rapidement et donc avec beaucoup plus de détails. Toutefois, comme le GPU n'est pas disponible, les calculs sont plus lents, mais sont également effectués avec moins de précision par le processeur principal (« CPU ») de votre ordinateur.\r\n\r\nLe programme peut donc être utilisé uniquement avec le CPU, mais les résultats sont plus lents et légèrement limités au niveau de la qualité dans le calcul.", 
                "Saturation", 
                "Instantané", 
                "Luminosité", 
                "Améliorateurs de couleur", 
                "Répliquer", 
                "Format d'image", 
                "Colour", 
                "Couleurs de base", 
                "Bases", 
                "Assombrissement", 
                "Solide", 
                "Exporter médias", 
                "Bas", 
                "Vidéo", 
                "Projet", 
                "Demi-ton", 
                "Activer", 
                "Netteté", 
                "Stabilisation", 
                "Emplacement", 
                "Support cible", 
                "Optique de sortie", 
                "Fichier média", 
                "Sauvegarder", 
                "Netteté", 
                "Exporter", 
                "Désactivez l'améliorateur de contraste et luminosité.", 
                "Diffusion", 
                "À la une", 
                "Optique", 
                "Caméra optique", 
                "Intensif", 
                "Tourner 90° sens horaire", 
                "Paramètres", 
                "Basics", 
                "Marge", 
                "Code temporel", 
            };
        }

        /// <summary>
        /// Italian table, returned for every "it" system. For example, index 10 reads "Sequenza
        /// temporale" and index 11 "Ok".
        /// </summary>
        private static string[] CreateTextArray_it() {
            return new string[] {
                "Extra", 
                "Avvio", 
                "Esaltatori cromatici", 
                "Annulla", 
                "Tinta", 
                "Dettagli", 
                "Dispositivo di input", 
                "L'opzione di stabilizzazione scelta necessita di una nuova analisi del video.", 
                "Salva come file JPEG l’immagine visualizzata al momento.", 
                "Spostamento", 
                "Sequenza temporale", 
                "Ok", 
                "Disattiva", 
                "Pulisci", 
                "Freddo", 
                "Analizza video", 
                "Compensazione rolling-shutter", 
                "Stampa", 
                "Divisione toni", 
                "Bilanciamento luminosità", 
                "Sintonizza", 
                "Neri", 
                "Informazioni", 
                "Bordo", 
                "Ruota 90° in senso antiorario", 
                "I dettagli dell'immagine vengono arricchiti con tecniche computerizzate.", 
                "Luci", 
                "Errore", 
                "Risoluzione", 
                "Dinamica", 
                "Condividi contenuti multimediali", 
                "Angolo", 
                "Rifletti", 
                "Riduci disturbo/Nitidezza", 
                "Rimuovi dominante di colore.\r\n\r\nScegliere con la pipetta il colore che deve essere bianco.", 
                "Impostazioni", 
                "Curva tonale", 
                "Analizzare tutti gli elementi Media-Bin selezionati", 
                "Riduzione rumore", 
                "Contrasto", 
                "Effetti", 
                "Media sorgente", 
                "Layout", 
                "Predefiniti", 
                "Esaltatore", 
                "Lente di ingrandimento", 
                "Telecamera", 
                "Salvataggio automatico progetto", 
                "Logging", 
                "Tutti", 
                "Ombre", 
                "Proprietà intrinseche", 
                "Scala", 
                "Elimina", 
                "Sfumatura", 
                "Cart file multimed elab", 
                "Canale", 
                "Per eseguire la stabilizzazione il video deve essere prima analizzato.", 
                "Centro", 
                "Istogramma", 
                "Strumenti", 
                "Bilanc. bianco", 
                "Esposizione", 
                "Ingrandimento immagine nella posizione del mouse.\r\n\r\nControllato da rotella, pulsanti e movimento del mouse.", 
                "Colore", 
                "Rotazione", 
                "Bianchi", 
                "Descrizione", 
                "Caldo", 
                "Analizza tutti i media", 
                "Cart multimed", 
                "Aiuto", 
                "Tutorial", 
                "Spazio di lavoro", 
                "Informazioni", 
                "Vignettatura", 
                "Potenzia l’esaltatore di luminosità e contrasto per immagini di maggiore impatto.", 
                "Reimposta", 
                "Dimensione punto", 
                "Print previewe", 
                "Impostazioni progetto", 
                "Attiva l’esaltatore di luminosità e contrasto per immagini più belle.", 
                "Displayed image", 
                "Clicca qui per analizzare il video", 
                "Cambiamento cromatico", 
                "Opzioni", 
                "Armatures", 
                "Modalità vista", 
                "L'accelerazione dell'hardware (\"GPU\") della scheda grafica non è disponibile.\r\n\r\nSe la GPU è disponibile, i rendering possono essere eseguiti più rapidamente e, quindi, con maggiori dettagli. Tuttavia, dal momento che la GPU non è disponibile, i calcoli sono più lenti, ma sono anche eseguiti principalmente in modo meno preciso dal processore principale (\"CPU\") del computer.\r\n\r\nIl programma può pertanto essere usato solo utilizzando la CPU, ma i risultati sono più lenti e in un certo modo di qualità limitata nel calcolo.", 
                "Saturazione", 
                "Istantanea", 
                "Luminosità", 
                "Esaltatori cromatici", 
                "Replica", 
                "Proporzioni", 
                "Colore", 
                "Colori base", 
                "Base", 
                "Oscuramento", 
                "Solido", 
                "Esporta file multimed.", 
                "Giù", 
                "Video", 
                "Progetto", 
                "Mezzotono", 
                "Attivare", 
                "Nitidezza", 
                "Stabilizzazione", 
                "Posizione", 
                "Media destinazione", 
                "Ottica di output", 
                "File multimediale", 
                "Salva", 
                "Nitidezza", 
                "Esporta", 
                "Disattiva l’esaltatore di luminosità e contrasto.", 
                "Diffusione", 
                "In evidenza", 
                "Ottica", 
                "Ottica fotocamera", 
                "Intensivo", 
                "Ruota 90° in senso orario", 
                "Impostazioni", 
                "Basics", 
                "Bordo", 
                "Codice tempo", 
            };
        }

        /// <summary>
        /// Generic Portuguese table, returned for "pt" with any region except "br". Index 1 reads
        /// "Começar" where the Brazilian table has "Iniciar".
        /// </summary>
        private static string[] CreateTextArray_pt() {
            return new string[] {
                "Extras", 
                "Começar", 
                "Color Enhancers", 
                "Cancelar", 
                "Tint", 
                "Details", 
                "Input device", 
                "A opção de estabilização escolhida exige uma reanálise do vídeo.", 
                "Saves the current viewing image as JPEG file.", 
                "Deslocamento", 
                "Linha do tempo", 
                "OK", 
                "Deactivate", 
                "Limpar", 
                "Frio", 
                "Analisar Vídeo", 
                "Compensação do obturador de rolamento", 
                "Print", 
                "Split Toning", 
                "Brightness Balancing", 
                "Tune", 
                "Blacks", 
                "Informação", 
                "Margem", 
                "Rodar 90° CCW", 
                "Image details are enhanced by computer techniques.", 
                "Lights", 
                "Erro", 
                "Resolução", 
                "Dynamics", 
                "Share Media", 
                "Angle", 
                "Reflexo", 
                "Denoise / Sharpen", 
                "Remove a color cast.\r\n\r\nTake the pipette and pick the color, which to be white.", 
                "Configurações", 
                "Tone Curve", 
                "Analisar todos os itens selecionados da Pasta de mídia", 
                "Reduzir ruído", 
                "Contraste", 
                "Effects", 
                "Source Media", 
                "Layout", 
                "Predefinições", 
                "Enhancer", 
                "Magnifier", 
                "Câmer", 
                "Project autosave", 
                "Logging", 
                "Todos", 
                "Shadows", 
                "Intrinsic properties", 
                "Escala", 
                "Delete", 
                "Smoothing", 
                "Saída de Ficheiros Multimédia", 
                "Channel", 
                "Para realizar a estabilização do vídeo, o vídeo deverá ser primeiro analisado.", 
                "Center", 
                "Histogram", 
                "Tools", 
                "Equilíbrio de brancos", 
                "Exposure", 
                "Image Magnifier at the mouse position.\r\n\r\nControlled by the mouse wheel, mouse buttons and mouse movement.", 
                "Color", 
                "Rotação", 
                "Whites", 
                "Description", 
                "Quente", 
                "Analisar todos os ficheiros", 
                "Pasta Multimédia", 
                "Ajuda", 
                "Tutorial", 
                "Workspace", 
                "Informação", 
                "Vinheta", 
                "Boosts the brightness- and contrast enhancer for stronger looking images.", 
                "Repor", 
                "Spot Size", 
                "Print previewe", 
                "Project Settings", 
                "Activates the brightness- and contrast-enhancer for better looking images.", 
                "Displayed image", 
                "Clique aqui para analisar o vídeo", 
                "Color Shift", 
                "Options", 
                "Armatures", 
                "Ver Modo", 
                "A aceleração de hardware (\"GPU\") da sua placa gráfica não está disponível.\r\n\r\nSe a GPU estiver disponível, as transmissões podem ser realizadas mais rapidamente e, por isso, consideravelmente, com maior detalhe. No entanto, dado que a GPU não está disponível, os cálculos são mais lentos, mas também são executados com menor precisão pelo processador principal (\"CPU\") do seu computador.\r\n\r\nO program pode, assim, ser utilizado através apenas da CPU, mas os resultados são mais lentos e de alguma forma limitados na qualidade do cálculo.", 
                "Saturação", 
                "Snapshot", 
                "Brilho", 
                "Color Enhancers", 
                "Replicar", 
                "Aspect Ratio", 
                "Color", 
                "Basic colors", 
                "Basics", 
                "Darkening", 
                "Solid", 
                "Exportar Ficheiro Multimédia", 
                "Final", 
                "Vídeo", 
                "Projecto", 
                "Midtone", 
                "Ativar", 
                "Nitidez", 
                "Estabilização", 
                "Location", 
                "Target Media", 
                "Output Optics", 
                "Ficheiro Multimédia", 
                "Guardar", 
                "Sharpness", 
                "Exportar", 
                "Deactivate brightness- and contrast-enhancer.", 
                "Diffusion", 
                "Spotlight", 
                "Optics", 
                "Camera Optics", 
                "Intensive", 
                "Rodar 90° CW", 
                "Definições", 
                "Basics", 
                "Margem", 
                "Time code", 
            };
        }

        /// <summary>
        /// Japanese table, returned for every "ja" system. Index 88 writes GPU and CPU inside
        /// full-width parentheses without quote marks, so this literal needs no escapes apart from
        /// its line breaks.
        /// </summary>
        private static string[] CreateTextArray_ja() {
            return new string[] {
                "エクストラ", 
                "開始", 
                "カラーエンハンサー", 
                "キャンセル", 
                "色合い", 
                "詳細", 
                "入力装置", 
                "選択されたスタビライズオプションはビデオの再解析が必要です。", 
                "現在の表示画像を JPEG ファイルとして保存します。", 
                "シフト", 
                "タイムライン", 
                "OK", 
                "無効にする", 
                "クリア", 
                "冷たい", 
                "ビデオを解析", 
                "ローリングシャッター補正", 
                "印刷", 
                "スプリットトーニング", 
                "明るさバランス", 
                "微調整", 
                "黒", 
                "インフォメーション", 
                "ボーダー", 
                "反時計回りに 90°回転", 
                "コンピュータ技術によって画像の細部が向上します。", 
                "光", 
                "エラー", 
                "解像度", 
                "ダイナミックス", 
                "メディアの共有", 
                "角度", 
                "反映", 
                "ノイズ除去 / 鮮明化", 
                "カラーキャストを除去します。\r\n\r\nピペットを使って、白にするカラーを選択します。", 
                "セットアップ", 
                "トーン曲線", 
                "選択した全てのメディアビンアイテムを解析", 
                "ノイズ低減", 
                "コントラスト", 
                "効果", 
                "ソースメディア", 
                "レイアウト", 
                "プリセット", 
                "エンハンサー", 
                "拡大鏡", 
                "カメラ", 
                "プロジェクト自動保存", 
                "Logging", 
                "すべて", 
                "シャドウ", 
                "固有特性", 
                "スケール", 
                "削除", 
                "スムース化", 
                "Media-Binを出力", 
                "チャネル", 
                "ビデオのスタビライズを行うには、最初に解析が必要です。", 
                "中央", 
                "ヒストグラム", 
                "ツール", 
                "ホワイトバランス", 
                "露出", 
                "マウス位置で画像拡大鏡。\r\n\r\nマウスホイール、マウスボタン、マウスの動きでコントロールされます。", 
                "色", 
                "回転", 
                "白", 
                "説明", 
                "暖かい", 
                "すべてのメディアを解析", 
                "Media Bin", 
                "ヘルプ", 
                "チュートリアル", 
                "ワークスペース", 
                "インフォメーション", 
                "口径食", 
                "画像の外観を強めるには、明るさおよびコントラストエンハンサーを増加します。", 
                "リセット", 
                "スポットサイズ", 
                "Print previewe", 
                "プロジェクト設定", 
                "画像の外観を向上するには、明るさおよびコントラストエンハンサーを有効にします。", 
                "Displayed image", 
                "ここをクリックしてビデオを解析", 
                "色ずれ", 
                "オプション", 
                "Armatures", 
                "表示モード", 
                "グラフィックカードのハードウェアアクセラレーション（GPU）がご利用いただけません。\r\n\r\nGPUが使用可能の場合はレンダリングがさらに速く詳細に実行されますが、GPUがご利用いただけない場合はメインプロセッサ（CPU）により実行され計算は遅く若干精度が落ちることがあります。\r\n\r\nしたがってプログラムはCPUのみにより実行され、結果は遅く計算品質が多少制限されます。", 
                "彩度", 
                "スナップショット", 
                "明るさ", 
                "カラーエンハンサー", 
                "複製", 
                "縦横比", 
                "色", 
                "基本色", 
                "基本", 
                "暗くする", 
                "ベタ", 
                "メディアをエクスポート", 
                "ボトム", 
                "ビデオ", 
                "プロジェクト", 
                "中間トーン", 
                "アクティベート", 
                "シャープネス", 
                "スタビライズ", 
                "場所", 
                "ターゲットメディア", 
                "出力光学装置", 
                "メディアファイル", 
                "保存", 
                "鮮明度", 
                "エクスポート", 
                "明るさおよびコントラストエンハンサーを無効にします。", 
                "拡散", 
                "スポットライト", 
                "光学装置", 
                "カメラ光学装置", 
                "集約的", 
                "時計回りに 90°回転", 
                "設定", 
                "基本", 
                "ボーダー", 
                "タイムコード", 
            };
        }

        /// <summary>
        /// Also used for any "zh" language outside Taiwan. Some entries in this table are still
        /// English.
        /// </summary>
        private static string[] CreateTextArray_zhcn() {
            // Index 1 reads "开始" and index 11 "确定", while index 0 keeps "Extras".
            return new string[] {
                "Extras", 
                "开始", 
                "Color Enhancers", 
                "取消", 
                "Tint", 
                "Details", 
                "Input device", 
                "所选稳定选项需要对视频进行重新分析。", 
                "Saves the current viewing image as JPEG file.", 
                "移动", 
                "时间线", 
                "确定", 
                "Deactivate", 
                "清除", 
                "冷色调", 
                "分析视频", 
                "滚动快门补偿", 
                "Print", 
                "Split Toning", 
                "Brightness Balancing", 
                "Tune", 
                "Blacks", 
                "信息", 
                "边缘", 
                "逆时针旋转90°", 
                "Image details are enhanced by computer techniques.", 
                "Lights", 
                "错误", 
                "分辨率", 
                "动态", 
                "Share Media", 
                "Angle", 
                "反射", 
                "Denoise / Sharpen", 
                "Remove a color cast.\r\n\r\nTake the pipette and pick the color, which to be white.", 
                "设置", 
                "Tone Curve", 
                "分析选择的所有 Media-Bin 项目", 
                "降噪", 
                "对比度", 
                "Effects", 
                "源媒体", 
                "Layout", 
                "预设", 
                "Enhancer", 
                "Magnifier", 
                "相机", 
                "Project autosave", 
                "Logging", 
                "所有", 
                "Shadows", 
                "内在特性", 
                "数值范围", 
                "Delete", 
                "平滑", 
                "输出媒体库", 
                "Channel", 
                "为实现视频稳定，必须先对视频进行分析。", 
                "Center", 
                "Histogram", 
                "Tools", 
                "白平衡", 
                "Exposure", 
                "Image Magnifier at the mouse position.\r\n\r\nControlled by the mouse wheel, mouse buttons and mouse movement.", 
                "Color", 
                "旋转", 
                "Whites", 
                "Description", 
                "暖色调", 
                "分析所有媒体", 
                "媒体库", 
                "帮助", 
                "教程", 
                "Workspace", 
                "信息", 
                "Vignetting", 
                "Boosts the brightness- and contrast enhancer for stronger looking images.", 
                "重置", 
                "Spot Size", 
                "Print previewe", 
                "Project Settings", 
                "Activates the brightness- and contrast-enhancer for better looking images.", 
                "Displayed image", 
                "单击此处分析视频", 
                "Color Shift", 
                "Options", 
                "Armatures", 
                "视图模式", 
                "显卡的硬件加速 (\"GPU\") 不可用。\r\n\r\n如果 GPU 可用，可以更快渲染且画面的细节更丰富。 但是，因为 GPU 不可用，计算会变慢，而且主要由计算机的主处理器 (\"CPU\") 完成，结果会不太准确。\r\n\r\n所以说只通过 CPU 来使用程序是可以的，但是这样会导致计算结果比较慢而且计算质量不高。", 
                "饱和度", 
                "Snapshot", 
                "亮度", 
                "Color Enhancers", 
                "复制", 
                "Aspect Ratio", 
                "Color", 
                "Basic colors", 
                "Basics", 
                "Darkening", 
                "固体", 
                "导出媒体", 
                "底部", 
                "视频", 
                "项目", 
                "Midtone", 
                "激活", 
                "清晰度", 
                "稳定", 
                "Location", 
                "目标媒体", 
                "输出光学元件", 
                "媒体文件", 
                "保存", 
                "Sharpness", 
                "导出", 
                "Deactivate brightness- and contrast-enhancer.", 
                "Diffusion", 
                "Spotlight", 
                "Optics", 
                "相机光学元件", 
                "密集", 
                "顺时针旋转90°", 
                "设置", 
                "Basics", 
                "边缘", 
                "Time code", 
            };
        }

        /// <summary>
        /// Used only for the exact "zhtw" language-and-region pair.
        /// </summary>
        private static string[] CreateTextArray_zhtw() {
            // Index 22 reads "資訊" and index 27 "錯誤", the Traditional forms of the slots that the
            // Simplified table fills with "信息" and "错误".
            return new string[] {
                "Extras", 
                "開始", 
                "Color Enhancers", 
                "取消", 
                "Tint", 
                "Details", 
                "Input device", 
                "選擇的穩定選項需要重新分析視訊。", 
                "Saves the current viewing image as JPEG file.", 
                "移位", 
                "時間軸", 
                "確定", 
                "Deactivate", 
                "清除", 
                "冷色調", 
                "分析視訊", 
                "滾動快門補償", 
                "Print", 
                "Split Toning", 
                "Brightness Balancing", 
                "Tune", 
                "Blacks", 
                "資訊", 
                "邊框", 
                "逆時針旋轉 90°", 
                "Image details are enhanced by computer techniques.", 
                "Lights", 
                "錯誤", 
                "解析度", 
                "動態", 
                "Share Media", 
                "Angle", 
                "反射", 
                "Denoise / Sharpen", 
                "Remove a color cast.\r\n\r\nTake the pipette and pick the color, which to be white.", 
                "設定", 
                "Tone Curve", 
                "分析所有選取的媒體箱項目", 
                "雜點消除", 
                "對比", 
                "特效", 
                "來源媒體", 
                "版面配置", 
                "預設項目", 
                "Enhancer", 
                "Magnifier", 
                "相機", 
                "Project autosave", 
                "Logging", 
                "全部", 
                "Shadows", 
                "內部屬性", 
                "縮放比例", 
                "刪除", 
                "平滑", 
                "輸出媒體匣", 
                "Channel", 
                "必須先分析視訊，才能執行視訊穩定功能。", 
                "Center", 
                "Histogram", 
                "Tools", 
                "白平衡", 
                "Exposure", 
                "Image Magnifier at the mouse position.\r\n\r\nControlled by the mouse wheel, mouse buttons and mouse movement.", 
                "色彩", 
                "旋轉", 
                "Whites", 
                "Description", 
                "暖色調", 
                "分析所有媒體", 
                "媒體匣", 
                "說明", 
                "教學課程", 
                "Workspace", 
                "資訊", 
                "Vignetting", 
                "Boosts the brightness- and contrast enhancer for stronger looking images.", 
                "重設", 
                "Spot Size", 
                "Print previewe", 
                "Project Settings", 
                "Activates the brightness- and contrast-enhancer for better looking images.", 
                "Displayed image", 
                "按一下此處以分析視訊", 
                "Color Shift", 
                "選項", 
                "Armatures", 
                "檢視模式", 
                "無法使用顯示卡的硬體加速功能。\r\n\r\n若可使用 GPU，就能更迅速執行轉譯，因而也能有相當多細節。 但由於無法使用 GPU，電腦主要處理器 (CPU) 的計算速度不僅緩慢，而且大部分會產生較不精確的結果。\r\n\r\n因而只能使用 CPU 來使用程式，但計算產生的結果較慢且品質上也會受到限制。", 
                "飽和度", 
                "Snapshot", 
                "亮度", 
                "Color Enhancers", 
                "仿製", 
                "Aspect Ratio", 
                "色彩", 
                "Basic colors", 
                "Basics", 
                "Darkening", 
                "純色", 
                "匯出媒體", 
                "下方", 
                "視訊", 
                "專案", 
                "Midtone", 
                "啟動", 
                "銳利度", 
                "穩定處理", 
                "Location", 
                "目標媒體", 
                "輸出光學", 
                "媒體檔案", 
                "儲存", 
                "Sharpness", 
                "匯出", 
                "Deactivate brightness- and contrast-enhancer.", 
                "Diffusion", 
                "Spotlight", 
                "Optics", 
                "相機光學", 
                "密集", 
                "順時針旋轉 90°", 
                "設定", 
                "Basics", 
                "邊框", 
                "Time code", 
            };
        }

        /// <summary>
        /// Used for every Korean region. Many entries in this table are still English.
        /// </summary>
        private static string[] CreateTextArray_kokr() {
            // Index 3 reads "취소" and index 112 "저장". Index 10 holds the same text as the English
            // table, "Timeline".
            return new string[] {
                "Extras", 
                "시작", 
                "Color Enhancers", 
                "취소", 
                "Tint", 
                "Details", 
                "Input device", 
                "선택한 손떨림 보정 옵션을 사용하려면 비디오를 다시 분석해야 합니다.", 
                "Saves the current viewing image as JPEG file.", 
                "이동", 
                "Timeline", 
                "확인", 
                "Deactivate", 
                "지우기", 
                "차갑게", 
                "비디오 분석", 
                "롤링-셔터 보정", 
                "Print", 
                "Split Toning", 
                "Brightness Balancing", 
                "Tune", 
                "Blacks", 
                "정보", 
                "경계", 
                "시계 반대 방향으로 90° 회전", 
                "Image details are enhanced by computer techniques.", 
                "Lights", 
                "오류", 
                "해상도", 
                "Dynamics", 
                "Share Media", 
                "Angle", 
                "Reflect", 
                "Denoise / Sharpen", 
                "Remove a color cast.\r\n\r\nTake the pipette and pick the color, which to be white.", 
                "설정", 
                "Tone Curve", 
                "Analyze All Selected Media-Bin Items", 
                "Noise reduction", 
                "대비", 
                "Effects", 
                "소스 미디어", 
                "Layout", 
                "Presets", 
                "Enhancer", 
                "Magnifier", 
                "카메라", 
                "Project autosave", 
                "Logging", 
                "모두", 
                "Shadows", 
                "Intrinsic properties", 
                "스케일", 
                "Delete", 
                "Smoothing", 
                "미디어-빈 출력", 
                "Channel", 
                "비디오 손떨림 보정을 수행하려면 먼저 비디오를 분석해야 합니다.", 
                "Center", 
                "Histogram", 
                "Tools", 
                "화이트 밸런스", 
                "Exposure", 
                "Image Magnifier at the mouse position.\r\n\r\nControlled by the mouse wheel, mouse buttons and mouse movement.", 
                "Color", 
                "Rotation", 
                "Whites", 
                "Description", 
                "따뜻하게", 
                "Analyze All Media", 
                "미디어 빈", 
                "Help", 
                "Tutorial", 
                "Workspace", 
                "정보", 
                "Vignetting", 
                "Boosts the brightness- and contrast enhancer for stronger looking images.", 
                "재설정", 
                "Spot Size", 
                "Print previewe", 
                "Project Settings", 
                "Activates the brightness- and contrast-enhancer for better looking images.", 
                "Displayed image", 
                "비디오를 분석하려면 여기를 클릭하십시오.", 
                "Color Shift", 
                "Options", 
                "Armatures", 
                "보기 모드", 
                "그래픽 카드의 하드웨어 가속(\"GPU\")을 사용할 수 없습니다.\r\n\r\nGPU를 사용할 수 있는 경우, 보다 빠르고 상대적으로 더 세부적으로 렌더링을 수행할 수 있습니다. 그러나 GPU를 사용할 수 없으므로 계산 속도가 느려지지만, 주로 컴퓨터의 기본 프로세서(\"CPU\")를 사용해 렌더링이 수행됩니다(정밀도가 떨어짐).\r\n\r\n따라서 CPU만을 사용해 프로그램을 사용할 수 있지만 속도가 느리고 계산 품질이 다소 제한됩니다.", 
                "채도", 
                "Snapshot", 
                "밝기", 
                "Color Enhancers", 
                "Replicate", 
                "Aspect Ratio", 
                "Color", 
                "Basic colors", 
                "Basics", 
                "Darkening", 
                "Solid", 
                "미디어 내보내기", 
                "Bottom", 
                "비디오", 
                "프로젝트", 
                "Midtone", 
                "활성화", 
                "Sharpness", 
                "손떨림 보정", 
                "Location", 
                "대상 미디어", 
                "Output Optics", 
                "미디어 파일", 
                "저장", 
                "Sharpness", 
                "내보내기", 
                "Deactivate brightness- and contrast-enhancer.", 
                "Diffusion", 
                "Spotlight", 
                "Optics", 
                "Camera Optics", 
                "Intensive", 
                "시계 방향으로 90° 회전", 
                "설정", 
                "Basics", 
                "경계", 
                "Time code", 
            };
        }

        /// <summary>
        /// Used only for the exact "ptbr" language-and-region pair.
        /// </summary>
        private static string[] CreateTextArray_ptbr() {
            // Index 103 reads "Projeto" and index 111 "Arquivo de mídia", the Brazilian wording
            // for the slots that the generic Portuguese table fills with "Projecto" and "Ficheiro
            // Multimédia".
            return new string[] {
                "Extras", 
                "Iniciar", 
                "Color Enhancers", 
                "Cancelar", 
                "Tint", 
                "Details", 
                "Input device", 
                "As opções de estabilização escolhidas exigem uma nova análise do vídeo.", 
                "Saves the current viewing image as JPEG file.", 
                "Deslocamento", 
                "Linha do tempo", 
                "OK", 
                "Deactivate", 
                "Limpar", 
                "Frio", 
                "Analisar vídeo", 
                "Correção de rolling shutter", 
                "Print", 
                "Split Toning", 
                "Brightness Balancing", 
                "Tune", 
                "Blacks", 
                "Informações", 
                "Borda", 
                "Girar 90° para a esquerda", 
                "Image details are enhanced by computer techniques.", 
                "Lights", 
                "Erro", 
                "Resolução", 
                "Dynamics", 
                "Share Media", 
                "Angle", 
                "Refletir", 
                "Denoise / Sharpen", 
                "Remove a color cast.\r\n\r\nTake the pipette and pick the color, which to be white.", 
                "Configurações", 
                "Tone Curve", 
                "Analisar todos os itens selecionados da Pasta de mídia", 
                "Reduzir ruído", 
                "Contraste", 
                "Effects", 
                "Mídia de origem", 
                "Layout", 
                "Pré-definições", 
                "Enhancer", 
                "Magnifier", 
                "Câmera", 
                "Project autosave", 
                "Logging", 
                "Todos", 
                "Shadows", 
                "Intrinsic properties", 
                "Escala", 
                "Delete", 
                "Smoothing", 
                "Saída da Pasta de mídia", 
                "Channel", 
                "Para executar a estabilização do vídeo, primeiro o vídeo deve ser analisado.", 
                "Center", 
                "Histogram", 
                "Tools", 
                "Equilíbrio de brancos", 
                "Exposure", 
                "Image Magnifier at the mouse position.\r\n\r\nControlled by the mouse wheel, mouse buttons and mouse movement.", 
                "Color", 
                "Rotação", 
                "Whites", 
                "Description", 
                "Quente", 
                "Analisar todos os arquivos", 
                "Pasta de mídia", 
                "Ajuda", 
                "Tutorial", 
                "Workspace", 
                "Informações", 
                "Vignetting", 
                "Boosts the brightness- and contrast enhancer for stronger looking images.", 
                "Redefinir", 
                "Spot Size", 
                "Print previewe", 
                "Project Settings", 
                "Activates the brightness- and contrast-enhancer for better looking images.", 
                "Displayed image", 
                "Clique aqui para analisar o vídeo", 
                "Color Shift", 
                "Options", 
                "Armatures", 
                "Modo de visualização", 
                "A aceleração de hardware (\"GPU\") da sua placa de vídeo não está disponível.\r\n\r\nSe a GPU estiver disponível, as renderizações podem ser executadas mais rapidamente e, portanto, com muito mais detalhes. Entretanto, como a GPU não está disponível, os cálculos são mais lentos, mas também têm resultados menos precisos executados pelo processador principal (\"CPU\") do computador.\r\n\r\nO programa pode portanto usar apenas a CPU, mas os resultados são mais lentos e um pouco limitados na qualidade dos cálculos.", 
                "Saturação", 
                "Snapshot", 
                "Brilho", 
                "Color Enhancers", 
                "Replicar", 
                "Aspect Ratio", 
                "Color", 
                "Basic colors", 
                "Basics", 
                "Darkening", 
                "Solid", 
                "Exportação de mídia", 
                "Final", 
                "Vídeo", 
                "Projeto", 
                "Midtone", 
                "Ativar", 
                "Nitidez", 
                "Estabilização", 
                "Location", 
                "Mídia de destino", 
                "Output Optics", 
                "Arquivo de mídia", 
                "Salvar", 
                "Sharpness", 
                "Exportar", 
                "Deactivate brightness- and contrast-enhancer.", 
                "Diffusion", 
                "Spotlight", 
                "Optics", 
                "Camera Optics", 
                "Intensive", 
                "Girar 90° para a direita", 
                "Configurações", 
                "Basics", 
                "Borda", 
                "Time code", 
            };
        }

        /// <summary>
        /// Placeholder table used only when neither a language nor a region code is available.
        /// </summary>
        private static string[] CreateTextArray_NULL() {
            // The size 126 must match the length of every language array. If a text is added, this
            // count, the loop bound below and every language array must all grow together.
            // Otherwise the last properties throw IndexOutOfRangeException in this mode.
            string[] textArray = new string[126];

            // Fills every slot so that no property returns null in placeholder mode.
            for (int i = 0; i < 126; i++) {
                // Placeholders show their own index, for example "?0?" for Extras and "?125?" for
                // Time code. A missing text on screen can then be traced straight to its property.
                textArray[i] = String.Format("?{0}?", i);
            }

            // TextArray caches this array like any language table, so once chosen, numbered
            // placeholders stay for the rest of the run.
            return textArray;
        }

        /// <summary>
        /// The single access point for the table used by all text properties. It never returns
        /// null, because CreateTextArray returns an array on every path.
        /// </summary>
        private static string[] TextArray {
            // Only code inside Localize can read this getter. Every text property calls it on each
            // read, so after the first read the cost is just the null test and the return.
            get {
                // The table is built on the first access to any text and then kept. The system
                // language is read only once, so a later change of language or region has no
                // effect until the program restarts.
                if (mTextArray == null) {
                    // The result is stored before being returned, so the language checks run once.
                    // Calling CreateTextArray directly elsewhere would repeat them and build a
                    // separate array.
                    mTextArray = CreateTextArray();
                }

                // The cached array itself is returned, so every property reads from the same
                // instance.
                return mTextArray;
            }
        }

        /// <summary>
        /// Each property returns the table entry at a fixed index. Its position in the array, not
        /// its name, decides which text it gets. Moving an entry in any language array shifts the
        /// texts of every property after it. DebuggerStepThrough makes the debugger step over these
        /// trivial getters.
        /// </summary>
        public static string Standard_Extras_07042502AB5D4A6CAB87F812E5DB6D00 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                // Slot 0 is the first entry of each table: "Extras" in English and German, "Bonus"
                // in French, and "?0?" when the placeholder table is in use.
                return TextArray[0];
            }
        }
        /// <summary>
        /// Reads slot 1, so an English or German system gets "Start", a French one "Démarrer" and
        /// an Italian one "Avvio".
        /// </summary>
        public static string Ribbon_Start_32A47C07C8954B778F499E331D8CC44B {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[1];
            }
        }
        /// <summary>
        /// Index 2 and index 92 (ParamTitle_ColorEnhancers) hold the same text in some languages
        /// but are separate entries. Merging them would shift every later index.
        /// </summary>
        public static string Standard_ColorEnhancers_61482708B28D41F98B936260494D8B8B {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                // With German texts this returns "Farbverstärker", the same word that slot 92
                // returns. In placeholder mode it returns "?2?", while slot 92 returns "?92?".
                return TextArray[2];
            }
        }
        /// <summary>
        /// Reads slot 3: "Cancel" in English, "Abbrechen" in German and "?3?" with placeholders.
        /// </summary>
        public static string Button_Cancel_689B830B3168400789A26FCD30F786E5 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[3];
            }
        }
        /// <summary>
        /// Slot 4 gives "Tint" in English and "Tönung" in German. The Polish, generic Portuguese
        /// and Simplified Chinese tables also hold "Tint" here.
        /// </summary>
        public static string ParamTitle_Tint_24FDA80BF8C04835B450C4456D874896 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[4];
            }
        }
        /// <summary>
        /// Reads slot 5, which holds "Details" in English and German. It is a separate slot from
        /// 25, which holds the longer sentence about image details.
        /// </summary>
        public static string Button_ImageDetails_403BCE0BF239448797AC1D0A7B9381D0 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[5];
            }
        }
        /// <summary>
        /// Slot 6: "Input device" in English, "Eingabegerät" in German and "入力装置" in Japanese.
        /// </summary>
        public static string Standard_InputDevice_AA0D180C082841DEB482CE1C4B36C479 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[6];
            }
        }
        /// <summary>
        /// Slot 7 holds a full sentence, "The chosen stabilization-options require a re-analysis of
        /// the video." in English. Slot 57 holds the related sentence about analyzing the video
        /// first.
        /// </summary>
        public static string Status_ReAnalyseVideo_4A1EF90E3E2F409EA349F38A0342CCA6 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[7];
            }
        }
        /// <summary>
        /// Slot 8 is the sentence about saving the viewed image as a JPEG file. The short label
        /// "Snapshot" is a different slot, 90.
        /// </summary>
        public static string ToolTip_Snapshot_5E271F10D78340FEAD26F6F61E9EA5BB {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[8];
            }
        }
        /// <summary>
        /// Reads slot 9: "Shift" in English, "Verschiebung" in German and "シフト" in Japanese.
        /// </summary>
        public static string Param_Shift_E208841256BA4CAFBA54135653665B68 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[9];
            }
        }
        /// <summary>
        /// Slot 10: "Timeline" in English, "Zeitleiste" in German and "?10?" with placeholders.
        /// </summary>
        public static string Standard_Timeline_3C586613EB7B4B3B91084C4C57907621 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[10];
            }
        }
        /// <summary>
        /// Slot 11 holds "OK" in English but "Ok" in German, so the casing of the returned text
        /// depends on the table chosen. The Simplified Chinese table gives "确定".
        /// </summary>
        public static string Standard_OK_4B30E11389C74079AD88185F4EF21BAC {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[11];
            }
        }
        /// <summary>
        /// Slot 12 is the short label "Deactivate". The sentence about deactivating the brightness
        /// and contrast enhancer is slot 115.
        /// </summary>
        public static string Button_Deactivate_98C93815431841B9A456FA72C997ADE7 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[12];
            }
        }
        /// <summary>
        /// Slot 13: "Clear" in English. German has "Löschen" both here and in slot 53, yet each
        /// property still reads only its own index.
        /// </summary>
        public static string Button_Clear_6546011913A94C1B9EC6E0E15CB2B3AA {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[13];
            }
        }
        /// <summary>
        /// Reads slot 14, "Cold" in English and "Kalt" in German. Its counterpart "Warm" is slot
        /// 68.
        /// </summary>
        public static string Title_LooksCold_2FA2B119B10E4353A0EBB2F67B945FF4 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[14];
            }
        }
        /// <summary>
        /// Slot 15 is the short "Analyze Video" label. The longer prompt "Click here to analyze the
        /// video" is slot 83.
        /// </summary>
        public static string Button_AnalyzeVideo_03949C1ADCA44ABFA4A66AF817F34BE5 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[15];
            }
        }
        /// <summary>
        /// Slot 16: "Rolling-Shutter Compensation" in English and "Rolling-Shutter Korrektur" in
        /// German.
        /// </summary>
        public static string Standard_RollingShutterCompenstation_171D851B1CD44D7FA5CF7F5EAAC1FE4B {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[16];
            }
        }
        /// <summary>
        /// Reads slot 17: "Print" in English and "Drucken" in German. The print preview label is a
        /// separate slot, 79.
        /// </summary>
        public static string Button_Print_C06A6F1DF38942ED915DCE47B534658F {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[17];
            }
        }
        /// <summary>
        /// Slot 18: "Split Toning" in English and "Geteilte Färbung" in German.
        /// </summary>
        public static string ParamTitle_SplitToning_BE2F651EF18844A6B626C6C2054308F5 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[18];
            }
        }
        /// <summary>
        /// Slot 19: "Brightness Balancing" in English, "Helligkeitsausgleich" in German and "?19?"
        /// with placeholders.
        /// </summary>
        public static string Param_BrightnessBalancing_E18CAA23448A40BD9E375EF4E367C2B8 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[19];
            }
        }
        /// <summary>
        /// Reads slot 20, "Tune" in English and "Stimmung" in German.
        /// </summary>
        public static string ParamTitle_Tune_F230B12685B544B39BF616E60FC12330 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[20];
            }
        }
        /// <summary>
        /// Slot 21 holds "Blacks" in English and "Schwarze" in German. The opposite end, "Whites",
        /// is slot 66.
        /// </summary>
        public static string Param_Black_3940C8262B5B4482A7092C63B3C9D2BD {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[21];
            }
        }
        /// <summary>
        /// Slot 22 reads "Information" in English. Slot 74 holds the same English word but is read
        /// by Title_Information, so the two can be translated apart.
        /// </summary>
        public static string Standard_Information_48E4A228109549079B216C24235CDBCB {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[22];
            }
        }
        /// <summary>
        /// Slot 23: "Border" in English and "Rand" in German. Param_Border reads slot 124 instead.
        /// </summary>
        public static string Standard_Border_CA9F5629F9244B89B25522DD172C1F99 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[23];
            }
        }
        /// <summary>
        /// Slot 24 is the counter-clockwise rotation text, "Rotate 90° CCW" in English. The
        /// clockwise one is slot 121.
        /// </summary>
        public static string ToolTip_Rotate90CCW_362EF02E16874E11A483960F45478D8C {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[24];
            }
        }
        /// <summary>
        /// Reads slot 25, the sentence "Image details are enhanced by computer techniques." in
        /// English. The short "Details" label is slot 5.
        /// </summary>
        public static string ToolTip_ImageDetails_E542F82F85AE435A8873F3325284E8FC {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[25];
            }
        }
        /// <summary>
        /// Slot 26: "Lights" in English and "Lichter" in German.
        /// </summary>
        public static string Param_Lights_9E2AAC31BDC445B398C03C8F55D354A0 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[26];
            }
        }
        /// <summary>
        /// Slot 27: "Error" in English, "Fehler" in German and "エラー" in Japanese.
        /// </summary>
        public static string Title_Error_7866AE3950D24762939DF1163877635E {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[27];
            }
        }
        /// <summary>
        /// Reads slot 28: "Resolution" in English and "Auflösung" in German.
        /// </summary>
        public static string Standard_Resolution_0A42003AF8CC4661A4DF75D606C6F79D {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[28];
            }
        }
        /// <summary>
        /// Slot 29: "Dynamics" in English and "Dynamik" in German.
        /// </summary>
        public static string Standard_Dynamics_AE36253D2CB34F70AC5ED661EBF61E0F {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[29];
            }
        }
        /// <summary>
        /// Slot 30: "Share Media" in English and "Medien teilen" in German.
        /// </summary>
        public static string Title_ShareMedia_BF5C563E3DAB4554B37FB4298AD22A3F {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[30];
            }
        }
        /// <summary>
        /// Reads slot 31: "Angle" in English and "Winkel" in German.
        /// </summary>
        public static string Param_Angle_415C963E6D8147D28BA9527A7C42E799 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[31];
            }
        }
        /// <summary>
        /// Slot 32: "Reflect" in English, "Spiegeln" in German and "?32?" with placeholders.
        /// </summary>
        public static string Combobox_Reflect_F5996D432D684876BA2470DE22CFD2F4 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[32];
            }
        }
        /// <summary>
        /// Slot 33: "Denoise / Sharpen" in English and "Entrauschen / Schärfen" in German.
        /// </summary>
        public static string ParamTitle_DenoiseSharpen_2F16B44324904222A77DFE1608522782 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[33];
            }
        }
        /// <summary>
        /// Slot 34 is two paragraphs. In English, "Remove a color cast." is followed by "\r\n\r\n"
        /// and the pipette hint, so callers receive embedded CR-LF pairs in the string.
        /// </summary>
        public static string ToolTip_WhiteBalancePipette_87C22F466769437F89409AC7CB30C477 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[34];
            }
        }
        /// <summary>
        /// Reads slot 35: "Setup" in English and "Einrichten" in German.
        /// </summary>
        public static string Title_Setup_A5FD194BDA6F451A8676689EB4E9F9D5 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[35];
            }
        }
        /// <summary>
        /// Slot 36: "Tone Curve" in English and "Tonwertkurve" in German.
        /// </summary>
        public static string ParamTitle_ToneCurve_7AB31A4B6FB44F97A9C1A0BAEF860015 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[36];
            }
        }
        /// <summary>
        /// Slot 37 covers only the selected media-bin items, "Analyze All Selected Media-Bin Items"
        /// in English. Analyzing all media is slot 69.
        /// </summary>
        public static string ToolTip_AnalyzeAllCheckedMedia_4D4BD750C06E4D9AB542B041D526C105 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[37];
            }
        }
        /// <summary>
        /// Slot 38: "Noise reduction" in English and "Rauschunterdrückung" in German.
        /// </summary>
        public static string Standard_NoiseReduction_D3B7C652D90541B29FDD42C65691B29B {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[38];
            }
        }
        /// <summary>
        /// Reads slot 39: "Contrast" in English and "Kontrast" in German and Polish.
        /// </summary>
        public static string Param_Contrast_BC1632530A2A4A61AB2E19DD41E810A9 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[39];
            }
        }
        /// <summary>
        /// Slot 40: "Effects" in English and "Effekte" in German.
        /// </summary>
        public static string Standard_Effects_AD78B756754F41FEAAAF8EDBECBE3ADC {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[40];
            }
        }
        /// <summary>
        /// Slot 41 is "Source Media" in English. Its counterpart, "Target Media", is slot 109.
        /// </summary>
        public static string Standard_SourceMedia_C29D1A5AACA34F088AAAE66367DCFD30 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[41];
            }
        }
        /// <summary>
        /// Slot 42: "Layout" in English and German, "Disposition" in French.
        /// </summary>
        public static string ParamTitle_Layout_9871325A666B4BAF8EB6763D57808FF1 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[42];
            }
        }
        /// <summary>
        /// Reads slot 43: "Presets" in English and "Vorlagen" in German.
        /// </summary>
        public static string Standard_Presets_F8BF455BCDED4B7A925DF6C37B4186E7 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[43];
            }
        }
        /// <summary>
        /// Slot 44 is the single word "Enhancer". The plural "Color Enhancers" labels are slots 2
        /// and 92.
        /// </summary>
        public static string ParamTitle_Enhancer_45D24A5D5E9545E3BEDA75E3742152DC {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[44];
            }
        }
        /// <summary>
        /// Slot 45 is the short "Magnifier" label. The two-paragraph explanation of the magnifier
        /// is slot 63.
        /// </summary>
        public static string Button_Magnifier_11228E5F772340E68FB1A7B497941D9C {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[45];
            }
        }
        /// <summary>
        /// Slot 46: "Camera" in English and "Kamera" in German. "Camera Optics" is slot 119.
        /// </summary>
        public static string Title_Camera_5F4B0E615D534247AF8F851E7FB61B70 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[46];
            }
        }
        /// <summary>
        /// Slot 47: "Project autosave" in English and "Projekt auto. speichern" in German.
        /// </summary>
        public static string Standard_ProjectAutosave_C6911F6328CA44C9B8BAE2F3470CDA21 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[47];
            }
        }
        /// <summary>
        /// Reads slot 48. This is "Logging" in English and in several other tables, and
        /// "Protokollierung" in German.
        /// </summary>
        public static string Standard_Logging_27A92865583F4171AF9DCC17866C5481 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[48];
            }
        }
        /// <summary>
        /// Slot 49: "All" in English and "Alle" in German.
        /// </summary>
        public static string Standard_All_D8EA5B65003B44BD971652C20725D398 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[49];
            }
        }
        /// <summary>
        /// Slot 50: "Shadows" in English and "Tiefen" in German.
        /// </summary>
        public static string Param_Shadows_50857D6553584A2AB3ADA4B70D297F01 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[50];
            }
        }
        /// <summary>
        /// Reads slot 51: "Intrinsic properties" in English and "Intrinsische Eigenschaften" in
        /// German.
        /// </summary>
        public static string Title_IntrinsicProperties_233F7F66D1614D6A87774368ED2A6BB0 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[51];
            }
        }
        /// <summary>
        /// Slot 52: "Scale" in English and "Skalierung" in German.
        /// </summary>
        public static string Param_Scale_FF8B1F6A07D54D0E9C48CA7D0F3EBB14 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[52];
            }
        }
        /// <summary>
        /// Slot 53: "Delete" in English. German has "Löschen" here, the same word as in slot 13.
        /// </summary>
        public static string Button_Delete_5A98CA6B52E24839B53E74944C5EE1C3 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[53];
            }
        }
        /// <summary>
        /// Slot 54: "Smoothing" in English and "Glättung" in German.
        /// </summary>
        public static string Standard_Smoothing_CCE78A6C63F54FAD8DF5BA400FC95720 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[54];
            }
        }
        /// <summary>
        /// Reads slot 55, "Output Media-Bin" in English. The plain "Media Bin" title is slot 70.
        /// </summary>
        public static string Title_ExportsBin_F736156DAA4E4E04AF160F3566A51C1E {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[55];
            }
        }
        /// <summary>
        /// Slot 56: "Channel" in English and "Kanal" in German.
        /// </summary>
        public static string ParamTitle_Channel_F8ECAB6E71194D9DA96FBBEC5575E0D9 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[56];
            }
        }
        /// <summary>
        /// Slot 57 is a full sentence saying that the video must be analyzed before stabilization.
        /// Slot 7 is the re-analysis sentence.
        /// </summary>
        public static string Status_VideoMustAnalyzed_C53ECA6E0AD0444B99B02F9525AAAE90 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[57];
            }
        }
        /// <summary>
        /// Slot 58: "Center" in English and "Zentrum" in German.
        /// </summary>
        public static string Param_Center_22E7366F8A6A43AB90773E2D6E8EDEAD {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[58];
            }
        }
        /// <summary>
        /// Reads slot 59: "Histogram" in English and "Histogramm" in German.
        /// </summary>
        public static string Standard_Histogram_46441B742C0748DC903EACEEB1AAD3D6 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[59];
            }
        }
        /// <summary>
        /// Slot 60: "Tools" in English and "Werkzeuge" in German.
        /// </summary>
        public static string Standard_Tools_4228E5758EB445AB96855695B8A201A1 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[60];
            }
        }
        /// <summary>
        /// Slot 61: "White Balance" in English and "Weißabgleich" in German.
        /// </summary>
        public static string Param_WhiteBalance_4953A976CD22459E9444D0ADB3A3448B {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[61];
            }
        }
        /// <summary>
        /// Reads slot 62: "Exposure" in English and "Belichtung" in German.
        /// </summary>
        public static string Param_Exposure_3F528B7952504406A8D10FF55431AE7B {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[62];
            }
        }
        /// <summary>
        /// Slot 63 holds two paragraphs separated by "\r\n\r\n": the magnifier description and how
        /// the mouse controls it.
        /// </summary>
        public static string ToolTip_Magnifier_8811298116A54BCFA6A50D8C0CCE5202 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[63];
            }
        }
        /// <summary>
        /// Slot 64: "Color" in English and "Farbe" in German. Param_Color reads the separate slot
        /// 95.
        /// </summary>
        public static string ParamTitle_Color_54C504824DCE441AA9B90A0411635189 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[64];
            }
        }
        /// <summary>
        /// Slot 65: "Rotation" in English and German, "Rotazione" in Italian.
        /// </summary>
        public static string Param_Rotation_ADBA798267784DB386E41BA2977D8180 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[65];
            }
        }
        /// <summary>
        /// Reads slot 66: "Whites" in English and "Weiße" in German.
        /// </summary>
        public static string Param_White_5E271685FF134AD7B9867C20A69813D3 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[66];
            }
        }
        /// <summary>
        /// Slot 67: "Description" in English and "Beschreibung" in German.
        /// </summary>
        public static string Standard_Description_A21C6B8BFDA0431E8C6417E5EB193575 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[67];
            }
        }
        /// <summary>
        /// Slot 68: "Warm" in English and German, the counterpart of slot 14.
        /// </summary>
        public static string Title_LooksWarm_A044758B04964CCA9E0062519812D0C5 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[68];
            }
        }
        /// <summary>
        /// Slot 69: "Analyze All Media" in English and "Alle Medien analysieren" in German.
        /// </summary>
        public static string Button_AnalyzeAllMedia_9728938DCA9B41FDA5A397BCA13ADDE4 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[69];
            }
        }
        /// <summary>
        /// Reads slot 70: "Media Bin" in English and "Medienablage" in German.
        /// </summary>
        public static string Title_MediaBin_FF358E8E9DAC4F2C9541E213EE7EE090 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[70];
            }
        }
        /// <summary>
        /// Slot 71: "Help" in English and "Hilfe" in German.
        /// </summary>
        public static string Standard_Help_557C739018B64810918AE328E55344FA {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[71];
            }
        }
        /// <summary>
        /// Slot 72: "Tutorial" in English and German, "Tutoriel" in French.
        /// </summary>
        public static string Standard_Tutorial_7D0C4D95AE424E3AA287076291C550AA {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[72];
            }
        }
        /// <summary>
        /// Reads slot 73: "Workspace" in English and "Arbeitsplatz" in German.
        /// </summary>
        public static string Standard_Workspace_166069968792402A96F1BCFCC05E7380 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[73];
            }
        }
        /// <summary>
        /// Slot 74: "Information" in English and German. It is kept separate from slot 22 so that
        /// this title can be reworded on its own.
        /// </summary>
        public static string Title_Information_58C9BE9A8F304891AFA16494DC05C8D8 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[74];
            }
        }
        /// <summary>
        /// Slot 75: "Vignetting" in English and "Vignettierung" in German.
        /// </summary>
        public static string ParamTitle_Vignette_4433389B16CC4B21B1DED4EA9E3130A8 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[75];
            }
        }
        /// <summary>
        /// Slot 76 is the sentence for the stronger enhancer setting. The plain activate sentence
        /// is slot 81 and the deactivate one is slot 115.
        /// </summary>
        public static string ToolTip_ActivateStrongerColorEnhancer_AFC0C39B0CC14DC1827BAF406F660B05 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[76];
            }
        }
        /// <summary>
        /// Reads slot 77: "Reset" in English and "Zurücksetzen" in German.
        /// </summary>
        public static string Standard_Reset_83D71C9C2DB84826A215D37A87233CF7 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[77];
            }
        }
        /// <summary>
        /// Slot 78: "Spot Size" in English and "Spot-Größe" in German.
        /// </summary>
        public static string Param_SpotSize_D909E09CA84E480B8F8B991EE7974D4A {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[78];
            }
        }
        /// <summary>
        /// Slot 79 reads "Druckvorschau" in German. Several tables hold the English entry of this
        /// slot unchanged.
        /// </summary>
        public static string Button_PrintPreview_C0EF4F9E023C44778F773F7F2E281146 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[79];
            }
        }
        /// <summary>
        /// Reads slot 80: "Project Settings" in English and "Projekteinstellungen" in German.
        /// </summary>
        public static string Standard_ProjectSettings_37C81F9F1B0649D1AC555DF592153337 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[80];
            }
        }
        /// <summary>
        /// Slot 81 is the sentence saying that activation turns on the brightness and contrast
        /// enhancer for better looking images.
        /// </summary>
        public static string ToolTip_ActivateColorEnhancer_125DBE9F593D40D8B049CCC3CE82B6D5 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[81];
            }
        }
        /// <summary>
        /// Slot 82: "Displayed image" in English and "Angezeigtes Bild" in German.
        /// </summary>
        public static string Title_DisplayedImage_38BE73A187274990BCC5FA159B82CF68 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[82];
            }
        }
        /// <summary>
        /// Reads slot 83: "Click here to analyze the video" in English and "Klicken Sie hier, um
        /// das Video zu analysieren" in German.
        /// </summary>
        public static string Button_ClickToAnalyzeVideo_0195E2A4162B46D8B004D89639C4B6CD {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[83];
            }
        }
        /// <summary>
        /// Slot 84: "Color Shift" in English and "Farbverschiebung" in German.
        /// </summary>
        public static string Param_ColorShift_67C643A7DF7D4F02B271877089093661 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[84];
            }
        }
        /// <summary>
        /// Slot 85: "Options" in English and "Optionen" in German.
        /// </summary>
        public static string Standard_Options_0C7662A76D984FFDB70957861DB1B028 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[85];
            }
        }
        /// <summary>
        /// Reads slot 86: "Armatures" in English and "Armaturen" in German.
        /// </summary>
        public static string Standard_Armatures_162B01A8C58F4F25825D352475F722D5 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[86];
            }
        }
        /// <summary>
        /// Slot 87: "View Mode" in English and "Ansicht" in German.
        /// </summary>
        public static string Title_ViewMode_C132DBAB88844B24A750E26902D98786 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[87];
            }
        }
        /// <summary>
        /// Slot 88 is the longest entry. Its three paragraphs are joined by "\r\n\r\n" and explain
        /// that GPU acceleration is unavailable and the CPU does the calculations instead.
        /// </summary>
        public static string Dialog_NoGpu_35C26AAD21B04674A2D1C6B204916368 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[88];
            }
        }
        /// <summary>
        /// Slot 89: "Saturation" in English and "Sättigung" in German.
        /// </summary>
        public static string Param_Saturation_1F3ABEAD78224E679DC1BD6CAC2B1240 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[89];
            }
        }
        /// <summary>
        /// Reads slot 90: "Snapshot" in English and "Schnappschuss" in German. The sentence about
        /// saving a JPEG file is slot 8.
        /// </summary>
        public static string Button_Snapshot_F91DE3AD6DE24A7CB14BA24810032007 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[90];
            }
        }
        /// <summary>
        /// Slot 91: "Brightness" in English and "Helligkeit" in German.
        /// </summary>
        public static string Param_Brightness_9DBB18AF87124D46B79BBBA25EF5A84D {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[91];
            }
        }
        /// <summary>
        /// Slot 92 reads "Améliorateurs de couleur" in French and "カラーエンハンサー" in Japanese, matching
        /// slot 2 in both tables.
        /// </summary>
        public static string ParamTitle_ColorEnhancers_009E42B3C324426FBD581F0FBE4F558E {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[92];
            }
        }
        /// <summary>
        /// Slot 93: "Replicate" in English and "Wiederholen" in German.
        /// </summary>
        public static string Combobox_Replicate_8A92CCB4AEB54B5092A3753160B35BF9 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[93];
            }
        }
        /// <summary>
        /// Reads slot 94: "Aspect Ratio" in English and "Seitenverhältnis" in German.
        /// </summary>
        public static string Param_AspectRatio_93AB1FB57A694BB98A037F172C03E411 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[94];
            }
        }
        /// <summary>
        /// Index 95 is a separate entry from index 64 (ParamTitle_Color), even where the wording is
        /// the same.
        /// </summary>
        public static string Param_Color_1A5D03B6616D4F28AC04828841F4A00A {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                // In placeholder mode this returns "?95?" while ParamTitle_Color returns "?64?",
                // which tells the two apart on screen.
                return TextArray[95];
            }
        }
        /// <summary>
        /// Slot 96: "Basic colors" in English and "Grundfarben" in German.
        /// </summary>
        public static string ParamTitle_BasicColors_B3DAEEB6B1DC44E1A934421BF700E321 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[96];
            }
        }
        /// <summary>
        /// Slot 97: "Basics" in English and "Grundwerte" in German. Standard_Basics reads slot 123.
        /// </summary>
        public static string ParamTitle_BasicValues_15C34ABBEA1F4B63845AD08933459618 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[97];
            }
        }
        /// <summary>
        /// Reads slot 98: "Darkening" in English and "Verdunklung" in German.
        /// </summary>
        public static string Param_Darkening_C0B958BB00334D9E9280BFFC25D84ED3 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[98];
            }
        }
        /// <summary>
        /// Slot 99: "Solid" in English and "Solide" in German.
        /// </summary>
        public static string Combobox_Solid_8D8650BDBA644688A6DE9E6B52DBB250 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[99];
            }
        }
        /// <summary>
        /// Slot 100: "Export Media" in English and "Medium exportieren" in German. The shorter
        /// "Export" is slot 114.
        /// </summary>
        public static string Title_ExportMedia_727B66BDE3A840EDBB4D7055384B8828 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[100];
            }
        }
        /// <summary>
        /// Slot 101: "Bottom" in English and "Unten" in German.
        /// </summary>
        public static string Standard_Bottom_8C32A3C6C87D4B318A8CF48A10995389 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[101];
            }
        }
        /// <summary>
        /// Reads slot 102: "Video" in English and German, "Vídeo" in Spanish.
        /// </summary>
        public static string Status_Video_60FC82C9018647CDABE68F0E2D490F1B {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[102];
            }
        }
        /// <summary>
        /// Slot 103: "Project" in English and "Projekt" in German.
        /// </summary>
        public static string Standard_Project_6579A3CF10694AB8AF7183CF3841A230 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[103];
            }
        }
        /// <summary>
        /// Slot 104: "Midtone" in English and "Mittelton" in German.
        /// </summary>
        public static string Param_Midtone_64F707D0501341D48473D0C999131F59 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[104];
            }
        }
        /// <summary>
        /// Reads slot 105: "Activate" in English and "Aktivieren" in German. "Deactivate" is slot
        /// 12.
        /// </summary>
        public static string Button_Activate_8DEA67D1E4464A17A44699485EC8EA31 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[105];
            }
        }
        /// <summary>
        /// Slot 106: "Sharpness" in English, "Schärfe" in German and "シャープネス" in Japanese.
        /// </summary>
        public static string Standard_Sharpness_45C383D1B80F487F872CE9FFAB30FEC8 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[106];
            }
        }
        /// <summary>
        /// Slot 107: "Stabilization" in English and "Stabilisierung" in German.
        /// </summary>
        public static string Title_Stabilization_7B0B18D5AE2B48BE8AE916A6E78CED7E {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[107];
            }
        }
        /// <summary>
        /// Reads slot 108: "Location" in English and "Lage" in German.
        /// </summary>
        public static string ParamTitle_Location_0E0893D5CEFA4B7DBA542F33E1E5B4FE {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[108];
            }
        }
        /// <summary>
        /// Slot 109: "Target Media" in English and "Ziel-Medium" in German.
        /// </summary>
        public static string Standard_TargetMedia_3A3537D76BD54BD591614CBB0B7617F8 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[109];
            }
        }
        /// <summary>
        /// Slot 110: "Output Optics" in English and "Ausgabeoptik" in German. The plain "Optics" is
        /// slot 118.
        /// </summary>
        public static string Title_OutputOptics_FCF9E2DA6811405CBBB2509203064E3D {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[110];
            }
        }
        /// <summary>
        /// Reads slot 111: "Media file" in English and "Mediendatei" in German.
        /// </summary>
        public static string Standard_MediaFile_9F8FB9DC1BA14EB5B8D88FCF964A1797 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[111];
            }
        }
        /// <summary>
        /// Slot 112: "Save" in English, "Speichern" in German and "保存" in Japanese.
        /// </summary>
        public static string Button_Save_37A3CBE1C41D4EE59F6C52672EEE1FFC {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[112];
            }
        }
        /// <summary>
        /// Index 113 is a separate entry from index 106 (Standard_Sharpness). The translations may
        /// differ between the two, as in the Japanese table.
        /// </summary>
        public static string Param_Sharpness_6565F4E1F626472E847841AC02FB4B19 {
            // With the German table this returns "Schärfe", the same text as slot 106. With the
            // Japanese table it returns "鮮明度".
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[113];
            }
        }
        /// <summary>
        /// Slot 114: "Export" in English and German, "Exporter" in French.
        /// </summary>
        public static string Ribbon_Export_EE10F5E582424723B7394877C93C7366 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[114];
            }
        }
        /// <summary>
        /// Slot 115 is the sentence "Deactivate brightness- and contrast-enhancer." in English.
        /// </summary>
        public static string ToolTip_DeactivateColorEnhancer_D1118BE7147C481683D92BD314B31AAB {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[115];
            }
        }
        /// <summary>
        /// Slot 116: "Diffusion" in English and German, "?116?" with placeholders.
        /// </summary>
        public static string Param_Diffusion_32C1C9E888E34C47B1A0A15074E2BF2B {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[116];
            }
        }
        /// <summary>
        /// Reads slot 117: "Spotlight" in English and "Strahler" in German.
        /// </summary>
        public static string ParamTitle_Spotlight_82D829E9F92D475C82EA9EDB301D2FBB {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[117];
            }
        }
        /// <summary>
        /// Slot 118: "Optics" in English and "Optik" in German.
        /// </summary>
        public static string ParamTitle_Optics_4C1049EB1418450FB01A81410361EF99 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[118];
            }
        }
        /// <summary>
        /// Slot 119: "Camera Optics" in English and "Kameraoptik" in German.
        /// </summary>
        public static string Title_CameraOptics_80E1ECEFA7274D87BE2794FDF458088A {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[119];
            }
        }
        /// <summary>
        /// Reads slot 120: "Intensive" in English and "Intensiv" in German.
        /// </summary>
        public static string Button_Intensive_279E5FF38E194AB68C8C182D0AFD5C8B {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[120];
            }
        }
        /// <summary>
        /// Slot 121: "Rotate 90° CW" in English and "Rotation um 90° im Uhrzeigersinn" in German.
        /// </summary>
        public static string ToolTip_Rotate90CW_DB8B95F468AA46FDBC73B0F646716BAD {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[121];
            }
        }
        /// <summary>
        /// Slot 122: "Settings" in English and "Einstellungen" in German. "Project Settings" is
        /// slot 80.
        /// </summary>
        public static string Title_Settings_EFF8F7F4404C48188C82016167BEC914 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return TextArray[122];
            }
        }
        /// <summary>
        /// Index 123 is distinct from index 97 (ParamTitle_BasicValues), which has its own wording
        /// in several languages.
        /// </summary>
        public static string Standard_Basics_B05594F8A07A4E558735C815E910CA8F {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                // With German texts this returns "Grundlagen". English returns "Basics" both here
                // and from slot 97.
                return TextArray[123];
            }
        }
        /// <summary>
        /// Index 124 repeats the wording of index 23 (Standard_Border) but is kept as its own slot.
        /// </summary>
        public static string Param_Border_1306EFF8092F4437AC320A1D1D8AC178 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                // In placeholder mode this shows "?124?", where Standard_Border shows "?23?".
                return TextArray[124];
            }
        }
        /// <summary>
        /// This is the last index, 125. It must stay below the length of 126 used by every table
        /// and by the placeholder builder.
        /// </summary>
        public static string Standard_TimeCode_F6F41AFEF0964495A907753D4C5CDC55 {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                // Returns "Time code" in English, "Zeitcode" in German and "?125?" with
                // placeholders, the highest placeholder number produced.
                return TextArray[125];
            }
        }
    }
}
