/*
 * Supplies the localized interface texts of this namespace, picking one fixed text set from the
 * system's two-letter language and country names. CreateTextArray maps that pair to one of the set
 * builders, TextArray calls it on first use and keeps the result in mTextArray, and each public
 * accessor reads one fixed position of that stored array. All sets share one positional layout, so
 * a position means the same text in every language, and several sets fill untranslated positions
 * with the English wording. When both culture names are empty, a set of numbered placeholders
 * takes the place of real text.
 */
namespace melveLia.MedullaClr.MediaClr.Service {

    public static partial class Localize {

        /// <summary>
        /// Stays null until the first read of TextArray and then holds the chosen set; every
        /// accessor indexes this single array, so a language builder runs at most once per run of
        /// TextArray's null test rather than once per text read.
        /// </summary>
        private static System.String[] mTextArray = null;

        /// <summary>
        /// Picks the text set for the current system culture. The order of the tests matters.
        /// Language-and-country pairs are tried first, so "zh" plus "TW" reaches the zhtw set
        /// before the plain "zh" test sends it to zhcn. Likewise "pt" plus "BR" reaches ptbr before
        /// the plain "pt" test. Any language not listed falls through to English.
        /// </summary>
        private static System.String[] CreateTextArray () {
            // Both names are read only when a set is being built. The pair tests below use the
            // joined string, the later tests use this language alone. Example: language "de" with
            // country "AT" gives "deAT", which matches no pair, so the plain "de" test picks the
            // German set.
            System.String language = melveLia.pSystemClr.Localize.TwoLetterLanguageName;
            // The country only matters through the joined string: it separates zhtw from zhcn and
            // ptbr from pt, and it keeps the placeholder branch away when only the language is
            // empty. Example: language "" with country "US" gives "US", which is not empty, so
            // English is returned at the end.
            System.String countryRegion = melveLia.pSystemClr.Localize.TwoLetterCountryName;
            // Language and country are joined with no separator, so "zh" and "CN" give "zhCN". The
            // tests below ignore case, so "zhCN" still matches "zhcn".
            System.String CultureName = language + countryRegion;
            // InvariantCultureIgnoreCase compares by invariant rules, so the outcome does not
            // depend on the casing conventions of whatever culture is current, and "ZHCN", "zhCN"
            // or "zhcn" all match here.
            if (CultureName.Equals ( "zhcn" , System.StringComparison.InvariantCultureIgnoreCase )) {
                // Reached for "zh" with "CN"; the plain "zh" test further down returns this same
                // set, so this pair test changes nothing but the point at which the choice is
                // made.
                return CreateTextArray_zhcn ();
            } else if (CultureName.Equals ( "zhtw" , System.StringComparison.InvariantCultureIgnoreCase )) {
                // The Traditional Chinese set has no other way in. Example: "zh" with "HK" gives
                // "zhHK", misses this pair, and the plain "zh" test later returns the Simplified
                // Chinese set instead.
                return CreateTextArray_zhtw ();
            } else if (CultureName.Equals ( "kokr" , System.StringComparison.InvariantCultureIgnoreCase )) {
                // A Korean culture ends in the Korean set whatever its country, because the plain
                // "ko" test below returns the same builder; this pair merely matches first for
                // "KR".
                return CreateTextArray_kokr ();
            } else if (CultureName.Equals ( "ptbr" , System.StringComparison.InvariantCultureIgnoreCase )) {
                // Only this exact pair reaches the Brazilian set. Example: "pt" with "PT" gives
                // "ptPT", fails here, passes the plain "pt" test below and receives the European
                // Portuguese set.
                return CreateTextArray_ptbr ();
            } else if (language.Equals ( "en" , System.StringComparison.InvariantCultureIgnoreCase )) {
                // From this test on only the language is compared, so the country is ignored; "en"
                // with "GB", "US" or an empty country all return the English set, the same set the
                // final fallback returns.
                return CreateTextArray_en ();
            } else if (language.Equals ( "de" , System.StringComparison.InvariantCultureIgnoreCase )) {
                // Any German-speaking region, such as "deCH" or "deAT", lands here, since the
                // country plays no part in single-language tests.
                return CreateTextArray_de ();
            } else if (language.Equals ( "es" , System.StringComparison.InvariantCultureIgnoreCase )) {
                // Spanish for every country; "es" with "MX" gives "esMX", which matches no pair,
                // and this language test returns the Spanish set.
                return CreateTextArray_es ();
            } else if (language.Equals ( "nl" , System.StringComparison.InvariantCultureIgnoreCase )) {
                // Dutch for every country, for example "nl" with "BE" as well as "nl" with "NL".
                return CreateTextArray_nl ();
            } else if (language.Equals ( "pl" , System.StringComparison.InvariantCultureIgnoreCase )) {
                // The Polish set is chosen for any "pl" culture, even though a number of its
                // entries still hold English wording.
                return CreateTextArray_pl ();
            } else if (language.Equals ( "fr" , System.StringComparison.InvariantCultureIgnoreCase )) {
                // French for every country; "fr" with "CA" reaches the same set as "fr" with "FR".
                return CreateTextArray_fr ();
            } else if (language.Equals ( "it" , System.StringComparison.InvariantCultureIgnoreCase )) {
                // Italian for every country, including "it" with "CH".
                return CreateTextArray_it ();
            } else if (language.Equals ( "pt" , System.StringComparison.InvariantCultureIgnoreCase )) {
                // Only Portuguese cultures that failed the "ptbr" pair test get here, for example
                // "ptPT" or "ptAO".
                return CreateTextArray_pt ();
            } else if (language.Equals ( "ja" , System.StringComparison.InvariantCultureIgnoreCase )) {
                // Japanese for every country; the usual pair "jaJP" matches no pair test and is
                // decided here.
                return CreateTextArray_ja ();
            } else if (language.Equals ( "zh" , System.StringComparison.InvariantCultureIgnoreCase )) {
                // Covers "zh" with any country but "TW", and also "zh" with an empty country,
                // since "zh" alone does not equal "zhcn".
                return CreateTextArray_zhcn ();
            } else if (language.Equals ( "ko" , System.StringComparison.InvariantCultureIgnoreCase )) {
                // Covers Korean cultures that missed the "kokr" pair, such as "ko" with an empty
                // country.
                return CreateTextArray_kokr ();
            } else if (language.Equals ( "ru" , System.StringComparison.InvariantCultureIgnoreCase )) {
                // Any "ru" culture takes this branch and its own builder, so changing the Russian
                // entries affects Russian cultures without touching English ones.
                return CreateTextArray_ru ();
            } else if (language.Equals ( "tr" , System.StringComparison.InvariantCultureIgnoreCase )) {
                // Turkish for every country; the test compares under invariant rules, so it
                // matches "TR" or "tr" alike.
                return CreateTextArray_tr ();
            } else if (System.String.IsNullOrEmpty ( CultureName )) {
                // Reached only when language and country are both empty, because any non-empty
                // part makes the joined string non-empty and then the English fallback applies
                // instead.
                return CreateTextArray_NULL ();
            }
            // Every language not tested above lands here. Example: "sv" with "SE" gives "svSE",
            // which matches no pair and no language, so Swedish cultures see English text, not
            // placeholders.
            return CreateTextArray_en ();
        }

        /// <summary>
        /// English reference set. Every set must hold exactly 68 entries in this same index order,
        /// because the accessors below read fixed indexes 0 to 67. A shorter set would make the
        /// accessor for a missing index throw IndexOutOfRangeException.
        /// </summary>
        private static System.String[] CreateTextArray_en () {
            // Position k of this array is what the accessor reading TextArray[k] returns; the //nn
            // tags beside the entries are plain comments that nothing checks, so they must be kept
            // in step with the real order by hand.
            var _ = new System.String[] {
                "Media couldn't decode.\r\nUnsupported Video/Audio Format.",     //00
                "Spherical",     //01
                "Comment",     //02
                "Required audio/video codec not installed.\r\nPlease click OK to install the recommended codec package.",     //03
                "The file path does not exist or the directory is protected.",     //04
                "No file or folder found.",     //05
                "Sec.",     //06
                "Load single images as sequence?\r\n\r\nThis allows to process single images as a video.\r\nDepending on the number of images also time-lapse results are possible.",     //07
                "f/s",     //08
                "Add Keyframe",     //09
                "Evaluate",     //10
                "Zoom",     //11
                "Remove Media",     //12
                "Image Snapshot",     //13
                "Enable Keyframes",     //14
                "Error",     //15
                "Lower Field First",     //16
                "Video",     //17
                "There is a collision between source files and destination files.\r\nTo protect against data loss, the export process is not started.",     //18
                "Color Enhancer",     //19
                "Display Orientation",     //20
                "Add Media",     //21
                "Frame Packing",     //22
                "Remove Keyframes",     //23
                "Remove Keyframe",     //24
                "to",     //25
                "Off",     //26
                "Range",     //27
                "Disable Keyframes",     //28
                "Rename Media",     //29
                "High",     //30
                "Medium",     //31
                "Low",     //32
                "Strong",     //33
                "Change video triming",     //34
                "Left/Right",     //35
                "Medium",     //36
                "The file already exists, do you want to overwrite?",     //37
                "Information",     //38
                "On",     //39
                "Export Media",     //40
                "Change time offset",     //41
                "Add Keyframes",     //42
                "Upper Field First",     //43
                "Progressive",     //44
                "Recording date",     //45
                "Name",     //46
                "User",     //47
                "The selected export drive is not present or protected.",     //48
                "Remove Fisheye",     //49
                "Apply Preset",     //50
                "Duration",     //51
                "Top/Bottom",     //52
                "Change file name",     //53
                "Start application",     //54
                "Reorder media",     //55
                "Open dialog window",     //56
                "Disable",     //57
                "Close dialog window",     //58
                "Please close and restart the application\r\nafter the codecs have been installed.",     //59
                "Import Media",     //60
                "Computer",     //61
                "Reset",     //62
                "Audio",     //63
                "Camera Optics",     //64
                "Enabled",     //65
                "Version",     //66
                "Please close all other programs and try again." 	//67
            };
            // A fresh array is built on every call; the only copy that lasts is the one TextArray
            // keeps in mTextArray.
            return _;
        }

