/*
 * Supplies the user-facing strings of a media playback form, such as playback, interlace, stereo
 * display and clip property labels, in the language of the running system. On the first read of
 * any public accessor, TextArray calls CreateTextArray. That method reads the two-letter language
 * and country codes from pSystemClr.Localize, picks one of the hard-coded tables and hands it back
 * for caching in mTextArray. Every public property then returns a fixed index into that cached
 * array, so each table's entry order is the only link between a property and its text. The choice
 * is made once and reused for every later read.
 */
using System;
using System.Diagnostics;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    /// <summary>
    /// Callers only see the 48 public read-only string properties; the tables, the language switch
    /// and the cache are private. Adding a text means appending an entry at the same position in
    /// every CreateTextArray_ method, raising the count in CreateTextArray_NULL and adding a
    /// property that reads the new index.
    /// </summary>
    public static class Localize
    {
        /// <summary>
        /// Holds the table chosen for this process. It is null until TextArray first runs, and this
        /// class assigns it only while it is null, so a change of system language after the first
        /// lookup does not alter the returned texts.
        /// </summary>
        static String[] mTextArray;
        /// <summary>
        /// Chooses a table in a fixed order: exact language-plus-country pairs first, then the
        /// language alone, then an empty-code placeholder, and finally English. For example,
        /// language "pt" with country "BR" gives "ptBR", which matches the ptbr check. With country
        /// "PT" it gives "ptPT", misses all pair checks and lands on CreateTextArray_pt. Each call
        /// builds a fresh array; only TextArray keeps the result.
        /// </summary>
        static String[] CreateTextArray()
        {
            // Both codes come from pSystemClr.Localize; their letter case does not matter because
            // every comparison below ignores case.
            var language = pSystemClr.Localize.TwoLetterLanguageName;
            var country = pSystemClr.Localize.TwoLetterCountryName;
            // C# string concatenation treats a null operand as empty, so a null country leaves
            // only the language. For example, "zh" + null gives "zh", which skips the pair checks
            // and reaches the zh language branch.
            var combinedLanguage = language + country;

            // The pair checks must stay ahead of the language checks: moved below them, "zhTW"
            // would be caught by the "zh" branch and get the simplified table.
            // InvariantCultureIgnoreCase makes "ZHCN", "zhCN" and "zhcn" equal, independent of the
            // current thread culture's casing rules.
            if (string.Equals(combinedLanguage, "zhcn", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_zhcn();

            // Only the exact zh plus TW pair reaches the traditional table. "zhHK" or "zhMO" miss
            // here and fall through to the "zh" language branch further down, which returns the
            // zhcn table.
            if (string.Equals(combinedLanguage, "zhtw", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_zhtw();

            // Matches "koKR"; the "ko" branch below returns the same table for any other Korean
            // country code, so both paths agree.
            if (string.Equals(combinedLanguage, "kokr", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_kokr();

            // Brazilian Portuguese has its own table; any other pt pair reaches CreateTextArray_pt
            // through the language branch.
            if (string.Equals(combinedLanguage, "ptbr", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_ptbr();

            // From here on only the language code counts. If language is null, string.Equals
            // returns false for every check instead of throwing, so control runs on to the empty
            // test. Example: "en" with any country, such as "enGB", returns the English table
            // here.
            if (string.Equals(language, "en", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_en();

            // German for any country, e.g. language "de" with country "AT" or "CH".
            if (string.Equals(language, "de", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_de();

            // Spanish for any country, e.g. "esES" or "esMX".
            if (string.Equals(language, "es", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_es();

            // Dutch for any country, e.g. both "nlNL" and "nlBE".
            if (string.Equals(language, "nl", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_nl();

            if (string.Equals(language, "pl", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_pl();

            // French for any country, e.g. "frFR" or "frCA".
            if (string.Equals(language, "fr", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_fr();

            if (string.Equals(language, "it", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_it();

            // Portuguese outside Brazil, since the "ptbr" pair was already handled above.
            if (string.Equals(language, "pt", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_pt();

            if (string.Equals(language, "ja", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_ja();

            // Chinese without a matched pair, including a missing country, uses the simplified
            // table, so there is no separate plain zh table.
            if (string.Equals(language, "zh", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_zhcn();

            // Korean with any country other than KR also gets the kokr table.
            if (string.Equals(language, "ko", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_kokr();

            if (string.Equals(language, "ru", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_ru();

            if (string.Equals(language, "tr", StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_tr();

            // Reached only when the language matched nothing above. combinedLanguage is empty only
            // when both codes are null or empty, and then the placeholder table is used. An empty
            // language with a non-empty country, such as "" + "US", gives "US" and falls through
            // to English.
            if (string.IsNullOrEmpty(combinedLanguage))
                return CreateTextArray_NULL();


            // Any other language, for example "sv" or "fi", falls back to English.
            return CreateTextArray_en();
        }
        /// <summary>
        /// Reference table of 48 entries whose positions match the accessor indices 0 to 47. Entry
        /// 36 holds a two-line text joined with \r\n. Entries 8 and 38 both read "Name" but are
        /// read by two separate properties, so each table may word them differently.
        /// </summary>
        static String[] CreateTextArray_en()
        {
            // A new array is built on every call. CreateTextArray calls exactly one table method
            // and TextArray calls CreateTextArray only while the cache is empty, so the other
            // tables are not built in the same process.
            return new String[] {
            "Spherical",
            "For a better real time playback the resolution will be reduced.",
            "High Rate",
            "Time Stamp",
            "f/s",
            "Display: 3D Zero Depth",
            "Smaller resolution permitted",
            "Properties",
            "Name",
            "Add",
            "Using a higher playback rate if the video supports this.",
            "Only Top Field",
            "Resolution",
            "Video frame could not be read.",
            "Display: Zoom",
            "Only Bottom Field",
            "Time Offset",
            "In",
            "Frame Packing",
            "Media Offline",
            "Standard",
            "Video",
            "Camera Type",
            "Move Down",
            "Playback Options",
            "Interlace Options",
            "Both Fields",
            "Path",
            "Out",
            "Low latency",
            "Left/Right",
            "Normal Image Size",
            "Preview Playback",
            "Playback Image Size",
            "Source Path",
            "Parameter",
            "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.",
            "Recording date",
            "Name",
            "Display: Vertical Scroll",
            "Action",
            "Duration",
            "Top/Bottom",
            "Move Up",
            "par",
            "Display: Horizontal Scroll",
            "Playback show details",
            "Remove",
            };
        }
        /// <summary>
        /// Returned for language "de" with any country. The entries must keep the English order;
        /// here indices 17 and 28 hold start and end position labels where English has "In" and
        /// "Out".
        /// </summary>
        static String[] CreateTextArray_de()
        {
            return new String[] {
            "Sphärisch",
            "Für eine bessere Echtzei-Wiedergabe wird die Auflösung reduziert.",
            "Hohe Rate",
            "Zeitstempel",
            "f/s",
            "Anzeige: 3D Null-Tiefe",
            "Kleinere Auflösung erlaubt",
            "Eigenschaften",
            "Name",
            "Hinzufügen",
            "Mit einer höheren Wiedergaberate abspielen, wenn das Video dies unterstützt.",
            "Nur das obere Halbbild",
            "Auflösung",
            "Video-Frame konnte nicht gelesen werden.",
            "Anzeige: Zoom",
            "Nur das untere Halbbild",
            "Zeitverschiebung",
            "Startposition",
            "Bild Verpackung",
            "Medium Offline",
            "Standard",
            "Video",
            "Kameratyp",
            "nach unten verschieben",
            "Wiedergabe-Optionen",
            "Interlace Optionen",
            "Beide Halbbilder",
            "Pfad",
            "Endposition",
            "Geringe Latenzzeit",
            "Links/Rechts",
            "Normale-Bildgröße",
            "Vorschau Wiedergabe",
            "Wiedergabe-Bildgröße",
            "Quellpfad",
            "Parameter",
            "Veränderte Parameter werden während der Wiedergabe schneller anzeigen.\r\nDas kann die Echtzeit-Wiedergabe stören.",
            "Aufnahmedatum",
            "Name",
            "Anzeige: Vertikal Scroll",
            "Aktion",
            "Laufzeit",
            "Oben/Unten",
            "nach oben verschieben",
            "par",
            "Anzeige: Horizontal Scroll",
            "Wiedergabe Details anzeigen",
            "Entfernen",
            };
        }
        /// <summary>
        /// Returned for language "es", e.g. "esES" or "esMX". Like every table it must keep the
        /// English order, so index 44 stays "par" and index 4 holds the frame-rate unit "f/s".
        /// </summary>
        static String[] CreateTextArray_es()
        {
            return new String[] {
           "Esférica",
            "Para mejorar la reproducción en tiempo real, se reducirá la resolución.",
            "Velocidad alta",
            "Marca de hora",
            "f/s",
            "Pantalla: 3D cero profundidad",
            "Resolución más pequeña permitida",
            "Propiedades",
            "Nombre",
            "Añadir",
            "Usando una mayor velocidad de reproducción si el vídeo lo admite.",
            "Solo campo superior",
            "Resolución",
            "No se pudo leer el fotograma de vídeo.",
            "Pantalla: Zoom",
            "Solo campo inferior",
            "Desplazamiento de tiempo",
            "Corte inicial",
            "Empaquetado de fotogramas",
            "Multimedia fuera de línea",
            "Estándar",
            "Vídeo",
            "Tipo de cámara",
            "Mover abajo",
            "Opciones de reproducción",
            "Opciones de entrelazado",
            "Ambos campos",
            "Ruta",
            "Corte final",
            "Baja latencia",
            "Izquierda/Derecha",
            "Tamaño de imagen normal",
            "Ver reproducción",
            "Tamaño de imagen de reproducción",
            "Ruta de origen",
            "Parámetro",
            "Mostrar parámetros modificados durante la reproducción más rápido.\r\nEsto puede interferir con la reproducción en tiempo real.",
            "Fecha de grabación",
            "Nombre",
            "Pantalla: Desplazamiento vertical",
            "Acción",
            "Duración",
            "Superior/Inferior",
            "Mover arriba",
            "par",
            "Pantalla: Desplazamiento horizontal",
            "Mostrar detalles de reproducción",
            "Eliminar",
            };
        }
        /// <summary>
        /// Returned for language "nl". Index 36 keeps the \r\n break in the same place as the
        /// English text, so the returned string also spans two lines.
        /// </summary>
        static String[] CreateTextArray_nl()
        {
            return new String[] {
            "Bolvormig",
            "Voor een betere real-time weergave wordt de resolutie verlaagd.",
            "Hoge snelheid",
            "Tijdstempel",
            "f/s",
            "Display: 3D nul diepte",
            "Kleinere resolutie toegestaan",
            "Eigenschappen",
            "Naam",
            "Toevoegen",
            "Gebruik een hogere afspeelsnelheid als de video dit ondersteunt.",
            "Alleen bovenste veld",
            "Resolutie",
            "Videoframe kon niet gelezen worden.",
            "Display: Zoom",
            "Alleen onderste veld",
            "Tijdsverschil",
            "In",
            "Frame-packing",
            "Media offline",
            "Standaard",
            "Video",
            "Cameratype",
            "Omlaag verplaatsen",
            "Afspeelopties",
            "Interlace-opties",
            "Beide velden",
            "Pad",
            "Out",
            "Lage latentie",
            "Links/rechts",
            "Normale afbeeldingsgrootte",
            "Voorbeeldweergave",
            "Afbeeldingsgrootte afspelen",
            "Bronpad",
            "Parameter",
            "Toon gewijzigde parameters sneller tijdens het afspelen. \r\nDit kan interfereren met de real-timeweergave.",
            "Opnamedatum",
            "Naam",
            "Display: Verticaal scrollen",
            "Actie",
            "Duur",
            "Boven/onder",
            "Omhoog verplaatsen",
            "par",
            "Display: Horizontaal scrollen",
            "Afspelen tonen details",
            "Verwijderen",
            };
        }
        /// <summary>
        /// Returned for language "pl". Index 4, the frame-rate unit, reads "k/s" here, so callers
        /// cannot assume the unit text is identical across languages.
        /// </summary>
        static String[] CreateTextArray_pl()
        {
            return new String[] {
            "Spherical",
            "For a better real time playback the resolution will be reduced.",
            "High Rate",
            "Time Stamp",
            "k/s",
            "Display: 3D Zero Depth",
            "Smaller resolution permitted",
            "Properties",
            "Nazwa",
            "Dodaj",
            "Using a higher playback rate if the video supports this.",
            "Only Top Field",
            "Rozdzielczość",
            "Nie udało się odczytać kadru video.",
            "Display: Zoom",
            "Only Bottom Field",
            "Time Offset",
            "Wejście",
            "Frame Packing",
            "Media Offline",
            "Standard",
            "Video",
            "Camera Type",
            "Move Down",
            "Playback Options",
            "Interlace Options",
            "Both Fields",
            "Ścieżka",
            "Wyjście",
            "Low latency",
            "Left/Right",
            "Normal Image Size",
            "Preview Playback",
            "Playback Image Size",
            "Source Path",
            "Parametr",
            "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.",
            "Recording date",
            "Nazwa",
            "Display: Vertical Scroll",
            "Action",
            "Czas trwania",
            "Top/Bottom",
            "Move Up",
            "par",
            "Display: Horizontal Scroll",
            "Playback show details",
            "Usuń",
            };
        }
        /// <summary>
        /// Returned for language "fr" with any country. The display-mode labels at indices 5, 14,
        /// 39 and 45 all begin with "Affichage :", where the English ones begin with "Display:".
        /// </summary>
        static String[] CreateTextArray_fr()
        {
            return new String[] {
            "Sphérique",
            "La résolution sera réduite pour une meilleure lecture en temps réel.",
            "Haut débit",
            "Horodatage",
            "i/s",
            "Affichage : Profondeur zéro 3D",
            "Résolution inférieure autorisée",
            "Propriétés",
            "Nom",
            "Ajouter",
            "Utiliser un débit de lecture plus élevé si la vidéo le prend en charge.",
            "Uniquement le champ du haut",
            "Résolution",
            "Impossible de lire l’image vidéo.",
            "Affichage : Zoom",
            "Uniquement le champ du bas",
            "Décalage de temps",
            "In",
            "Emballage d’image",
            "Contenu multimédia hors ligne",
            "Standard",
            "Vidéo",
            "Type de caméra",
            "Déplacer vers le bas",
            "Options de lecture",
            "Options d'interface",
            "Les deux champs",
            "Chemin",
            "Out",
            "Faible latence",
            "Gauche/droite",
            "Taille d’image normale",
            "Aperçu de lecture",
            "Lire la taille de l’image",
            "Chem. source",
            "Paramètre",
            "Afficher plus rapidement les paramètres modifiés durant la lecture.\r\nCela peut perturber la lecture en temps réel.",
            "Date d'enregistrement",
            "Nom",
            "Affichage : Défilement vertical",
            "Action",
            "Durée",
            "Haut/bas",
            "Déplacer vers le haut",
            "par",
            "Affichage : Défilement horizontal",
            "Afficher les détails de la lecture",
            "Supprimer",
            };
        }
        /// <summary>
        /// Returned for language "it". Indices 17 and 28 are the longer "In Entrata" and "In
        /// Uscita" labels at the positions where English has "In" and "Out".
        /// </summary>
        static String[] CreateTextArray_it()
        {
            return new String[] {
            "Sferico",
            "Per migliorare la riproduzione in tempo reale sarà ridotta la risoluzione.",
            "Alta frequenza",
            "Indicatore data/ora",
            "f/s",
            "Schermo: 3D Zero Depth",
            "Consentita risoluzione inferiore",
            "Proprietà",
            "Nome",
            "Aggiungi",
            "Utilizzo di una frequenza di riproduzione maggiore se il video lo supporta.",
            "Solo campo in alto",
            "Risoluzione",
            "Il fotogramma video non può essere letto.",
            "Schermo: Zoom",
            "Solo campo in basso",
            "Differenza orario",
            "In Entrata",
            "Combinazione fotogrammi",
            "Media offline",
            "Standard",
            "Video",
            "Tipo di camera",
            "Sposta giù",
            "Opzioni di riproduzione",
            "Opzioni di interlacciamento",
            "Entrambi i campi",
            "Percorso",
            "In Uscita",
            "Bassa latenza",
            "Sinistra/Destra",
            "Dimensioni immagine normali",
            "Anteprima riproduzione",
            "Dimensioni immagine di riproduzione",
            "Percorso sorgente",
            "Parametro",
            "Mostra più velocemente i parametri modificati durante la riproduzione.\r\nQuesta impostazione può interferire con la riproduzione in tempo reale.",
            "Data di registrazione",
            "Nome",
            "Schermo: Scorrimento verticale",
            "Azione",
            "Durata",
            "Alto/Basso",
            "Sposta su",
            "par",
            "Schermo: Scorrimento orizzontale",
            "Mostra dettagli riproduzione",
            "Rimuovi",
            };
        }
        /// <summary>
        /// Returned for language "pt" with every country except BR, including a null or empty
        /// country.
        /// </summary>
        static String[] CreateTextArray_pt()
        {
            return new String[] {
            "Spherical",
            "For a better real time playback the resolution will be reduced.",
            "High Rate",
            "Time Stamp",
            "f/s",
            "Display: 3D Zero Depth",
            "Smaller resolution permitted",
            "Properties",
            "Nome",
            "Adicionar",
            "Using a higher playback rate if the video supports this.",
            "Only Top Field",
            "Resolução",
            "O frame de vídeo não pôde ser lido.",
            "Display: Zoom",
            "Only Bottom Field",
            "Time Offset",
            "Em",
            "Frame Packing",
            "Media Offline",
            "Padrão",
            "Vídeo",
            "Camera Type",
            "Mover para baixo",
            "Playback Options",
            "Interlace Options",
            "Both Fields",
            "Caminho",
            "Fora",
            "Low latency",
            "Left/Right",
            "Normal Image Size",
            "Ver reprodução",
            "Playback Image Size",
            "Localização de origem",
            "Parâmetro",
            "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.",
            "Recording date",
            "Nome",
            "Display: Vertical Scroll",
            "Action",
            "Duração",
            "Top/Bottom",
            "Mover para cima",
            "par",
            "Display: Horizontal Scroll",
            "Playback show details",
            "Remover",
            };
        }
        /// <summary>
        /// Returned for language "ja" with any country. Indices 17 and 28 hold in-point and
        /// out-point labels, matching the English "In" and "Out" positions.
        /// </summary>
        static String[] CreateTextArray_ja()
        {
            return new String[] {
            "球状",
            "リアルタイム再生を向上するには、解像度を下げてください。",
            "高速",
            "タイムスタンプ",
            "f/s",
            "ディスプレイ：3Dゼロ深度",
            "より低い解像度を許可",
            "プロパティ",
            "名前",
            "追加",
            "ビデオがこれに対応している場合は、高速な再生速度を使用します。",
            "上部フィーﾙドのみ",
            "解像度",
            "ビデオフレームを読み込むことができませんでした。",
            "ディスプレイ：ズーム",
            "下部フィーﾙドのみ",
            "トリムオフセット",
            "イン点",
            "フレーム結合",
            "メディアオフライン",
            "標準",
            "ビデオ",
            "カメラタイプ",
            "下へ移動",
            "再生オプション",
            "インタレースオプション",
            "両方のフィーﾙド",
            "パス",
            "アウト点",
            "低レイテンシー",
            "左/右",
            "標準イメージサイズ",
            "プレビュー再生",
            "イメージサイズ再生",
            "素材パス",
            "パラメーター",
            "高速再生中に変更されたパラメータを表示します。\r\nこれはリアルタイム再生を妨害することがあります。",
            "録画日",
            "名前",
            "ディスプレイ：縦スクロール",
            "アクション",
            "長さ",
            "トップ/ボトム",
            "上へ移動",
            "par",
            "ディスプレイ：横スクロール",
            "詳細を表示して再生",
            "除去",
            };
        }
        /// <summary>
        /// Returned for the pair "zhCN" and, through the language fallback, for "zh" with any other
        /// country except TW. Index 44 holds a longer label here, where every other language table
        /// has "par".
        /// </summary>
        static String[] CreateTextArray_zhcn()
        {
            return new String[] {
            "Spherical",
            "For a better real time playback the resolution will be reduced.",
            "High Rate",
            "Time Stamp",
            "帧/秒",
            "Display: 3D Zero Depth",
            "Smaller resolution permitted",
            "Properties",
            "名称",
            "添加",
            "Using a higher playback rate if the video supports this.",
            "Only Top Field",
            "分辨率",
            "无法读取视频帧。",
            "Display: Zoom",
            "Only Bottom Field",
            "Time Offset",
            "剪切开始位置",
            "Frame Packing",
            "Media Offline",
            "标准",
            "视频",
            "Camera Type",
            "Move Down",
            "Playback Options",
            "Interlace Options",
            "Both Fields",
            "路径",
            "剪切结束位置",
            "Low latency",
            "Left/Right",
            "Normal Image Size",
            "Preview Playback",
            "Playback Image Size",
            "源路径",
            "参数",
            "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.",
            "Recording date",
            "名称",
            "Display: Vertical Scroll",
            "Action",
            "时长",
            "Top/Bottom",
            "Move Up",
            "像素宽高比",
            "Display: Horizontal Scroll",
            "Playback show details",
            "删除",
            };
        }
        /// <summary>
        /// Returned only for the exact pair zh plus TW in any letter case; "zh" with a missing
        /// country gives "zh" and gets the zhcn table instead.
        /// </summary>
        static String[] CreateTextArray_zhtw()
        {
            return new String[] {
            "Spherical",
            "For a better real time playback the resolution will be reduced.",
            "High Rate",
            "Time Stamp",
            "f/s",
            "Display: 3D Zero Depth",
            "Smaller resolution permitted",
            "Properties",
            "名稱",
            "新增",
            "Using a higher playback rate if the video supports this.",
            "Only Top Field",
            "解析度",
            "無法讀取視訊畫格。",
            "Display: Zoom",
            "Only Bottom Field",
            "Time Offset",
            "開始",
            "Frame Packing",
            "Media Offline",
            "標準",
            "視訊",
            "Camera Type",
            "Move Down",
            "Playback Options",
            "Interlace Options",
            "Both Fields",
            "路徑",
            "結束",
            "Low latency",
            "Left/Right",
            "Normal Image Size",
            "Preview Playback",
            "Playback Image Size",
            "來源路徑",
            "參數",
            "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.",
            "Recording date",
            "名稱",
            "Display: Vertical Scroll",
            "Action",
            "時間長度",
            "Top/Bottom",
            "Move Up",
            "par",
            "Display: Horizontal Scroll",
            "Playback show details",
            "移除",
            };
        }
        /// <summary>
        /// Returned both for the pair "koKR" and for language "ko" with any other country.
        /// </summary>
        static String[] CreateTextArray_kokr()
        {
            return new String[] {
            "Spherical",
            "For a better real time playback the resolution will be reduced.",
            "High Rate",
            "Time Stamp",
            "f/s",
            "Display: 3D Zero Depth",
            "Smaller resolution permitted",
            "Properties",
            "이름",
            "추가",
            "Using a higher playback rate if the video supports this.",
            "Only Top Field",
            "해상도",
            "비디오 프레임을 읽을 수 없습니다.",
            "Display: Zoom",
            "Only Bottom Field",
            "Time Offset",
            "입력",
            "Frame Packing",
            "Media Offline",
            "Standard",
            "비디오",
            "Camera Type",
            "Move Down",
            "Playback Options",
            "Interlace Options",
            "Both Fields",
            "경로",
            "출력",
            "Low latency",
            "Left/Right",
            "Normal Image Size",
            "Preview Playback",
            "Playback Image Size",
            "Source Path",
            "매개변수",
            "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.",
            "Recording date",
            "이름",
            "Display: Vertical Scroll",
            "Action",
            "기간",
            "Top/Bottom",
            "Move Up",
            "par",
            "Display: Horizontal Scroll",
            "Playback show details",
            "제거",
            };
        }
        /// <summary>
        /// Returned only for the pair pt plus BR. Index 4, the frame-rate unit, reads "q/s" here,
        /// unlike the "f/s" of the pt table.
        /// </summary>
        static String[] CreateTextArray_ptbr()
        {
            return new String[] {
            "Spherical",
            "For a better real time playback the resolution will be reduced.",
            "High Rate",
            "Time Stamp",
            "q/s",
            "Display: 3D Zero Depth",
            "Smaller resolution permitted",
            "Properties",
            "Nome",
            "Adicionar",
            "Using a higher playback rate if the video supports this.",
            "Only Top Field",
            "Resolução",
            "Não foi possível ler o fotograma do vídeo.",
            "Display: Zoom",
            "Only Bottom Field",
            "Time Offset",
            "Corte inicial",
            "Frame Packing",
            "Media Offline",
            "Padrão",
            "Vídeo",
            "Camera Type",
            "Mover para baixo",
            "Playback Options",
            "Interlace Options",
            "Both Fields",
            "Localização",
            "Corte final",
            "Low latency",
            "Left/Right",
            "Normal Image Size",
            "Ver reprodução",
            "Playback Image Size",
            "Localização de origem",
            "Parâmetro",
            "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.",
            "Recording date",
            "Nome",
            "Display: Vertical Scroll",
            "Action",
            "Duração",
            "Top/Bottom",
            "Mover para cima",
            "par",
            "Display: Horizontal Scroll",
            "Playback show details",
            "Remover",
            };
        }
        /// <summary>
        /// Returned for language "ru" with any country.
        /// </summary>
        static String[] CreateTextArray_ru()
        {
            return new String[] {
            "Spherical",
            "For a better real time playback the resolution will be reduced.",
            "High Rate",
            "Time Stamp",
            "f/s",
            "Display: 3D Zero Depth",
            "Smaller resolution permitted",
            "Properties",
            "Name",
            "Add",
            "Using a higher playback rate if the video supports this.",
            "Only Top Field",
            "Resolution",
            "Video frame could not be read.",
            "Display: Zoom",
            "Only Bottom Field",
            "Time Offset",
            "In",
            "Frame Packing",
            "Media Offline",
            "Standard",
            "Video",
            "Camera Type",
            "Move Down",
            "Playback Options",
            "Interlace Options",
            "Both Fields",
            "Path",
            "Out",
            "Low latency",
            "Left/Right",
            "Normal Image Size",
            "Preview Playback",
            "Playback Image Size",
            "Source Path",
            "Parameter",
            "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.",
            "Recording date",
            "Name",
            "Display: Vertical Scroll",
            "Action",
            "Duration",
            "Top/Bottom",
            "Move Up",
            "par",
            "Display: Horizontal Scroll",
            "Playback show details",
            "Remove",
            };
        }
        /// <summary>
        /// Returned for language "tr" with any country. Indices 8 and 38 both read "Adı", so the
        /// two name properties return the same text.
        /// </summary>
        static String[] CreateTextArray_tr()
        {
            return new String[] {
            "Spherical",
            "For a better real time playback the resolution will be reduced.",
            "High Rate",
            "Zaman Damgası",
            "f/s",
            "Display: 3D Zero Depth",
            "Smaller resolution permitted",
            "Özellikler",
            "Adı",
            "Ekle",
            "Using a higher playback rate if the video supports this.",
            "Only Top Field",
            "Resolution",
            "Video frame could not be read.",
            "Display: Zoom",
            "Only Bottom Field",
            "Time Offset",
            "In",
            "Frame Packing",
            "Media Offline",
            "Standard",
            "Video",
            "Camera Type",
            "Move Down",
            "Playback Options",
            "Interlace Options",
            "Both Fields",
            "Yol",
            "Out",
            "Low latency",
            "Left/Right",
            "Normal Image Size",
            "Preview Playback",
            "Playback Image Size",
            "Source Path",
            "Parameter",
            "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.",
            "Recording date",
            "Adı",
            "Display: Vertical Scroll",
            "Action",
            "Duration",
            "Top/Bottom",
            "Move Up",
            "par",
            "Display: Horizontal Scroll",
            "Playback show details",
            "Kaldır",
            };
        }

        /// <summary>
        /// Placeholder table used when both codes are empty. Each entry is its own index wrapped in
        /// question marks, e.g. index 5 gives "?5?" and index 47 gives "?47?", so a screen shows
        /// which accessor supplied each text.
        /// </summary>
        static String[] CreateTextArray_NULL()
        {
            // The size 48 must equal the highest accessor index plus one; a smaller array would
            // make the last accessors throw IndexOutOfRangeException.
            var arr = new String[48];
            for ( var i = 0; i < 48; ++i )
                arr[i] = String.Format("?{0}?", i);
            return arr;
        }

        /// <summary>
        /// Single point of access for every accessor. The first read fixes the language for the
        /// rest of the process, because mTextArray is filled only while it is null.
        /// </summary>
        static String[] TextArray
        {
            get
            {
                if(mTextArray == null)
                    mTextArray = CreateTextArray();
                return mTextArray;
            }
        }

        public static String Txt_Standard_Spherical_CD6A37021495431BB3AE04D6B2DC28EC
        {
            // Index 0, "Spherical" in English. Like every accessor it reads through TextArray, so
            // the first call of any accessor triggers the language choice. DebuggerStepThrough
            // makes the debugger step over this getter.
            [DebuggerStepThrough]
            get { return TextArray[0]; }
        }

        /// <summary>
        /// The text is "ToolTip.SmallerResolutionPermitted"
        /// </summary>
        public static String Txt_ToolTip_SmallerResolutionPermitted_CAB05B0E123B4E2FBC9016860ECED674
        {
            // Index 1 holds, in English, a full sentence saying resolution will be reduced for
            // real-time playback, while index 6 holds the short "Smaller resolution permitted"
            // label.
            [DebuggerStepThrough]
            get { return TextArray[1]; }
        }

        /// <summary>
        /// The text is "Button.HighRate"
        /// </summary>
        public static String Txt_Button_HighRate_7E9CE20FF4034E7B9E84FC75EA1511FF
        {
            // Index 2 is the short label; the sentence at index 10 explains it in English.
            [DebuggerStepThrough]
            get { return TextArray[2]; }
        }

        /// <summary>
        /// The text is "Standard.TimeStamp"
        /// </summary>
        public static String Txt_Standard_TimeStamp_B466181097E9459DAE70D2CAD6F7F6A1
        {
            [DebuggerStepThrough]
            get { return TextArray[3]; }
        }

        /// <summary>
        /// The text is "Unit.ShortFps"
        /// </summary>
        public static String Txt_Unit_ShortFps_230AB11961204AB98A3C794A47E61755
        {
            // Index 4 is the frame-rate unit, which varies by table: "f/s" in English, "i/s" in
            // French, "k/s" in Polish and "q/s" in Brazilian Portuguese.
            [DebuggerStepThrough]
            get { return TextArray[4]; }
        }

        /// <summary>
        /// The text is "ListOption.Display3DZeroDepth"
        /// </summary>
        public static String Txt_ListOption_Display3DZeroDepth_B3B48A1EA13749978EAF0F5072CF0733
        {
            // Index 5; the other display-mode entries are at 14, 39 and 45.
            [DebuggerStepThrough]
            get { return TextArray[5]; }
        }

        /// <summary>
        /// The text is "Button.SmallerResolutionPermitted"
        /// </summary>
        public static String Txt_Button_SmallerResolutionPermitted_76C3DA2314674FDFBBFD74E23CF4AA40
        {
            [DebuggerStepThrough]
            get { return TextArray[6]; }
        }

        /// <summary>
        /// The text is "Button.Properties"
        /// </summary>
        public static String Txt_Button_Properties_2271A02442BB41B3A42E7A0F15269FF3
        {
            [DebuggerStepThrough]
            get { return TextArray[7]; }
        }

        /// <summary>
        /// The text is "Status.Name"
        /// </summary>
        public static String Txt_Status_Name_7422BD323035441BA283237680AD7490
        {
            // Index 8 and index 38 both read "Name" in English but are separate entries.
            [DebuggerStepThrough]
            get { return TextArray[8]; }
        }

        /// <summary>
        /// The text is "Button.Add"
        /// </summary>
        public static String Txt_Button_Add_BEE54634A36D465A80F5B2D9C795CAD4
        {
            [DebuggerStepThrough]
            get { return TextArray[9]; }
        }

        /// <summary>
        /// The text is "ToolTip.HighRate"
        /// </summary>
        public static String Txt_ToolTip_HighRate_8D4D7C3B9DCA4395B09213C7E3EE99FD
        {
            [DebuggerStepThrough]
            get { return TextArray[10]; }
        }

        /// <summary>
        /// The text is "ListOption.OnlyTopField"
        /// </summary>
        public static String Txt_ListOption_OnlyTopField_C45F0840129C45408D34CADA02BDF8EE
        {
            // Indices 11, 15 and 26 form the three field choices: top only, bottom only and both.
            [DebuggerStepThrough]
            get { return TextArray[11]; }
        }

        /// <summary>
        /// The text is "Status.Resolution"
        /// </summary>
        public static String Txt_Status_Resolution_BF1E38441A4D4253B5CFC048356DDA65
        {
            [DebuggerStepThrough]
            get { return TextArray[12]; }
        }

        /// <summary>
        /// The text is "Dialog.VidFrameCouldNotRead"
        /// </summary>
        public static String Txt_Dialog_VidFrameCouldNotRead_EB9A074B15C9463EAFDF151FF027E776
        {
            // Index 13 is a full error sentence about an unreadable video frame rather than a
            // short label.
            [DebuggerStepThrough]
            get { return TextArray[13]; }
        }

        /// <summary>
        /// The text is "ListOption.DisplayZoom"
        /// </summary>
        public static String Txt_ListOption_DisplayZoom_F65F104D50AF4254AD3FFEE06F8ADDF2
        {
            [DebuggerStepThrough]
            get { return TextArray[14]; }
        }

        /// <summary>
        /// The text is "ListOption.OnlyBottomField"
        /// </summary>
        public static String Txt_ListOption_OnlyBottomField_26F9EB502BE64C2BA34110EAD274C9EA
        {
            [DebuggerStepThrough]
            get { return TextArray[15]; }
        }

        /// <summary>
        /// The text is "Standard.TimeOffset"
        /// </summary>
        public static String Txt_Standard_TimeOffset_8B3BEE51905940B1AAA2BA810B375DA0
        {
            [DebuggerStepThrough]
            get { return TextArray[16]; }
        }

        /// <summary>
        /// The text is "Status.CutIn"
        /// </summary>
        public static String Txt_Status_CutIn_21D24A5643A749AA8D99F25D0490445B
        {
            // Index 17 pairs with index 28. English keeps them as "In" and "Out", while German,
            // Spanish and Brazilian Portuguese spell out start and end positions.
            [DebuggerStepThrough]
            get { return TextArray[17]; }
        }

        /// <summary>
        /// The text is "Standard.FramePacking"
        /// </summary>
        public static String Txt_Standard_FramePacking_05864B5BA0B94E3D89857FE925953FF8
        {
            // Index 18; the stereo layout choices follow at 30 and 42.
            [DebuggerStepThrough]
            get { return TextArray[18]; }
        }

        /// <summary>
        /// The text is "Status.MediaOffline"
        /// </summary>
        public static String Txt_Status_MediaOffline_D54C135DC7BB4159B49217B63F103F86
        {
            [DebuggerStepThrough]
            get { return TextArray[19]; }
        }

        /// <summary>
        /// The text is "Standard.Standard"
        /// </summary>
        public static String Txt_Standard_Standard_AB85AE5EDEC5493DABE94B3D32F938A7
        {
            [DebuggerStepThrough]
            get { return TextArray[20]; }
        }

        /// <summary>
        /// The text is "Standard.Video"
        /// </summary>
        public static String Txt_Standard_Video_E9C76B6CD0434423ACA2B80B98C529CC
        {
            [DebuggerStepThrough]
            get { return TextArray[21]; }
        }

        /// <summary>
        /// The text is "Standard.CameraType"
        /// </summary>
        public static String Txt_Standard_CameraType_7A2A966E456841B7AD47B7129D30E0B6
        {
            [DebuggerStepThrough]
            get { return TextArray[22]; }
        }

        /// <summary>
        /// The text is "Button.MoveDown"
        /// </summary>
        public static String Txt_Button_MoveDown_824FC97166964660891CA1E713D2B43D
        {
            // Index 23 pairs with Move Up at index 43. The two are not adjacent, so each table
            // must keep both at their own positions.
            [DebuggerStepThrough]
            get { return TextArray[23]; }
        }

        /// <summary>
        /// The text is "Standard.PlaybackOptions"
        /// </summary>
        public static String Txt_Standard_PlaybackOptions_6CB29176E4B54F0A8DF3A3636BFCF92F
        {
            // Indices 24 and 25 hold the two option section headings.
            [DebuggerStepThrough]
            get { return TextArray[24]; }
        }

        /// <summary>
        /// The text is "Standard.InterlaceOptions"
        /// </summary>
        public static String Txt_Standard_InterlaceOptions_CE42F07A034C4560A1164E43B4B25DAA
        {
            [DebuggerStepThrough]
            get { return TextArray[25]; }
        }

        /// <summary>
        /// The text is "ListOption.BothFields"
        /// </summary>
        public static String Txt_ListOption_BothFields_E465A07EC58643D0BA0E8C1D223BB79A
        {
            [DebuggerStepThrough]
            get { return TextArray[26]; }
        }

        /// <summary>
        /// The text is "Status.Path"
        /// </summary>
        public static String Txt_Status_Path_A9B5DE7FC4F04387B6610AC00C8741E3
        {
            [DebuggerStepThrough]
            get { return TextArray[27]; }
        }

        /// <summary>
        /// The text is "Status.CutOut"
        /// </summary>
        public static String Txt_Status_CutOut_788B2384E756456480D5579D4236E5EA
        {
            // Index 28, the end counterpart of index 17.
            [DebuggerStepThrough]
            get { return TextArray[28]; }
        }

        /// <summary>
        /// The text is "Button.LowLatency"
        /// </summary>
        public static String Txt_Button_LowLatency_ACD09884A79A4AD995B94C5A0290F9C2
        {
            // Index 29 is the short label. In English, the tooltip property at index 36 holds a
            // two-line note that changed parameters are shown faster and this can disturb
            // real-time playback.
            [DebuggerStepThrough]
            get { return TextArray[29]; }
        }

        /// <summary>
        /// The text is "Standard.Left_Right"
        /// </summary>
        public static String Txt_Standard_Left_Right_EE80BD8D831D431692F6275561A356FF
        {
            [DebuggerStepThrough]
            get { return TextArray[30]; }
        }

        /// <summary>
        /// The text is "Status.PauseImageSize"
        /// </summary>
        public static String Txt_Status_PauseImageSize_A6098D93CB0E459EB37F216CCCC3C6A1
        {
            // Index 31 reads "Normal Image Size" in English and pairs with the playback size at
            // index 33.
            [DebuggerStepThrough]
            get { return TextArray[31]; }
        }

        /// <summary>
        /// The text is "Status.PreviewPlayback"
        /// </summary>
        public static String Txt_Status_PreviewPlayback_AF486C9C7976476B8361C3E336988867
        {
            [DebuggerStepThrough]
            get { return TextArray[32]; }
        }

        /// <summary>
        /// The text is "Status.PlaybackImageSize"
        /// </summary>
        public static String Txt_Status_PlaybackImageSize_C0BC0F9F2B154C17AA3AA148C3475344
        {
            [DebuggerStepThrough]
            get { return TextArray[33]; }
        }

        /// <summary>
        /// The text is "Status.SourcePath"
        /// </summary>
        public static String Txt_Status_SourcePath_34E9B0A06A5847A9A765DDABC0FCEBE9
        {
            // Index 34; index 27 holds the shorter path label.
            [DebuggerStepThrough]
            get { return TextArray[34]; }
        }

        /// <summary>
        /// The text is "Standard.Parameter"
        /// </summary>
        public static String Txt_Standard_Parameter_27C394A11E8844B79AD0297DA5FE3B18
        {
            [DebuggerStepThrough]
            get { return TextArray[35]; }
        }

        /// <summary>
        /// The text is "ToolTip.LowLatency"
        /// </summary>
        public static String Txt_ToolTip_LowLatency_73E564A7B93D4A35863F2A331E3ACF8E
        {
            // Index 36 contains \r\n in every language table, so the returned string has two
            // lines.
            [DebuggerStepThrough]
            get { return TextArray[36]; }
        }

        /// <summary>
        /// The text is "Standard.RecordingDate"
        /// </summary>
        public static String Txt_Standard_RecordingDate_AA33CFA8F59F45EFA85F8A712692682F
        {
            [DebuggerStepThrough]
            get { return TextArray[37]; }
        }

        /// <summary>
        /// The text is "Standard.Name"
        /// </summary>
        public static String Txt_Standard_Name_BE7F93AB276A459B884F5EA84A03EE24
        {
            // Index 38, the second "Name" entry; Turkish gives "Adı" for both it and index 8.
            [DebuggerStepThrough]
            get { return TextArray[38]; }
        }

        /// <summary>
        /// The text is "ListOption.DisplayVerticalScroll"
        /// </summary>
        public static String Txt_ListOption_DisplayVerticalScroll_D2D277B32A714B19A2C016005D263EC9
        {
            // Indices 39 and 45 are the two scroll display modes.
            [DebuggerStepThrough]
            get { return TextArray[39]; }
        }

        /// <summary>
        /// The text is "Standard.Action"
        /// </summary>
        public static String Txt_Standard_Action_B9AC41BBA4A04828962B0BD91CC1E407
        {
            [DebuggerStepThrough]
            get { return TextArray[40]; }
        }

        /// <summary>
        /// The text is "Status.Duration"
        /// </summary>
        public static String Txt_Status_Duration_C9E927C6141C4D2EAE29EC1E5A431888
        {
            [DebuggerStepThrough]
            get { return TextArray[41]; }
        }

        /// <summary>
        /// The text is "Standard.Top_Bottom"
        /// </summary>
        public static String Txt_Standard_Top_Bottom_E6FF3BCCC4CC445DBE42DF13D15C4146
        {
            // Index 42; together with index 30 it names the two stereo layouts.
            [DebuggerStepThrough]
            get { return TextArray[42]; }
        }

        /// <summary>
        /// The text is "Button.MoveUp"
        /// </summary>
        public static String Txt_Button_MoveUp_E71CB7D7492C4EEEAEA80A582443FA1C
        {
            [DebuggerStepThrough]
            get { return TextArray[43]; }
        }

        /// <summary>
        /// The text is "Unit.ShortPar"
        /// </summary>
        public static String Txt_Unit_ShortPar_8FA0A5EDC5F64FC38C2D6691D452473A
        {
            // Index 44 is "par" in every language table except zhcn, which holds a longer label
            // here; the placeholder table gives "?44?".
            [DebuggerStepThrough]
            get { return TextArray[44]; }
        }

        /// <summary>
        /// The text is "ListOption.DisplayHorizontalScroll"
        /// </summary>
        public static String Txt_ListOption_DisplayHorizontalScroll_EAD3C3ED59584E5F8AFC33321A8A863C
        {
            [DebuggerStepThrough]
            get { return TextArray[45]; }
        }

        /// <summary>
        /// The text is "Button.PlaybackShowDetails"
        /// </summary>
        public static String Txt_Button_PlaybackShowDetails_E6EEE0EE53164B6AABF1FB53681D0F46
        {
            // Index 46, a short button label for showing playback details.
            [DebuggerStepThrough]
            get { return TextArray[46]; }
        }

        /// <summary>
        /// The text is "Button.Remove"
        /// </summary>
        public static String Txt_Button_Remove_6F2D16F80F5F420CB35B0BDFA5141B78
        {
            // Index 47 is the last entry. A further text would need index 48 in every table and a
            // larger CreateTextArray_NULL array.
            [DebuggerStepThrough]
            get { return TextArray[47]; }
        }
    }
}
