/*
 * Supplies every interface text through a read-only static property that reads one fixed slot of a
 * 128-entry string table. On the first property read, TextArray calls CreateTextArray. That method
 * compares the system's two-letter language name against a fixed list, and for Korean and Chinese
 * also the language joined with the country, and builds a fresh table for the first match. The
 * result is cached in a static field and is never replaced, so the language chosen at first use
 * holds for the rest of the process. All tables share the slot order of the English table. A
 * language with no table falls back to English, and an empty language and country pair gets
 * numbered placeholders.
 */
using System;

namespace ProdrenalinApplication
{
    /// <summary>
    /// Holds no state except the cached table, so callers read the properties directly and never
    /// create or pass an instance.
    /// </summary>
    public static partial class Localize
    {
        /// <summary>
        /// The cached table: null until TextArray is first read, then the chosen language's 128
        /// strings. Nothing here sets it back to null, so the language picked at first use stays in
        /// effect even if the system language changes later.
        /// </summary>
        private static string[] mTextArray;

        /// <summary>
        /// Picks one table through a first-match chain of case-insensitive comparisons and returns
        /// it. Every branch ends in a table builder, so the result is never null, and TextArray
        /// relies on that to avoid building the table again.
        /// </summary>
        private static string[] CreateTextArray()
        {
            // The language and country names come from an external Localize helper, which is a
            // different type from this class despite the shared name. Only these two values decide
            // the table; the thread's current culture is not consulted.
            string uLanguageCode = melveLia.pSystemClr.Localize.TwoLetterLanguageName;
            string uLocation1 = melveLia.pSystemClr.Localize.TwoLetterCountryName;
            // Joins language and country for the three region-specific checks. For example, "zh"
            // and "TW" give "zhTW", which matches "zhtw" because the comparison ignores case. If
            // both names are null, the concatenation yields an empty string rather than null.
            string uLanguageCode_ = uLanguageCode + uLocation1;
            // These three codes include a country part, so they are compared against the joined
            // string, never against the bare language name.
            string uLanguageCodekokr_ = "kokr";
            string uLanguageCodezhtw_ = "zhtw";
            string uLanguageCodezhcn_ = "zhcn";
            // The bare two-letter codes are compared against the language name alone. "nn" and
            // "nb" sit beside "no" so that all three can reach the same Norwegian table.
            string uLanguageCodeen = "en";
            string uLanguageCodede = "de";
            string uLanguageCodees = "es";
            string uLanguageCodenl = "nl";
            string uLanguageCodepl = "pl";
            string uLanguageCodefr = "fr";
            string uLanguageCodeit = "it";
            string uLanguageCodept = "pt";
            string uLanguageCodeja = "ja";
            string uLanguageCodeko = "ko";
            string uLanguageCodezh = "zh";
            string uLanguageCodetr = "tr";
            string uLanguageCoderu = "ru";
            string uLanguageCodesv = "sv";
            string uLanguageCodeno = "no";
            string uLanguageCodenn = "nn";
            string uLanguageCodenb = "nb";
            string uLanguageCodeda = "da";
            string uLanguageCodefi = "fi";

            // The joined checks must come before the bare checks. If the bare "zh" check ran
            // first, "zh" with "TW" would get the Simplified Chinese table instead of the
            // Traditional one. InvariantCultureIgnoreCase makes the case folding independent of
            // the current culture.
            if (String.Equals(uLanguageCode_,uLanguageCodekokr_, StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_kokr();
            // Only the exact pair zh and TW reaches the Traditional Chinese table. Other Chinese
            // regions fall through to the bare "zh" check further down.
            if (String.Equals(uLanguageCode_,uLanguageCodezhtw_, StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_zhtw();
            // The pair zh and CN lands here. Chinese with any other country not matched above
            // still reaches the same table at the bare "zh" check.
            if (String.Equals(uLanguageCode_,uLanguageCodezhcn_, StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_zhcn();
            // English is matched explicitly even though it is also the final fallback; both paths
            // return the same table.
            if (String.Equals(uLanguageCode,uLanguageCodeen, StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_en();
            // From here on only the bare language is compared, so the country is ignored: "de"
            // with "AT" or "CH" still gets the German table.
            if (String.Equals(uLanguageCode,uLanguageCodede, StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_de();
            if (String.Equals(uLanguageCode,uLanguageCodees, StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_es();
            if (String.Equals(uLanguageCode,uLanguageCodenl, StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_nl();
            if (String.Equals(uLanguageCode,uLanguageCodepl, StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_pl();
            if (String.Equals(uLanguageCode,uLanguageCodefr, StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_fr();
            if (String.Equals(uLanguageCode,uLanguageCodeit, StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_it();
            // A single Portuguese table serves every country, because the country part is not
            // compared.
            if (String.Equals(uLanguageCode,uLanguageCodept, StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_pt();
            if (String.Equals(uLanguageCode,uLanguageCodeja, StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_ja();
            // Korean with any country other than KR misses the joined check above and is caught
            // here. For example, "ko" with "US" still gets the Korean table.
            if (String.Equals(uLanguageCode,uLanguageCodeko, StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_kokr();
            // Catches Chinese with any country except TW and CN. For example, "zh" with "HK" gives
            // "zhHK", which fails all three joined checks and then gets the Simplified table here.
            if (String.Equals(uLanguageCode,uLanguageCodezh, StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_zhcn();
            if (String.Equals(uLanguageCode,uLanguageCodetr, StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_tr();
            if (String.Equals(uLanguageCode,uLanguageCoderu, StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_ru();
            if (String.Equals(uLanguageCode,uLanguageCodesv, StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_sv();
            // "no", "nn" and "nb" all return the same Norwegian table, so the three checks only
            // widen which language names reach it.
            if (String.Equals(uLanguageCode,uLanguageCodeno, StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_no();
            if (String.Equals(uLanguageCode,uLanguageCodenn, StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_no();
            if (String.Equals(uLanguageCode,uLanguageCodenb, StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_no();
            if (String.Equals(uLanguageCode,uLanguageCodeda, StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_da();
            if (String.Equals(uLanguageCode,uLanguageCodefi, StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_fi();
            // This test is reached only after no language matched, and it passes only when both
            // names were null or empty. A language that is empty while the country is set, such as
            // "" with "US", gives "US" and falls through to English instead.
            if (String.IsNullOrEmpty(uLanguageCode_)) return CreateTextArray_NULL();

            // Fallback for every other language: "cs", for example, matches nothing above and gets
            // the English table.
            return CreateTextArray_en ();
        }

        /// <summary>
        /// The English table, returned for "en" and as the fallback for every language without its
        /// own table. Its order defines what each slot means: slot 0 is "Extras" and slot 127 is
        /// "Time code". Every other table lists its translations in the same positions.
        /// </summary>
        private static string[] CreateTextArray_en ()
        {
// Allocates a new 128-element array on every call. TextArray keeps the first result, so later
// property reads reuse it. Slots 34, 63 and 89 hold multi-line texts whose paragraphs are split by
// "\r\n\r\n" followed by six spaces, and that layout reaches any control showing them.
return
new string[]
{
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
"Video analyzing", 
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
"Remove a color cast.\r\n\r\n      Take the pipette and pick the color, which to be white.", 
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
"Image Magnifier at the mouse position.\r\n\r\n      Controlled by the mouse wheel, mouse buttons and mouse movement.", 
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
"User Interface", 
"Information", 
"Vignetting", 
"Boosts the brightness- and contrast enhancer for stronger looking images.", 
"Reset", 
"Spot Size", 
"Print preview", 
"Project Settings", 
"Activates the brightness and contrast enhancer for better looking images.", 
"Displayed image", 
"Click here to analyze the video", 
"Color Shift", 
"Options", 
"Armatures", 
"Camera Profile", 
"The hardware acceleration (\"GPU\") of your graphics card is not available.\r\n\r\n      If the GPU is available, renderings can be performed more rapidly and therefore in considerably more detail. However, since the GPU is not available, calculations are slower, but are also mainly carried out less precise by the main processor (\"CPU\") of your computer.\r\n\r\n      The program can therefore be used by only using the CPU, but results are slower and somewhat limited in quality in the calculation.", 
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
"Analysis is required", 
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
"Time code"};
}
        /// <summary>
        /// The German table, reached only when the bare language is "de", whatever the country.
        /// Some German entries repeat: slots 13 and 53 are both "Löschen", and slots 23 and 126 are
        /// both "Rand".
        /// </summary>
        private static string[] CreateTextArray_de ()
        {
// Follows the English slot order exactly. Slot 98 is "Grundwerte" and slot 125 is "Grundlagen", so
// the two English "Basics" entries read differently in German.
return
new string[]
{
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
"Videoanalyse", 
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
"Farbstich entfernen.\r\n\r\n      Mit der Pipette die Farbe auswählen, die weiß werden soll.", 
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
"Bild-Lupe an der Mausposition.\r\n\r\n      Wird durch das Mausrad, Maustasten und die Mausbewegung gesteuert.", 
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
"Benutzeroberfläche", 
"Information", 
"Vignettierung", 
"Helligkeits- und Kontrastverstärkung für stärker wirkende Bilder.", 
"Zurücksetzen", 
"Spot-Größe", 
"Druckvorschau", 
"Projekteinstellungen", 
"Aktiviert die Helligkeits- und Kontrastverstärkung für besser aussehende Bilder.", 
"Angezeigtes Bild", 
"Klicken Sie hier, um das Video zu analysieren", 
"Farbverschiebung", 
"Optionen", 
"Armaturen", 
"Kameraprofil", 
"Die Hardwarebeschleunigung (\"GPU\") Ihrer Grafikkarte steht nicht zur Verfügung.\r\n\r\n      Steht die GPU zur Verfügung können Berechnungen schneller und somit deutlich detaillierter durchgeführt werden. Da die GPU aber nicht vorhanden ist, werden Berechnungen langsamer, aber vor allem auch weniger präzise mit dem Hauptprozessor (\"CPU\") Ihres Rechners durchgeführt.\r\n\r\n      Somit kann mit alleiniger Nutzung der CPU das Programm zwar angewendet werden, aber die Ergebnisse sind in der Berechnung langsamer und in der Qualität etwas eingeschränkt.", 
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
"Analyse ist erforderlich", 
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
"Zeitcode"};
}
        /// <summary>
        /// The Spanish table, reached by the bare "es" code in any country. Slot 11 reads "Ok"
        /// where English has "OK", and slot 102 reads "Final".
        /// </summary>
        private static string[] CreateTextArray_es ()
        {
// A new array is built per call and holds the 128 entries in the shared slot order. The GPU notice
// in slot 89 keeps the escaped quotes around "GPU" and "CPU", as the English version does.
return
new string[]
{
"Extras", 
"Iniciar", 
"Mejoradores de color", 
"Cancelar", 
"Tinte", 
"Detalles", 
"Dispositivo de entrada", 
"Las opciones de estabilización seleccionadas requieren un nuevo análisis del vídeo.", 
"Guarda la imagen de visualización actual como archivo JPEG.", 
"Desplazamiento", 
"Línea de tiempo", 
"Ok", 
"Desactivar", 
"Limpiar", 
"Frío", 
"Análisis de vídeo", 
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
"Eliminar un tono de color.\r\n\r\n      En la pipeta, elija el color que desea que sea blanco.", 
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
"Registro", 
"Todo", 
"Sombras", 
"Propiedades intrínsecas", 
"Escala", 
"Borrar", 
"Smoothing", 
"Carpeta de salida", 
"Canal", 
"Para realizar la estabilización de video, primero se tiene que analizar el video.", 
"Centro", 
"Histograma", 
"Herramientas", 
"Balance de blancos", 
"Exposición", 
"Ampliador de imagen en la posición del ratón.\r\n\r\n      Controlado por la rueda, los botones y el movimiento del ratón.", 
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
"Interfaz del usuario", 
"Información", 
"Viñeteado", 
"Impulsa el mejorador de brillo y contraste para conseguir imágenes de aspecto más fuerte.", 
"Restablecer", 
"Tamaño de foco", 
"Vista previa de impresión", 
"Configuración del proyecto", 
"Activa el mejorador de brillo y contraste para obtener imágenes de mejor apariencia.", 
"Imagen mostrada", 
"Haga clic aquí para analizar el vídeo", 
"Desplazamiento de color", 
"Opciones", 
"Armaduras", 
"Perfil de cámara", 
"La aceleración de hardware (\"GPU\") de la tarjeta gráfica no está disponible.\r\n\r\n      Si GPU está disponible, los procesamientos se pueden realizar con mayor rapidez y, en consecuencia, con mucho más detalle. Sin embargo, como GPU no está disponible, los cálculos son más lentos, pero también se llevan a cabo con menor precisión por parte del procesador principal (\"CPU\") del equipo.\r\n\r\n      Por tanto, el programa puede usarse utilizando únicamente la CPU, pero los resultados son más lentos y presentan una calidad en los cálculos algo limitada.", 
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
"Se requiere análisis", 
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
"Fundamentos", 
"Borde", 
"Código de tiempo"};
}
        /// <summary>
        /// The Dutch table, reached by the bare "nl" code. Slot 49 is the lowercase "alle", while
        /// the other tables capitalise this word.
        /// </summary>
        private static string[] CreateTextArray_nl ()
        {
// Slots 34 and 63 here break their paragraphs with a single "\r\n" rather than the double break
// used in English. A layout sized for the English version may therefore show these tooltips one
// line shorter.
return
new string[]
{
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
"Videoanalyse", 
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
"Een kleurbalans verwijderen.\r\n      Neem de pipet en kies de kleur, die wit moet zijn.", 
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
"Beeldvergrootglas op de muispositie.\r\n      Gecontroleerd door het muiswiel, muisknoppen en muisbewegingen.", 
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
"Gebruikersinterface", 
"Informatie", 
"Vignettering", 
"Verhoogt de helderheid- en contrastversterker voor sterker uitziende beelden.", 
"Herstellen", 
"Spotgrootte", 
"Afdrukvoorbeeld", 
"Projectinstellingen", 
"Activeert de helderheids- en contrastverbeteraar voor mooiere beelden.", 
"Weergegeven afbeelding", 
"Klik hier om de video te analyseren", 
"Kleurverschuiving", 
"Opties", 
"Armaturen", 
"Cameraprofiel", 
"De hardwareversnelling (\"GPU\") van uw grafische kaart is niet beschikbaar.\r\n\r\n      Wanneer GPU beschikbaar is, kan de weergave sneller en daarmee gedetailleerder worden uitgevoerd. Omdat GPU niet beschikbaar is, worden berekeningen langzamer en minder precies uitgevoerd door de hoofdprocessor (\"CPU\") van uw computer.\r\n\r\n      Het programma kan met de CPU worden gebruikt, maar de resultaten zijn langzamer en de berekeningskwaliteit is lager.", 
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
"Analyse is vereist", 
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
"Basis", 
"Rand", 
"Tijdcode"};
}
        /// <summary>
        /// The Polish table, reached by the bare "pl" code. Slots 24 and 123 spell out the rotation
        /// direction in full, so these texts are much longer than "Rotate 90° CCW" and "Rotate 90°
        /// CW".
        /// </summary>
        private static string[] CreateTextArray_pl ()
        {
// Builds a fresh array in the shared 128-slot order. Each property reads its slot by index, so an
// entry added or removed here would shift every later text by one.
return
new string[]
{
"Dodatki", 
"Start", 
"Wzmacniacze koloru", 
"Anuluj", 
"Odcień", 
"Szczegóły", 
"Urządzenie wejściowe", 
"Wybrane opcje stabilizacji wymagają ponownej analizy pliku video.", 
"Zapisuje obecnie wyświetlaną grafikę jako plik JPEG.", 
"Przesunięcie", 
"Sekwencja czasowa", 
"OK", 
"Dezaktywuj", 
"Wyczyść", 
"Zimny", 
"Analizowanie video", 
"Korekta rotacji przesłony", 
"Drukuj", 
"Dzielenie tonów", 
"Wyrównywanie jasności", 
"Strojenie", 
"Czarne", 
"Informacje", 
"Granica", 
"Obróć o 90° przeciwnie do ruchu wskazówek zegara", 
"Szczegóły obrazu są poprawiane za pomocą technik komputerowych.", 
"Światła", 
"Błąd", 
"Rozdzielczość", 
"Dynamika", 
"Share Media", 
"Kąt", 
"Odbicie", 
"Redukcja szumów / Wyostrzanie", 
"Usuń dominujący kolor.\r\n\r\n      Weź pipetę i wybierz kolor, który ma być biały.", 
"Instalacja", 
"Krzywa tonalna", 
"Analizuj wszystkie wybrane elementy w folderze Media-Bin", 
"Redukcja szumów", 
"Kontrast", 
"Efekty", 
"Źródło multimediów", 
"Układ", 
"Zestawy wstępne", 
"Wzmacniacz", 
"Lupa", 
"Kamera", 
"Automatyczne zapisywanie projektu", 
"Logowanie", 
"Wszystkie", 
"Cienie", 
"Właściwości wewnętrzne", 
"Skala", 
"Usuń", 
"Wygładzanie", 
"Kosz mediów wyjściowych", 
"Kanał", 
"Aby przeprowadzić stabilizację video, najpierw należy dokonać analizy video.", 
"Centrum", 
"Histogram", 
"Narzędzia", 
"Balans bieli", 
"Ekspozycja", 
"Powiększenie obrazu w pozycji myszy.\r\n\r\n      Kontrolowane za pomocą kółka myszy, przycisków myszy i ruchu myszy.", 
"Kolor", 
"Rotacja", 
"Białe", 
"Opis", 
"Ciepły", 
"Analizuj wszystkie media", 
"Zasób multimedialny", 
"Pomoc", 
"Tutorial", 
"Przestrzeń robocza", 
"Interfejs użytkownika", 
"Informacje", 
"Winietowanie", 
"Wzmacnia regulację jasności i kontrastu, aby uzyskać bardziej intensywne obrazy.", 
"Resetuj", 
"Rozmiar punktu", 
"Podgląd wydruku", 
"Ustawienia projektu", 
"Aktywuje wzmacniacz jasności i kontrastu dla lepiej wyglądających obrazów.", 
"Wyświetlany obraz", 
"Kliknij tutaj, aby zanalizować video", 
"Przesunięcie koloru", 
"Opcje", 
"Armatura", 
"Profil kamery", 
"Aceleracja sprzętowa (\"GPU\") karty graficznej jest niedostępna.\r\n\r\n      Jeśli GPU jest dostępne, renderowanie może być wykonane szybciej i zatem w znacznie większym szczegółowości. Jednakże, ponieważ GPU jest niedostępne, obliczenia są wolniejsze, ale główny procesor (\"CPU\") komputera wykonuje je również w mniejszej precyzji.\r\n\r\n      Program można zatem używać tylko przy użyciu CPU, ale wyniki są wolniejsze i nieco ograniczone pod względem jakości obliczeń.", 
"Nasycenie", 
"Zrzut ekranu", 
"Jasność", 
"Wzmacniacze koloru", 
"Replikuj", 
"Proporcje obrazu", 
"Kolor", 
"Kolory podstawowe", 
"Podstawy", 
"Zaciemnianie", 
"Solidny", 
"Eksportuj media", 
"Dół", 
"Video", 
"Projekt", 
"Średni odcień", 
"Aktywować", 
"Ostrość", 
"Stabilizacja", 
"Położenie", 
"Media docelowe", 
"Wymagana analiza", 
"Optyka wyjściowa", 
"Plik multimedialny", 
"Zapisz", 
"Ostrość", 
"Eksport", 
"Wyłącz wzmacniacz jasności i kontrastu.", 
"Dyfuzja", 
"Reflektor", 
"optyka", 
"Optika aparatu", 
"Intensywny", 
"Obróć o 90° zgodnie z ruchem wskazówek zegara", 
"Ustawienia", 
"Podstawy", 
"Granica", 
"Kod czasu"};
}
        /// <summary>
        /// The French table, reached by the bare "fr" code, so French in Canada, Belgium or
        /// Switzerland gets the same texts. Slot 0 is "Bonus".
        /// </summary>
        private static string[] CreateTextArray_fr ()
        {
// A sequence such as l\'image is an ordinary C# escape, so the string holds a plain apostrophe and
// no backslash. The GPU notice in slot 89 quotes the first "GPU" with « » and adds an extra line
// break after its second sentence.
return
new string[]
{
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
"Analyse vidéo", 
"Correction rolling-shutter", 
"Imprimer", 
"Fractionner les tons", 
"Équilibrage de la luminosité", 
"Affiner", 
"Noirs", 
"Information", 
"Marge", 
"Tourner 90° sens anti-horaire", 
"Les détails de l\'image sont améliorés par des techniques informatiques.", 
"Lumières", 
"Erreur", 
"Résolution", 
"Dynamique", 
"Partager le contenu multimédia", 
"Angle", 
"Reflect", 
"Anti-parasites/Amélioration de la netteté", 
"Supprimer une dominante de couleur.\r\n\r\n      Choisissez une pipette, puis une couleur, qui doit être blanche.", 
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
"Enregistrement", 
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
"Loupe d'imagerie à la position de la souris.\r\n\r\n      Contrôlée par la molette, les boutons et les mouvements de la souris.", 
"Colour", 
"Rotation", 
"Blancs", 
"Description", 
"Chaud", 
"Analyser tous médias", 
"Médiathèque", 
"Aide", 
"Tutoriel", 
"Espace de travail", 
"Interface utilisateur", 
"Information", 
"Vignettage", 
"Booste l\'améliorateur de contraste et de luminosité pour des images plus intenses.", 
"Réinitialiser", 
"Taille de spot", 
"Aperçu avant impression", 
"Paramètres de projet", 
"Active l\'améliorateur de luminosité et de contraste pour des images de meilleure qualité.", 
"Image affichée", 
"Cliquez ici pour analyser la vidéo", 
"Décalage de couleur", 
"Options", 
"Armatures", 
"Profil de la caméra", 
"L\'accélération matérielle (« GPU ») de votre carte graphique n\'est pas disponible.\r\n\r\n      Si le GPU est disponible, les rendus peuvent être exécutés plus rapidement et donc avec beaucoup plus de détails.\r\n      Toutefois, comme le GPU n\'est pas disponible, les calculs sont plus lents, mais sont également effectués avec moins de précision par le processeur principal (\"CPU\") de votre ordinateur.\r\n\r\n      Le programme peut donc être utilisé en utilisant uniquement le CPU, mais les résultats sont plus lents et légèrement limités en termes de qualité de calcul.", 
"Saturation", 
"Instantané", 
"Luminosité", 
"Améliorateurs de couleur", 
"Répliquer", 
"Format d\'image", 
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
"Analyse requise", 
"Optique de sortie", 
"Fichier média", 
"Sauvegarder", 
"Netteté", 
"Exporter", 
"Désactivez l\'améliorateur de contraste et luminosité.", 
"Diffusion", 
"À la une", 
"Optique", 
"Caméra optique", 
"Intensif", 
"Tourner 90° sens horaire", 
"Paramètres", 
"Fondamentaux", 
"Marge", 
"Code temporel"};
}
        /// <summary>
        /// The Italian table, reached by the bare "it" code. Several labels are shortened, such as
        /// slot 55 "Cart file multimed elab" and slot 61 "Bilanc. bianco". Slots 35 and 124 are
        /// both "Impostazioni".
        /// </summary>
        private static string[] CreateTextArray_it ()
        {
// As in the French table, each \' produces a plain apostrophe, so slot 7 begins with L' and holds
// no backslash.
return
new string[]
{
"Extra", 
"Avvio", 
"Esaltatori cromatici", 
"Annulla", 
"Tinta", 
"Dettagli", 
"Dispositivo di input", 
"L\'opzione di stabilizzazione scelta necessita di una nuova analisi del video.", 
"Salva come file JPEG l’immagine visualizzata al momento.", 
"Spostamento", 
"Sequenza temporale", 
"OK", 
"Disattiva", 
"Pulisci", 
"Freddo", 
"Analisi video", 
"Compensazione rolling-shutter", 
"Stampa", 
"Divisione toni", 
"Bilanciamento luminosità", 
"Sintonizza", 
"Neri", 
"Informazioni", 
"Bordo", 
"Ruota 90° in senso antiorario", 
"I dettagli dell\'immagine vengono arricchiti con tecniche computerizzate.", 
"Luci", 
"Errore", 
"Risoluzione", 
"Dinamica", 
"Condividi contenuti multimediali", 
"Angolo", 
"Rifletti", 
"Riduci disturbo/Nitidezza", 
"Rimuovi dominante di colore.\r\n\r\n      Scegliere con la pipetta il colore che deve essere bianco.", 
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
"Registrazione", 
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
"Ingrandimento immagine nella posizione del mouse.\r\n\r\n      Controllato da rotella, pulsanti e movimento del mouse.", 
"Colore", 
"Rotazione", 
"Bianchi", 
"Descrizione", 
"Caldo", 
"Analizza tutti i media", 
"Archivio multimediale", 
"Aiuto", 
"Tutorial", 
"Spazio di lavoro", 
"Interfaccia utente", 
"Informazioni", 
"Vignettatura", 
"Potenzia l’esaltatore di luminosità e contrasto per immagini di maggiore impatto.", 
"Reimposta", 
"Dimensione punto", 
"Anteprima di stampa", 
"Impostazioni progetto", 
"Attiva l\'accentuatore di luminosità e contrasto per immagini di migliore qualità.", 
"Immagine visualizzata", 
"Clicca qui per analizzare il video", 
"Cambiamento cromatico", 
"Opzioni", 
"Armature", 
"Profilo della videocamera", 
"L\'accelerazione dell\'hardware (\"GPU\") della scheda grafica non è disponibile.\r\n\r\n      Se la GPU è disponibile, i rendering possono essere eseguiti più rapidamente e, quindi, con maggiori dettagli. Tuttavia, dal momento che la GPU non è disponibile, i calcoli sono più lenti, ma sono anche eseguiti principalmente in modo meno preciso dal processore principale (\"CPU\") del computer.\r\n\r\n      Il programma può pertanto essere usato solo utilizzando la CPU, ma i risultati sono più lenti e in un certo modo di qualità limitata nel calcolo.", 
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
"Analisi richiesta", 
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
"Fondamenti", 
"Bordo", 
"Codice tempo"};
}
        /// <summary>
        /// The Portuguese table, reached by the bare "pt" code, so Brazil and Portugal share it.
        /// Slot 24 keeps the English abbreviation in "Rodar 90° CCW".
        /// </summary>
        private static string[] CreateTextArray_pt ()
        {
// Built new on each call in the shared slot order. Slot 127, the last entry, is "Código de tempo",
// which Standard_TimeCode reads.
return
new string[]
{
"Extras", 
"Começar", 
"Aprimoradores de cor", 
"Cancelar", 
"Tonalidade", 
"Detalhes", 
"Dispositivo de entrada", 
"A opção de estabilização escolhida exige uma reanálise do vídeo.", 
"Salva a imagem de visualização atual como arquivo JPEG.", 
"Deslocamento", 
"Linha do tempo", 
"OK", 
"Desativar", 
"Limpar", 
"Frio", 
"Análise do Vídeo", 
"Compensação do obturador de rolamento", 
"Imprimir", 
"Tom de divisão", 
"Equilíbrio de brilho", 
"Ajuste", 
"Pretos", 
"Informação", 
"Margem", 
"Rodar 90° CCW", 
"Os detalhes da imagem são aprimorados por técnicas de computador.", 
"Iluminação", 
"Erro", 
"Resolução", 
"Dinâmica", 
"Share Media", 
"Ângulo", 
"Reflexo", 
"Denoise / Afiar", 
"Remover uma cor dominante.\r\n\r\n      Pegue a pipeta e escolha a cor que deve ser branca.", 
"Configurações", 
"Curva de tons", 
"Analisar todos os itens selecionados da Pasta de mídia", 
"Reduzir ruído", 
"Contraste", 
"Efeitos", 
"Mídia de origem", 
"Layout", 
"Predefinições", 
"Realçador", 
"Ampliador", 
"Câmer", 
"Autosave de projeto", 
"Registo", 
"Todos", 
"Sombras", 
"Propriedades intrínsecas", 
"Escala", 
"Excluir", 
"Suavização", 
"Saída de Ficheiros Multimédia", 
"Canal", 
"Para realizar a estabilização do vídeo, o vídeo deverá ser primeiro analisado.", 
"Centro", 
"Histograma", 
"Ferramentas", 
"Equilíbrio de brancos", 
"Exposição", 
"Lupa de imagem na posição do mouse.\r\n\r\n      Controlada pela roda do mouse, botões do mouse e movimento do mouse.", 
"Cor", 
"Rotação", 
"Brancos", 
"Descrição", 
"Quente", 
"Analisar todos os ficheiros", 
"Biblioteca de mídia", 
"Ajuda", 
"Tutorial", 
"Área de trabalho", 
"Interface do usuário", 
"Informação", 
"Vinheta", 
"Aumenta o realçador de brilho e contraste para imagens com aparência mais forte.", 
"Repor", 
"Tamanho do ponto", 
"Visualização de impressão", 
"Configurações do Projeto", 
"Ativa o realçador de brilho e contraste para imagens com melhor aparência.", 
"Imagem exibida", 
"Clique aqui para analisar o vídeo", 
"Mudança de cor", 
"Opções", 
"Armaturas", 
"Perfil da câmara", 
"A aceleração de hardware (\"GPU\") da sua placa gráfica não está disponível.\r\n\r\n      Se a GPU estiver disponível, as renderizações podem ser realizadas de forma mais rápida e, portanto, com consideravelmente mais detalhes. No entanto, como a GPU não está disponível, os cálculos são mais lentos, mas também são realizados de forma menos precisa pelo processador principal (\"CPU\") do seu computador.\r\n\r\n      O programa pode ser usado apenas utilizando a CPU, mas os resultados são mais lentos e um pouco limitados em qualidade no cálculo.", 
"Saturação", 
"Instantâneo", 
"Brilho", 
"Aprimoradores de cor", 
"Replicar", 
"Razão de Aspecto", 
"Cor", 
"Cores básicas", 
"Basico", 
"Escurecimento", 
"Sólido", 
"Exportar Ficheiro Multimédia", 
"Final", 
"Vídeo", 
"Projecto", 
"Tom de meio", 
"Ativar", 
"Nitidez", 
"Estabilização", 
"Localização", 
"Mídia alvo", 
"É necessária Análise", 
"Ótica de saída", 
"Ficheiro Multimédia", 
"Guardar", 
"Foquidade", 
"Exportar", 
"Desativar realçador de brilho e contraste.", 
"Difusão", 
"Destaque", 
"Óptica", 
"Ótica da câmera", 
"Intensivo", 
"Rodar 90° CW", 
"Definições", 
"Fundamentos", 
"Margem", 
"Código de tempo"};
}
        /// <summary>
        /// The Japanese table, reached by the bare "ja" code. Slot 107 is "シャープネス" and slot 115 is
        /// "鮮明度", so the two English "Sharpness" entries differ here.
        /// </summary>
        private static string[] CreateTextArray_ja ()
        {
// Slot 89 wraps GPU and CPU in full-width parentheses without the escaped quotes used in English.
// It still separates its paragraphs with "\r\n\r\n" and six spaces.
return
new string[]
{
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
"ビデオ解析中", 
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
"カラーキャストを除去します。\r\n\r\n      ピペットを使って、白にするカラーを選択します。", 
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
"ログ記録", 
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
"マウス位置で画像拡大鏡。\r\n\r\n      マウスホイール、マウスボタン、マウスの動きでコントロールされます。", 
"色", 
"回転", 
"白", 
"説明", 
"暖かい", 
"すべてのメディアを解析", 
"メディアビン", 
"ヘルプ", 
"チュートリアル", 
"ワークスペース", 
"ユーザーインタフェース", 
"インフォメーション", 
"口径食", 
"画像の外観を強めるには、明るさおよびコントラストエンハンサーを増加します。", 
"リセット", 
"スポットサイズ", 
"印刷プレビュー", 
"プロジェクト設定", 
"画像の外観を向上するために、明るさとコントラストの強調を有効にします。", 
"表示された画像", 
"ここをクリックしてビデオを解析", 
"色ずれ", 
"オプション", 
"アーマチュア", 
"カメラプロファイル", 
"グラフィックカードのハードウェアアクセラレーション（GPU）がご利用いただけません。\r\n\r\n      GPUが使用可能の場合はレンダリングがさらに速く詳細に実行されますが、GPUがご利用いただけない場合はメインプロセッサ（CPU）により実行され計算は遅く若干精度が落ちることがあります。\r\n\r\n      したがってプログラムはCPUのみにより実行され、結果は遅く計算品質が多少制限されます。", 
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
"解析が必要です", 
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
"タイムコード"};
}
        /// <summary>
        /// The Korean table. It is reached both by the joined "ko"+"KR" check and by the bare "ko"
        /// check, so Korean in any country ends up here.
        /// </summary>
        private static string[] CreateTextArray_kokr ()
        {
// Follows the shared 128-slot order. Slot 11 is "확인" and slot 124 is "설정", which is the same word
// as slot 35.
return
new string[]
{
"엑스트라", 
"시작", 
"색상 강화제", 
"취소", 
"색조", 
"세부사항", 
"입력 장치", 
"선택한 손떨림 보정 옵션을 사용하려면 비디오를 다시 분석해야 합니다.", 
"현재 보고 있는 이미지를 JPEG 파일로 저장합니다.", 
"이동", 
"시간대", 
"확인", 
"비활성화", 
"지우기", 
"차갑게", 
"비디오 분석 중", 
"롤링-셔터 보정", 
"인쇄", 
"분할 톤", 
"밝기 균형 조절", 
"튠", 
"검은색", 
"정보", 
"경계", 
"시계 반대 방향으로 90° 회전", 
"컴퓨터 기술로 이미지 세부 정보를 향상시킵니다.", 
"빛", 
"오류", 
"해상도", 
"다이내믹스", 
"Share Media", 
"Ъгъул", 
"반영", 
"노이즈 제거 / 선명화", 
"색상을 제거합니다.\r\n\r\n      피펫을 사용하여 흰색으로 만들고자 하는 색상을 선택합니다.", 
"설정", 
"톤 곡선", 
"선택한 모든 미디어 빈 아이템 분석", 
"노이즈 감소", 
"대비", 
"효과", 
"소스 미디어", 
"레이아웃", 
"프리셋", 
"강화", 
"확대경", 
"카메라", 
"프로젝트 자동 저장", 
"기록", 
"모두", 
"그림자", 
"본질적인 특성", 
"스케일", 
"삭제", 
"스무딩", 
"미디어-빈 출력", 
"채널", 
"비디오 손떨림 보정을 수행하려면 먼저 비디오를 분석해야 합니다.", 
"센터", 
"히스토그램", 
"도구", 
"화이트 밸런스", 
"노출", 
"마우스 위치에서 이미지 확대기.\r\n\r\n      마우스 휠, 마우스 버튼 및 마우스 움직임으로 제어됩니다.", 
"색", 
"회전", 
"백색", 
"설명", 
"따뜻하게", 
"모든 미디어 분석", 
"미디어 빈", 
"도움말", 
"튜토리얼", 
"작업 공간", 
"사용자 인터페이스", 
"정보", 
"비네팅", 
"강한 이미지를 위해 밝기 및 명암 개선기를 강화합니다.", 
"재설정", 
"스팟 크기", 
"인쇄 미리보기", 
"프로젝트 설정", 
"보다 멋진 이미지를 위한 밝기 및 대비 향상기를 활성화합니다.", 
"표시 된 이미지", 
"비디오를 분석하려면 여기를 클릭하십시오.", 
"색상 변화", 
"옵션", 
"암쳐", 
"카메라 프로필", 
"그래픽 카드의 하드웨어 가속(\"GPU\")을 사용할 수 없습니다.\r\n\r\n      GPU를 사용할 수 있는 경우, 보다 빠르고 상대적으로 더 세부적으로 렌더링을 수행할 수 있습니다. 그러나 GPU를 사용할 수 없으므로 계산 속도가 느려지지만, 주로 컴퓨터의 기본 프로세서(\"CPU\")를 사용해 렌더링이 수행됩니다(정밀도가 떨어짐).\r\n\r\n      따라서 CPU만을 사용해 프로그램을 사용할 수 있지만 속도가 느리고 계산 품질이 다소 제한됩니다.", 
"채도", 
"스냅샷", 
"밝기", 
"색상 강화제", 
"복제", 
"화면 비율", 
"색", 
"기본 색상", 
"기본 값", 
"어둡게 하기", 
"솔리드", 
"미디어 내보내기", 
"밑", 
"비디오", 
"프로젝트", 
"중간 음영", 
"활성화", 
"선명도", 
"손떨림 보정", 
"위치", 
"대상 미디어", 
"분석이 필요합니다", 
"출력 광학 장치", 
"미디어 파일", 
"저장", 
"선명도", 
"내보내기", 
"밝기 및 명암 강조기 비활성화.", 
"확산", 
"스포트라이트", 
"광학", 
"카메라 광학", 
"집중", 
"시계 방향으로 90° 회전", 
"설정", 
"기본", 
"경계", 
"타임 코드"};
}
        /// <summary>
        /// The Traditional Chinese table, reached only when the language is "zh" and the country is
        /// "TW". Every other Chinese region gets the Simplified table.
        /// </summary>
        private static string[] CreateTextArray_zhtw ()
        {
// Slot 89 in this table inserts an extra "\r\n" and six spaces inside its second paragraph, so it
// spans more lines than the English notice.
return
new string[]
{
"額外的", 
"開始", 
"色彩增強器", 
"取消", 
"色調", 
"詳細資訊", 
"輸入設備", 
"選擇的穩定選項需要重新分析視訊。", 
"將目前查看的圖像另存為 JPEG 檔。", 
"移位", 
"時間軸", 
"確定", 
"停用", 
"清除", 
"冷色調", 
"視訊分析", 
"滾動快門補償", 
"列印", 
"分割調色", 
"亮度平衡", 
"微調整", 
"黑色", 
"資訊", 
"邊框", 
"逆時針旋轉 90°", 
"計算機技術提高了圖像細節。", 
"光", 
"錯誤", 
"解析度", 
"動態", 
"Share Media", 
"角度", 
"反射", 
"降噪 / 銳化", 
"消除色彩偏差。\r\n\r\n      使用取色器選擇要設為白色的顏色。", 
"設定", 
"色調曲線", 
"分析所有選取的媒體箱項目", 
"雜點消除", 
"對比", 
"特效", 
"來源媒體", 
"版面配置", 
"預設項目", 
"增強器", 
"放大鏡", 
"相機", 
"專案自動儲存", 
"日誌紀錄", 
"全部", 
"陰影", 
"內部屬性", 
"縮放比例", 
"刪除", 
"平滑", 
"輸出媒體匣", 
"通道", 
"必須先分析視訊，才能執行視訊穩定功能。", 
"中心", 
"直方圖", 
"工具", 
"白平衡", 
"曝光", 
"圖像放大鏡在滑鼠位置。\r\n\r\n      通過滑鼠滾輪、滑鼠按鈕和滑鼠移動控制。", 
"色彩", 
"旋轉", 
"白色", 
"描述", 
"暖色調", 
"分析所有媒體", 
"媒體資源庫", 
"說明", 
"教學課程", 
"工作空間", 
"使用者介面", 
"資訊", 
"暗角效果", 
"增強亮度和對比增強器，以獲得更強烈的影像效果。", 
"重設", 
"聚光燈尺寸", 
"列印預覽", 
"專案設定", 
"啟用亮度和對比度增強器，以改善圖像的外觀。", 
"顯示圖片", 
"按一下此處以分析視訊", 
"色彩偏移", 
"選項", 
"車架", 
"相機設定檔", 
"無法使用顯示卡的硬體加速功能。\r\n\r\n      若可使用 GPU，就能更迅速執行轉譯，因而也能有相當多細節。 但由於無法使用 GPU，\r\n      電腦主要處理器 (CPU) 的計算速度不僅緩慢，而且大部分會產生較不精確的結果。\r\n\r\n      因此，只能使用 CPU 來使用程式，但計算產生的結果較慢且品質上也會受到限制。", 
"飽和度", 
"快照", 
"亮度", 
"色彩增強器", 
"仿製", 
"畫面比例", 
"色彩", 
"基本色", 
"基本值", 
"變暗", 
"純色", 
"匯出媒體", 
"下方", 
"視訊", 
"專案", 
"中間色調", 
"啟動", 
"銳利度", 
"穩定處理", 
"位置", 
"目標媒體", 
"需要分析", 
"輸出光學", 
"媒體檔案", 
"儲存", 
"銳利度", 
"匯出", 
"停用亮度和對比增強器。", 
"擴散", 
"聚光燈", 
"光學", 
"相機光學", 
"密集", 
"順時針旋轉 90°", 
"設定", 
"基礎", 
"邊框", 
"時間碼"};
}
        /// <summary>
        /// The Simplified Chinese table. It is reached by "zh" with "CN" and by "zh" with any
        /// country other than "TW", for example "zh" with "SG".
        /// </summary>
        private static string[] CreateTextArray_zhcn ()
        {
// Built fresh each call in the shared slot order. Slot 23 and slot 126 are both "边缘", matching the
// repeated "Border" in English.
return
new string[]
{
"额外", 
"开始", 
"颜色增强器", 
"取消", 
"色调", 
"详细信息", 
"输入设备", 
"所选稳定选项需要对视频进行重新分析。", 
"将当前查看的图像另存为 JPEG 文件。", 
"移动", 
"时间线", 
"确定", 
"停用", 
"清除", 
"冷色调", 
"视频分析", 
"滚动快门补偿", 
"打印", 
"分割调色", 
"亮度平衡", 
"微调整", 
"黑色", 
"信息", 
"边缘", 
"逆时针旋转90°", 
"计算机技术提高了图像细节。", 
"光", 
"错误", 
"分辨率", 
"动态", 
"Share Media", 
"角度", 
"反射", 
"降噪 / 锐化", 
"消除色彩偏差。\r\n\r\n      使用取色器选择要设为白色的颜色。", 
"设置", 
"色调曲线", 
"分析选择的所有 Media-Bin 项目", 
"降噪", 
"对比度", 
"特效", 
"源媒体", 
"布局", 
"预设", 
"增强器", 
"放大镜", 
"相机", 
"项目自动保存", 
"日志记录", 
"所有", 
"阴影", 
"内在特性", 
"数值范围", 
"删除", 
"平滑", 
"输出媒体库", 
"通道", 
"为实现视频稳定，必须先对视频进行分析。", 
"中心", 
"直方图", 
"工具", 
"白平衡", 
"曝光", 
"图像放大镜在鼠标位置。\r\n\r\n      通过鼠标滚轮、鼠标按钮和鼠标移动控制。", 
"色彩", 
"旋转", 
"白色", 
"描述", 
"暖色调", 
"分析所有媒体", 
"媒体库", 
"帮助", 
"教程", 
"工作空间", 
"用户界面", 
"信息", 
"暗角效果", 
"增强亮度和对比增强器，以获得更强烈的影像效果。", 
"重置", 
"聚光灯尺寸", 
"打印预览", 
"项目设置", 
"激活亮度和对比度增强器，获得更好的图像效果。", 
"显示图像", 
"单击此处分析视频", 
"色彩偏移", 
"选项", 
"车架", 
"相机配置文件", 
"显卡的硬件加速 (\"GPU\") 不可用。\r\n\r\n      如果 GPU 可用，可以更快渲染且画面的细节更丰富。 但是，因为 GPU 不可用，计算会变慢，而且主要由计算机的主处理器 (\"CPU\") 完成，结果会不太准确。\r\n\r\n      所以说只通过 CPU 来使用程序是可以的，但是这样会导致计算结果比较慢而且计算质量不高。", 
"饱和度", 
"快照", 
"亮度", 
"颜色增强器", 
"复制", 
"画面比例", 
"色彩", 
"基本色", 
"基本值", 
"变暗", 
"固体", 
"导出媒体", 
"底部", 
"视频", 
"项目", 
"中间色调", 
"激活", 
"清晰度", 
"稳定", 
"位置", 
"目标媒体", 
"需要分析", 
"输出光学元件", 
"媒体文件", 
"保存", 
"锐利度", 
"导出", 
"停用亮度和对比增强器。", 
"扩散", 
"聚光灯", 
"光学", 
"相机光学元件", 
"密集", 
"顺时针旋转90°", 
"设置", 
"基础", 
"边缘", 
"时间码"};
}
        /// <summary>
        /// The Turkish table, reached by the bare "tr" code. Slot 11 is "TAMAM", which is longer
        /// than "OK" and so may need more button width.
        /// </summary>
        private static string[] CreateTextArray_tr ()
        {
// In slot 89 the first paragraph break is a single "\r\n" and the later one is double, so its line
// layout differs from the English notice.
return
new string[]
{
"Ekler", 
"Başlat", 
"Renk Güçlendiricileri", 
"İptal", 
"Ton", 
"Detaylar", 
"Giriş aygıtı", 
"Seçilen dengeleme seçenekleri videoyu yeniden analiz etmeyi gerektirir.", 
"Mevcut görüntüyü JPEG dosyası olarak kaydeder.", 
"Kaydırma", 
"Zaman çizelgesi", 
"TAMAM", 
"Devre dışı bırak", 
"Temizle", 
"Soğuk", 
"Video analizi", 
"Yuvarlanma Önleme", 
"Yazdır", 
"Bölünmüş Tonlama", 
"Parlaklık Dengeleme", 
"Ayarla", 
"Siyah", 
"Bilgi", 
"Sınır", 
"Saat yönünün tersine 90° döndür", 
"Bilgisayar teknikleriyle görüntü ayrıntıları geliştirilir.", 
"Işıklar", 
"Hata", 
"Çözünürlük", 
"Dinamik", 
"Share Media", 
"Açı", 
"Yansıt", 
"Gürültü Azaltma / Keskinleştirme", 
"Bir renk dengesi kaldırın.\r\n\r\n      Pipeti alın ve beyaz olması gereken rengi seçin.", 
"Kurulum", 
"Ton Eğrisi", 
"Seçili Tüm Medya-Bin Öğelerini Analiz Et", 
"Gürültü azaltma", 
"Kontrast", 
"Efektler", 
"Kaynak medyası", 
"Düzen", 
"Ön Ayarlar", 
"Güçlendirici", 
"Büyüteç", 
"Kamera", 
"Proje otomatik kayıt", 
"Günlük", 
"Tüm", 
"Gölgeler", 
"Özgün özellikler", 
"Ölçek", 
"Sil", 
"Pürüzsüzleştirme", 
"Çıktı Medya-Bin", 
"Kanal", 
"Video stabilizasyonunu yapabilmek için öncelikle video analiz edilmelidir.", 
"Merkez", 
"Histogram", 
"Araçlar", 
"Beyaz Dengesi", 
"Maruz kalmak", 
"Fare pozisyonundaki görüntü büyütücü.\r\n\r\n      Fare tekerleği, fare düğmeleri ve fare hareketleriyle kontrol edilir.", 
"Renk", 
"Döndürme", 
"Beyazlar", 
"Açıklama", 
"Sıcak", 
"Tüm Medyayı Analiz Et", 
"Medya Bölmesi", 
"Yardım", 
"Öğretici", 
"Çalışma Alanı", 
"Kullanıcı Arayüzü", 
"Bilgi", 
"Vinyetleme", 
"Daha güçlü görünen görüntüler için parlaklık ve kontrast artırıcıyı güçlendirir.", 
"Sıfırla", 
"Işık boyutu", 
"Yazdırma önizlemesi", 
"Proje Ayarları", 
"Daha iyi görünen görüntüler için parlaklık ve kontrast artırıcıyı etkinleştirir.", 
"Gösterilen resim", 
"Videoyu analiz etmek için burayı tıklayın", 
"Renk kayması", 
"Seçenekler", 
"Armütür", 
"Kamera profili", 
"Grafik kartınızın donanım hızlandırması (\"GPU\") mevcut değil.\r\n      GPU mevcut ise render işlemleri daha hızlı ve bu nedenle daha ayrıntılı bir şekilde gerçekleştirilebilir. Ancak GPU mevcut değilse, hesaplamalar daha yavaş gerçekleşir, ancak yine de bilgisayarınızın ana işlemcisi (\"CPU\") tarafından genellikle daha az hassas bir şekilde gerçekleştirilir.\r\n\r\n      Bu nedenle program sadece CPU kullanılarak kullanılabilir, ancak sonuçlar daha yavaş ve hesaplama kalitesi biraz sınırlı olur.", 
"Doygunluk", 
"Anlık görüntü", 
"Aydınlık", 
"Renk Güçlendiricileri", 
"Yinele", 
"En Boy Oranı", 
"Renk", 
"Temel renkler", 
"Temel", 
"Karartma", 
"Solid", 
"Medya Dışa Aktar", 
"Alt", 
"Video", 
"Proje", 
"Orta ton", 
"Etkinleştir", 
"Netlik", 
"Sabitlenme", 
"Konum", 
"Hedef Medya", 
"Gerekli analiz", 
"Çıkış Optiği", 
"Medya dosyası", 
"Kaydet", 
"Keskinlik", 
"Dışa aktar", 
"Parlaklık ve kontrast artırıcıyı devre dışı bırak.", 
"Difüzyon", 
"Spot ışığı", 
"Optik", 
"Kamera Optiği", 
"Yoğun", 
"Saat yönünde 90° döndür", 
"Ayarlar", 
"Temel", 
"Sınır", 
"Zaman kodu"};
}
        /// <summary>
        /// The Russian table, reached by the bare "ru" code. Slot 16 contains escaped quotes, so
        /// its text itself carries double quotation marks around the Cyrillic term.
        /// </summary>
        private static string[] CreateTextArray_ru ()
        {
// Each call builds a new array in the shared order. The cached copy in TextArray is the one
// callers see.
return
new string[]
{
"Дополнительно", 
"Начать", 
"Усилители цвета", 
"Отмена", 
"Оттенок", 
"Детали", 
"Устройство ввода", 
"Выбранные опции стабилизации требуют повторного анализа видео.", 
"Сохраняет текущее изображение для просмотра в виде файла JPEG.", 
"Сдвиг", 
"Хронология", 
"Ok", 
"Отключить", 
"Очистить", 
"Холодный", 
"Анализ видео", 
"Компенсация эффекта \"Роллинг-шаттер\"", 
"Печать", 
"Разделение тонировки", 
"Баланс яркости", 
"Настройка", 
"Черный", 
"Информация", 
"Граница", 
"Повернуть на 90° против часовой стрелки", 
"Детали изображения улучшаются с помощью компьютерных технологий.", 
"Света", 
"Ошибка", 
"Разрешение", 
"Динамика", 
"Share Media", 
"Угол", 
"Отразить", 
"Шумоподавление / Резкость", 
"Удалить цветовой каст.\r\n\r\n      Возьмите пипетку и выберите цвет, который должен быть белым.", 
"Настройка", 
"Тональная кривая", 
"Анализировать все выбранные элементы в папке \"Media-Bin\"", 
"Шумоподавление", 
"Контраст", 
"Эффекты", 
"Исходный материал", 
"Раскладка", 
"Пресеты", 
"Усилитель", 
"Увеличительное стекло", 
"Камера", 
"Автосохранение проекта", 
"Журналирование", 
"Все", 
"Тени", 
"Внутренние свойства", 
"Масштаб", 
"Удалить", 
"Сглаживание", 
"Выходная папка медиа", 
"Канал", 
"Для выполнения стабилизации видео сначала необходимо проанализировать видео.", 
"Центр", 
"Гистограмма", 
"Инструменты", 
"Баланс белого", 
"Экспозиция", 
"Увеличение изображения в положении указателя мыши.\r\n\r\n      Управление колесом мыши, кнопками мыши и движением мыши.", 
"Цвет", 
"Поворот", 
"Белые", 
"Описание", 
"Тепло", 
"Анализировать все медиафайлы", 
"Медиабиблиотека", 
"Помощь", 
"Учебное пособие", 
"Рабочее пространство", 
"Пользовательский интерфейс", 
"Информация", 
"Виньетирование", 
"Усиливает улучшение яркости и контраста для более ярких изображений.", 
"Сбросить", 
"Размер точки", 
"Предварительный просмотр печати", 
"Настройки проекта", 
"Активирует усилитель яркости и контраста для более качественного изображения.", 
"Отображаемое изображение", 
"Нажмите здесь, чтобы проанализировать видео", 
"Цветовое смещение", 
"Опции", 
"Арматура", 
"Профиль камеры", 
"Аппаратное ускорение (\"GPU\") вашей графической карты недоступно.\r\n\r\n      Если GPU доступен, то рендеринг может выполняться быстрее и, следовательно, с гораздо большей детализацией. Однако, поскольку GPU недоступен, вычисления выполняются медленнее, но также менее точно с помощью главного процессора (\"CPU\") вашего компьютера.\r\n\r\n      Программа может быть использована только с использованием CPU, но результаты будут медленнее и некоторым образом ограничены по качеству в расчетах.", 
"Насыщенность", 
"Снимок экрана", 
"Яркость", 
"Усилители цвета", 
"Репликация", 
"Соотношение сторон", 
"Цвет", 
"Основные цвета", 
"Основы", 
"Затемнение", 
"Сплошной", 
"Экспорт медиа", 
"Нижний", 
"Видео", 
"Проект", 
"Средний тон", 
"Активировать", 
"Резкость", 
"Стабилизация", 
"Местоположение", 
"Целевые носители", 
"Требуется анализ", 
"Оптическая система вывода", 
"Медиафайл", 
"Сохранить", 
"Резкость", 
"Экспорт", 
"Отключить усилитель яркости и контраста.", 
"Диффузия", 
"Прожектор", 
"Оптика", 
"Оптика камеры", 
"Интенсивный", 
"Повернуть на 90° по часовой стрелке", 
"Настройки", 
"Основы", 
"Граница", 
"Временной код"};
}
        /// <summary>
        /// The Swedish table, reached by the bare "sv" code. Slot 4 is "Skugga" and slot 119 is
        /// "Spotlight".
        /// </summary>
        private static string[] CreateTextArray_sv ()
        {
// Keeps all 128 slots in the shared order. Slots 107 and 115 are both "Skärpa", just as both read
// "Sharpness" in English.
return
new string[]
{
"Tillägg", 
"Starta", 
"Färgförstärkare", 
"Avbryt", 
"Skugga", 
"Detaljer", 
"Inmatningsenhet", 
"De valda stabiliseringsalternativen kräver en återanalys av videon.", 
"Spara den aktuella visningsbilden som JPEG-fil.", 
"Förskjutning", 
"Tidslinje", 
"OK", 
"Inaktivera", 
"Rensa", 
"Kallt", 
"Videoanalys", 
"Rolling-Shutter-kompensation", 
"Skriv ut", 
"Delad toning", 
"Ljusbalans", 
"Stämning", 
"Svart", 
"Information", 
"Gräns", 
"Rotera 90° motsols", 
"Bilddetaljer förbättras med dator tekniker.", 
"Ljus", 
"Fel", 
"Upplösning", 
"Dynamik", 
"Dela media", 
"Vinkel", 
"Reflektera", 
"Bullerdämpning / Skärpa", 
"Ta bort en färgsticka.\r\n\r\n      Ta pipetten och välj den färg som ska vara vit.", 
"Installera", 
"Tonkurva", 
"Analysa alla valda Media-Bin objekt", 
"Bullerdämpning", 
"Kontrast", 
"Effekter", 
"Källmedia", 
"Layout", 
"Förinställningar", 
"Förstärkare", 
"Förstoringsglas", 
"Kamera", 
"Projekt autosparning", 
"Loggning", 
"Alla", 
"Skuggor", 
"Intrinsiska egenskaper", 
"Skala", 
"Radera", 
"Slätning", 
"Utmatningsmediabehållare", 
"Kanal", 
"För att utföra videostabilisering måste videon först analyseras.", 
"Centrum", 
"Histogram", 
"Verktyg", 
"Vitbalans", 
"Exponering", 
"Bildförstoring vid muspositionen.\r\n\r\n      Styrs med hjälp av musens scrollhjul, musknappar och musrörelse.", 
"Färg", 
"Rotation", 
"Vita", 
"Beskrivning", 
"Varm", 
"Analys av all media", 
"Mediakorg", 
"Hjälp", 
"Tutorial", 
"Arbetsutrymme", 
"Användargränssnitt", 
"Information", 
"Vignettering", 
"Förstärker ljusstyrka- och kontrastförstärkare för kraftfullare bilder.", 
"Återställ", 
"Strålkastarstorlek", 
"Förhandsgranska utskrift", 
"Projektinställningar", 
"Aktiverar ljusstyrka- och kontrastförstärkning för snyggare bilder.", 
"Visad bild", 
"Klicka här för att analysera videon", 
"Färgförskjutning", 
"Alternativ", 
"Armar", 
"Kameraprofil", 
"Hårdvaruaccelerationen (\"GPU\") för ditt grafikkort är inte tillgänglig.\r\n\r\n      Om GPU:en är tillgänglig kan renderingar utföras snabbare och därför i betydligt mer detalj. Men eftersom GPU:en inte är tillgänglig, blir beräkningarna långsammare, men de utförs också huvudsakligen mindre exakt av huvudprocessorn (\"CPU\") i din dator.\r\n\r\n      Programmet kan därför användas enbart med hjälp av CPU:n, men resultaten blir långsammare och något begränsade i kvalitet i beräkningen.", 
"Mättnad", 
"Ögonblicksbild", 
"Ljusstyrka", 
"Färgförstärkare", 
"Replikera", 
"Bildformat", 
"Färg", 
"Grundfärger", 
"Grundläggande", 
"Mörkning", 
"Solid", 
"Exportera media", 
"Botten", 
"Video", 
"Projekt", 
"Mellan", 
"Aktivera", 
"Skärpa", 
"Stabilisering", 
"Plats", 
"Målmedia", 
"Analys krävs", 
"Utgående optik", 
"Mediefil", 
"Spara", 
"Skärpa", 
"Exportera", 
"Avaktivera ljusstyrka- och kontrastförstärkare.", 
"Spridning", 
"Spotlight", 
"Optik", 
"Kameraoptik", 
"Intensivt", 
"Rotera 90° medsols", 
"Inställningar", 
"Grundläggande", 
"Gräns", 
"Tidskod"};
}
        /// <summary>
        /// The Norwegian table, returned for "no", "nn" and "nb", so both written standards share
        /// one set of texts. Slot 4 and slot 20 are both "Tone".
        /// </summary>
        private static string[] CreateTextArray_no ()
        {
// Built fresh per call in the shared slot order. Slot 55 is "Mediakurv" and slot 70 is
// "Mediabeholder".
return
new string[]
{
"Ekstra", 
"Start", 
"Fargeforsterkere", 
"Avbryt", 
"Tone", 
"Detaljer", 
"Inndataenhet", 
"De valgte stabiliseringsalternativene krever en ny analyse av videoen.", 
"Lagre gjeldende visningsbilde som JPEG-fil.", 
"Flytt", 
"Tidslinje", 
"OK", 
"Deaktiver", 
"Tøm", 
"Kaldt", 
"Videoanalyse", 
"Rolling-Shutter-kompensasjon", 
"Skriv ut", 
"Delvis fargetoning", 
"Lysbalansering", 
"Tone", 
"Svarte", 
"Informasjon", 
"Grense", 
"Roter 90° mot klokken", 
"Bilddetaljer forbedres med datateknikker.", 
"Lys", 
"Feil", 
"Oppløsning", 
"Dynamikk", 
"Deler medier", 
"Vinkel", 
"Speile", 
"Støyreduksjon / Skarphet", 
"Fjern en fargekast.\r\n\r\n      Ta pipetten og velg fargen som skal være hvit.", 
"Oppsett", 
"Tonekurve", 
"Analyser alle valgte mediearkiv-elementer", 
"Støyredusering", 
"Kontrast", 
"Effekter", 
"Kilde", 
"Utforming", 
"Forhåndsinnstillinger", 
"Forsterker", 
"Forstørrelsesglass", 
"Kamera", 
"Prosjekt autosave", 
"Logging", 
"Alle", 
"Skygger", 
"Intrinsiske egenskaper", 
"Skaler", 
"Slett", 
"Glatting", 
"Mediakurv", 
"Kanal", 
"For å utføre videostabilisering må videoen analyseres først.", 
"Senter", 
"Histogram", 
"Verktøy", 
"Hvitbalanse", 
"Eksponering", 
"Bildeforstørrelse ved musepekerposisjonen.\r\n\r\n      Styres med musens hjul, museknapper og musebevegelse.", 
"Farge", 
"Rotasjon", 
"Hvite", 
"Beskrivelse", 
"Varmt", 
"Analysér all media", 
"Mediabeholder", 
"Hjelp", 
"Tutorial", 
"Arbeidsområde", 
"Brukergrensesnitt", 
"Informasjon", 
"Vignettering", 
"Forsterker lysstyrke- og kontrastforsterker for kraftigere utseende bilder.", 
"Tilbakestill", 
"Spotstørrelse", 
"Forhåndsvis utskrift", 
"Prosjektinnstillinger", 
"Aktiverer lysstyrke- og kontrastforsterker for bedre utseende bilder.", 
"Vist bilde", 
"Klikk her for å analysere videoen", 
"Fargeforskyvning", 
"Alternativer", 
"Armaturer", 
"Kameraprofil", 
"Maskinvareakselerasjonen (\"GPU\") for grafikkortet ditt er ikke tilgjengelig.\r\n\r\n      Hvis GPUen er tilgjengelig, kan renderinger utføres raskere og derfor med betraktelig flere detaljer. Men siden GPUen ikke er tilgjengelig, er beregningene langsommere, men utføres også hovedsakelig mindre presist av hovedprosessoren (\"CPU\") i datamaskinen din.\r\n\r\n      Programmet kan derfor brukes ved bare å bruke CPUen, men resultatene er tregere og noe begrenset i kvalitet i beregningen.", 
"Mettning", 
"Øyeblikksbilde", 
"Lysstyrke", 
"Fargeforsterkere", 
"Repliser", 
"Sideforhold", 
"Farge", 
"Grunnfarger", 
"Grunnleggende", 
"Mørkning", 
"Solid", 
"Eksporter medier", 
"Bunn", 
"Video", 
"Prosjekt", 
"Mellomtone", 
"Aktiver", 
"Skarphet", 
"Stabilisering", 
"Plassering", 
"Målmedium", 
"Analyse er påkrevd", 
"Utgangs optikk", 
"Mediefil", 
"Lagre", 
"Skarphet", 
"Eksporter", 
"Deaktiver lysstyrke- og kontrastforsterker.", 
"Diffusjon", 
"Spotlight", 
"Optikk", 
"Kameraoptikk", 
"Intensiv", 
"Roter 90° med klokken", 
"Innstillinger", 
"Grunnleggende", 
"Grense", 
"Tidskode"};
}
        /// <summary>
        /// The Danish table, reached by the bare "da" code. Slots 86 and 124 are both
        /// "Indstillinger", so "Options" and "Settings" look the same in Danish.
        /// </summary>
        private static string[] CreateTextArray_da ()
        {
// Follows the shared slot order. Slot 127 is "Tidkode", the last entry that Standard_TimeCode
// reads.
return
new string[]
{
"Ekstra", 
"Start", 
"Farveforstærkere", 
"Annuller", 
"Farvetone", 
"Detaljer", 
"Inputenhed", 
"De valgte stabiliseringsmuligheder kræver en genanalyse af videoen.", 
"Gem det aktuelle visningsbillede som en JPEG-fil.", 
"Flytning", 
"Tidslinje", 
"OK", 
"Deaktiver", 
"Ryd", 
"Kold", 
"Videoanalyse", 
"Rolling-Shutter-kompensation", 
"Print", 
"Opdelt toning", 
"Lysbalance", 
"Tone", 
"Sorte", 
"Information", 
"Grænse", 
"Drej 90° mod uret", 
"Billeddetaljer forbedres ved hjælp af computerteknikker.", 
"Lys", 
"Fejl", 
"Opløsning", 
"Dynamik", 
"Del medier", 
"Vinkel", 
"Spejling", 
"Fjern støj / Skarphed", 
"Fjern en farvestik.\r\n\r\n      Tag pipetten og vælg den farve, der skal være hvid.", 
"Opsætning", 
"Tonekurve", 
"Analyser alle valgte mediearkiv-elementer", 
"Støjreduktion", 
"Kontrast", 
"Effekter", 
"Kildemedie", 
"Layout", 
"Forudindstillinger", 
"Forstærker", 
"Forstørrelsesglas", 
"Kamera", 
"Projekt autosave", 
"Logging", 
"Alle", 
"Skygger", 
"Intrinsiske egenskaber", 
"Skalér", 
"Slet", 
"Udjævning", 
"Udgangsmediabakke", 
"Kanal", 
"For at udføre videostabilisering skal videoen analyseres først.", 
"Centrum", 
"Histogram", 
"Værktøjer", 
"Hvidbalance", 
"Udsættelse", 
"Billedforstørrelse ved musens position.\r\n\r\n      Styres ved hjælp af musehjulet, museknapperne og musebevægelse.", 
"Farve", 
"Rotation", 
"Hvide", 
"Beskrivelse", 
"Varm", 
"Analyser alt medieindhold", 
"Mediearkiv", 
"Hjælp", 
"Tutorial", 
"Arbejdsområde", 
"Brugergrænseflade", 
"Information", 
"Vignettering", 
"Forstærker lysstyrke- og kontrastforstærker for kraftigere udseende billeder.", 
"Nulstil", 
"Spotstørrelse", 
"Forhåndsvis udskrift", 
"Projektindstillinger", 
"Aktiverer lysstyrke- og kontrastforstærker for bedre udseende billeder.", 
"Visning af billede", 
"Klik her for at analysere videoen", 
"Farveskift", 
"Indstillinger", 
"Armaturer", 
"Kameraprofil", 
"Hardwareaccelerationen (\"GPU\") for dit grafikkort er ikke tilgængelig.\r\n\r\n      Hvis GPU'en er tilgængelig, kan renderinger udføres hurtigere og derfor i væsentligt flere detaljer. Men da GPU'en ikke er tilgængelig, er beregningerne langsommere, men udføres også primært mindre præcist af hovedprocessoren (\"CPU\") i din computer.\r\n\r\n      Programmet kan derfor bruges ved kun at bruge CPU'en, men resultaterne er langsommere og lidt begrænsede i kvalitet i beregningen.", 
"Mætning", 
"Øjebliksbillede", 
"Lysstyrke", 
"Farveforstærkere", 
"Replikér", 
"Billedformat", 
"Farve", 
"Grundfarver", 
"Grundlæggende", 
"Mørkning", 
"Massiv", 
"Eksporter medier", 
"Bund", 
"Video", 
"Projekt", 
"Mellemtoner", 
"Aktiver", 
"Skarphed", 
"Stabilisering", 
"Placering", 
"Målmedie", 
"Der kræves analyse", 
"Udgangs optik", 
"Mediefil", 
"Gem", 
"Skarphed", 
"Eksportér", 
"Deaktiver lysstyrke- og kontrastforstærker.", 
"Diffusion", 
"Spotlight", 
"Optik", 
"Kameraoptik", 
"Intensiv", 
"Drej 90° med uret", 
"Indstillinger", 
"Grundlæggende", 
"Grænse", 
"Tidkode"};
}
        /// <summary>
        /// The Finnish table, reached by the bare "fi" code. Slots 5, 22 and 75 all read "Tiedot",
        /// and slots 28, 107 and 115 all read "Tarkkuus".
        /// </summary>
        private static string[] CreateTextArray_fi ()
        {
// Built new on every call in the shared 128-slot order. Its paragraph breaks match the English
// layout of "\r\n\r\n" followed by six spaces.
return
new string[]
{
"Lisäominaisuudet", 
"Aloita", 
"Väriparantimet", 
"Peruuta", 
"Sävy", 
"Tiedot", 
"Syöttölaite", 
"Valitut vakautusasetukset edellyttävät videon uudelleenanalysointia.", 
"Tallenna nykyinen katselukuva JPEG-tiedostona.", 
"Siirto", 
"Aikajana", 
"OK", 
"Poista aktivointi", 
"Tyhjennä", 
"Kylmä", 
"Videoidentifiointi", 
"Rolling-Shutter-korjaus", 
"Tulosta", 
"Jakautunut sävytys", 
"Kirkkauden tasapainottaminen", 
"Tunnelma", 
"Mustat", 
"Tiedot", 
"Reunus", 
"Käännä 90° vastapäivään", 
"Kuvan yksityiskohdat parannetaan tietokonetekniikoilla.", 
"Valot", 
"Virhe", 
"Tarkkuus", 
"Dynamiikka", 
"Jaa media", 
"Kulma", 
"Heijastaa", 
"Kohinanvaimennus / Terävöinti", 
"Poista värivirhe.\r\n\r\n      Ota pipetti ja valitse väri, joka on oleva valkoinen.", 
"Asetus", 
"Äänikäyrä", 
"Analysoi kaikki valitut Media-Bin kohteet", 
"Melunvaimennus", 
"Kontrasti", 
"Tehosteet", 
"Lähdeaineisto", 
"Asettelu", 
"Esiasetukset", 
"Vahvistin", 
"Suurennuslasi", 
"Kamera", 
"Projektin automaattinen tallennus", 
"Lokitietojen tallennus", 
"Kaikki", 
"Varjot", 
"Ominaisominaisuudet", 
"Skaalaus", 
"Poista", 
"Tasaisuus", 
"Mediatynnyri", 
"Kanava", 
"Videon on ensin analysoitava videon vakauttamiseksi.", 
"Keskusta", 
"Histogrammi", 
"Työkalut", 
"Valkotasapaino", 
"Valotus", 
"Kuva suurennus hiiren sijainnissa.\r\n\r\n      Ohjataan hiiren pyörällä, hiiren painikkeilla ja hiiren liikkeellä.", 
"Väri", 
"Kierto", 
"Valkoiset", 
"Kuvaus", 
"Lämmin", 
"Analysoida kaikki media", 
"Mediakori", 
"Ohje", 
"Tutorial", 
"Työtila", 
"Käyttöliittymä", 
"Tiedot", 
"Vignetting", 
"Tehostaa kirkkauden ja kontrastin paranninta voimakkaamman näköisten kuvien saamiseksi.", 
"Nollaa", 
"Valospotin koko", 
"Tulosteen esikatselu", 
"Projektiasetukset", 
"Aktivoi kirkkauden ja kontrastin parannus paremman näköisten kuvien saamiseksi.", 
"Näytetty kuva", 
"Klikkaa tästä videon analysointia varten", 
"Värisiirtymä", 
"Asetukset", 
"Runko", 
"Kameraprofiili", 
"Näytönohjaimen (\"GPU\") laitteistokiihdytys ei ole käytettävissä grafiikkakortissasi.\r\n\r\n      Jos GPU on käytettävissä, renderöinnit voidaan suorittaa nopeammin ja siten huomattavasti yksityiskohtaisemmin. Koska GPU ei kuitenkaan ole käytettävissä, laskennat ovat hitaampia, mutta ne suoritetaan myös pääasiassa vähemmän tarkasti tietokoneesi pääprosessorilla (\"CPU\").\r\n\r\n      Ohjelmaa voi siis käyttää vain CPU:ta käyttämällä, mutta tulokset ovat hitaampia ja jonkin verran rajoitettuja laadussa laskennassa.", 
"Värikylläisyys", 
"Tilannevedos", 
"Kirkkaus", 
"Väriparantimet", 
"Toista", 
"Kuvasuhde", 
"Väri", 
"Perusvärit", 
"Perusteet", 
"Pimennys", 
"Yhtenäinen", 
"Vie media", 
"Alaosa", 
"Video", 
"Projekti", 
"Keskiäänet", 
"Aktivoi", 
"Tarkkuus", 
"Stabilointi", 
"Sijainti", 
"Kohdeaineisto", 
"Analyysi vaaditaan", 
"Tulosteoptiikka", 
"Mediatiedosto", 
"Tallenna", 
"Tarkkuus", 
"Vie", 
"Poista käytöstä kirkkauden ja kontrastin parannin.", 
"Tuotto", 
"Kohdevalo", 
"Optiikka", 
"Kameran optiikka", 
"Intensiivinen", 
"Käännä 90° myötäpäivään", 
"Asetukset", 
"Perusteet", 
"Reunus", 
"Aikakoodi"};
}
        /// <summary>
        /// The placeholder table, returned only when both the language and country names are null
        /// or empty. Each property then returns text showing its own slot number instead of a word
        /// in any language.
        /// </summary>
        private static string[] CreateTextArray_NULL ()
        {
            // This local shares its name with the static field but is a separate variable; the
            // field is assigned only in TextArray. The size 128 is the highest slot read (127)
            // plus one.
            string[] mTextArray = new string[128];
            for (int i = 0; i < 128; i++)
            {
                // Wraps the slot index in question marks: i = 5 gives "?5?", and i = 127 gives
                // "?127?".
                mTextArray[i] = string.Format("?{0}?", i);
            }
            // Returns an array of the same length as the real tables, so no property can index
            // past its end.
            return mTextArray;
        }

        /// <summary>
        /// Lazy access point for all properties below. The first read builds and stores the table,
        /// and every later read returns the same array.
        /// </summary>
        private static string[] TextArray
        {
            get
            {
                // A null field means no table has been chosen yet. CreateTextArray never returns
                // null, so this branch runs only on the first read.
                if (mTextArray == null)
                {
                    // The language decision happens here, once. To get a different language the
                    // process has to start again, because nothing here clears the field.
                    mTextArray = CreateTextArray();
                }
                return mTextArray;
            }
        }

        /// <summary>
        /// Slot 0, the first entry of every table: "Extras" in English, "Bonus" in French and "?0?"
        /// in the placeholder table.
        /// </summary>
        public static string Standard_Extras_07042502AB5D4A6CAB87F812E5DB6D00
        {
            // DebuggerStepThrough makes the debugger skip over this one-line getter when
            // single-stepping. Every property below carries the same attribute.
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[0]; }
        }
        /// <summary>
        /// Slot 1: "Start" in English and "Iniciar" in Spanish. Like any property here, reading it
        /// first triggers the one-time table build.
        /// </summary>
        public static string Ribbon_Start_32A47C07C8954B778F499E331D8CC44B
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[1]; }
        }
        /// <summary>
        /// Slot 2, "Color Enhancers" in English. Slot 93 has the same English text but is a
        /// separate entry, so each table can word the two differently.
        /// </summary>
        public static string Standard_ColorEnhancers_61482708B28D41F98B936260494D8B8B
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[2]; }
        }
        /// <summary>
        /// Slot 3: "Cancel" in English and "Abbrechen" in German.
        /// </summary>
        public static string Button_Cancel_689B830B3168400789A26FCD30F786E5
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[3]; }
        }
        /// <summary>
        /// Slot 4: "Tint" in English, "Skugga" in Swedish and "Tone" in Norwegian.
        /// </summary>
        public static string ParamTitle_Tint_24FDA80BF8C04835B450C4456D874896
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[4]; }
        }
        /// <summary>
        /// Slot 5 returns only the short word "Details". The full sentence about enhancing image
        /// details is in slot 25.
        /// </summary>
        public static string Button_ImageDetails_403BCE0BF239448797AC1D0A7B9381D0
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[5]; }
        }
        /// <summary>
        /// Slot 6: "Input device" in English and "Eingabegerät" in German.
        /// </summary>
        public static string Standard_InputDevice_AA0D180C082841DEB482CE1C4B36C479
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[6]; }
        }
        /// <summary>
        /// Slot 7 returns a full sentence rather than a label: the chosen stabilization options
        /// require a new analysis of the video.
        /// </summary>
        public static string Status_ReAnalyseVideo_4A1EF90E3E2F409EA349F38A0342CCA6
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[7]; }
        }
        /// <summary>
        /// Slot 8 is the sentence about saving the currently shown image as a JPEG file. The short
        /// "Snapshot" label is slot 91.
        /// </summary>
        public static string ToolTip_Snapshot_5E271F10D78340FEAD26F6F61E9EA5BB
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[8]; }
        }
        /// <summary>
        /// Slot 9: "Shift" in English and "Verschiebung" in German.
        /// </summary>
        public static string Param_Shift_E208841256BA4CAFBA54135653665B68
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[9]; }
        }
        /// <summary>
        /// Slot 10: "Timeline" in English and "Zeitleiste" in German.
        /// </summary>
        public static string Standard_Timeline_3C586613EB7B4B3B91084C4C57907621
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[10]; }
        }
        /// <summary>
        /// Slot 11: "OK" in English, "Ok" in German and Spanish, "確定" in Traditional Chinese and
        /// "TAMAM" in Turkish.
        /// </summary>
        public static string Standard_OK_4B30E11389C74079AD88185F4EF21BAC
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[11]; }
        }
        /// <summary>
        /// Slot 12, "Deactivate". Its counterpart "Activate" is slot 106.
        /// </summary>
        public static string Button_Deactivate_98C93815431841B9A456FA72C997ADE7
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[12]; }
        }
        /// <summary>
        /// Slot 13, "Clear". German gives "Löschen", the same word as slot 53 ("Delete"), so both
        /// controls show identical text there.
        /// </summary>
        public static string Button_Clear_6546011913A94C1B9EC6E0E15CB2B3AA
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[13]; }
        }
        /// <summary>
        /// Slot 14 returns "Cold". The counterpart "Warm" is slot 68.
        /// </summary>
        public static string Title_LooksCold_2FA2B119B10E4353A0EBB2F67B945FF4
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[14]; }
        }
        /// <summary>
        /// Slot 15 returns "Video analyzing". The prompt "Click here to analyze the video" is a
        /// separate entry in slot 84.
        /// </summary>
        public static string Button_AnalyzeVideo_03949C1ADCA44ABFA4A66AF817F34BE5
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[15]; }
        }
        /// <summary>
        /// Slot 16: "Rolling-Shutter Compensation" in English and "Rolling-Shutter Korrektur" in
        /// German. In Russian the text contains literal double quotes.
        /// </summary>
        public static string Standard_RollingShutterCompenstation_171D851B1CD44D7FA5CF7F5EAAC1FE4B
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[16]; }
        }
        /// <summary>
        /// Slot 17, "Print". The related "Print preview" is slot 80.
        /// </summary>
        public static string Button_Print_C06A6F1DF38942ED915DCE47B534658F
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[17]; }
        }
        /// <summary>
        /// Slot 18, "Split Toning" in English and "Geteilte Färbung" in German.
        /// </summary>
        public static string ParamTitle_SplitToning_BE2F651EF18844A6B626C6C2054308F5
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[18]; }
        }
        /// <summary>
        /// Slot 19, "Brightness Balancing" in English and "Helligkeitsausgleich" in German.
        /// </summary>
        public static string Param_BrightnessBalancing_E18CAA23448A40BD9E375EF4E367C2B8
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[19]; }
        }
        /// <summary>
        /// Slot 20: "Tune" in English and "Stimmung" in German.
        /// </summary>
        public static string ParamTitle_Tune_F230B12685B544B39BF616E60FC12330
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[20]; }
        }
        /// <summary>
        /// Slot 21, "Blacks" in English. Its counterpart "Whites" is slot 66.
        /// </summary>
        public static string Param_Black_3940C8262B5B4482A7092C63B3C9D2BD
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[21]; }
        }
        /// <summary>
        /// Slot 22, "Information". Slot 75 holds the same English word as a separate entry, and
        /// Finnish gives "Tiedot" for both as well as for slot 5.
        /// </summary>
        public static string Standard_Information_48E4A228109549079B216C24235CDBCB
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[22]; }
        }
        /// <summary>
        /// Slot 23, "Border". Slot 126 repeats the same English text in its own entry.
        /// </summary>
        public static string Standard_Border_CA9F5629F9244B89B25522DD172C1F99
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[23]; }
        }
        /// <summary>
        /// Slot 24, "Rotate 90° CCW", with the degree sign as a literal character. The clockwise
        /// text is slot 123. German and Polish spell out the direction, so this text can be several
        /// times longer.
        /// </summary>
        public static string ToolTip_Rotate90CCW_362EF02E16874E11A483960F45478D8C
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[24]; }
        }
        /// <summary>
        /// Slot 25 returns the full sentence that image details are enhanced by computer
        /// techniques, not a short label.
        /// </summary>
        public static string ToolTip_ImageDetails_E542F82F85AE435A8873F3325284E8FC
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[25]; }
        }
        /// <summary>
        /// Slot 26: "Lights" in English and "Lichter" in German.
        /// </summary>
        public static string Param_Lights_9E2AAC31BDC445B398C03C8F55D354A0
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[26]; }
        }
        /// <summary>
        /// Slot 27: "Error" in English, "Fehler" in German and "?27?" in the placeholder table.
        /// </summary>
        public static string Title_Error_7866AE3950D24762939DF1163877635E
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[27]; }
        }
        /// <summary>
        /// Slot 28, "Resolution". Finnish uses "Tarkkuus" here and again for both sharpness
        /// entries.
        /// </summary>
        public static string Standard_Resolution_0A42003AF8CC4661A4DF75D606C6F79D
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[28]; }
        }
        /// <summary>
        /// Slot 29: "Dynamics" in English and "Dynamik" in German.
        /// </summary>
        public static string Standard_Dynamics_AE36253D2CB34F70AC5ED661EBF61E0F
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[29]; }
        }
        /// <summary>
        /// Slot 30, "Share Media" in English and "Medien teilen" in German.
        /// </summary>
        public static string Title_ShareMedia_BF5C563E3DAB4554B37FB4298AD22A3F
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[30]; }
        }
        /// <summary>
        /// Slot 31: "Angle" in English and "Winkel" in German.
        /// </summary>
        public static string Param_Angle_415C963E6D8147D28BA9527A7C42E799
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[31]; }
        }
        /// <summary>
        /// Slot 32, "Reflect". It sits beside "Replicate" in slot 94 and "Solid" in slot 100.
        /// </summary>
        public static string Combobox_Reflect_F5996D432D684876BA2470DE22CFD2F4
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[32]; }
        }
        /// <summary>
        /// Slot 33, "Denoise / Sharpen", with spaces around the slash in English.
        /// </summary>
        public static string ParamTitle_DenoiseSharpen_2F16B44324904222A77DFE1608522782
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[33]; }
        }
        /// <summary>
        /// Slot 34 is a two-paragraph text: first the instruction to remove a color cast, then,
        /// after "\r\n\r\n" and six spaces, the instruction to pick with the pipette the color that
        /// should become white. Dutch uses a single line break here.
        /// </summary>
        public static string ToolTip_WhiteBalancePipette_87C22F466769437F89409AC7CB30C477
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[34]; }
        }
        /// <summary>
        /// Slot 35, "Setup". The separate "Settings" entry is slot 124.
        /// </summary>
        public static string Title_Setup_A5FD194BDA6F451A8676689EB4E9F9D5
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[35]; }
        }
        /// <summary>
        /// Slot 36: "Tone Curve" in English and "Tonwertkurve" in German.
        /// </summary>
        public static string ParamTitle_ToneCurve_7AB31A4B6FB44F97A9C1A0BAEF860015
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[36]; }
        }
        /// <summary>
        /// Slot 37 covers only the selected media-bin items, while slot 69 covers all media. French
        /// abbreviates this entry heavily.
        /// </summary>
        public static string ToolTip_AnalyzeAllCheckedMedia_4D4BD750C06E4D9AB542B041D526C105
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[37]; }
        }
        /// <summary>
        /// Slot 38: "Noise reduction" in English and "Rauschunterdrückung" in German.
        /// </summary>
        public static string Standard_NoiseReduction_D3B7C652D90541B29FDD42C65691B29B
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[38]; }
        }
        /// <summary>
        /// Slot 39: "Contrast" in English and "Kontrast" in German.
        /// </summary>
        public static string Param_Contrast_BC1632530A2A4A61AB2E19DD41E810A9
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[39]; }
        }
        /// <summary>
        /// Slot 40: "Effects" in English and "Effekte" in German.
        /// </summary>
        public static string Standard_Effects_AD78B756754F41FEAAAF8EDBECBE3ADC
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[40]; }
        }
        /// <summary>
        /// Slot 41, "Source Media". The matching "Target Media" is slot 110.
        /// </summary>
        public static string Standard_SourceMedia_C29D1A5AACA34F088AAAE66367DCFD30
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[41]; }
        }
        /// <summary>
        /// Slot 42: "Layout" in English and "Indeling" in Dutch.
        /// </summary>
        public static string ParamTitle_Layout_9871325A666B4BAF8EB6763D57808FF1
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[42]; }
        }
        /// <summary>
        /// Slot 43: "Presets" in English and "Vorlagen" in German.
        /// </summary>
        public static string Standard_Presets_F8BF455BCDED4B7A925DF6C37B4186E7
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[43]; }
        }
        /// <summary>
        /// Slot 44: "Enhancer" in English and "Verstärker" in German.
        /// </summary>
        public static string ParamTitle_Enhancer_45D24A5D5E9545E3BEDA75E3742152DC
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[44]; }
        }
        /// <summary>
        /// Slot 45 is the short "Magnifier" label. The multi-line explanation is slot 63.
        /// </summary>
        public static string Button_Magnifier_11228E5F772340E68FB1A7B497941D9C
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[45]; }
        }
        /// <summary>
        /// Slot 46: "Camera" in English and "Kamera" in German.
        /// </summary>
        public static string Title_Camera_5F4B0E615D534247AF8F851E7FB61B70
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[46]; }
        }
        /// <summary>
        /// Slot 47: "Project autosave" in English and "Projekt auto. speichern" in German.
        /// </summary>
        public static string Standard_ProjectAutosave_C6911F6328CA44C9B8BAE2F3470CDA21
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[47]; }
        }
        /// <summary>
        /// Slot 48: "Logging" in English and "Protokollierung" in German.
        /// </summary>
        public static string Standard_Logging_27A92865583F4171AF9DCC17866C5481
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[48]; }
        }
        /// <summary>
        /// Slot 49, "All" in English. Dutch gives the lowercase "alle".
        /// </summary>
        public static string Standard_All_D8EA5B65003B44BD971652C20725D398
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[49]; }
        }
        /// <summary>
        /// Slot 50: "Shadows" in English and "Tiefen" in German.
        /// </summary>
        public static string Param_Shadows_50857D6553584A2AB3ADA4B70D297F01
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[50]; }
        }
        /// <summary>
        /// Slot 51: "Intrinsic properties" in English and "Intrinsische Eigenschaften" in German.
        /// </summary>
        public static string Title_IntrinsicProperties_233F7F66D1614D6A87774368ED2A6BB0
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[51]; }
        }
        /// <summary>
        /// Slot 52: "Scale" in English and "Skalierung" in German.
        /// </summary>
        public static string Param_Scale_FF8B1F6A07D54D0E9C48CA7D0F3EBB14
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[52]; }
        }
        /// <summary>
        /// Slot 53, "Delete" in English. In German it is "Löschen", identical to slot 13.
        /// </summary>
        public static string Button_Delete_5A98CA6B52E24839B53E74944C5EE1C3
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[53]; }
        }
        /// <summary>
        /// Slot 54: "Smoothing" in English and "Glättung" in German.
        /// </summary>
        public static string Standard_Smoothing_CCE78A6C63F54FAD8DF5BA400FC95720
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[54]; }
        }
        /// <summary>
        /// Slot 55 returns "Output Media-Bin" in English and "Ausgabe Medienablage" in German.
        /// </summary>
        public static string Title_ExportsBin_F736156DAA4E4E04AF160F3566A51C1E
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[55]; }
        }
        /// <summary>
        /// Slot 56: "Channel" in English and "Kanal" in German.
        /// </summary>
        public static string ParamTitle_Channel_F8ECAB6E71194D9DA96FBBEC5575E0D9
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[56]; }
        }
        /// <summary>
        /// Slot 57 is the sentence that the video must be analyzed before stabilization. The short
        /// form "Analysis is required" is slot 111.
        /// </summary>
        public static string Status_VideoMustAnalyzed_C53ECA6E0AD0444B99B02F9525AAAE90
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[57]; }
        }
        /// <summary>
        /// Slot 58: "Center" in English and "Zentrum" in German.
        /// </summary>
        public static string Param_Center_22E7366F8A6A43AB90773E2D6E8EDEAD
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[58]; }
        }
        /// <summary>
        /// Slot 59: "Histogram" in English and "Histogramm" in German.
        /// </summary>
        public static string Standard_Histogram_46441B742C0748DC903EACEEB1AAD3D6
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[59]; }
        }
        /// <summary>
        /// Slot 60: "Tools" in English and "Werkzeuge" in German.
        /// </summary>
        public static string Standard_Tools_4228E5758EB445AB96855695B8A201A1
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[60]; }
        }
        /// <summary>
        /// Slot 61, "White Balance" in English. Italian shortens it to "Bilanc. bianco".
        /// </summary>
        public static string Param_WhiteBalance_4953A976CD22459E9444D0ADB3A3448B
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[61]; }
        }
        /// <summary>
        /// Slot 62: "Exposure" in English and "Belichtung" in German.
        /// </summary>
        public static string Param_Exposure_3F528B7952504406A8D10FF55431AE7B
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[62]; }
        }
        /// <summary>
        /// Slot 63 is a two-paragraph tooltip separated by "\r\n\r\n" and six spaces: the magnifier
        /// works at the mouse position and is controlled by the wheel, the buttons and movement.
        /// </summary>
        public static string ToolTip_Magnifier_8811298116A54BCFA6A50D8C0CCE5202
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[63]; }
        }
        /// <summary>
        /// Slot 64, "Color". Slot 96 has the same English word, and French gives "Colour" for both.
        /// </summary>
        public static string ParamTitle_Color_54C504824DCE441AA9B90A0411635189
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[64]; }
        }
        /// <summary>
        /// Slot 65: "Rotation" in English and "Rotation" in German too.
        /// </summary>
        public static string Param_Rotation_ADBA798267784DB386E41BA2977D8180
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[65]; }
        }
        /// <summary>
        /// Slot 66, "Whites" in English, the counterpart of "Blacks" in slot 21.
        /// </summary>
        public static string Param_White_5E271685FF134AD7B9867C20A69813D3
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[66]; }
        }
        /// <summary>
        /// Slot 67: "Description" in English and "Beschreibung" in German.
        /// </summary>
        public static string Standard_Description_A21C6B8BFDA0431E8C6417E5EB193575
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[67]; }
        }
        /// <summary>
        /// Slot 68, "Warm", paired with "Cold" in slot 14.
        /// </summary>
        public static string Title_LooksWarm_A044758B04964CCA9E0062519812D0C5
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[68]; }
        }
        /// <summary>
        /// Slot 69, "Analyze All Media", which is not limited to the selected items as slot 37 is.
        /// </summary>
        public static string Button_AnalyzeAllMedia_9728938DCA9B41FDA5A397BCA13ADDE4
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[69]; }
        }
        /// <summary>
        /// Slot 70: "Media Bin" in English and "Medienablage" in German.
        /// </summary>
        public static string Title_MediaBin_FF358E8E9DAC4F2C9541E213EE7EE090
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[70]; }
        }
        /// <summary>
        /// Slot 71: "Help" in English and "Hilfe" in German.
        /// </summary>
        public static string Standard_Help_557C739018B64810918AE328E55344FA
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[71]; }
        }
        /// <summary>
        /// Slot 72, "Tutorial", which stays "Tutorial" in several tables, German included.
        /// </summary>
        public static string Standard_Tutorial_7D0C4D95AE424E3AA287076291C550AA
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[72]; }
        }
        /// <summary>
        /// Slot 73: "Workspace" in English and "Arbeitsplatz" in German.
        /// </summary>
        public static string Standard_Workspace_166069968792402A96F1BCFCC05E7380
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[73]; }
        }
        /// <summary>
        /// Slot 74: "User Interface" in English and "Benutzeroberfläche" in German.
        /// </summary>
        public static string Standard_UserInterface_AC97429A97BE4BF88B3AC19883D98B51
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[74]; }
        }
        /// <summary>
        /// Slot 75 returns "Information", the same English text as slot 22 but read from its own
        /// entry.
        /// </summary>
        public static string Title_Information_58C9BE9A8F304891AFA16494DC05C8D8
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[75]; }
        }
        /// <summary>
        /// Slot 76: "Vignetting" in English and "Vignettierung" in German.
        /// </summary>
        public static string ParamTitle_Vignette_4433389B16CC4B21B1DED4EA9E3130A8
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[76]; }
        }
        /// <summary>
        /// Slot 77 is the sentence about boosting the brightness and contrast enhancer for
        /// stronger-looking images.
        /// </summary>
        public static string ToolTip_ActivateStrongerColorEnhancer_AFC0C39B0CC14DC1827BAF406F660B05
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[77]; }
        }
        /// <summary>
        /// Slot 78: "Reset" in English and "Zurücksetzen" in German.
        /// </summary>
        public static string Standard_Reset_83D71C9C2DB84826A215D37A87233CF7
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[78]; }
        }
        /// <summary>
        /// Slot 79: "Spot Size" in English and "Spot-Größe" in German.
        /// </summary>
        public static string Param_SpotSize_D909E09CA84E480B8F8B991EE7974D4A
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[79]; }
        }
        /// <summary>
        /// Slot 80, "Print preview". The plain "Print" is slot 17.
        /// </summary>
        public static string Button_PrintPreview_C0EF4F9E023C44778F773F7F2E281146
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[80]; }
        }
        /// <summary>
        /// Slot 81: "Project Settings" in English and "Projekteinstellungen" in German.
        /// </summary>
        public static string Standard_ProjectSettings_37C81F9F1B0649D1AC555DF592153337
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[81]; }
        }
        /// <summary>
        /// Slot 82 is the sentence that activates the brightness and contrast enhancer. Slot 117 is
        /// the matching deactivation sentence.
        /// </summary>
        public static string ToolTip_ActivateColorEnhancer_125DBE9F593D40D8B049CCC3CE82B6D5
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[82]; }
        }
        /// <summary>
        /// Slot 83: "Displayed image" in English and "Angezeigtes Bild" in German.
        /// </summary>
        public static string Title_DisplayedImage_38BE73A187274990BCC5FA159B82CF68
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[83]; }
        }
        /// <summary>
        /// Slot 84, the prompt "Click here to analyze the video". The shorter "Video analyzing" is
        /// slot 15.
        /// </summary>
        public static string Button_ClickToAnalyzeVideo_0195E2A4162B46D8B004D89639C4B6CD
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[84]; }
        }
        /// <summary>
        /// Slot 85: "Color Shift" in English and "Farbverschiebung" in German.
        /// </summary>
        public static string Param_ColorShift_67C643A7DF7D4F02B271877089093661
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[85]; }
        }
        /// <summary>
        /// Slot 86, "Options". Danish uses "Indstillinger" here and again in slot 124.
        /// </summary>
        public static string Standard_Options_0C7662A76D984FFDB70957861DB1B028
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[86]; }
        }
        /// <summary>
        /// Slot 87: "Armatures" in English and "Armaturen" in German.
        /// </summary>
        public static string Standard_Armatures_162B01A8C58F4F25825D352475F722D5
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[87]; }
        }
        /// <summary>
        /// Slot 88 returns the camera-profile text: "Camera Profile" in English, "Kameraprofil" in
        /// German and "カメラプロファイル" in Japanese.
        /// </summary>
        public static string Title_ViewMode_C132DBAB88844B24A750E26902D98786
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[88]; }
        }
        /// <summary>
        /// Slot 89 is the longest entry, a three-paragraph notice that hardware acceleration is
        /// unavailable and that processing falls back to the CPU with slower, less precise results.
        /// Its paragraph breaks differ across tables, and the French and Traditional Chinese
        /// versions add extra breaks.
        /// </summary>
        public static string Dialog_NoGpu_35C26AAD21B04674A2D1C6B204916368
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[89]; }
        }
        /// <summary>
        /// Slot 90: "Saturation" in English and "Sättigung" in German.
        /// </summary>
        public static string Param_Saturation_1F3ABEAD78224E679DC1BD6CAC2B1240
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[90]; }
        }
        /// <summary>
        /// Slot 91 is the short "Snapshot" label. The JPEG-saving sentence is slot 8.
        /// </summary>
        public static string Button_Snapshot_F91DE3AD6DE24A7CB14BA24810032007
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[91]; }
        }
        /// <summary>
        /// Slot 92: "Brightness" in English and "Helligkeit" in German.
        /// </summary>
        public static string Param_Brightness_9DBB18AF87124D46B79BBBA25EF5A84D
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[92]; }
        }
        /// <summary>
        /// Slot 93, "Color Enhancers", with the same English text as slot 2 but stored in a
        /// separate entry.
        /// </summary>
        public static string ParamTitle_ColorEnhancers_009E42B3C324426FBD581F0FBE4F558E
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[93]; }
        }
        /// <summary>
        /// Slot 94, "Replicate", alongside "Reflect" (slot 32) and "Solid" (slot 100).
        /// </summary>
        public static string Combobox_Replicate_8A92CCB4AEB54B5092A3753160B35BF9
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[94]; }
        }
        /// <summary>
        /// Slot 95: "Aspect Ratio" in English and "Seitenverhältnis" in German.
        /// </summary>
        public static string Param_AspectRatio_93AB1FB57A694BB98A037F172C03E411
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[95]; }
        }
        /// <summary>
        /// Slot 96, "Color", the second entry with this English word after slot 64.
        /// </summary>
        public static string Param_Color_1A5D03B6616D4F28AC04828841F4A00A
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[96]; }
        }
        /// <summary>
        /// Slot 97: "Basic colors" in English and "Grundfarben" in German.
        /// </summary>
        public static string ParamTitle_BasicColors_B3DAEEB6B1DC44E1A934421BF700E321
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[97]; }
        }
        /// <summary>
        /// Slot 98, "Basics" in English. German reads "Grundwerte" here but "Grundlagen" in slot
        /// 125.
        /// </summary>
        public static string ParamTitle_BasicValues_15C34ABBEA1F4B63845AD08933459618
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[98]; }
        }
        /// <summary>
        /// Slot 99: "Darkening" in English and "Verdunklung" in German.
        /// </summary>
        public static string Param_Darkening_C0B958BB00334D9E9280BFFC25D84ED3
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[99]; }
        }
        /// <summary>
        /// Slot 100: "Solid" in English and "Solide" in German.
        /// </summary>
        public static string Combobox_Solid_8D8650BDBA644688A6DE9E6B52DBB250
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[100]; }
        }
        /// <summary>
        /// Slot 101: "Export Media" in English and "Medium exportieren" in German.
        /// </summary>
        public static string Title_ExportMedia_727B66BDE3A840EDBB4D7055384B8828
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[101]; }
        }
        /// <summary>
        /// Slot 102: "Bottom" in English and "Final" in Spanish.
        /// </summary>
        public static string Standard_Bottom_8C32A3C6C87D4B318A8CF48A10995389
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[102]; }
        }
        /// <summary>
        /// Slot 103 returns the single word "Video": "ビデオ" in Japanese and "视频" in Simplified
        /// Chinese.
        /// </summary>
        public static string Status_Video_60FC82C9018647CDABE68F0E2D490F1B
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[103]; }
        }
        /// <summary>
        /// Slot 104: "Project" in English and "Projekt" in German.
        /// </summary>
        public static string Standard_Project_6579A3CF10694AB8AF7183CF3841A230
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[104]; }
        }
        /// <summary>
        /// Slot 105: "Midtone" in English and "Mittelton" in German.
        /// </summary>
        public static string Param_Midtone_64F707D0501341D48473D0C999131F59
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[105]; }
        }
        /// <summary>
        /// Slot 106, "Activate", the counterpart of "Deactivate" in slot 12.
        /// </summary>
        public static string Button_Activate_8DEA67D1E4464A17A44699485EC8EA31
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[106]; }
        }
        /// <summary>
        /// Slot 107, "Sharpness". Japanese gives "シャープネス" here but "鮮明度" in slot 115.
        /// </summary>
        public static string Standard_Sharpness_45C383D1B80F487F872CE9FFAB30FEC8
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[107]; }
        }
        /// <summary>
        /// Slot 108: "Stabilization" in English and "Stabilisierung" in German.
        /// </summary>
        public static string Title_Stabilization_7B0B18D5AE2B48BE8AE916A6E78CED7E
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[108]; }
        }
        /// <summary>
        /// Slot 109: "Location" in English and "Lage" in German.
        /// </summary>
        public static string ParamTitle_Location_0E0893D5CEFA4B7DBA542F33E1E5B4FE
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[109]; }
        }
        /// <summary>
        /// Slot 110, "Target Media", paired with "Source Media" in slot 41.
        /// </summary>
        public static string Standard_TargetMedia_3A3537D76BD54BD591614CBB0B7617F8
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[110]; }
        }
        /// <summary>
        /// Slot 111 is the short "Analysis is required". The full explanatory sentence is slot 57.
        /// </summary>
        public static string Standard_AnalysisRequired_CFF766D7701D49CC9650DE44076EAF2C
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[111]; }
        }
        /// <summary>
        /// Slot 112: "Output Optics" in English and "Ausgabeoptik" in German.
        /// </summary>
        public static string Title_OutputOptics_FCF9E2DA6811405CBBB2509203064E3D
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[112]; }
        }
        /// <summary>
        /// Slot 113: "Media file" in English and "Mediendatei" in German.
        /// </summary>
        public static string Standard_MediaFile_9F8FB9DC1BA14EB5B8D88FCF964A1797
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[113]; }
        }
        /// <summary>
        /// Slot 114: "Save" in English and "Speichern" in German.
        /// </summary>
        public static string Button_Save_37A3CBE1C41D4EE59F6C52672EEE1FFC
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[114]; }
        }
        /// <summary>
        /// Slot 115, the second "Sharpness" entry. Some tables word it the same as slot 107 and
        /// others differently.
        /// </summary>
        public static string Param_Sharpness_6565F4E1F626472E847841AC02FB4B19
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[115]; }
        }
        /// <summary>
        /// Slot 116: "Export" in English and "Export" in German too.
        /// </summary>
        public static string Ribbon_Export_EE10F5E582424723B7394877C93C7366
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[116]; }
        }
        /// <summary>
        /// Slot 117 is the sentence that deactivates the brightness and contrast enhancer, the
        /// opposite of slot 82.
        /// </summary>
        public static string ToolTip_DeactivateColorEnhancer_D1118BE7147C481683D92BD314B31AAB
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[117]; }
        }
        /// <summary>
        /// Slot 118: "Diffusion" in English and "Diffusion" in German too.
        /// </summary>
        public static string Param_Diffusion_32C1C9E888E34C47B1A0A15074E2BF2B
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[118]; }
        }
        /// <summary>
        /// Slot 119: "Spotlight" in English and "Strahler" in German.
        /// </summary>
        public static string ParamTitle_Spotlight_82D829E9F92D475C82EA9EDB301D2FBB
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[119]; }
        }
        /// <summary>
        /// Slot 120: "Optics" in English and "Optik" in German.
        /// </summary>
        public static string ParamTitle_Optics_4C1049EB1418450FB01A81410361EF99
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[120]; }
        }
        /// <summary>
        /// Slot 121: "Camera Optics" in English and "Kameraoptik" in German.
        /// </summary>
        public static string Title_CameraOptics_80E1ECEFA7274D87BE2794FDF458088A
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[121]; }
        }
        /// <summary>
        /// Slot 122: "Intensive" in English and "Intensiv" in German.
        /// </summary>
        public static string Button_Intensive_279E5FF38E194AB68C8C182D0AFD5C8B
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[122]; }
        }
        /// <summary>
        /// Slot 123, "Rotate 90° CW", the clockwise counterpart of slot 24.
        /// </summary>
        public static string ToolTip_Rotate90CW_DB8B95F468AA46FDBC73B0F646716BAD
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[123]; }
        }
        /// <summary>
        /// Slot 124, "Settings". In Italian and Korean it is the same word as slot 35.
        /// </summary>
        public static string Title_Settings_EFF8F7F4404C48188C82016167BEC914
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[124]; }
        }
        /// <summary>
        /// Slot 125, "Basics" in English, a separate entry from slot 98 with the same English text.
        /// </summary>
        public static string Standard_Basics_B05594F8A07A4E558735C815E910CA8F
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[125]; }
        }
        /// <summary>
        /// Slot 126, "Border", duplicating the English text of slot 23 in its own entry.
        /// </summary>
        public static string Param_Border_1306EFF8092F4437AC320A1D1D8AC178
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[126]; }
        }
        /// <summary>
        /// Slot 127, the last index: "Time code" in English and "?127?" in the placeholder table. A
        /// slot 128 would require a new entry in every language table and a larger size and loop
        /// bound in the placeholder builder.
        /// </summary>
        public static string Standard_TimeCode_F6F41AFEF0964495A907753D4C5CDC55
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[127]; }
        }

    }
}