        /// <summary>
        /// German set. It follows the index layout of the English set, for example entry 25 is the
        /// "to" between two range values.
        /// </summary>
        private static System.String[] CreateTextArray_de () {
            // German follows the English layout. For example 26 "Ausgeschaltet" and 39
            // "Eingeschaltet" are the off and on texts, and 59 places its line break after the
            // first clause, so the \r\n falls at a different point in the sentence than in
            // English.
            var _ = new System.String[] {
                "Medium konnten nicht decodieren werden.\r\nVideo/Audio - Format wird nicht unterstützt.",     //00
                "Sphärisch",     //01
                "Kommentar",     //02
                "Notwendiger Audio/Video Codec ist nicht installiert.\r\nBitte OK klicken, um das empfohlene Codec-Paket zu installieren.",     //03
                "Der Dateipfad existiert nicht oder das Verzeichnis ist geschützt.",     //04
                "Keine Datei oder kein Ordner gefunden.",     //05
                "Sek.",     //06
                "Einzelbilder als Sequenz laden?\r\n\r\nDadurch können Einzelbildaufnahmen als Video bearbeitet werden.\r\nAbhängig von der Anzahl der geladenen Bilder sind auch Zeitraffereffekte möglich.",     //07
                "f/s",     //08
                "Keyframe hinzufügen",     //09
                "Auswerten",     //10
                "Zoom",     //11
                "Medium entfernen",     //12
                "Bildschnappschuss",     //13
                "Keyframes aktivieren",     //14
                "Fehler",     //15
                "Unteres Halbbild zuerst",     //16
                "Video",     //17
                "Es gibt eine Kollision zwischen Quell- und Zieldateien.\r\nZum Schutz vor Datenverlust wird der Exportvorgang nicht gestartet.",     //18
                "Farbverbesserung",     //19
                "Display-Ausrichtung",     //20
                "Medium hinzufügen",     //21
                "Bild Verpackung",     //22
                "Keyframes entfernen",     //23
                "Keyframe entfernen",     //24
                "bis",     //25
                "Ausgeschaltet",     //26
                "Bereich",     //27
                "Keyframes deaktivieren",     //28
                "Medium umbenennen",     //29
                "Hoch",     //30
                "Mittel",     //31
                "Niedrig",     //32
                "Stark",     //33
                "Video-Trimmung ändern",     //34
                "Links/Rechts",     //35
                "Mittel",     //36
                "Die Datei existiert bereits, möchten Sie die Datei ersetzen?",     //37
                "Information",     //38
                "Eingeschaltet",     //39
                "Medien exportieren",     //40
                "Zeitverschiebung ändern",     //41
                "Keyframes hinzufügen",     //42
                "Oberes Halbbild zuerst",     //43
                "Progressiv",     //44
                "Aufnahmedatum",     //45
                "Name",     //46
                "Nutzer",     //47
                "Das gewählte Export-Laufwerk ist nicht vorhanden oder geschützt.",     //48
                "Fischauge entfernen",     //49
                "Vorlage anwenden",     //50
                "Laufzeit",     //51
                "Oben/Unten",     //52
                "Dateiname ändern",     //53
                "Anwendung starten",     //54
                "Medien neu ordnen",     //55
                "Dialogfenster öffnen",     //56
                "Deaktivieren",     //57
                "Dialogfenster schließen",     //58
                "Nachdem die Codecs installiert wurden,\r\nbitte die Anwendung beenden und neustarten.",     //59
                "Medien importieren",     //60
                "Computer",     //61
                "Zurücksetzen",     //62
                "Audio",     //63
                "Kameraoptik",     //64
                "Aktiv",     //65
                "Version",     //66
                "Bitte schließen sie alle anderen Programme und versuchen es erneut."     //67
            };
            // An entry added past index 67 is never read by any accessor, while a dropped entry
            // shifts every later text one place down and makes the last accessor read past the
            // end.
            return _;
        }

        /// <summary>
        /// Spanish set, in the same 68-entry layout.
        /// </summary>
        private static System.String[] CreateTextArray_es () {
            // Spanish entries 31 and 36 read "Media" and "Medio", while 39 and 65 both read
            // "Activado", so two different accessors can return identical text in this language.
            var _ = new System.String[] {
                "No se pudo decodificar el vídeo.\r\nFormato de audio/vídeo no compatible.",     //00
                "Esférica",     //01
                "Comentario",     //02
                "El códec de audio/vídeo requerido no está instalado.\r\nPor favor, haga clic en OK para instalar el paquete de códec recomendado.",     //03
                "La ruta del archivo no existe o el directorio está protegido.",     //04
                "No se ha encontrado ningún archivo o carpeta.",     //05
                "Seg.",     //06
                "¿Desea cargar imágenes únicas como secuencia?\r\n\r\nEsto permite procesar varias imágenes individuales en formato de video.\r\nEn función del número de imágenes a cargar, pueden variar los resultados de lapso de tiempo.",     //07
                "f/s",     //08
                "Añadir fotograma clave",     //09
                "Evaluar",     //10
                "Zoom",     //11
                "Eliminar multimedia",     //12
                "Instantánea de imagen",     //13
                "Habilitar fotogramas clave",     //14
                "Error",     //15
                "Campo inferior primero",     //16
                "Vídeo",     //17
                "Hay un conflicto entre los archivos de origen y los de destino.\r\nPara evitar la pérdida de datos, no se iniciará el proceso de exportación.",     //18
                "Mejorador de color",     //19
                "Orientación de la pantalla",     //20
                "Añadir multimedia",     //21
                "Empaquetado de fotogramas",     //22
                "Quitar fotogramas clave",     //23
                "Quitar fotograma clave",     //24
                "a",     //25
                "Desactivado",     //26
                "Intervalo",     //27
                "Deshabilitar fotogramas clave",     //28
                "Renombrar multimedia",     //29
                "Alta",     //30
                "Media",     //31
                "Baja",     //32
                "Intenso",     //33
                "Cambiar el recorte de vídeo",     //34
                "Izquierda/Derecha",     //35
                "Medio",     //36
                "¿El archivo ya existe, desea sobrescribirlo?",     //37
                "Información",     //38
                "Activado",     //39
                "Exportar multimedia",     //40
                "Cambiar desplazamiento de tiempo",     //41
                "Añadir fotogramas clave",     //42
                "Campo superior primero",     //43
                "Progresivo",     //44
                "Fecha de grabación",     //45
                "Nombre",     //46
                "Usuario",     //47
                "La unidad de exportación seleccionada no ha sido localizada o está protegida.",     //48
                "Quitar ojo de pez",     //49
                "Aplicar preajuste",     //50
                "Duración",     //51
                "Superior/Inferior",     //52
                "Cambiar nombre de archivo",     //53
                "Iniciar aplicación",     //54
                "Reorganizar multimedia",     //55
                "Abrir ventana de diálogo",     //56
                "Desactivar",     //57
                "Cerrar ventana de diálogo",     //58
                "Por favor, cierre y reinicie la aplicación\r\ndespués de haber instalado los códecs.",     //59
                "Importar multimedia",     //60
                "Ordenador",     //61
                "Restablecer",     //62
                "Audio",     //63
                "Óptica de la cámara",     //64
                "Activado",     //65
                "Versión",     //66
                "Cierre todos los demás programas y vuelva a intentarlo."     //67
            };
            return _;
        }

        /// <summary>
        /// Dutch set, in the same 68-entry layout.
        /// </summary>
        private static System.String[] CreateTextArray_nl () {
            // Dutch keeps some words shared with English, such as "Zoom" at 11 and "Medium" at 36,
            // while for example 25 reads "tot" and 62 "Herstellen".
            var _ = new System.String[] {
                "Media kon niet decoderen.\r\nNiet-ondersteunend video/audioformaat.",     //00
                "Bolvormig",     //01
                "Opmerking",     //02
                "Vereiste audio/videocodec is niet geïnstalleerd\r\nKlik op OK om het aanbevolen codecpakket te installeren.",     //03
                "Het bestandspad bestaat niet of de directory is beveiligd.",     //04
                "Geen file of geen directory gevonden.",     //05
                "Sec.",     //06
                "Enkele afbeeldingen na elkaar laden?\r\n\r\nHierdoor kunt u enkele afbeeldingen als video verwerken.\r\nAfhankelijk van het aantal afbeeldingen is ook intervalopname mogelijk.",     //07
                "f/s",     //08
                "Sleutelframe toevoegen",     //09
                "Evalueren",     //10
                "Zoom",     //11
                "Media verwijderen",     //12
                "Image-smapshot",     //13
                "Sleutelframes inschakelen",     //14
                "Fout",     //15
                "Onderste veld eerst",     //16
                "Video",     //17
                "Er is een conflict tussen bronbestanden en doelbestanden. \r\nAls bescherming tegen gegevensverlies wordt het exportproces niet gestart.",     //18
                "Kleurversterker",     //19
                "Weergaverichting",     //20
                "Media toevoegen",     //21
                "Frame-packing",     //22
                "Sleutelframes verwijderen",     //23
                "Sleutelframe verwijderen",     //24
                "tot",     //25
                "Uit",     //26
                "Bereik",     //27
                "Sleutelframes uitschakelen",     //28
                "Medianaam wijzigen",     //29
                "Hoog",     //30
                "Midden",     //31
                "Laag",     //32
                "Sterk",     //33
                "Video bijsnijden wijzigen",     //34
                "Links/rechts",     //35
                "Medium",     //36
                "Het bestand bestaat al. Wilt u het overschrijven?",     //37
                "Informatie",     //38
                "Aan",     //39
                "Media exporteren",     //40
                "Tijdsverschil wijzigen",     //41
                "Sleutelframes toevoegen",     //42
                "Bovenste veld eerst",     //43
                "Progressief",     //44
                "Opnamedatum",     //45
                "Naam",     //46
                "Gebruiker",     //47
                "Het geselecteerde exportstation is niet aanwezig of is beveiligd.",     //48
                "Visoog verwijderen",     //49
                "Voorinstelling toepassen",     //50
                "Duur",     //51
                "Boven/onder",     //52
                "Bestandsnaam wijzigen",     //53
                "Toepassing starten",     //54
                "Media opnieuw ordenen",     //55
                "Dialoogvenster openen",     //56
                "Uitschakelen",     //57
                "Dialoogvenster sluiten",     //58
                "Sluit en herstart de applicatie\r\nna het installeren van de codecs.",     //59
                "Media importeren",     //60
                "Computer",     //61
                "Herstellen",     //62
                "Audio",     //63
                "Cameralenzen",     //64
                "Ingeschakeld",     //65
                "Versie",     //66
                "Sluit alle andere programma's en probeer het opnieuw."     //67
            };
            return _;
        }

        /// <summary>
        /// Polish set. Entries that have no Polish text carry the English text, so every index
        /// stays filled.
        /// </summary>
        private static System.String[] CreateTextArray_pl () {
            // Translated entries such as 11 "Przybliżenie" and 25 "do" sit beside English ones
            // such as 09 and 18, and 08 uses "k/s" where most sets use "f/s".
            var _ = new System.String[] {
                "Nie udało się rozszyfrować mediów.\r\nNieobsługiwany format video/audio.",     //00
                "Spherical",     //01
                "Comment",     //02
                "Wymagany kodek audio/video nie jest zainstalowany.\r\nNaciśnij OK, aby zainstalować wymagany pakiet kodeków.",     //03
                "Ścieżka do pliku nie istnieje lub katalog jest chroniony.",     //04
                "Nie znaleziono pliku lub folderu.",     //05
                "Sek.",     //06
                "Załadować pojedyncze obrazy w sekwencji?\r\n\r\nDzięki temu można przetwarzać pojedyncze obrazy jako wideo.\r\nW zależności od liczby obrazów można także uzyskać efekty poklatkowe.",     //07
                "k/s",     //08
                "Add Keyframe",     //09
                "Evaluate",     //10
                "Przybliżenie",     //11
                "Remove Media",     //12
                "Image Snapshot",     //13
                "Enable Keyframes",     //14
                "Błąd",     //15
                "Dolne pole najpierw",     //16
                "Video",     //17
                "There is a collision between source files and destination files.\r\nTo protect against data loss, the export process is not started.",     //18
                "Color Enhancer",     //19
                "Display Orientation",     //20
                "Add Media",     //21
                "Frame Packing",     //22
                "Remove Keyframes",     //23
                "Remove Keyframe",     //24
                "do",     //25
                "Off",     //26
                "Zasięg",     //27
                "Disable Keyframes",     //28
                "Rename Media",     //29
                "Wysoka",     //30
                "średnia",     //31
                "niska",     //32
                "Mocny",     //33
                "Change video triming",     //34
                "Left/Right",     //35
                "Średni",     //36
                "Plik już istnieje, chcesz go nadpisać?",     //37
                "Informacje",     //38
                "On",     //39
                "Export Media",     //40
                "Change time offset",     //41
                "Add Keyframes",     //42
                "Górne pole najpierw",     //43
                "Progresywnie",     //44
                "Recording date",     //45
                "Nazwa",     //46
                "User",     //47
                "Wybrany dysk docelowy eksportu jest niedostępny lub chroniony.",     //48
                "Remove Fisheye",     //49
                "Apply Preset",     //50
                "Czas trwania",     //51
                "Top/Bottom",     //52
                "Change file name",     //53
                "Start application",     //54
                "Reorder media",     //55
                "Open dialog window",     //56
                "Disable",     //57
                "Close dialog window",     //58
                "Zamknij i uruchom ją ponownie aplikację,\r\ngdy kodeki zostaną zainstalowane.",     //59
                "Import Media",     //60
                "Computer",     //61
                "Resetuj",     //62
                "Audio",     //63
                "Camera Optics",     //64
                "Enabled",     //65
                "Version",     //66
                "Zamknij wszystkie pozostałe programy i spróbuj ponownie."     //67
            };
            return _;
        }

        /// <summary>
        /// French set, in the same 68-entry layout.
        /// </summary>
        private static System.String[] CreateTextArray_fr () {
            // French uses "i/s" at 08 and the pair "Arrêt" and "Marche" for off and on at 26 and
            // 39.
            var _ = new System.String[] {
                "Média n’a pas pu décoder.\r\nFormat vidéo/audio non soutenu.",     //00
                "Sphérique",     //01
                "Commentaire",     //02
                "Codec audio/vidéo requis n’est pas installé.\r\nCliquez sur OK pour installer le codec package recommandé.",     //03
                "Le chemin du fichier n'existe pas ou le répertoire est protégé.",     //04
                "Aucun fichier ou répertoire trouvé.",     //05
                "Sec.",     //06
                "Charger des images uniques en séquence ?\r\n\r\nCecipermet de traiter des images uniques comme une vidéo.\r\nSelon le nombre d'images des résultats décalés sont également possibles.",     //07
                "i/s",     //08
                "Ajouter une image clé",     //09
                "Évaluer",     //10
                "Zoom",     //11
                "Supprimer les médias",     //12
                "Instantané d'image",     //13
                "Activer les images clés",     //14
                "Erreur",     //15
                "Champ inférieur d’abord",     //16
                "Vidéo",     //17
                "Il y a une coexistence entre les fichiers source et les fichiers de destination.\r\nPour éviter toute perte de données, le processus d'exportation n'est pas lancé.",     //18
                "Amélioration des couleurs",     //19
                "Orientation de l'affichage",     //20
                "Ajouter un média",     //21
                "Emballage d’image",     //22
                "Supprimer les images clés",     //23
                "Supprimer l'image clé",     //24
                "à",     //25
                "Arrêt",     //26
                "Zone",     //27
                "Désactiver les images clés",     //28
                "Renommer les médias",     //29
                "Elevée",     //30
                "Moyenne",     //31
                "Faible",     //32
                "Fort",     //33
                "Changer le recadrage de la vidéo",     //34
                "Gauche/droite",     //35
                "Moyen",     //36
                "Le fichier existe déjà, voulez-vous le réécrire ?",     //37
                "Information",     //38
                "Marche",     //39
                "Exporter le fichier multimédia",     //40
                "Modifier le décalage temporel",     //41
                "Ajouter des images clés",     //42
                "Champ supérieur d’abord",     //43
                "Progressif",     //44
                "Date d'enregistrement",     //45
                "Nom",     //46
                "Utilisateur",     //47
                "L'unité d'exportation sélectionnée n'est pas présente ou est protégée.",     //48
                "Supprimer l'effet fisheye",     //49
                "Appliquer le préréglage",     //50
                "Durée",     //51
                "Haut/bas",     //52
                "Modifier le nom du fichier",     //53
                "Démarrer l’application",     //54
                "Réorganiser les médias",     //55
                "Ouvrir une fenêtre de dialogue",     //56
                "Désactiver",     //57
                "Fermer la fenêtre de dialogue",     //58
                "Fermez et redémarrez l’application\r\ndès lors que les codecs ont été installés.",     //59
                "Importer le fichier multimédia",     //60
                "Ordinateur",     //61
                "Réinitialiser",     //62
                "Audio",     //63
                "Caméra optique",     //64
                "Activé",     //65
                "Version",     //66
                "Veuillez fermer tous les autres programmes et réessayer."     //67
            };
            return _;
        }

        /// <summary>
        /// Italian set, in the same 68-entry layout.
        /// </summary>
        private static System.String[] CreateTextArray_it () {
            // Italian uses "a" at 25, "Non attivo" at 26 and "Attivo" at 39.
            var _ = new System.String[] {
                "Il video non può essere decodificato.\r\nFormato Audio/Video non supportato.",     //00
                "Sferico",     //01
                "Commento",     //02
                "I codec audio/video necessari non sono installati.\r\nClicca OK per installare il pacchetto di codec raccomandato.",     //03
                "Il percorso del file non esiste o la directory è protetta.",     //04
                "Impossibile trovare file o cartella.",     //05
                "Sec.",     //06
                "Caricare le singole immagini come sequenza?\r\n\r\nConsente di elaborare singole immagini come video.\r\nIn base al numero di immagini, sono possibili anche risultati time-lapse.",     //07
                "f/s",     //08
                "Aggiungi fotogramma chiave",     //09
                "Valuta",     //10
                "Zoom",     //11
                "Rimuovi file multimediali",     //12
                "Istantanea immagine",     //13
                "Abilita fotogrammi chiave",     //14
                "Errore",     //15
                "Campo inferiore prima",     //16
                "Video",     //17
                "Collisione tra i file origine e di destinazione.\r\nCome protezione dalla perdita di dati, il processo di esportazione non è stato avviato.",     //18
                "Miglioramento colori",     //19
                "Orientamento schermo",     //20
                "Aggiungi file multimediali",     //21
                "Combinazione fotogrammi",     //22
                "Rimuovi fotogrammi chiave",     //23
                "Rimuovi fotogramma chiave",     //24
                "a",     //25
                "Non attivo",     //26
                "Gamma",     //27
                "Disabilita fotogrammi chiave",     //28
                "Rinomina file multimediale",     //29
                "Alto",     //30
                "Media",     //31
                "Scarso",     //32
                "Forte",     //33
                "Modifica rifilatura video",     //34
                "Sinistra/Destra",     //35
                "Medio",     //36
                "File già esistente, sovrascriverlo?",     //37
                "Informazioni",     //38
                "Attivo",     //39
                "Esporta file multimediale",     //40
                "Modifica differenza orario",     //41
                "Aggiungi fotogrammi chiave",     //42
                "Campo superiore prima",     //43
                "Progressivo",     //44
                "Data di registrazione",     //45
                "Nome",     //46
                "Utente",     //47
                "L'unità di esportazione selezionata è mancante o protetta.",     //48
                "Rimuovi fisheye",     //49
                "Applica set di impostazioni",     //50
                "Durata",     //51
                "Alto/Basso",     //52
                "Modifica nome file",     //53
                "Avvia applicazione",     //54
                "Riordina file multimediali",     //55
                "Apri finestra di dialogo",     //56
                "Disabilita",     //57
                "Chiudi finestra di dialogo",     //58
                "Chiudere e riavviare l'applicazione\r\ndopo l'installazione dei codecs.",     //59
                "Importa file multimediali",     //60
                "Computer",     //61
                "Reimposta",     //62
                "Audio",     //63
                "Ottica fotocamera",     //64
                "Abilitato",     //65
                "Versione",     //66
                "Chiudere tutti gli altri programmi e riprovare."     //67
            };
            return _;
        }

        /// <summary>
        /// Portuguese set used for every "pt" region except "BR". English text fills the entries
        /// that have no translation.
        /// </summary>
        private static System.String[] CreateTextArray_pt () {
            // European Portuguese differs in wording from the Brazilian set at several positions,
            // for example 62 "Repor" against "Redefinir", and 63 "Áudio" against "Audio".
            var _ = new System.String[] {
                "Conteúdo Multimédia não pôde ser descodificado.\r\nFormato de Vídeo/Áudio não suportado.",     //00
                "Spherical",     //01
                "Comment",     //02
                "O vídeo/áudio codec pretendido não está instalado.\r\nPor favor clique OK para instalar o codec pack recomendado.",     //03
                "O caminho do ficheiro não existe ou o diretório está protegido.",     //04
                "Não se encontrou Ficheiro ou Pasta.",     //05
                "Seg.",     //06
                "Carregar imagens únicas como sequência?\r\n\r\nIsto permite-lhe processar imagens únicas como um vídeo.\r\nDependendo do número de imagens, também são possíveis resultados em time-lapse.",     //07
                "f/s",     //08
                "Add Keyframe",     //09
                "Evaluate",     //10
                "Zoom",     //11
                "Remove Media",     //12
                "Image Snapshot",     //13
                "Enable Keyframes",     //14
                "Erro",     //15
                "Campo inferior primeiro",     //16
                "Vídeo",     //17
                "There is a collision between source files and destination files.\r\nTo protect against data loss, the export process is not started.",     //18
                "Color Enhancer",     //19
                "Display Orientation",     //20
                "Add Media",     //21
                "Frame Packing",     //22
                "Remove Keyframes",     //23
                "Remove Keyframe",     //24
                "para",     //25
                "Off",     //26
                "Variação",     //27
                "Disable Keyframes",     //28
                "Rename Media",     //29
                "Alto",     //30
                "Médio",     //31
                "Baixo",     //32
                "Forte",     //33
                "Change video triming",     //34
                "Left/Right",     //35
                "Médio",     //36
                "O arquivo já existe, deseja substitui-lo?",     //37
                "Informação",     //38
                "On",     //39
                "Export Media",     //40
                "Change time offset",     //41
                "Add Keyframes",     //42
                "Campo superior primeiro",     //43
                "Progressivo",     //44
                "Recording date",     //45
                "Nome",     //46
                "User",     //47
                "A unidade de exportação selecionada não está presente ou está protegida.",     //48
                "Remove Fisheye",     //49
                "Apply Preset",     //50
                "Duração",     //51
                "Top/Bottom",     //52
                "Change file name",     //53
                "Start application",     //54
                "Reorder media",     //55
                "Open dialog window",     //56
                "Disable",     //57
                "Close dialog window",     //58
                "Por favor, feche e reinicie a aplicação\r\ndepois de instalar os codecs.",     //59
                "Import Media",     //60
                "Computer",     //61
                "Repor",     //62
                "Áudio",     //63
                "Camera Optics",     //64
                "Enabled",     //65
                "Version",     //66
                "Feche todos os outros programas e tente novamente."     //67
            };
            return _;
        }

        /// <summary>
        /// Japanese set, in the same 68-entry layout.
        /// </summary>
        private static System.String[] CreateTextArray_ja () {
            // In Japanese, 23 and 24 hold the same text, as do 09 and 42, so the singular and
            // plural keyframe accessors return equal strings; 25 is a wave dash instead of a word.
            var _ = new System.String[] {
                "メディアをデコードできませんでした。\r\nサポートされていないビデオ/オーディオフォーマットです。",     //00
                "球状",     //01
                "コメント",     //02
                "必要なオーディオ/ビデオコーデックがインストールされていません。\r\nOKをクリックし、推奨コーデックパッケージをインストールしてください。",     //03
                "ファイルパスは存在しないかディレクトリが保護されています。",     //04
                "ファイルかフォルダーが見つからない",     //05
                "秒",     //06
                "シーケンスとしてシングル画像をロードしますか?\r\n\r\nこれはビデオとしてシングル画像を処理することを許可します。\r\n画像数によっては、コマ撮り動画にすることもできます。",     //07
                "f/s",     //08
                "キーフレームを追加",     //09
                "評価",     //10
                "ズーム",     //11
                "メディアを削除",     //12
                "画像スナップショット",     //13
                "キーフレームを有効にする",     //14
                "エラー",     //15
                "ボトムフィールド優先",     //16
                "ビデオ",     //17
                "ソースファイルと目的ファイルの間に衝突があります。\r\nデータの損失を防ぐため、エクスポート処理は開始されません。",     //18
                "カラーエンハンサー",     //19
                "ディスプレイの向き",     //20
                "メディアを追加",     //21
                "フレーム結合",     //22
                "キーフレームを削除",     //23
                "キーフレームを削除",     //24
                "～",     //25
                "オフ",     //26
                "範囲",     //27
                "キーフレームを無効にする",     //28
                "メディアの名前を変更",     //29
                "高品質",     //30
                "標準",     //31
                "低品質",     //32
                "強",     //33
                "ビデオのトリミングを変更",     //34
                "左/右",     //35
                "中",     //36
                "すでにファイルが存在しています。上書きしますか？",     //37
                "インフォメーション",     //38
                "オン",     //39
                "メディアをエクスポート",     //40
                "時間オフセットを変更",     //41
                "キーフレームを追加",     //42
                "トップフィールド優先",     //43
                "プログレッシブ",     //44
                "録画日",     //45
                "名前",     //46
                "ユーザー",     //47
                "選択された出力ドライブは存在しないか書き込みが保護されています。",     //48
                "魚眼の除去",     //49
                "プリセット適用",     //50
                "長さ",     //51
                "トップ/ボトム",     //52
                "ファイル名を変更する",     //53
                "アプリケーションを起動する",     //54
                "メディアを並べ替え",     //55
                "ダイアログウィンドウを開く",     //56
                "無効",     //57
                "ダイアログウィンドウを閉じる",     //58
                "コーデックのインストール後、\r\nアプリケーションを閉じ再スタートしてください。",     //59
                "メディアをインポート",     //60
                "コンピュータ",     //61
                "リセット",     //62
                "オーディオ",     //63
                "カメラ光学装置",     //64
                "有効",     //65
                "バージョン",     //66
                "他の全てのプログラムを終了し、もう一度やり直してください。"     //67
            };
            return _;
        }

        /// <summary>
        /// Simplified Chinese set. It is used for "zh-CN" and for any "zh" region other than "TW".
        /// Some entries remain in English.
        /// </summary>
        private static System.String[] CreateTextArray_zhcn () {
            // Simplified Chinese spells out "帧/秒" at 08, and 31 and 36 are both the single
            // character "中", so the two medium accessors read the same here.
            var _ = new System.String[] {
                "媒体无法解码。\r\n不支持的视频/音频格式。",     //00
                "Spherical",     //01
                "Comment",     //02
                "未安装所需的音频/视频解码器。\r\n请单击“确定”安装推荐的解码包。",     //03
                "文件路径不存在或目录受保护。",     //04
                "未找到文件或文件夹。",     //05
                "秒",     //06
                "将单一图像加载为序列？\r\n\r\n这样可以像视频那样处理单一图像。\r\n还可以设置延时效果，具体取决于图像数量。",     //07
                "帧/秒",     //08
                "Add Keyframe",     //09
                "Evaluate",     //10
                "变焦",     //11
                "Remove Media",     //12
                "Image Snapshot",     //13
                "Enable Keyframes",     //14
                "错误",     //15
                "下场优先",     //16
                "视频",     //17
                "There is a collision between source files and destination files.\r\nTo protect against data loss, the export process is not started.",     //18
                "Color Enhancer",     //19
                "Display Orientation",     //20
                "Add Media",     //21
                "Frame Packing",     //22
                "Remove Keyframes",     //23
                "Remove Keyframe",     //24
                "至",     //25
                "Off",     //26
                "范围",     //27
                "Disable Keyframes",     //28
                "Rename Media",     //29
                "高",     //30
                "中",     //31
                "低",     //32
                "强",     //33
                "Change video triming",     //34
                "Left/Right",     //35
                "中",     //36
                "文件已存在，想要覆盖么？",     //37
                "信息",     //38
                "On",     //39
                "Export Media",     //40
                "Change time offset",     //41
                "Add Keyframes",     //42
                "上场优先",     //43
                "逐行扫描",     //44
                "Recording date",     //45
                "名称",     //46
                "User",     //47
                "所选导出驱动不存在或受保护。",     //48
                "消除鱼眼",     //49
                "Apply Preset",     //50
                "时长",     //51
                "Top/Bottom",     //52
                "Change file name",     //53
                "Start application",     //54
                "Reorder media",     //55
                "Open dialog window",     //56
                "禁用",     //57
                "Close dialog window",     //58
                "请在安装解码器后\r\n关闭并重启应用程序。",     //59
                "Import Media",     //60
                "Computer",     //61
                "重置",     //62
                "Audio",     //63
                "相机光学元件",     //64
                "启用",     //65
                "Version",     //66
                "请关闭所有其他程序并重试。"     //67
            };
            // The result of this builder is cached for "zh" cultures with any country except "TW".
            return _;
        }

        /// <summary>
        /// Traditional Chinese set, used only for "zh" together with "TW". Some entries remain in
        /// English.
        /// </summary>
        private static System.String[] CreateTextArray_zhtw () {
            // Traditional Chinese translates 49 and 64 like the Simplified set, while positions
            // such as 09, 18 and 50 keep English wording in both sets.
            var _ = new System.String[] {
                "媒體無法解碼。\r\n不受支援的視訊/音訊格式。",     //00
                "Spherical",     //01
                "Comment",     //02
                "未安裝所需的音訊/視訊解碼器。\r\n請按一下 [確定]，安裝建議的解碼器套件。",     //03
                "檔案路徑不存在，或是目錄受到保護。",     //04
                "找不到檔案或資料夾",     //05
                "秒",     //06
                "要依序載入單一影像嗎？\r\n\r\n這可讓您將單一影像處理成視訊。\r\n根據影像的數量，也可能會有時間流逝的效果。",     //07
                "f/s",     //08
                "Add Keyframe",     //09
                "Evaluate",     //10
                "縮放",     //11
                "Remove Media",     //12
                "Image Snapshot",     //13
                "Enable Keyframes",     //14
                "錯誤",     //15
                "較低的欄位優先",     //16
                "視訊",     //17
                "There is a collision between source files and destination files.\r\nTo protect against data loss, the export process is not started.",     //18
                "Color Enhancer",     //19
                "Display Orientation",     //20
                "Add Media",     //21
                "Frame Packing",     //22
                "Remove Keyframes",     //23
                "Remove Keyframe",     //24
                "至",     //25
                "Off",     //26
                "範圍",     //27
                "Disable Keyframes",     //28
                "Rename Media",     //29
                "高",     //30
                "中",     //31
                "低",     //32
                "強",     //33
                "Change video triming",     //34
                "Left/Right",     //35
                "中",     //36
                "檔案已經存在，您要加以覆寫嗎？",     //37
                "資訊",     //38
                "On",     //39
                "Export Media",     //40
                "Change time offset",     //41
                "Add Keyframes",     //42
                "較高的欄位優先",     //43
                "漸進式",     //44
                "Recording date",     //45
                "名稱",     //46
                "User",     //47
                "選取的匯出磁碟機不存在或受到保護。",     //48
                "移除魚眼",     //49
                "Apply Preset",     //50
                "時間長度",     //51
                "Top/Bottom",     //52
                "Change file name",     //53
                "Start application",     //54
                "Reorder media",     //55
                "Open dialog window",     //56
                "停用",     //57
                "Close dialog window",     //58
                "請在安裝解碼器之後，關閉並\r\n重新啟動應用程式。",     //59
                "Import Media",     //60
                "Computer",     //61
                "重設",     //62
                "Audio",     //63
                "相機光學",     //64
                "已啟用",     //65
                "Version",     //66
                "請關閉所有其他程式，然後再試一次。"     //67
            };
            return _;
        }

        /// <summary>
        /// Korean set, used for any "ko" region. Some entries remain in English.
        /// </summary>
        private static System.String[] CreateTextArray_kokr () {
            // Korean uses a plain hyphen at 25, and, unlike the Simplified Chinese set, leaves 49
            // and 57 in English.
            var _ = new System.String[] {
                "미디어를 디코딩할 수 없습니다.\r\n지원되지 않는 비디오/오디오 형식입니다.",     //00
                "Spherical",     //01
                "Comment",     //02
                "필요한 오디오/비디오 코덱이 설치되지 않았습니다.\r\n권장 코덱 패키지를 설치하려면 '확인'을 클릭하십시오.",     //03
                "파일 경로가 존재하지 않거나 디렉토리가 보호되어 있습니다.",     //04
                "파일 또는 폴더를 찾을 수 없습니다.",     //05
                "초",     //06
                "단일 이미지를 연속 이미지로 로드하시겠습니까?\r\n\r\n이렇게 하면 단일 이미지를 비디오로 처리할 수 있습니다.\r\n또한 이미지 수에 따라 저속 촬영 결과도 가능합니다.",     //07
                "f/s",     //08
                "Add Keyframe",     //09
                "Evaluate",     //10
                "확대/축소",     //11
                "Remove Media",     //12
                "Image Snapshot",     //13
                "Enable Keyframes",     //14
                "오류",     //15
                "하단 필드 먼저",     //16
                "비디오",     //17
                "There is a collision between source files and destination files.\r\nTo protect against data loss, the export process is not started.",     //18
                "Color Enhancer",     //19
                "Display Orientation",     //20
                "Add Media",     //21
                "Frame Packing",     //22
                "Remove Keyframes",     //23
                "Remove Keyframe",     //24
                "-",     //25
                "Off",     //26
                "범위",     //27
                "Disable Keyframes",     //28
                "Rename Media",     //29
                "높음",     //30
                "중간",     //31
                "낮음",     //32
                "강하게",     //33
                "Change video triming",     //34
                "Left/Right",     //35
                "중간",     //36
                "이 이름을 가진 파일이 이미 있습니다. 덮어쓰시겠습니까?",     //37
                "정보",     //38
                "On",     //39
                "Export Media",     //40
                "Change time offset",     //41
                "Add Keyframes",     //42
                "상단 필드 먼저",     //43
                "프로그레시브",     //44
                "Recording date",     //45
                "이름",     //46
                "User",     //47
                "선택한 내보내기 드라이브가 없어나 보호되어 있습니다.",     //48
                "Remove Fisheye",     //49
                "Apply Preset",     //50
                "기간",     //51
                "Top/Bottom",     //52
                "Change file name",     //53
                "Start application",     //54
                "Reorder media",     //55
                "Open dialog window",     //56
                "Disable",     //57
                "Close dialog window",     //58
                "코덱을 설치한 후 애플리케이션을 닫고\r\n다시 시작하십시오.",     //59
                "Import Media",     //60
                "Computer",     //61
                "재설정",     //62
                "Audio",     //63
                "Camera Optics",     //64
                "Enabled",     //65
                "Version",     //66
                "다른 모든 프로그램을 닫고 다시 시도하십시오."     //67
            };
            return _;
        }

        /// <summary>
        /// Brazilian Portuguese set, used only for "pt" together with "BR". Some entries remain in
        /// English.
        /// </summary>
        private static System.String[] CreateTextArray_ptbr () {
            // Brazilian Portuguese uses "q/s" at 08; its English entries fall largely at the same
            // positions as in the European Portuguese set, such as 09, 18 and 50.
            var _ = new System.String[] {
                "Não foi possível decodificar a mídia.\r\nFormato incompatível de vídeo/áudio.",     //00
                "Spherical",     //01
                "Comment",     //02
                "O codec de áudio/vídeo não foi instalado.\r\nClique em OK para instalar o pacote de codec recomendado.",     //03
                "O caminho do arquivo não existe ou o diretório está protegido.",     //04
                "Nenhum arquivo ou pasta encontrados.",     //05
                "Seg.",     //06
                "Carregar imagens únicas como sequência?\r\n\r\nIsso permite processar imagens únicas como um vídeo.\r\nDependendo do número de imagens, os resultados de lapso de tempo podem variar.",     //07
                "q/s",     //08
                "Add Keyframe",     //09
                "Evaluate",     //10
                "Zoom",     //11
                "Remove Media",     //12
                "Image Snapshot",     //13
                "Enable Keyframes",     //14
                "Erro",     //15
                "Campo inferior primeiro",     //16
                "Vídeo",     //17
                "There is a collision between source files and destination files.\r\nTo protect against data loss, the export process is not started.",     //18
                "Color Enhancer",     //19
                "Display Orientation",     //20
                "Add Media",     //21
                "Frame Packing",     //22
                "Remove Keyframes",     //23
                "Remove Keyframe",     //24
                "a",     //25
                "Off",     //26
                "Intervalo",     //27
                "Disable Keyframes",     //28
                "Rename Media",     //29
                "Alta",     //30
                "Média",     //31
                "Baixa",     //32
                "Forte",     //33
                "Change video triming",     //34
                "Left/Right",     //35
                "Médio",     //36
                "O arquivo já existe, deseja substituí-lo?",     //37
                "Informações",     //38
                "On",     //39
                "Export Media",     //40
                "Change time offset",     //41
                "Add Keyframes",     //42
                "Campo superior primeiro",     //43
                "Progressivo",     //44
                "Recording date",     //45
                "Nome",     //46
                "User",     //47
                "A unidade selecionada para exportação não foi localizada ou está protegida.",     //48
                "Remove Fisheye",     //49
                "Apply Preset",     //50
                "Duração",     //51
                "Top/Bottom",     //52
                "Change file name",     //53
                "Start application",     //54
                "Reorder media",     //55
                "Open dialog window",     //56
                "Disable",     //57
                "Close dialog window",     //58
                "Feche e reinicie o aplicativo\r\ndepois que os codecs tiverem sido instalados.",     //59
                "Import Media",     //60
                "Computer",     //61
                "Redefinir",     //62
                "Audio",     //63
                "Camera Optics",     //64
                "Enabled",     //65
                "Version",     //66
                "Feche todos os outros programas e tente novamente."     //67
            };
            return _;
        }

        /// <summary>
        /// Russian set. Its entries hold the same English texts as the English set.
        /// </summary>
        private static System.String[] CreateTextArray_ru () {
            // Every entry equals its English counterpart, so Russian and English cultures see
            // identical text; since the two arrays are separate, an edit to one does not carry
            // over to the other.
            var _ = new System.String[] {
                "Media couldn't decode.\r\nUnsupported Video/Audio Format.",     //00
                "Spherical",     //01
                "Comment",     //02
                "Required audio/video codec not installed.\r\nPlease click OK to install the recommended codec package.",     //03
                "The file path does not exist or the directory is protected.",     //04
                "No file or folder found.",     //05
                "Sec.",     //06
                "Load single images as sequence?\r\n\r\nThis allows to process single images as a video.\r\nDepending on the number of images also time-lapse results are possible.",     //07
                "f/s",     //08
                "Add Keyframe",     //09
                "Evaluate",     //10
                "Zoom",     //11
                "Remove Media",     //12
                "Image Snapshot",     //13
                "Enable Keyframes",     //14
                "Error",     //15
                "Lower Field First",     //16
                "Video",     //17
                "There is a collision between source files and destination files.\r\nTo protect against data loss, the export process is not started.",     //18
                "Color Enhancer",     //19
                "Display Orientation",     //20
                "Add Media",     //21
                "Frame Packing",     //22
                "Remove Keyframes",     //23
                "Remove Keyframe",     //24
                "to",     //25
                "Off",     //26
                "Range",     //27
                "Disable Keyframes",     //28
                "Rename Media",     //29
                "High",     //30
                "Medium",     //31
                "Low",     //32
                "Strong",     //33
                "Change video triming",     //34
                "Left/Right",     //35
                "Medium",     //36
                "The file already exists, do you want to overwrite?",     //37
                "Information",     //38
                "On",     //39
                "Export Media",     //40
                "Change time offset",     //41
                "Add Keyframes",     //42
                "Upper Field First",     //43
                "Progressive",     //44
                "Recording date",     //45
                "Name",     //46
                "User",     //47
                "The selected export drive is not present or protected.",     //48
                "Remove Fisheye",     //49
                "Apply Preset",     //50
                "Duration",     //51
                "Top/Bottom",     //52
                "Change file name",     //53
                "Start application",     //54
                "Reorder media",     //55
                "Open dialog window",     //56
                "Disable",     //57
                "Close dialog window",     //58
                "Please close and restart the application\r\nafter the codecs have been installed.",     //59
                "Import Media",     //60
                "Computer",     //61
                "Reset",     //62
                "Audio",     //63
                "Camera Optics",     //64
                "Enabled",     //65
                "Version",     //66
                "Please close all other programs and try again."     //67
            };
            return _;
        }

        /// <summary>
        /// Turkish set. Only some entries are translated, and the rest keep the English text.
        /// </summary>
        private static System.String[] CreateTextArray_tr () {
            // The Turkish entries are exactly 04, 05, 15, 37, 38, 46, 47, 57, 62, 65 and 67; every
            // other position holds the English wording.
            var _ = new System.String[] {
                "Media couldn't decode.\r\nUnsupported Video/Audio Format.",     //00
                "Spherical",     //01
                "Comment",     //02
                "Required audio/video codec not installed.\r\nPlease click OK to install the recommended codec package.",     //03
                "Dosya yolu mevcut değil veya dizin korunuyor.",     //04
                "Dosya veya klasör bulunamadı.",     //05
                "Sec.",     //06
                "Load single images as sequence?\r\n\r\nThis allows to process single images as a video.\r\nDepending on the number of images also time-lapse results are possible.",     //07
                "f/s",     //08
                "Add Keyframe",     //09
                "Evaluate",     //10
                "Zoom",     //11
                "Remove Media",     //12
                "Image Snapshot",     //13
                "Enable Keyframes",     //14
                "Hata",     //15
                "Lower Field First",     //16
                "Video",     //17
                "There is a collision between source files and destination files.\r\nTo protect against data loss, the export process is not started.",     //18
                "Color Enhancer",     //19
                "Display Orientation",     //20
                "Add Media",     //21
                "Frame Packing",     //22
                "Remove Keyframes",     //23
                "Remove Keyframe",     //24
                "to",     //25
                "Off",     //26
                "Range",     //27
                "Disable Keyframes",     //28
                "Rename Media",     //29
                "High",     //30
                "Medium",     //31
                "Low",     //32
                "Strong",     //33
                "Change video triming",     //34
                "Left/Right",     //35
                "Medium",     //36
                "Dosya zaten var, üzerine yazmak istiyor musunuz?",     //37
                "Bilgi",     //38
                "On",     //39
                "Export Media",     //40
                "Change time offset",     //41
                "Add Keyframes",     //42
                "Upper Field First",     //43
                "Progressive",     //44
                "Recording date",     //45
                "Adı",     //46
                "Kullanıcı",     //47
                "The selected export drive is not present or protected.",     //48
                "Remove Fisheye",     //49
                "Apply Preset",     //50
                "Duration",     //51
                "Top/Bottom",     //52
                "Change file name",     //53
                "Start application",     //54
                "Reorder media",     //55
                "Open dialog window",     //56
                "Devre Dışı",     //57
                "Close dialog window",     //58
                "Please close and restart the application\r\nafter the codecs have been installed.",     //59
                "Import Media",     //60
                "Computer",     //61
                "Sıfırla",     //62
                "Audio",     //63
                "Camera Optics",     //64
                "Etkin",     //65
                "Version",     //66
                "Lütfen diğer tüm programları kapatın ve tekrar deneyin."     //67
            };
            return _;
        }

        /// <summary>
        /// Builds placeholder texts that show each entry's index in place of a translation. Index
        /// 7, for example, becomes "?7?". The count of 68 must match the size of the text sets.
        /// </summary>
        private static System.String[] CreateTextArray_NULL () {
            // Sized to the same 68 entries as the text sets, so every accessor position from 0 to
            // 67 exists in the placeholder set too.
            var _ = new System.String[68];
            // The loop bound is a second literal 68, separate from the array size above, so both
            // must change together when a text is added.
            for (System.Int32 i = 0; i < 68; i++) {
                // Each slot gets its own index between question marks; for i = 42 the text is
                // "?42?", so a screen showing "?42?" points straight to the accessor reading
                // position 42.
                _[i] = System.String.Format ( "?{0}?" , i );
            }
            // Cached by TextArray like any other set, so once chosen the placeholders remain for
            // the rest of the run.
            return _;
        }

        /// <summary>
        /// Builds the text set on first access and then keeps it. The culture is read only once, so
        /// a culture change later in the run leaves the texts unchanged.
        /// </summary>
        private static System.String[] TextArray => mTextArray == null ? (mTextArray = CreateTextArray ()) : mTextArray;

         /// <summary>
         /// Each accessor is tied to its array index, not to the text itself. Reordering the
         /// entries in any set changes what these accessors return.
         /// </summary>
         public static System.String Dialog_CouldNotDecodeMedia_123B0C02EB124D489121E83E17B1F9FA => TextArray[0];

         /// <summary>
         /// Position 1 stays English in the Polish, Portuguese, both Chinese, Korean, Brazilian,
         /// Russian and Turkish sets, so under a Korean culture this returns "Spherical".
         /// </summary>
         public static System.String Standard_Spherical_CD6A37021495431BB3AE04D6B2DC28EC => TextArray[1];

         /// <summary>
         /// Position 2 shows the same split: it is translated in the German, Spanish, Dutch,
         /// French, Italian and Japanese sets and English in the rest.
         /// </summary>
         public static System.String Standard_Comment_D2F4390222714A63A273A5B661D15A8D => TextArray[2];

         /// <summary>
         /// Position 3 spans two lines through \r\n; its second line tells the user to click OK, in
         /// translated form where a set provides one.
         /// </summary>
         public static System.String Dialog_CodecsNotInstalled_2556C00438DF448CAB9716ECA5798DBC => TextArray[3];

         /// <summary>
         /// Position 4 is one of the few entries that the Turkish set translates.
         /// </summary>
         public static System.String Dialog_FolderProtectedOrInaccessible_C9786C091AF241049E48CD07DC92BBEC => TextArray[4];

         /// <summary>
         /// Position 5 is also translated in Turkish, while the neighbouring position 6 is not.
         /// </summary>
         public static System.String Dialog_FileNotFound_54003310CBF14D0CB0D70064DB1E3FA8 => TextArray[5];

         /// <summary>
         /// Position 6 varies by set: "Sec." in English, Russian and Turkish, "Sek." in German and
         /// Polish, "Seg." in Spanish and both Portuguese sets, and a single character in Japanese
         /// and Chinese.
         /// </summary>
         public static System.String Unit_ShortSeconds_48A297126460429D8765CEE88DBDDA13 => TextArray[6];

         /// <summary>
         /// Position 7 holds a blank line made by a double \r\n between its question and its
         /// explanation, in every set that translates it.
         /// </summary>
         public static System.String Dialog_LoadSingleImagesAsSequence_56A126170CA24A809AE02F17EB095263 => TextArray[7];

         /// <summary>
         /// Most sets give "f/s" at position 8, but French gives "i/s", Polish "k/s", Brazilian
         /// Portuguese "q/s" and Simplified Chinese "帧/秒".
         /// </summary>
         public static System.String Unit_ShortFps_230AB11961204AB98A3C794A47E61755 => TextArray[8];

         /// <summary>
         /// Position 9 and position 42 hold singular and plural forms in English but the same text
         /// in Japanese.
         /// </summary>
         public static System.String Button_AddKeyframe_6AD7E21BAEF9468AA3E5E05482543633 => TextArray[9];

         /// <summary>
         /// Position 10 reads "Evaluate" in English and stays English in every partly translated
         /// set.
         /// </summary>
         public static System.String Button_Eval_F3EF151F9E5044B2BDE02FC21A864832 => TextArray[10];

         public static System.String Standard_Zoom_3B9D2A22A61D4718ACC361C78BC8B6F0 => TextArray[11];

         public static System.String Button_RemoveMedia_B3D42723CE0544CB98CCEC7A187F55E0 => TextArray[12];

         /// <summary>
         /// Position 13 stays English in the Polish, Portuguese, Chinese, Korean, Russian and
         /// Turkish sets.
         /// </summary>
         public static System.String Button_ImageSnapshot_872AB830D95D41EEB5F88AD36D98C9BC => TextArray[13];

         public static System.String Button_EnableKeyframes_ADCDCF34F47E42E5B347C525F65A1059 => TextArray[14];

         /// <summary>
         /// Position 15 is translated in every set except Russian, whose entries match English;
         /// Turkish gives "Hata".
         /// </summary>
         public static System.String Title_Error_7866AE3950D24762939DF1163877635E => TextArray[15];

         /// <summary>
         /// Position 16 is paired with position 43, which holds the opposite field order in each
         /// set.
         /// </summary>
         public static System.String Status_BottomFieldFirst_2C24933BDAE1448BB684DC1000253C0C => TextArray[16];

         public static System.String Title_Video_929487470F80494AAF84BF81FEDEE531 => TextArray[17];

         /// <summary>
         /// Position 18 uses \r\n to put its reason on a second line and is English in each partly
         /// translated set.
         /// </summary>
         public static System.String Dialog_FileExportCollision_CF6A804CF5B4434B9F4AC9D0DAE279F7 => TextArray[18];

         public static System.String Button_ColorEnhancer_AF0B704FF5ED4D5BA330463B91F3748E => TextArray[19];

         public static System.String Standard_DisplayOrientation_642A48551AE9484B8702A7057FDCF667 => TextArray[20];

         /// <summary>
         /// Position 21 and position 12 give the add and remove texts for media.
         /// </summary>
         public static System.String Button_AddMedia_1982425799EE44D6AD0C2AB7B8D9920B => TextArray[21];

         public static System.String Standard_FramePacking_05864B5BA0B94E3D89857FE925953FF8 => TextArray[22];

         /// <summary>
         /// Positions 23 and 24 hold plural and singular removal texts; in Japanese both are the
         /// same string.
         /// </summary>
         public static System.String Button_RemoveKeyframes_4D09755C2E0047839060B093D6C254E9 => TextArray[23];

         public static System.String Button_RemoveKeyframe_3448BD5C39F9427B984B6BC9B941DBE6 => TextArray[24];

         /// <summary>
         /// Position 25 is the word between two range values: "bis" in German, "do" in Polish, "至"
         /// in Chinese, a wave dash in Japanese and a hyphen in Korean.
         /// </summary>
         public static System.String Status_RangeTo_4428D15E872441BD98C6464393C761F9 => TextArray[25];

         /// <summary>
         /// Position 26 pairs with position 39; both stay English in the partly translated sets, so
         /// there "Off" and "On" appear unchanged.
         /// </summary>
         public static System.String Standard_Off_D2B23D634CF1471AA88EC95BEEE522A8 => TextArray[26];

         /// <summary>
         /// Position 27 reads "Range" in English and "Intervalo" in both the Spanish and Brazilian
         /// sets.
         /// </summary>
         public static System.String Status_Range_2B65AA649A0C40B78336AC0E73AB6C3E => TextArray[27];

         public static System.String Button_DisableKeyframes_3322026A1515411F8EB375DD6903C3AA => TextArray[28];

         public static System.String Button_RenameMedia_7A02D46B668843458A1B14F04E2807AC => TextArray[29];

         /// <summary>
         /// Positions 30, 31 and 32 hold "High", "Medium" and "Low" in English, in that order.
         /// </summary>
         public static System.String ListOption_High_5C2ADF6DE71047BF9DE1A33BF94AE0F9 => TextArray[30];

         /// <summary>
         /// Index 31 and index 36 both read "Medium" in English, but they are separate entries.
         /// Some languages word them differently, for example Spanish "Media" and "Medio", so they
         /// must not be merged.
         /// </summary>
         public static System.String ListOption_Medium_14500D74AA4248B5AF364477BFE18DC1 => TextArray[31];

         /// <summary>
         /// Position 32 reads "niska" in Polish, where position 30 is capitalised as "Wysoka".
         /// </summary>
         public static System.String ListOption_Low_2461427BDF3244F78B7CC06A0E93D7DD => TextArray[32];

         /// <summary>
         /// Position 33 reads "Strong" in English; position 36 is the medium level next to it.
         /// </summary>
         public static System.String ListOption_LevelStrong_1B100A7D4D58475CA27FE37C09088577 => TextArray[33];

         public static System.String Standard_ChangeTrimming_FA423188034C41B1AFD229FABB4DB471 => TextArray[34];

         /// <summary>
         /// Position 35 pairs with position 52, the top and bottom text, and both stay English in
         /// the partly translated sets.
         /// </summary>
         public static System.String Standard_Left_Right_EE80BD8D831D431692F6275561A356FF => TextArray[35];

         /// <summary>
         /// In Simplified and Traditional Chinese, positions 31 and 36 are both "中", so this
         /// accessor and the other medium accessor return the same string there, whereas French
         /// gives "Moyenne" and "Moyen".
         /// </summary>
         public static System.String ListOption_LevelMedium_D8CACC928E6846678E386FABFACC43B1 => TextArray[36];

         /// <summary>
         /// Position 37 asks about overwriting an existing file and is translated in every set
         /// except Russian.
         /// </summary>
         public static System.String Dialog_OverwriteFile_4DD86998496749E0A80E8F0AADFE416E => TextArray[37];

         public static System.String Title_Information_58C9BE9A8F304891AFA16494DC05C8D8 => TextArray[38];

         /// <summary>
         /// Position 39 pairs with position 26; Spanish gives "Activado" here, the same text as its
         /// position 65.
         /// </summary>
         public static System.String Standard_On_07A1FF9AAA9E4F83A3965EA96218CC7E => TextArray[39];

         public static System.String Button_ExportMedia_DFE8E29E05DC4B72BB7E453EBCB400D5 => TextArray[40];

         public static System.String Standard_ChangeTimeOffset_A9E9B69F67F14A15B2E29BE7E1658E23 => TextArray[41];

         public static System.String Button_AddKeyframes_B3920AA20CD14AD6AE39ABCA9646DB0E => TextArray[42];

         /// <summary>
         /// Position 43 reads "Upper Field First" in English, the counterpart of position 16.
         /// </summary>
         public static System.String Status_TopFieldFirst_06D3FEA5D7F24C57928B2C8F0CEA3B85 => TextArray[43];

         /// <summary>
         /// Position 44 reads "Progressive" in English and a translated form in every set but
         /// Russian and Turkish.
         /// </summary>
         public static System.String Status_ProgressiveVideo_CB5664A6E21A41CAAED27442F5E5CB3A => TextArray[44];

         public static System.String Standard_RecordingDate_AA33CFA8F59F45EFA85F8A712692682F => TextArray[45];

         public static System.String Standard_Name_BE7F93AB276A459B884F5EA84A03EE24 => TextArray[46];

         /// <summary>
         /// Position 47 is translated in Turkish as "Kullanıcı" but left in English in the Polish,
         /// Portuguese, Chinese and Korean sets.
         /// </summary>
         public static System.String Standard_User_38274CAD0EFC47C8BD40ABBCAAFEE284 => TextArray[47];

         /// <summary>
         /// Position 48 is translated in every set except Russian and Turkish.
         /// </summary>
         public static System.String Dialog_ExportDriveNotAvailable_EE4963B4B6444101A77BA7160E2956AE => TextArray[48];

         /// <summary>
         /// Position 49 reads "Remove Fisheye" in English; both Chinese sets translate it while
         /// Korean keeps it in English.
         /// </summary>
         public static System.String Button_Defish_30A5D9B9CF5047B89138768B81D84CBD => TextArray[49];

         public static System.String Button_ApplyPreset_0F66ADC3FF584E5F91C5FDAF7B46691A => TextArray[50];

         /// <summary>
         /// Position 51 reads "Duration" in English, "Laufzeit" in German and "Czas trwania" in
         /// Polish.
         /// </summary>
         public static System.String Status_Duration_C9E927C6141C4D2EAE29EC1E5A431888 => TextArray[51];

         public static System.String Standard_Top_Bottom_E6FF3BCCC4CC445DBE42DF13D15C4146 => TextArray[52];

         public static System.String Standard_ChangeFileName_B55BBDCE305748EDB47C305F17F6A9AD => TextArray[53];

         public static System.String Standard_StartApplication_EC96C8D194274E808B4D5E917EC51C95 => TextArray[54];

         /// <summary>
         /// Position 55 reads "Reorder media" in English.
         /// </summary>
         public static System.String Button_OrderMedia_C1D966D5FD3248E5993D4B0203895053 => TextArray[55];

         public static System.String Standard_OpenDialog_F07913D8FAD5404D85F0AF2A50316CF1 => TextArray[56];

         /// <summary>
         /// Position 57 is translated in Chinese and Turkish but left as "Disable" in Korean,
         /// Polish and both Portuguese sets.
         /// </summary>
         public static System.String Standard_Disable_D1B663DADED04C148425AA50BB7462B6 => TextArray[57];

         public static System.String Standard_CloseDialog_EC2C5CE7A8654091A53E19F9378A64B9 => TextArray[58];

         /// <summary>
         /// Position 59 is a two-line message joined by \r\n; the point of the break differs
         /// between sets.
         /// </summary>
         public static System.String Dialog_RestartApp_A89471E733B9450B86E49B648D4F6FFD => TextArray[59];

         public static System.String Button_ImportMedia_7AF162E8C2EA41F0B41FD9ACA9C99FAB => TextArray[60];

         public static System.String Standard_Computer_901842EBC4EE48579DB6DC1B4B3F5AE5 => TextArray[61];

         /// <summary>
         /// Position 62 is translated in every set except Russian, including "Sıfırla" in Turkish.
         /// </summary>
         public static System.String Button_Reset_5DDB5FEC11E04AB8BD74050B37563C86 => TextArray[62];

         public static System.String Title_Audio_B32DFBEDA8E64E27B29533292E922647 => TextArray[63];

         public static System.String Title_CameraOptics_80E1ECEFA7274D87BE2794FDF458088A => TextArray[64];

         /// <summary>
         /// Position 65 reads "Enabled" in English and "Etkin" in Turkish.
         /// </summary>
         public static System.String Standard_Enabled_E4A058F1FDB744C88F1490F7445E300E => TextArray[65];

         /// <summary>
         /// Position 66 reads "Version" and stays English in the partly translated sets.
         /// </summary>
         public static System.String Standard_Version_C5C0D1F447CB49A79343A8BACD733909 => TextArray[66];

         /// <summary>
         /// Index 67 is the last entry. A new text needs index 68 in every set and in the
         /// placeholder count.
         /// </summary>
         public static System.String Dialog_ClosePrgsAndTryAgain_E6CA35FB15774C96BAA519AE7CD7B6E3 => TextArray[67];      
    }
}
