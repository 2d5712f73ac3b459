/*
 * Supplies the interface texts for media import, export, trimming and keyframe features as
 * read-only static properties, each returning one slot of a shared string array. On the first read
 * of any property, the TextArray getter calls CreateTextArray. That method reads the two-letter
 * language and country names from the system-level Localize class, picks one of the per-language
 * builder methods, and the result is cached in mTextArray for every later read. Every builder
 * returns the same 69 texts in the same order, so a property's fixed index selects the same
 * meaning in each language. When neither name is known, a table of numbered placeholders is used
 * instead. Any language that matches no table falls back to English.
 */
namespace melveLia.MedullaClr.MediaClr.Service
{
	using System;
	using System.Diagnostics;

	using melveLiaSystemClr = melveLia.pSystemClr;
	using melveLiaMedullaClr = melveLia.MedullaClr;

	// Auto-Generated
	public static partial class Localize
	{
		//
		//-----------------------------------------------------------------------------
		//

		static string[] mTextArray;

		//
		//---------------------------------------------------------------------
		//

		static string[] CreateTextArray()
		{
			// try fallback by TwoLetterISOLanguageName ...
			var sLanguageName = melveLiaSystemClr::Localize.TwoLetterLanguageName;
			// The country name only matters for the three language-plus-country checks below;
			// every test after them looks at the language alone.
			var sCountryName = melveLiaSystemClr::Localize.TwoLetterCountryName;
			// The two names are joined, so language "zh" with country "TW" gives "zhTW". A null
			// part adds nothing to a string concatenation: a null language with country "US" gives
			// "US". Only two empty or null parts give an empty string, and the empty test near the
			// end relies on that.
			var sLanguageAndCountryName = sLanguageName + sCountryName;

			// The combined checks run before the language-only ones so that a country can select a
			// different table than the bare language would. The comparison ignores case under the
			// invariant culture, so "KOkr" and "koKR" both match. The static string.Equals returns
			// false rather than throwing when one side is null.
			if (string.Equals(sLanguageAndCountryName, "kokr", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_kokr();

			// Traditional Chinese is reached only through this exact pair. "zh" with "TW" takes
			// the zhtw table, while "zh" with any other country, such as "zhHK" or "zhSG", misses
			// here and later lands in the zhcn table through the plain "zh" test.
			if (string.Equals(sLanguageAndCountryName, "zhtw", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_zhtw();

			// The plain "zh" test further down also returns the zhcn table, so this pair gets the
			// same array it would reach anyway; the check only returns sooner.
			if (string.Equals(sLanguageAndCountryName, "zhcn", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_zhcn();


			// From here on the country is ignored: "en" with "US", "GB" or any other country
			// returns the English table, and each following language test works the same way.
			// These tests compare against distinct codes, so their order among themselves does not
			// change which table a given language receives.
			if (string.Equals(sLanguageName, "en", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_en();

			// German for every country, so "deDE", "deAT" and "deCH" all receive the same texts.
			if (string.Equals(sLanguageName, "de", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_de();

			// Spanish for every country; "esES" and "esMX" share one table.
			if (string.Equals(sLanguageName, "es", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_es();

			// Dutch, whether the country is "NL", "BE" or anything else.
			if (string.Equals(sLanguageName, "nl", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_nl();

			// Polish table, chosen by the language code alone.
			if (string.Equals(sLanguageName, "pl", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_pl();

			// French for every country, so "frFR" and "frCA" show identical wording.
			if (string.Equals(sLanguageName, "fr", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_fr();

			// Italian table, chosen by the language code alone.
			if (string.Equals(sLanguageName, "it", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_it();

			// Portuguese has a single table, so "ptBR" and "ptPT" see the same wording, including
			// its mix of "arquivo" and "ficheiro".
			if (string.Equals(sLanguageName, "pt", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_pt();

			// Japanese table, independent of the country name.
			if (string.Equals(sLanguageName, "ja", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_ja();

			// Korean with a country other than "KR" still reaches the kokr table here. The
			// combined "kokr" test above therefore only returns sooner for that one pair; it never
			// selects a different table.
			if (string.Equals(sLanguageName, "ko", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_kokr();

			// Chinese with any country except "TW" ends here, including "zhHK" and "zhMO", and
			// gets the simplified table.
			if (string.Equals(sLanguageName, "zh", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_zhcn();

			// Turkish table, chosen by the language code alone.
			if (string.Equals(sLanguageName, "tr", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_tr();

			// Russian table for every country, for example "ruRU" or "ruUA".
			if (string.Equals(sLanguageName, "ru", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_ru();

			// Swedish for every country, including "svFI", which does not reach the Finnish table
			// because only the language code is compared here.
			if (string.Equals(sLanguageName, "sv", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_sv();

			// Three language codes share one Norwegian table: "no" here and "nn" and "nb" on the
			// next two tests each return CreateTextArray_no.
			if (string.Equals(sLanguageName, "no", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_no();
			// Same Norwegian table as "no" above, for the "nn" code.
			if (string.Equals(sLanguageName, "nn", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_no();
			// Same Norwegian table again, for the "nb" code; all three codes give identical texts.
			if (string.Equals(sLanguageName, "nb", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_no();

			// Danish table, chosen by the language code alone.
			if (string.Equals(sLanguageName, "da", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_da();

			// Finnish table; this is the last named language, and any code not matched by now is
			// handled by the two steps below.
			if (string.Equals(sLanguageName, "fi", StringComparison.InvariantCultureIgnoreCase))
				return CreateTextArray_fi();

			// Reached only when no language matched. An empty combined string means neither a
			// language nor a country was known, and then the numbered placeholder table is
			// returned. Any other unmatched value, such as "arSA" or a lone country like "US",
			// falls through to the English table below.
			if (string.IsNullOrEmpty(sLanguageAndCountryName))
				return CreateTextArray_NULL();

			// Fallback to en
			return CreateTextArray_en();
		}

		//
		//---------------------------------------------------------------------
		//
		static string[] CreateTextArray_en()
		{
			// Index order is the contract here: entry N is what the property reading TextArray[N]
			// shows, and the trailing SID comment on each entry names its key. Every other builder
			// lists its texts in exactly this order with 69 entries, 0 to 68, or a property would
			// return a text of another meaning or throw IndexOutOfRangeException. Multi-line
			// messages use Environment.NewLine followed by six spaces to indent later lines, and
			// SID_IMG_SEQ_LOAD uses two NewLines to leave a blank line. The trailing comma after
			// the last entry adds no element. This table also serves every unmatched language.
			return new string[]
			{
"Media couldn't decode." +  System.Environment.NewLine + "      Unsupported Video/Audio Format."	// SID_MEDIAIMPORT_CMRCONTEXT_C_018
  ,"Spherical"	// SID_STANDARD_SPHERICAL
  ,"Comment"	// SID_STANDARD_COMMENT
  ,"Required audio/video codec not installed." +  System.Environment.NewLine + "      Please click OK to install the recommended codec package."	// SID_CODEC_04
  ,"The file path does not exist or the directory is protected."	// SID_SYSTEMFOLDER_PROTCTD_INACCESSIBLE
  ,"No file or folder found."	// SID_FIND_NOT_FOUND
  ,"Sec."	// SID_TRIM_SEC
  ,"Load single images as sequence?" + System.Environment.NewLine + System.Environment.NewLine + "      This allows to process single images as a video." + System.Environment.NewLine + "      Depending on the number of images, time-lapse results are also possible."	// SID_IMG_SEQ_LOAD
  ,"f/s"	// SID_TRIM_FRAME_PER_S
  ,"Add Keyframe"	// SID_ADD_KEYFRAME
  ,"Evaluate"	// SID_EVALUATE
  ,"Zoom"	// SID_ZOOM
  ,"Remove Media"	// SID_REMOVE_MEDIA
  ,"Image Snapshot"	// SID_SNAPSHOT
  ,"Enable Keyframes"	// SID_ENABLE_KEYFRAMES
  ,"Export failed." + System.Environment.NewLine + "      Please contact customer support for more help."	// SID_EXPORT_FAILED
  ,"Error"	// SID_ERROR_CAPTION
  ,"Lower Field First"	// STATUS_BOTTOMFIEDFIRST_EDITOR
  ,"Video"	// Title_Video
  ,"There is a collision between source files and destination files." + System.Environment.NewLine + "      To protect against data loss, the export process is not started."	// SID_EXPORT_COLLISIONATWORK
  , "Color Enhancer"	//SID_COLORENHANCER
  ,"Display Orientation"	// SID_DISPLAY_ORIENTATION
  ,"Add Media"	// SID_ADD_MEDIA
  ,"Frame Packing"	// SID_STEREO_MODE
  ,"Remove Keyframes"	// SID_REMOVE_KEYFRAMES
  ,"Remove Keyframe"	// SID_REMOVE_KEYFRAME
  ,"to"	// SID_TRIM_TO
  ,"Off"	// Value_State_Off
  ,"Range"	// SID_TRIM_RANGE
  ,"Disable Keyframes"	// SID_DISABLE_KEYFRAMES
  ,"Rename Media"	// SID_RENAME_IMAGE
  ,"High"	// SID_HIGH
  ,"Medium"	// SID_MED
  ,"Low"	// SID_LOW
  ,"Strong"	// SID_STRONG
  ,"Change video trimming"	// SID_VIDEOTRIMMING_CHANGE
  ,"Left/Right"	// SID_ENG_RIGHTLEFT
  ,"Medium"	// SID_MEDIUM
  ,"The file already exists, do you want to overwrite?"	// SID_DLG_FILE_OVERWRITE
  ,"Information"	// SID_INF_TITLE
  ,"On"	// Value_State_On
  ,"Export Media"	// SID_FILE_EXPORT
  ,"Change time offset"	// SID_TRIM_CHANGEOFFSET
  ,"Add Keyframes"	// SID_ADD_KEYFRAMES
  ,"Upper Field First"	// STATUS_TOPFIEDFIRST_EDITOR
  ,"Progressive"	// STATUS_PROGRESSIVE_EDITOR
  ,"Recording date"	// SID_VIEW_RECDATE
  ,"Name"	// SID_NAME
  ,"User"	// Value_IndividualUser
  ,"The selected export drive is not present or protected."	// SID_EXPORT_TARGETDRIVE_NOT_AVAILABLE
  ,"Remove Fisheye"	// SID_BUTTON_DEFISH
  ,"Apply Preset"	// SID_INSTALl_PRESET
  ,"Duration"	// SID_DURATION
  ,"Top/Bottom"	// SID_ENG_TOPBOTTOM
  ,"Change file name"	// CHANGE_FILENAME
  ,"Start application"	// Destination_1_Start
  ,"Reorder media"	// SID_ORDER_IMAGE
  ,"Open dialog window"	// Standard_OpenDialog
  ,"Disable"	// Standard_Disable
  ,"Close dialog window"	// Standard_CloseDialog
  ,"Please close and restart the application" + System.Environment.NewLine + "      after the codecs have been installed."	// SID_RESTART_APP
  ,"Import Media"	// SID_IMPORT_MEDIA
  ,"Computer"	// Value_Standard_Computer
  ,"Reset"	// Standard_Reset
  ,"Audio"	// Standard_Audio
  ,"Camera Optics"	// SID_OPTICS
  ,"Enabled"	// SID_ENABLED
  ,"Version"	// SID_VERSION
  ,"Please close all other programs and try again.",	// SID_DLG_CLOSE_PRGS

			};
		}

		//
		//---------------------------------------------------------------------
		//
		static string[] CreateTextArray_de()
		{
			// German table, in the same order and with the same count as the English one. Umlauts
			// and ß are written as separate one-character literals joined with +. For example,
			// "Sph" + "ä" + "risch" concatenates into the single word Sphärisch, and the joined
			// string is what the user sees. Entries 32 (SID_MED) and 37 (SID_MEDIUM) both read
			// "Mittel" but stay separate slots because separate properties read them. The trailing
			// comma after the last entry adds no element.
			return new string[]
			{
"Medium konnte nicht decodiert werden." +  System.Environment.NewLine + "      Nicht unter" + "st" + "ü" + "tztes Video-/Audioformat."	// SID_MEDIAIMPORT_CMRCONTEXT_C_018
  ,"Sph" + "ä" + "risch"	// SID_STANDARD_SPHERICAL
  ,"Kommentar"	// SID_STANDARD_COMMENT
  ,"Notwendiger Audio/Video Codec ist nicht installiert." +  System.Environment.NewLine + "      Bitte OK klicken, um das empfohlene Codec-Paket zu installieren."	// SID_CODEC_04
  ,"Der Dateipfad existiert nicht oder das Verzeichnis ist gesch" + "ü" + "tzt."	// SID_SYSTEMFOLDER_PROTCTD_INACCESSIBLE
  ,"Keine Datei oder kein Ordner gefunden."	// SID_FIND_NOT_FOUND
  ,"Sek."	// SID_TRIM_SEC
  ,"Einzelbilder als Sequenz laden?" + System.Environment.NewLine + System.Environment.NewLine + "      Dadurch k" + "ö" + "nnen Einzelbildaufnahmen als Video bearbeitet werden." + System.Environment.NewLine + "      Abh" + "ä" + "ngig von der Anzahl der Bilder sind auch Zeitraffereffekte m" + "ö" + "glich."	// SID_IMG_SEQ_LOAD
  ,"f/s"	// SID_TRIM_FRAME_PER_S
  ,"Keyframe hinzuf" + "ü" + "gen"	// SID_ADD_KEYFRAME
  ,"Auswerten"	// SID_EVALUATE
  ,"Zoom"	// SID_ZOOM
  ,"Medium entfernen"	// SID_REMOVE_MEDIA
  ,"Bildschnappschuss"	// SID_SNAPSHOT
  ,"Keyframes aktivieren"	// SID_ENABLE_KEYFRAMES
  ,"Export fehlgeschlagen." + System.Environment.NewLine + "      Bitte wenden sie sich an den Support."	// SID_EXPORT_FAILED
  ,"Fehler"	// SID_ERROR_CAPTION
  ,"Unteres Halbbild zuerst"	// STATUS_BOTTOMFIEDFIRST_EDITOR
  ,"Video"	// Title_Video
  ,"Es gibt eine Kollision zwischen Quell- und Zieldateien." + System.Environment.NewLine + "      Zum Schutz vor Datenverlust wird der Exportvorgang nicht gestartet."	// SID_EXPORT_COLLISIONATWORK
  , "Farbverbesserung"	//SID_COLORENHANCER
  ,"Display-Ausrichtung"	// SID_DISPLAY_ORIENTATION
  ,"Medium hinzuf" + "ü" + "gen"	// SID_ADD_MEDIA
  ,"Bild Verpackung"	// SID_STEREO_MODE
  ,"Keyframes entfernen"	// SID_REMOVE_KEYFRAMES
  ,"Keyframe entfernen"	// SID_REMOVE_KEYFRAME
  ,"bis"	// SID_TRIM_TO
  ,"Ausgeschaltet"	// Value_State_Off
  ,"Bereich"	// SID_TRIM_RANGE
  ,"Keyframes deaktivieren"	// SID_DISABLE_KEYFRAMES
  ,"Medium umbenennen"	// SID_RENAME_IMAGE
  ,"Hoch"	// SID_HIGH
  ,"Mittel"	// SID_MED
  ,"Niedrig"	// SID_LOW
  ,"Stark"	// SID_STRONG
  ,"Video-Trimmung " + "ä" + "ndern"	// SID_VIDEOTRIMMING_CHANGE
  ,"Links/Rechts"	// SID_ENG_RIGHTLEFT
  ,"Mittel"	// SID_MEDIUM
  ,"Die Datei existiert bereits, m" + "ö" + "chten Sie die Datei ersetzen?"	// SID_DLG_FILE_OVERWRITE
  ,"Information"	// SID_INF_TITLE
  ,"Eingeschaltet"	// Value_State_On
  ,"Medien exportieren"	// SID_FILE_EXPORT
  ,"Zeitverschiebung " + "ä" + "ndern"	// SID_TRIM_CHANGEOFFSET
  ,"Keyframes hinzuf" + "ü" + "gen"	// SID_ADD_KEYFRAMES
  ,"Oberes Halbbild zuerst"	// STATUS_TOPFIEDFIRST_EDITOR
  ,"Progressiv"	// STATUS_PROGRESSIVE_EDITOR
  ,"Aufnahmedatum"	// SID_VIEW_RECDATE
  ,"Name"	// SID_NAME
  ,"Nutzer"	// Value_IndividualUser
  ,"Das gew" + "ä" + "hlte Export-Laufwerk ist nicht vorhanden oder gesch" + "ü" + "tzt."	// SID_EXPORT_TARGETDRIVE_NOT_AVAILABLE
  ,"Fischauge entfernen"	// SID_BUTTON_DEFISH
  ,"Vorlage anwenden"	// SID_INSTALl_PRESET
  ,"Laufzeit"	// SID_DURATION
  ,"Oben/Unten"	// SID_ENG_TOPBOTTOM
  ,"Dateiname " + "ä" + "ndern"	// CHANGE_FILENAME
  ,"Anwendung starten"	// Destination_1_Start
  ,"Medien neu ordnen"	// SID_ORDER_IMAGE
  ,"Dialogfenster " + "ö" + "ffnen"	// Standard_OpenDialog
  ,"Deaktivieren"	// Standard_Disable
  ,"Dialogfenster schlie" + "ß" + "en"	// Standard_CloseDialog
  ,"Nachdem die Codecs installiert wurden," + System.Environment.NewLine + "      bitte die Anwendung beenden und neustarten."	// SID_RESTART_APP
  ,"Medien importieren"	// SID_IMPORT_MEDIA
  ,"Computer"	// Value_Standard_Computer
  ,"Zur" + "ü" + "cksetzen"	// Standard_Reset
  ,"Audio"	// Standard_Audio
  ,"Kameraoptik"	// SID_OPTICS
  ,"Aktiv"	// SID_ENABLED
  ,"Version"	// SID_VERSION
  ,"Bitte schlie" + "ß" + "en sie alle anderen Programme und versuchen es erneut.",	// SID_DLG_CLOSE_PRGS

			};
		}

		//
		//---------------------------------------------------------------------
		//
		static string[] CreateTextArray_es()
		{
			// Spanish table, in the same order and with the same count as the English one.
			// Accented letters and the inverted question mark are joined in as separate literals,
			// as in the German table. Entries 40 (Value_State_On) and 66 (SID_ENABLED) both read
			// "Activado" but remain separate slots, so editing one does not change the other.
			// Entry 26, SID_TRIM_TO, is the single letter "a".
			return new string[]
			{
"No se pudo decodificar el archivo multimedia." +  System.Environment.NewLine + "      Formato de video/audio no compatible."	// SID_MEDIAIMPORT_CMRCONTEXT_C_018
  ,"Esf" + "é" + "rica"	// SID_STANDARD_SPHERICAL
  ,"Comentario"	// SID_STANDARD_COMMENT
  ,"El c" + "ó" + "dec de audio/v" + "í" + "deo requerido no est" + "á" + " instalado." +  System.Environment.NewLine + "      Por favor, haga clic en OK para instalar el paquete de c" + "ó" + "dec recomendado."	// SID_CODEC_04
  ,"La ruta del archivo no existe o el directorio est" + "á" + " protegido."	// SID_SYSTEMFOLDER_PROTCTD_INACCESSIBLE
  ,"No se ha encontrado ning" + "ú" + "n archivo o carpeta."	// SID_FIND_NOT_FOUND
  ,"Seg."	// SID_TRIM_SEC
  ,"" + "¿" + "Desea cargar im" + "á" + "genes " + "ú" + "nicas como secuencia?" + System.Environment.NewLine + System.Environment.NewLine + "      Esto permite procesar varias im" + "á" + "genes individuales en formato de video." + System.Environment.NewLine + "      En funci" + "ó" + "n del n" + "ú" + "mero de im" + "á" + "genes a cargar, pueden variar los resultados de lapso de tiempo."	// SID_IMG_SEQ_LOAD
  ,"f/s"	// SID_TRIM_FRAME_PER_S
  ,"A" + "ñ" + "adir fotograma clave"	// SID_ADD_KEYFRAME
  ,"Evaluar"	// SID_EVALUATE
  ,"Zoom"	// SID_ZOOM
  ,"Eliminar multimedia"	// SID_REMOVE_MEDIA
  ,"Instant" + "á" + "nea de imagen"	// SID_SNAPSHOT
  ,"Habilitar fotogramas clave"	// SID_ENABLE_KEYFRAMES
  ,"Error en la exportaci" + "ó" + "n." + System.Environment.NewLine + "      Por favor, p" + "ó" + "ngase en contacto con el soporte t" + "é" + "cnico para obtener ayuda."	// SID_EXPORT_FAILED
  ,"Error"	// SID_ERROR_CAPTION
  ,"Campo inferior primero"	// STATUS_BOTTOMFIEDFIRST_EDITOR
  ,"V" + "í" + "deo"	// Title_Video
  ,"Hay un conflicto entre los archivos de origen y los de destino." + System.Environment.NewLine + "      Para evitar la p" + "é" + "rdida de datos, no se iniciar" + "á" + " el proceso de exportaci" + "ó" + "n."	// SID_EXPORT_COLLISIONATWORK
  , "Mejorador de color"	//SID_COLORENHANCER
  ,"Orientaci" + "ó" + "n de la pantalla"	// SID_DISPLAY_ORIENTATION
  ,"A" + "ñ" + "adir multimedia"	// SID_ADD_MEDIA
  ,"Empaquetado de fotogramas"	// SID_STEREO_MODE
  ,"Quitar fotogramas clave"	// SID_REMOVE_KEYFRAMES
  ,"Quitar fotograma clave"	// SID_REMOVE_KEYFRAME
  ,"a"	// SID_TRIM_TO
  ,"Desactivado"	// Value_State_Off
  ,"Intervalo"	// SID_TRIM_RANGE
  ,"Deshabilitar fotogramas clave"	// SID_DISABLE_KEYFRAMES
  ,"Renombrar multimedia"	// SID_RENAME_IMAGE
  ,"Alta"	// SID_HIGH
  ,"Media"	// SID_MED
  ,"Baja"	// SID_LOW
  ,"Intenso"	// SID_STRONG
  ,"Cambiar el recorte de v" + "í" + "deo"	// SID_VIDEOTRIMMING_CHANGE
  ,"Izquierda/Derecha"	// SID_ENG_RIGHTLEFT
  ,"Medio"	// SID_MEDIUM
  ,"" + "¿" + "El archivo ya existe, desea sobrescribirlo?"	// SID_DLG_FILE_OVERWRITE
  ,"Informaci" + "ó" + "n"	// SID_INF_TITLE
  ,"Activado"	// Value_State_On
  ,"Exportar multimedia"	// SID_FILE_EXPORT
  ,"Cambiar desplazamiento de tiempo"	// SID_TRIM_CHANGEOFFSET
  ,"A" + "ñ" + "adir fotogramas clave"	// SID_ADD_KEYFRAMES
  ,"Campo superior primero"	// STATUS_TOPFIEDFIRST_EDITOR
  ,"Progresivo"	// STATUS_PROGRESSIVE_EDITOR
  ,"Fecha de grabaci" + "ó" + "n"	// SID_VIEW_RECDATE
  ,"Nombre"	// SID_NAME
  ,"Usuario"	// Value_IndividualUser
  ,"La unidad de exportaci" + "ó" + "n seleccionada no ha sido localizada o est" + "á" + " protegida."	// SID_EXPORT_TARGETDRIVE_NOT_AVAILABLE
  ,"Quitar ojo de pez"	// SID_BUTTON_DEFISH
  ,"Aplicar preajuste"	// SID_INSTALl_PRESET
  ,"Duraci" + "ó" + "n"	// SID_DURATION
  ,"Superior/Inferior"	// SID_ENG_TOPBOTTOM
  ,"Cambiar nombre de archivo"	// CHANGE_FILENAME
  ,"Iniciar aplicaci" + "ó" + "n"	// Destination_1_Start
  ,"Reorganizar multimedia"	// SID_ORDER_IMAGE
  ,"Abrir ventana de di" + "á" + "logo"	// Standard_OpenDialog
  ,"Desactivar"	// Standard_Disable
  ,"Cerrar ventana de di" + "á" + "logo"	// Standard_CloseDialog
  ,"Por favor, cierre y reinicie la aplicaci" + "ó" + "n" + System.Environment.NewLine + "      despu" + "é" + "s de haber instalado los c" + "ó" + "decs."	// SID_RESTART_APP
  ,"Importar multimedia"	// SID_IMPORT_MEDIA
  ,"Ordenador"	// Value_Standard_Computer
  ,"Restablecer"	// Standard_Reset
  ,"Audio"	// Standard_Audio
  ,"" + "Ó" + "ptica de la c" + "á" + "mara"	// SID_OPTICS
  ,"Activado"	// SID_ENABLED
  ,"Versi" + "ó" + "n"	// SID_VERSION
  ,"Cierre todos los dem" + "á" + "s programas y vuelva a intentarlo.",	// SID_DLG_CLOSE_PRGS

			};
		}

		//
		//---------------------------------------------------------------------
		//
		static string[] CreateTextArray_nl()
		{
			// Dutch table, in the same 69-entry order as the English one. Only the ï in entry 3 is
			// joined in as its own literal; every other entry is a plain literal. Entry 26,
			// SID_TRIM_TO, is "tot". The last entry has no trailing comma, which leaves the count
			// unchanged.
			return new string[]
			{
"Kan media niet decoderen." +  System.Environment.NewLine + "      Niet-ondersteund video-/audioformaat."	// SID_MEDIAIMPORT_CMRCONTEXT_C_018
  ,"Bolvormig"	// SID_STANDARD_SPHERICAL
  ,"Opmerking"	// SID_STANDARD_COMMENT
  ,"Vereiste audio/videocodec is niet ge" + "ï" + "nstalleerd" + System.Environment.NewLine + "      Klik op OK om het aanbevolen codecpakket te installeren."	// SID_CODEC_04
  ,"Het bestandspad bestaat niet of de directory is beveiligd."	// SID_SYSTEMFOLDER_PROTCTD_INACCESSIBLE
  ,"Geen file of geen directory gevonden."	// SID_FIND_NOT_FOUND
  ,"Sec."	// SID_TRIM_SEC
  ,"Enkele afbeeldingen na elkaar laden?" + System.Environment.NewLine + System.Environment.NewLine + "      Hierdoor kunt u enkele afbeeldingen als video verwerken." + System.Environment.NewLine + "      Afhankelijk van het aantal afbeeldingen is ook intervalopname mogelijk."	// SID_IMG_SEQ_LOAD
  ,"f/s"	// SID_TRIM_FRAME_PER_S
  ,"Sleutelframe toevoegen"	// SID_ADD_KEYFRAME
  ,"Evalueren"	// SID_EVALUATE
  ,"Zoom"	// SID_ZOOM
  ,"Media verwijderen"	// SID_REMOVE_MEDIA
  ,"Image-smapshot"	// SID_SNAPSHOT
  ,"Sleutelframes inschakelen"	// SID_ENABLE_KEYFRAMES
  ,"Export mislukt." + System.Environment.NewLine + "      Neem contact op met de klantenservice voor meer hulp."	// SID_EXPORT_FAILED
  ,"Fout"	// SID_ERROR_CAPTION
  ,"Onderste veld eerst"	// STATUS_BOTTOMFIEDFIRST_EDITOR
  ,"Video"	// Title_Video
  ,"Er is een conflict tussen bronbestanden en doelbestanden." + System.Environment.NewLine + "      Als bescherming tegen gegevensverlies wordt het exportproces niet gestart."	// SID_EXPORT_COLLISIONATWORK
  , "Kleurversterker"	//SID_COLORENHANCER
  ,"Weergaverichting"	// SID_DISPLAY_ORIENTATION
  ,"Media toevoegen"	// SID_ADD_MEDIA
  ,"Frame-packing"	// SID_STEREO_MODE
  ,"Sleutelframes verwijderen"	// SID_REMOVE_KEYFRAMES
  ,"Sleutelframe verwijderen"	// SID_REMOVE_KEYFRAME
  ,"tot"	// SID_TRIM_TO
  ,"Uit"	// Value_State_Off
  ,"Bereik"	// SID_TRIM_RANGE
  ,"Sleutelframes uitschakelen"	// SID_DISABLE_KEYFRAMES
  ,"Medianaam wijzigen"	// SID_RENAME_IMAGE
  ,"Hoog"	// SID_HIGH
  ,"Midden"	// SID_MED
  ,"Laag"	// SID_LOW
  ,"Sterk"	// SID_STRONG
  ,"Video bijsnijden wijzigen"	// SID_VIDEOTRIMMING_CHANGE
  ,"Links/rechts"	// SID_ENG_RIGHTLEFT
  ,"Medium"	// SID_MEDIUM
  ,"Het bestand bestaat al. Wilt u het overschrijven?"	// SID_DLG_FILE_OVERWRITE
  ,"Informatie"	// SID_INF_TITLE
  ,"Aan"	// Value_State_On
  ,"Media exporteren"	// SID_FILE_EXPORT
  ,"Tijdsverschil wijzigen"	// SID_TRIM_CHANGEOFFSET
  ,"Sleutelframes toevoegen"	// SID_ADD_KEYFRAMES
  ,"Bovenste veld eerst"	// STATUS_TOPFIEDFIRST_EDITOR
  ,"Progressief"	// STATUS_PROGRESSIVE_EDITOR
  ,"Opnamedatum"	// SID_VIEW_RECDATE
  ,"Naam"	// SID_NAME
  ,"Gebruiker"	// Value_IndividualUser
  ,"Het geselecteerde exportstation is niet aanwezig of is beveiligd."	// SID_EXPORT_TARGETDRIVE_NOT_AVAILABLE
  ,"Visoog verwijderen"	// SID_BUTTON_DEFISH
  ,"Voorinstelling toepassen"	// SID_INSTALl_PRESET
  ,"Duur"	// SID_DURATION
  ,"Boven/onder"	// SID_ENG_TOPBOTTOM
  ,"Bestandsnaam wijzigen"	// CHANGE_FILENAME
  ,"Toepassing starten"	// Destination_1_Start
  ,"Media opnieuw ordenen"	// SID_ORDER_IMAGE
  ,"Dialoogvenster openen"	// Standard_OpenDialog
  ,"Uitschakelen"	// Standard_Disable
  ,"Dialoogvenster sluiten"	// Standard_CloseDialog
  ,"Sluit en herstart de applicatie" + System.Environment.NewLine + "      na het installeren van de codecs."	// SID_RESTART_APP
  ,"Media importeren"	// SID_IMPORT_MEDIA
  ,"Computer"	// Value_Standard_Computer
  ,"Herstellen"	// Standard_Reset
  ,"Audio"	// Standard_Audio
  ,"Cameralenzen"	// SID_OPTICS
  ,"Ingeschakeld"	// SID_ENABLED
  ,"Versie"	// SID_VERSION
  ,"Sluit alle andere programma's en probeer het opnieuw."	// SID_DLG_CLOSE_PRGS

			};
		}

		//
		//---------------------------------------------------------------------
		//
		static string[] CreateTextArray_pl()
		{
			// Polish table, in the same order and with the same count as the English one, with
			// Polish letters written directly inside the literals. Entry 0 is a single line
			// without Environment.NewLine, so this table gives a one-line text where the English
			// one spans two lines. Entry 8 abbreviates frames per second as "k/s", and entries 32
			// and 33 begin in lower case.
			return new string[]
			{
"Nie można odczytać pliku, ponieważ format multimedialny jest nieobsługiwany."	// SID_MEDIAIMPORT_CMRCONTEXT_C_018
  ,"Kulisty"	// SID_STANDARD_SPHERICAL
  ,"Komentarz"	// SID_STANDARD_COMMENT
  ,"Wymagany kodek audio/video nie jest zainstalowany." + System.Environment.NewLine + "      Naciśnij OK, aby zainstalować wymagany pakiet kodeków."	// SID_CODEC_04
  ,"Ścieżka do pliku nie istnieje lub katalog jest chroniony."	// SID_SYSTEMFOLDER_PROTCTD_INACCESSIBLE
  ,"Nie znaleziono pliku lub folderu."	// SID_FIND_NOT_FOUND
  ,"Sek."	// SID_TRIM_SEC
  ,"Załadować pojedyncze obrazy w sekwencji?" + System.Environment.NewLine + System.Environment.NewLine + "      Dzięki temu można przetwarzać pojedyncze obrazy jako wideo." + System.Environment.NewLine + "      W zależności od liczby obrazów można także uzyskać efekty poklatkowe."	// SID_IMG_SEQ_LOAD
  ,"k/s"	// SID_TRIM_FRAME_PER_S
  ,"Dodaj kluczową klatkę"	// SID_ADD_KEYFRAME
  ,"Ocenić"	// SID_EVALUATE
  ,"Przybliżenie"	// SID_ZOOM
  ,"Usuń multimedia"	// SID_REMOVE_MEDIA
  ,"Zrzut ekranu"	// SID_SNAPSHOT
  ,"Włącz klatki kluczowe"	// SID_ENABLE_KEYFRAMES
  ,"Eksport nie powiódł się." + System.Environment.NewLine + "      Aby uzyskać pomoc, prosimy o kontakt z działem obsługi klienta."	// SID_EXPORT_FAILED
  ,"Błąd"	// SID_ERROR_CAPTION
  ,"Dolne pole najpierw"	// STATUS_BOTTOMFIEDFIRST_EDITOR
  ,"Video"	// Title_Video
  ,"Występuje kolizja między plikami źródłowymi i docelowymi." + System.Environment.NewLine + "      Aby chronić przed utratą danych, proces eksportu nie jest uruchamiany."	// SID_EXPORT_COLLISIONATWORK
  , "Poprawa kolorów"	//SID_COLORENHANCER
  ,"Orientacja wyświetlacza"	// SID_DISPLAY_ORIENTATION
  ,"Dodaj media"	// SID_ADD_MEDIA
  ,"Pakowanie klatek"	// SID_STEREO_MODE
  ,"Usuń klatki kluczowe"	// SID_REMOVE_KEYFRAMES
  ,"Usuń klatkę kluczową"	// SID_REMOVE_KEYFRAME
  ,"do"	// SID_TRIM_TO
  ,"Wyłączone"	// Value_State_Off
  ,"Zasięg"	// SID_TRIM_RANGE
  ,"Wyłącz klatki kluczowe"	// SID_DISABLE_KEYFRAMES
  ,"Zmień nazwę mediów"	// SID_RENAME_IMAGE
  ,"Wysoka"	// SID_HIGH
  ,"średnia"	// SID_MED
  ,"niska"	// SID_LOW
  ,"Mocny"	// SID_STRONG
  ,"Zmiana przycinania wideo"	// SID_VIDEOTRIMMING_CHANGE
  ,"Lewo/Prawo"	// SID_ENG_RIGHTLEFT
  ,"Średni"	// SID_MEDIUM
  ,"Plik już istnieje, chcesz go nadpisać?"	// SID_DLG_FILE_OVERWRITE
  ,"Informacje"	// SID_INF_TITLE
  ,"Włączone"	// Value_State_On
  ,"Eksportuj media"	// SID_FILE_EXPORT
  ,"Zmień przesunięcie czasowe"	// SID_TRIM_CHANGEOFFSET
  ,"Dodaj klatki kluczowe"	// SID_ADD_KEYFRAMES
  ,"Górne pole najpierw"	// STATUS_TOPFIEDFIRST_EDITOR
  ,"Progresywnie"	// STATUS_PROGRESSIVE_EDITOR
  ,"Data nagrania"	// SID_VIEW_RECDATE
  ,"Nazwa"	// SID_NAME
  ,"Użytkownik"	// Value_IndividualUser
  ,"Wybrany dysk docelowy eksportu jest niedostępny lub chroniony."	// SID_EXPORT_TARGETDRIVE_NOT_AVAILABLE
  ,"Usuń efekt rybiego oka"	// SID_BUTTON_DEFISH
  ,"Zastosuj ustawienia wstępne"	// SID_INSTALl_PRESET
  ,"Czas trwania"	// SID_DURATION
  ,"Góra/Dół"	// SID_ENG_TOPBOTTOM
  ,"Zmiana nazwy pliku"	// CHANGE_FILENAME
  ,"Uruchom aplikację"	// Destination_1_Start
  ,"Przeorganizuj media"	// SID_ORDER_IMAGE
  ,"Otwórz okno dialogowe"	// Standard_OpenDialog
  ,"Wyłącz"	// Standard_Disable
  ,"Zamknij okno dialogowe"	// Standard_CloseDialog
  ,"Zamknij i uruchom ponownie aplikację," + System.Environment.NewLine + "      gdy kodeki zostaną zainstalowane."	// SID_RESTART_APP
  ,"Importuj media"	// SID_IMPORT_MEDIA
  ,"Komputer"	// Value_Standard_Computer
  ,"Resetuj"	// Standard_Reset
  ,"Audio"	// Standard_Audio
  ,"Optika aparatu"	// SID_OPTICS
  ,"Włączone"	// SID_ENABLED
  ,"Wersja"	// SID_VERSION
  ,"Zamknij wszystkie pozostałe programy i spróbuj ponownie."	// SID_DLG_CLOSE_PRGS

			};
		}

		//
		//---------------------------------------------------------------------
		//
		static string[] CreateTextArray_fr()
		{
			// French table, in the same order and with the same count as the English one. Entry 3
			// joins a typographic apostrophe as a separate literal, while other entries carry
			// either that apostrophe or the straight one inside the literal. Entry 8 uses "i/s",
			// and entry 26 is the single letter "à". Question marks in entries 7 and 38 are
			// preceded by a space inside the text.
			return new string[]
			{
"Impossible de décoder le fichier multimédia." +  System.Environment.NewLine + "      Format vidéo/audio non pris en charge."	// SID_MEDIAIMPORT_CMRCONTEXT_C_018
  ,"Sphérique"	// SID_STANDARD_SPHERICAL
  ,"Commentaire"	// SID_STANDARD_COMMENT
  ,"Codec audio/vidéo requis n" + "’" + "est pas installé." +  System.Environment.NewLine + "      Cliquez sur OK pour installer le codec package recommandé."	// SID_CODEC_04
  ,"Le chemin du fichier n'existe pas ou le répertoire est protégé."	// SID_SYSTEMFOLDER_PROTCTD_INACCESSIBLE
  ,"Aucun fichier ou répertoire trouvé."	// SID_FIND_NOT_FOUND
  ,"Sec."	// SID_TRIM_SEC
  ,"Charger des images uniques en séquence ?" + System.Environment.NewLine + System.Environment.NewLine + "      Cecipermet de traiter des images uniques comme une vidéo." + System.Environment.NewLine + "      Selon le nombre d'images des résultats décalés sont également possibles."	// SID_IMG_SEQ_LOAD
  ,"i/s"	// SID_TRIM_FRAME_PER_S
  ,"Ajouter une image clé"	// SID_ADD_KEYFRAME
  ,"Évaluer"	// SID_EVALUATE
  ,"Zoom"	// SID_ZOOM
  ,"Supprimer les médias"	// SID_REMOVE_MEDIA
  ,"Instantané d'image"	// SID_SNAPSHOT
  ,"Activer les images clés"	// SID_ENABLE_KEYFRAMES
  ,"Export échoué." + System.Environment.NewLine + "      Contactez le service clients pour plus d’aide."	// SID_EXPORT_FAILED
  ,"Erreur"	// SID_ERROR_CAPTION
  ,"Champ inférieur d’abord"	// STATUS_BOTTOMFIEDFIRST_EDITOR
  ,"Vidéo"	// Title_Video
  ,"Il y a une coexistence entre les fichiers source et les fichiers de destination." + System.Environment.NewLine + "      Pour éviter toute perte de données, le processus d'exportation n'est pas lancé."	// SID_EXPORT_COLLISIONATWORK
  , "Amélioration des couleurs"	//SID_COLORENHANCER
  ,"Orientation de l'affichage"	// SID_DISPLAY_ORIENTATION
  ,"Ajouter un média"	// SID_ADD_MEDIA
  ,"Emballage d’image"	// SID_STEREO_MODE
  ,"Supprimer les images clés"	// SID_REMOVE_KEYFRAMES
  ,"Supprimer l'image clé"	// SID_REMOVE_KEYFRAME
  ,"à"	// SID_TRIM_TO
  ,"Arrêt"	// Value_State_Off
  ,"Zone"	// SID_TRIM_RANGE
  ,"Désactiver les images clés"	// SID_DISABLE_KEYFRAMES
  ,"Renommer les médias"	// SID_RENAME_IMAGE
  ,"Elevée"	// SID_HIGH
  ,"Moyenne"	// SID_MED
  ,"Faible"	// SID_LOW
  ,"Fort"	// SID_STRONG
  ,"Changer le recadrage de la vidéo"	// SID_VIDEOTRIMMING_CHANGE
  ,"Gauche/droite"	// SID_ENG_RIGHTLEFT
  ,"Moyen"	// SID_MEDIUM
  ,"Le fichier existe déjà, voulez-vous le réécrire ?"	// SID_DLG_FILE_OVERWRITE
  ,"Information"	// SID_INF_TITLE
  ,"Marche"	// Value_State_On
  ,"Exporter le fichier multimédia"	// SID_FILE_EXPORT
  ,"Modifier le décalage temporel"	// SID_TRIM_CHANGEOFFSET
  ,"Ajouter des images clés"	// SID_ADD_KEYFRAMES
  ,"Champ supérieur d’abord"	// STATUS_TOPFIEDFIRST_EDITOR
  ,"Progressif"	// STATUS_PROGRESSIVE_EDITOR
  ,"Date d'enregistrement"	// SID_VIEW_RECDATE
  ,"Nom"	// SID_NAME
  ,"Utilisateur"	// Value_IndividualUser
  ,"L'unité d'exportation sélectionnée n'est pas présente ou est protégée."	// SID_EXPORT_TARGETDRIVE_NOT_AVAILABLE
  ,"Supprimer l'effet fisheye"	// SID_BUTTON_DEFISH
  ,"Appliquer le préréglage"	// SID_INSTALl_PRESET
  ,"Durée"	// SID_DURATION
  ,"Haut/bas"	// SID_ENG_TOPBOTTOM
  ,"Modifier le nom du fichier"	// CHANGE_FILENAME
  ,"Démarrer l’application"	// Destination_1_Start
  ,"Réorganiser les médias"	// SID_ORDER_IMAGE
  ,"Ouvrir une fenêtre de dialogue"	// Standard_OpenDialog
  ,"Désactiver"	// Standard_Disable
  ,"Fermer la fenêtre de dialogue"	// Standard_CloseDialog
  ,"Fermez et redémarrez l'application" + System.Environment.NewLine + "      dès lors que les codecs ont été installés."	// SID_RESTART_APP
  ,"Importer le fichier multimédia"	// SID_IMPORT_MEDIA
  ,"Ordinateur"	// Value_Standard_Computer
  ,"Réinitialiser"	// Standard_Reset
  ,"Audio"	// Standard_Audio
  ,"Caméra optique"	// SID_OPTICS
  ,"Activé"	// SID_ENABLED
  ,"Version"	// SID_VERSION
  ,"Veuillez fermer tous les autres programmes et réessayer."	// SID_DLG_CLOSE_PRGS

			};
		}

		//
		//---------------------------------------------------------------------
		//
		static string[] CreateTextArray_it()
		{
			// Italian table, in the same order and with the same count as the English one, with
			// accented letters written directly. Entry 32 (SID_MED) reads "Media" and entry 37
			// (SID_MEDIUM) reads "Medio". The two differ here, which is one reason the keys are
			// kept apart. Entry 26 is the single letter "a".
			return new string[]
			{
"Impossibile decodificare il file multimediale." +  System.Environment.NewLine + "      Formato video/audio non supportato."	// SID_MEDIAIMPORT_CMRCONTEXT_C_018
  ,"Sferico"	// SID_STANDARD_SPHERICAL
  ,"Commento"	// SID_STANDARD_COMMENT
  ,"I codec audio/video necessari non sono installati." +  System.Environment.NewLine + "      Clicca OK per installare il pacchetto di codec raccomandato."	// SID_CODEC_04
  ,"Il percorso del file non esiste o la directory è protetta."	// SID_SYSTEMFOLDER_PROTCTD_INACCESSIBLE
  ,"Impossibile trovare file o cartella."	// SID_FIND_NOT_FOUND
  ,"Sec."	// SID_TRIM_SEC
  ,"Caricare le singole immagini come sequenza?" + System.Environment.NewLine + System.Environment.NewLine + "      Consente di elaborare singole immagini come video." + System.Environment.NewLine + "      In base al numero di immagini, sono possibili anche risultati time-lapse."	// SID_IMG_SEQ_LOAD
  ,"f/s"	// SID_TRIM_FRAME_PER_S
  ,"Aggiungi fotogramma chiave"	// SID_ADD_KEYFRAME
  ,"Valutare"	// SID_EVALUATE
  ,"Zoom"	// SID_ZOOM
  ,"Rimuovi file multimediali"	// SID_REMOVE_MEDIA
  ,"Istantanea immagine"	// SID_SNAPSHOT
  ,"Abilita fotogrammi chiave"	// SID_ENABLE_KEYFRAMES
  ,"Esportazione fallita." + System.Environment.NewLine + "      Contattare il Supporto Clienti per ulteriore aiuto."	// SID_EXPORT_FAILED
  ,"Errore"	// SID_ERROR_CAPTION
  ,"Campo inferiore prima"	// STATUS_BOTTOMFIEDFIRST_EDITOR
  ,"Video"	// Title_Video
  ,"Collisione tra i file origine e di destinazione." + System.Environment.NewLine + "      Come protezione dalla perdita di dati, il processo di esportazione non è stato avviato."	// SID_EXPORT_COLLISIONATWORK
  , "Miglioramento colori"	//SID_COLORENHANCER
  ,"Orientamento schermo"	// SID_DISPLAY_ORIENTATION
  ,"Aggiungi file multimediali"	// SID_ADD_MEDIA
  ,"Combinazione fotogrammi"	// SID_STEREO_MODE
  ,"Rimuovi fotogrammi chiave"	// SID_REMOVE_KEYFRAMES
  ,"Rimuovi fotogramma chiave"	// SID_REMOVE_KEYFRAME
  ,"a"	// SID_TRIM_TO
  ,"Non attivo"	// Value_State_Off
  ,"Gamma"	// SID_TRIM_RANGE
  ,"Disabilita fotogrammi chiave"	// SID_DISABLE_KEYFRAMES
  ,"Rinomina file multimediale"	// SID_RENAME_IMAGE
  ,"Alto"	// SID_HIGH
  ,"Media"	// SID_MED
  ,"Scarso"	// SID_LOW
  ,"Forte"	// SID_STRONG
  ,"Modifica rifilatura video"	// SID_VIDEOTRIMMING_CHANGE
  ,"Sinistra/Destra"	// SID_ENG_RIGHTLEFT
  ,"Medio"	// SID_MEDIUM
  ,"File già esistente, sovrascriverlo?"	// SID_DLG_FILE_OVERWRITE
  ,"Informazioni"	// SID_INF_TITLE
  ,"Attivo"	// Value_State_On
  ,"Esporta file multimediale"	// SID_FILE_EXPORT
  ,"Modifica differenza orario"	// SID_TRIM_CHANGEOFFSET
  ,"Aggiungi fotogrammi chiave"	// SID_ADD_KEYFRAMES
  ,"Campo superiore prima"	// STATUS_TOPFIEDFIRST_EDITOR
  ,"Progressivo"	// STATUS_PROGRESSIVE_EDITOR
  ,"Data di registrazione"	// SID_VIEW_RECDATE
  ,"Nome"	// SID_NAME
  ,"Utente"	// Value_IndividualUser
  ,"L'unità di esportazione selezionata è mancante o protetta."	// SID_EXPORT_TARGETDRIVE_NOT_AVAILABLE
  ,"Rimuovi fisheye"	// SID_BUTTON_DEFISH
  ,"Applica set di impostazioni"	// SID_INSTALl_PRESET
  ,"Durata"	// SID_DURATION
  ,"Alto/Basso"	// SID_ENG_TOPBOTTOM
  ,"Modifica nome file"	// CHANGE_FILENAME
  ,"Avvia applicazione"	// Destination_1_Start
  ,"Riordina file multimediali"	// SID_ORDER_IMAGE
  ,"Apri finestra di dialogo"	// Standard_OpenDialog
  ,"Disabilita"	// Standard_Disable
  ,"Chiudi finestra di dialogo"	// Standard_CloseDialog
  ,"Chiudere e riavviare l'applicazione" + System.Environment.NewLine + "      dopo l'installazione dei codecs."	// SID_RESTART_APP
  ,"Importa file multimediali"	// SID_IMPORT_MEDIA
  ,"Computer"	// Value_Standard_Computer
  ,"Reimposta"	// Standard_Reset
  ,"Audio"	// Standard_Audio
  ,"Ottica fotocamera"	// SID_OPTICS
  ,"Abilitato"	// SID_ENABLED
  ,"Versione"	// SID_VERSION
  ,"Chiudere tutti gli altri programmi e riprovare."	// SID_DLG_CLOSE_PRGS

			};
		}

		//
		//---------------------------------------------------------------------
		//
		static string[] CreateTextArray_pt()
		{
			// Portuguese table, the one table for every "pt" country, in the same order and with
			// the same count as the English one. Entries 18 and 64 carry accents ("Vídeo",
			// "Áudio") where English has none. Entries 32 and 37 both read "Médio", and entry 26
			// is "para".
			return new string[]
			{
"Não foi possível decodificar o arquivo de mídia." +  System.Environment.NewLine + "      Formato de vídeo/áudio não suportado."	// SID_MEDIAIMPORT_CMRCONTEXT_C_018
  ,"Esferico"	// SID_STANDARD_SPHERICAL
  ,"Comentário"	// SID_STANDARD_COMMENT
  ,"O vídeo/áudio codec pretendido não está instalado." +  System.Environment.NewLine + "      Por favor clique OK para instalar o codec pack recomendado."	// SID_CODEC_04
  ,"O caminho do ficheiro não existe ou o diretório está protegido."	// SID_SYSTEMFOLDER_PROTCTD_INACCESSIBLE
  ,"Não se encontrou Ficheiro ou Pasta."	// SID_FIND_NOT_FOUND
  ,"Seg."	// SID_TRIM_SEC
  ,"Carregar imagens únicas como sequência?" + System.Environment.NewLine + System.Environment.NewLine + "      Isto permite-lhe processar imagens únicas como um vídeo." + System.Environment.NewLine + "      Dependendo do número de imagens, também são possíveis resultados em time-lapse."	// SID_IMG_SEQ_LOAD
  ,"f/s"	// SID_TRIM_FRAME_PER_S
  ,"Adicionar Keyframe"	// SID_ADD_KEYFRAME
  ,"Avaliar"	// SID_EVALUATE
  ,"Zoom"	// SID_ZOOM
  ,"Remover mídia"	// SID_REMOVE_MEDIA
  ,"Instantâneo de imagem"	// SID_SNAPSHOT
  ,"Ativar keyframes"	// SID_ENABLE_KEYFRAMES
  ,"A exportação falhou." + System.Environment.NewLine + "      Por favor, contacte o apoio ao cliente para obter ajuda."	// SID_EXPORT_FAILED
  ,"Erro"	// SID_ERROR_CAPTION
  ,"Campo inferior primeiro"	// STATUS_BOTTOMFIEDFIRST_EDITOR
  ,"Vídeo"	// Title_Video
  ,"Existe uma colisão entre os arquivos de origem e os de destino." + System.Environment.NewLine + "      Para proteger contra a perda de dados, o processo de exportação não é iniciado."	// SID_EXPORT_COLLISIONATWORK
  , "Realçador de cor"	//SID_COLORENHANCER
  ,"Frequência de atualização"	// SID_DISPLAY_ORIENTATION
  ,"Adicionar mídia"	// SID_ADD_MEDIA
  ,"Empacotamento de frames"	// SID_STEREO_MODE
  ,"Remover keyframes"	// SID_REMOVE_KEYFRAMES
  ,"Remover keyframe"	// SID_REMOVE_KEYFRAME
  ,"para"	// SID_TRIM_TO
  ,"Desligado"	// Value_State_Off
  ,"Variação"	// SID_TRIM_RANGE
  ,"Desativar keyframes"	// SID_DISABLE_KEYFRAMES
  ,"Renomear mídia"	// SID_RENAME_IMAGE
  ,"Alto"	// SID_HIGH
  ,"Médio"	// SID_MED
  ,"Baixo"	// SID_LOW
  ,"Forte"	// SID_STRONG
  ,"Alterar corte de vídeo"	// SID_VIDEOTRIMMING_CHANGE
  ,"Esquerda/Direita"	// SID_ENG_RIGHTLEFT
  ,"Médio"	// SID_MEDIUM
  ,"O arquivo já existe, deseja substitui-lo?"	// SID_DLG_FILE_OVERWRITE
  ,"Informação"	// SID_INF_TITLE
  ,"Ligado"	// Value_State_On
  ,"Exportar mídia"	// SID_FILE_EXPORT
  ,"Mudar o deslocamento de tempo"	// SID_TRIM_CHANGEOFFSET
  ,"Adicionar keyframes"	// SID_ADD_KEYFRAMES
  ,"Campo superior primeiro"	// STATUS_TOPFIEDFIRST_EDITOR
  ,"Progressivo"	// STATUS_PROGRESSIVE_EDITOR
  ,"Data de gravação"	// SID_VIEW_RECDATE
  ,"Nome"	// SID_NAME
  ,"Usuário"	// Value_IndividualUser
  ,"A unidade de exportação selecionada não está presente ou está protegida."	// SID_EXPORT_TARGETDRIVE_NOT_AVAILABLE
  ,"Remover Olho-de-peixe"	// SID_BUTTON_DEFISH
  ,"Aplicar predefinição"	// SID_INSTALl_PRESET
  ,"Duração"	// SID_DURATION
  ,"Cima/Baixo"	// SID_ENG_TOPBOTTOM
  ,"Mudar nome do ficheiro"	// CHANGE_FILENAME
  ,"Iniciar aplicação"	// Destination_1_Start
  ,"Reorganizar mídia"	// SID_ORDER_IMAGE
  ,"Abrir janela de diálogo"	// Standard_OpenDialog
  ,"Desativar"	// Standard_Disable
  ,"Fechar janela de diálogo"	// Standard_CloseDialog
  ,"Por favor, feche e reinicie a aplicação" + System.Environment.NewLine + "      depois de instalar os codecs."	// SID_RESTART_APP
  ,"Importar mídia"	// SID_IMPORT_MEDIA
  ,"Computador"	// Value_Standard_Computer
  ,"Repor"	// Standard_Reset
  ,"Áudio"	// Standard_Audio
  ,"Ótica da câmera"	// SID_OPTICS
  ,"Ativado"	// SID_ENABLED
  ,"Versão"	// SID_VERSION
  ,"Feche todos os outros programas e tente novamente."	// SID_DLG_CLOSE_PRGS

			};
		}

		//
		//---------------------------------------------------------------------
		//
		static string[] CreateTextArray_ja()
		{
			// Japanese table, in the same order and with the same count as the English one. Entry
			// 0 is one line with no Environment.NewLine. Entries 24 and 25 share one text, as do
			// entries 9 and 43, yet each keeps its own slot so that its property still finds it.
			// Entry 26 is the single symbol ～ rather than a word.
			return new string[]
			{
"ファイルを開くことができますが、デコードに失敗しました-サポートされていないメディア形式です。"	// SID_MEDIAIMPORT_CMRCONTEXT_C_018
  ,"球状"	// SID_STANDARD_SPHERICAL
  ,"コメント"	// SID_STANDARD_COMMENT
  ,"必要なオーディオ/ビデオコーデックがインストールされていません。" +  System.Environment.NewLine + "      OKをクリックし、推奨コーデックパッケージをインストールしてください。"	// SID_CODEC_04
  ,"ファイルパスは存在しないかディレクトリが保護されています。"	// SID_SYSTEMFOLDER_PROTCTD_INACCESSIBLE
  ,"ファイルかフォルダーが見つからない"	// SID_FIND_NOT_FOUND
  ,"秒"	// SID_TRIM_SEC
  ,"シーケンスとしてシングル画像をロードしますか?" + System.Environment.NewLine + System.Environment.NewLine + "      これはビデオとしてシングル画像を処理することを許可します。" + System.Environment.NewLine + "      画像数によっては、コマ撮り動画にすることもできます。"	// SID_IMG_SEQ_LOAD
  ,"f/s"	// SID_TRIM_FRAME_PER_S
  ,"キーフレームを追加"	// SID_ADD_KEYFRAME
  ,"評価する"	// SID_EVALUATE
  ,"ズーム"	// SID_ZOOM
  ,"メディアを削除"	// SID_REMOVE_MEDIA
  ,"画像スナップショット"	// SID_SNAPSHOT
  ,"キーフレームを有効にする"	// SID_ENABLE_KEYFRAMES
  ,"エクスポートに失敗しました。" + System.Environment.NewLine + "      カスタマーサポートへご連絡ください。"	// SID_EXPORT_FAILED
  ,"エラー"	// SID_ERROR_CAPTION
  ,"ボトムフィールド優先"	// STATUS_BOTTOMFIEDFIRST_EDITOR
  ,"ビデオ"	// Title_Video
  ,"ソースファイルと目的ファイルの間に衝突があります。" + System.Environment.NewLine + "      データの損失を防ぐため、エクスポート処理は開始されません。"	// SID_EXPORT_COLLISIONATWORK
  , "カラーエンハンサー"	//SID_COLORENHANCER
  ,"ディスプレイの向き"	// SID_DISPLAY_ORIENTATION
  ,"メディアを追加"	// SID_ADD_MEDIA
  ,"フレーム結合"	// SID_STEREO_MODE
  ,"キーフレームを削除"	// SID_REMOVE_KEYFRAMES
  ,"キーフレームを削除"	// SID_REMOVE_KEYFRAME
  ,"～"	// SID_TRIM_TO
  ,"オフ"	// Value_State_Off
  ,"範囲"	// SID_TRIM_RANGE
  ,"キーフレームを無効にする"	// SID_DISABLE_KEYFRAMES
  ,"メディアの名前を変更"	// SID_RENAME_IMAGE
  ,"高品質"	// SID_HIGH
  ,"標準"	// SID_MED
  ,"低品質"	// SID_LOW
  ,"強"	// SID_STRONG
  ,"ビデオのトリミングを変更"	// SID_VIDEOTRIMMING_CHANGE
  ,"左/右"	// SID_ENG_RIGHTLEFT
  ,"中"	// SID_MEDIUM
  ,"すでにファイルが存在しています。上書きしますか？"	// SID_DLG_FILE_OVERWRITE
  ,"インフォメーション"	// SID_INF_TITLE
  ,"オン"	// Value_State_On
  ,"メディアをエクスポート"	// SID_FILE_EXPORT
  ,"時間オフセットを変更"	// SID_TRIM_CHANGEOFFSET
  ,"キーフレームを追加"	// SID_ADD_KEYFRAMES
  ,"トップフィールド優先"	// STATUS_TOPFIEDFIRST_EDITOR
  ,"プログレッシブ"	// STATUS_PROGRESSIVE_EDITOR
  ,"録画日"	// SID_VIEW_RECDATE
  ,"名前"	// SID_NAME
  ,"ユーザー"	// Value_IndividualUser
  ,"選択された出力ドライブは存在しないか書き込みが保護されています。"	// SID_EXPORT_TARGETDRIVE_NOT_AVAILABLE
  ,"魚眼の除去"	// SID_BUTTON_DEFISH
  ,"プリセット適用"	// SID_INSTALl_PRESET
  ,"長さ"	// SID_DURATION
  ,"トップ/ボトム"	// SID_ENG_TOPBOTTOM
  ,"ファイル名を変更する"	// CHANGE_FILENAME
  ,"アプリケーションを起動する"	// Destination_1_Start
  ,"メディアを並べ替え"	// SID_ORDER_IMAGE
  ,"ダイアログウィンドウを開く"	// Standard_OpenDialog
  ,"無効"	// Standard_Disable
  ,"ダイアログウィンドウを閉じる"	// Standard_CloseDialog
  ,"コーデックのインストール後、" + System.Environment.NewLine + "      アプリケーションを閉じ再スタートしてください。"	// SID_RESTART_APP
  ,"メディアをインポート"	// SID_IMPORT_MEDIA
  ,"コンピュータ"	// Value_Standard_Computer
  ,"リセット"	// Standard_Reset
  ,"オーディオ"	// Standard_Audio
  ,"カメラ光学装置"	// SID_OPTICS
  ,"有効"	// SID_ENABLED
  ,"バージョン"	// SID_VERSION
  ,"他の全てのプログラムを終了し、もう一度やり直してください。"	// SID_DLG_CLOSE_PRGS

			};
		}

		//
		//---------------------------------------------------------------------
		//
		static string[] CreateTextArray_kokr()
		{
			// Korean table, reached both by the "kokr" pair and by any other "ko" language, in the
			// same order and with the same count as the English one. Entry 26 is a hyphen and
			// entry 8 is "fps". Entries 24 and 25 share one text, and entries 32 and 37 both read
			// 중간. Entries 9 and 43 differ only by a space, so they are not interchangeable.
			return new string[]
			{
"파일을 열 수 있지만 디코딩에 실패했습니다-지원되지 않는 미디어 형식입니다."	// SID_MEDIAIMPORT_CMRCONTEXT_C_018
  ,"구 형태의"	// SID_STANDARD_SPHERICAL
  ,"코멘트"	// SID_STANDARD_COMMENT
  ,"필요한 오디오/비디오 코덱이 설치되지 않았습니다." +  System.Environment.NewLine + "      권장 코덱 패키지를 설치하려면 '확인'을 클릭하십시오."	// SID_CODEC_04
  ,"파일 경로가 존재하지 않거나 디렉토리가 보호되어 있습니다."	// SID_SYSTEMFOLDER_PROTCTD_INACCESSIBLE
  ,"파일 또는 폴더를 찾을 수 없습니다."	// SID_FIND_NOT_FOUND
  ,"초"	// SID_TRIM_SEC
  ,"단일 이미지를 연속 이미지로 로드하시겠습니까?" + System.Environment.NewLine + System.Environment.NewLine + "      이렇게 하면 단일 이미지를 비디오로 처리할 수 있습니다." + System.Environment.NewLine + "      또한 이미지 수에 따라 저속 촬영 결과도 가능합니다."	// SID_IMG_SEQ_LOAD
  ,"fps"	// SID_TRIM_FRAME_PER_S
  ,"키프레임 추가"	// SID_ADD_KEYFRAME
  ,"평가"	// SID_EVALUATE
  ,"줌"	// SID_ZOOM
  ,"미디어 제거"	// SID_REMOVE_MEDIA
  ,"이미지 스냅 샷"	// SID_SNAPSHOT
  ,"키프레임 활성화"	// SID_ENABLE_KEYFRAMES
  ,"내보내기가 실패했습니다." + System.Environment.NewLine + "      자세한 도움을 받으려면 고객 지원 센터로 문의하십시오."	// SID_EXPORT_FAILED
  ,"오류"	// SID_ERROR_CAPTION
  ,"하단 필드 먼저"	// STATUS_BOTTOMFIEDFIRST_EDITOR
  ,"비디오"	// Title_Video
  ,"소스 파일과 대상 파일 사이에 충돌이 있습니다." + System.Environment.NewLine + "      데이터 손실을 방지하기 위해 내보내기 프로세스가 시작되지 않습니다."	// SID_EXPORT_COLLISIONATWORK
  , "색상 향상기"	//SID_COLORENHANCER
  ,"디스플레이 방향"	// SID_DISPLAY_ORIENTATION
  ,"미디어 추가"	// SID_ADD_MEDIA
  ,"프레임 패킹"	// SID_STEREO_MODE
  ,"키프레임 제거"	// SID_REMOVE_KEYFRAMES
  ,"키프레임 제거"	// SID_REMOVE_KEYFRAME
  ,"-"	// SID_TRIM_TO
  ,"끄기"	// Value_State_Off
  ,"범위"	// SID_TRIM_RANGE
  ,"키프레임 비활성화"	// SID_DISABLE_KEYFRAMES
  ,"미디어 이름 바꾸기"	// SID_RENAME_IMAGE
  ,"높음"	// SID_HIGH
  ,"중간"	// SID_MED
  ,"낮음"	// SID_LOW
  ,"강하게"	// SID_STRONG
  ,"비디오 트리밍 변경"	// SID_VIDEOTRIMMING_CHANGE
  ,"왼쪽/오른쪽"	// SID_ENG_RIGHTLEFT
  ,"중간"	// SID_MEDIUM
  ,"이 이름을 가진 파일이 이미 있습니다. 덮어쓰시겠습니까?"	// SID_DLG_FILE_OVERWRITE
  ,"정보"	// SID_INF_TITLE
  ,"켜짐"	// Value_State_On
  ,"미디어 내보내기"	// SID_FILE_EXPORT
  ,"시간 오프셋 바꾸기"	// SID_TRIM_CHANGEOFFSET
  ,"키 프레임 추가"	// SID_ADD_KEYFRAMES
  ,"상단 필드 먼저"	// STATUS_TOPFIEDFIRST_EDITOR
  ,"프로그레시브"	// STATUS_PROGRESSIVE_EDITOR
  ,"녹화 일자"	// SID_VIEW_RECDATE
  ,"이름"	// SID_NAME
  ,"사용자"	// Value_IndividualUser
  ,"선택한 내보내기 드라이브가 없어나 보호되어 있습니다."	// SID_EXPORT_TARGETDRIVE_NOT_AVAILABLE
  ,"어안렌즈 제거"	// SID_BUTTON_DEFISH
  ,"프리셋 적용"	// SID_INSTALl_PRESET
  ,"기간"	// SID_DURATION
  ,"위/아래"	// SID_ENG_TOPBOTTOM
  ,"파일 이름 변경"	// CHANGE_FILENAME
  ,"애플리케이션 시작"	// Destination_1_Start
  ,"미디어 재정렬"	// SID_ORDER_IMAGE
  ,"대화 상자 창 열기"	// Standard_OpenDialog
  ,"비활성화"	// Standard_Disable
  ,"대화 상자 닫기"	// Standard_CloseDialog
  ,"코덱을 설치한 후 애플리케이션을 닫고" + System.Environment.NewLine + "      다시 시작하십시오."	// SID_RESTART_APP
  ,"미디어 가져오기"	// SID_IMPORT_MEDIA
  ,"컴퓨터"	// Value_Standard_Computer
  ,"재설정"	// Standard_Reset
  ,"오디오"	// Standard_Audio
  ,"카메라 광학"	// SID_OPTICS
  ,"활성화됨"	// SID_ENABLED
  ,"버전"	// SID_VERSION
  ,"다른 모든 프로그램을 닫고 다시 시도하십시오."	// SID_DLG_CLOSE_PRGS

			};
		}

		//
		//---------------------------------------------------------------------
		//
		static string[] CreateTextArray_zhtw()
		{
			// Traditional Chinese table, reached only for language "zh" with country "TW", in the
			// same order and with the same count as the English one. Entry 0 is a single line.
			// Entries 24 and 25 share one text, as do entries 9 and 43. Entries 32 and 37 are both
			// 中, and entry 8 is 幀/秒.
			return new string[]
			{
"可以開啟檔案，但解碼失敗-不支援的媒體格式。"	// SID_MEDIAIMPORT_CMRCONTEXT_C_018
  ,"球面"	// SID_STANDARD_SPHERICAL
  ,"評論"	// SID_STANDARD_COMMENT
  ,"未安裝所需的音訊/視訊解碼器。" +  System.Environment.NewLine + "      請按一下 [確定]，安裝建議的解碼器套件。"	// SID_CODEC_04
  ,"檔案路徑不存在，或是目錄受到保護。"	// SID_SYSTEMFOLDER_PROTCTD_INACCESSIBLE
  ,"找不到檔案或資料夾"	// SID_FIND_NOT_FOUND
  ,"秒"	// SID_TRIM_SEC
  ,"要依序載入單一影像嗎？" + System.Environment.NewLine + System.Environment.NewLine + "      這可讓您將單一影像處理成視訊。" + System.Environment.NewLine + "      根據影像的數量，也可能會有時間流逝的效果。"	// SID_IMG_SEQ_LOAD
  ,"幀/秒"	// SID_TRIM_FRAME_PER_S
  ,"新增關鍵影格"	// SID_ADD_KEYFRAME
  ,"評估"	// SID_EVALUATE
  ,"縮放"	// SID_ZOOM
  ,"刪除媒體"	// SID_REMOVE_MEDIA
  ,"影像快照"	// SID_SNAPSHOT
  ,"啟用關鍵幀"	// SID_ENABLE_KEYFRAMES
  ,"匯出失敗。" + System.Environment.NewLine + "      請聯絡客戶支援部門，尋求進一步協助。"	// SID_EXPORT_FAILED
  ,"錯誤"	// SID_ERROR_CAPTION
  ,"較低的欄位優先"	// STATUS_BOTTOMFIEDFIRST_EDITOR
  ,"視訊"	// Title_Video
  ,"源文件與目標文件之間存在衝突。" + System.Environment.NewLine + "      為防止資料遺失，不會啟動匯出程序。"	// SID_EXPORT_COLLISIONATWORK
  , "色彩增強器"	//SID_COLORENHANCER
  ,"顯示方向"	// SID_DISPLAY_ORIENTATION
  ,"新增媒體"	// SID_ADD_MEDIA
  ,"幀封裝"	// SID_STEREO_MODE
  ,"刪除關鍵影格"	// SID_REMOVE_KEYFRAMES
  ,"刪除關鍵影格"	// SID_REMOVE_KEYFRAME
  ,"至"	// SID_TRIM_TO
  ,"關閉"	// Value_State_Off
  ,"範圍"	// SID_TRIM_RANGE
  ,"停用關鍵影格"	// SID_DISABLE_KEYFRAMES
  ,"重新命名媒體"	// SID_RENAME_IMAGE
  ,"高"	// SID_HIGH
  ,"中"	// SID_MED
  ,"低"	// SID_LOW
  ,"強"	// SID_STRONG
  ,"變更視頻修剪"	// SID_VIDEOTRIMMING_CHANGE
  ,"左/右"	// SID_ENG_RIGHTLEFT
  ,"中"	// SID_MEDIUM
  ,"檔案已經存在，您要加以覆寫嗎？"	// SID_DLG_FILE_OVERWRITE
  ,"資訊"	// SID_INF_TITLE
  ,"開啟"	// Value_State_On
  ,"匯出媒體"	// SID_FILE_EXPORT
  ,"更改時間偏移量"	// SID_TRIM_CHANGEOFFSET
  ,"新增關鍵影格"	// SID_ADD_KEYFRAMES
  ,"較高的欄位優先"	// STATUS_TOPFIEDFIRST_EDITOR
  ,"漸進式"	// STATUS_PROGRESSIVE_EDITOR
  ,"錄影日期"	// SID_VIEW_RECDATE
  ,"名稱"	// SID_NAME
  ,"用戶"	// Value_IndividualUser
  ,"選取的匯出磁碟機不存在或受到保護。"	// SID_EXPORT_TARGETDRIVE_NOT_AVAILABLE
  ,"移除魚眼"	// SID_BUTTON_DEFISH
  ,"套用預設"	// SID_INSTALl_PRESET
  ,"時間長度"	// SID_DURATION
  ,"上/下"	// SID_ENG_TOPBOTTOM
  ,"更改檔案名稱"	// CHANGE_FILENAME
  ,"啟動應用程式"	// Destination_1_Start
  ,"重新排序媒體"	// SID_ORDER_IMAGE
  ,"開啟對話方塊"	// Standard_OpenDialog
  ,"停用"	// Standard_Disable
  ,"關閉對話方塊"	// Standard_CloseDialog
  ,"請在安裝解碼器之後，關閉並" + System.Environment.NewLine + "      重新啟動應用程式。"	// SID_RESTART_APP
  ,"匯入媒體"	// SID_IMPORT_MEDIA
  ,"電腦"	// Value_Standard_Computer
  ,"重設"	// Standard_Reset
  ,"音訊"	// Standard_Audio
  ,"相機光學"	// SID_OPTICS
  ,"已啟用"	// SID_ENABLED
  ,"版本"	// SID_VERSION
  ,"請關閉所有其他程式，然後再試一次。"	// SID_DLG_CLOSE_PRGS

			};
		}

		//
		//---------------------------------------------------------------------
		//
		static string[] CreateTextArray_zhcn()
		{
			// Simplified Chinese table, serving "zhCN" and every other "zh" country except "TW",
			// in the same order and with the same count as the English one. Entries 31 to 33 are
			// single characters, and entry 37 repeats entry 32 as 中. Entries 24 and 25, and
			// entries 9 and 43, share texts. Entry 8 is 帧/秒.
			return new string[]
			{
"可以打开文件，但解码失败-不支持的媒体格式。"	// SID_MEDIAIMPORT_CMRCONTEXT_C_018
  ,"球形"	// SID_STANDARD_SPHERICAL
  ,"评论"	// SID_STANDARD_COMMENT
  ,"未安装所需的音频/视频解码器。" +  System.Environment.NewLine + "      请单击“确定”安装推荐的解码包。"	// SID_CODEC_04
  ,"文件路径不存在或目录受保护。"	// SID_SYSTEMFOLDER_PROTCTD_INACCESSIBLE
  ,"未找到文件或文件夹。"	// SID_FIND_NOT_FOUND
  ,"秒"	// SID_TRIM_SEC
  ,"将单一图像加载为序列？" + System.Environment.NewLine + System.Environment.NewLine + "      这样可以像视频那样处理单一图像。" + System.Environment.NewLine + "      还可以设置延时效果，具体取决于图像数量。"	// SID_IMG_SEQ_LOAD
  ,"帧/秒"	// SID_TRIM_FRAME_PER_S
  ,"添加关键帧"	// SID_ADD_KEYFRAME
  ,"评估"	// SID_EVALUATE
  ,"缩放"	// SID_ZOOM
  ,"删除媒体"	// SID_REMOVE_MEDIA
  ,"图像快照"	// SID_SNAPSHOT
  ,"启用关键帧"	// SID_ENABLE_KEYFRAMES
  ,"导出失败。" + System.Environment.NewLine + "      请联系客户支持获取更多帮助。"	// SID_EXPORT_FAILED
  ,"错误"	// SID_ERROR_CAPTION
  ,"下场优先"	// STATUS_BOTTOMFIEDFIRST_EDITOR
  ,"视频"	// Title_Video
  ,"源文件和目标文件之间存在冲突。" + System.Environment.NewLine + "      为防止数据丢失，不会启动导出过程。"	// SID_EXPORT_COLLISIONATWORK
  , "色彩增强器"	//SID_COLORENHANCER
  ,"显示方向"	// SID_DISPLAY_ORIENTATION
  ,"添加媒体"	// SID_ADD_MEDIA
  ,"帧包装"	// SID_STEREO_MODE
  ,"删除关键帧"	// SID_REMOVE_KEYFRAMES
  ,"删除关键帧"	// SID_REMOVE_KEYFRAME
  ,"至"	// SID_TRIM_TO
  ,"关闭"	// Value_State_Off
  ,"范围"	// SID_TRIM_RANGE
  ,"禁用关键帧"	// SID_DISABLE_KEYFRAMES
  ,"重命名媒体"	// SID_RENAME_IMAGE
  ,"高"	// SID_HIGH
  ,"中"	// SID_MED
  ,"低"	// SID_LOW
  ,"强"	// SID_STRONG
  ,"更改视频裁剪"	// SID_VIDEOTRIMMING_CHANGE
  ,"左/右"	// SID_ENG_RIGHTLEFT
  ,"中"	// SID_MEDIUM
  ,"文件已存在，想要覆盖么？"	// SID_DLG_FILE_OVERWRITE
  ,"信息"	// SID_INF_TITLE
  ,"开启"	// Value_State_On
  ,"导出媒体"	// SID_FILE_EXPORT
  ,"更改时间偏移量"	// SID_TRIM_CHANGEOFFSET
  ,"添加关键帧"	// SID_ADD_KEYFRAMES
  ,"上场优先"	// STATUS_TOPFIEDFIRST_EDITOR
  ,"逐行扫描"	// STATUS_PROGRESSIVE_EDITOR
  ,"录影日期"	// SID_VIEW_RECDATE
  ,"名称"	// SID_NAME
  ,"用户"	// Value_IndividualUser
  ,"所选导出驱动不存在或受保护。"	// SID_EXPORT_TARGETDRIVE_NOT_AVAILABLE
  ,"消除鱼眼"	// SID_BUTTON_DEFISH
  ,"应用预设"	// SID_INSTALl_PRESET
  ,"时长"	// SID_DURATION
  ,"上/下"	// SID_ENG_TOPBOTTOM
  ,"更改文件名称"	// CHANGE_FILENAME
  ,"启动应用程序"	// Destination_1_Start
  ,"重新排序媒体"	// SID_ORDER_IMAGE
  ,"打开对话框"	// Standard_OpenDialog
  ,"禁用"	// Standard_Disable
  ,"关闭对话框"	// Standard_CloseDialog
  ,"请在安装解码器后" + System.Environment.NewLine + "      关闭并重启应用程序。"	// SID_RESTART_APP
  ,"导入媒体"	// SID_IMPORT_MEDIA
  ,"电脑"	// Value_Standard_Computer
  ,"重置"	// Standard_Reset
  ,"音频"	// Standard_Audio
  ,"相机光学元件"	// SID_OPTICS
  ,"启用"	// SID_ENABLED
  ,"版本"	// SID_VERSION
  ,"请关闭所有其他程序并重试。"	// SID_DLG_CLOSE_PRGS

			};
		}

		//----------------------------------------------------------------------
		static string[] CreateTextArray_tr()
		{
			// Turkish table, in the same order and with the same count as the English one, with
			// letters such as ı, ş and ğ written directly. Entry 26, SID_TRIM_TO, is "ile" and
			// entry 8 is "fps". Entries 32 and 37 both read "Orta". The trailing comma after the
			// last entry adds no element.
			return new string[]
			{
"Dosya açılabiliyor ancak çözümeleme başarısız oldu - desteklenmeyen medya biçimi."	// SID_MEDIAIMPORT_CMRCONTEXT_C_018
  ,"Küresel"	// SID_STANDARD_SPHERICAL
  ,"Yorum"	// SID_STANDARD_COMMENT
  ,"Gerekli ses/video kodeki yüklü değil." +  System.Environment.NewLine + "      Önerilen kodek paketini yüklemek için Tamam'a tıklayın."	// SID_CODEC_04
  ,"Dosya yolu mevcut değil veya dizin korunuyor."	// SID_SYSTEMFOLDER_PROTCTD_INACCESSIBLE
  ,"Dosya veya klasör bulunamadı."	// SID_FIND_NOT_FOUND
  ,"Sn."	// SID_TRIM_SEC
  ,"Tek tek resimleri sıralama olarak yükle?" + System.Environment.NewLine + "      Bu, tek tek resimleri bir video olarak işlemenizi sağlar." + System.Environment.NewLine + "      Resim sayısına bağlı olarak, zaman atlamalı efektler de mümkün olabilir."	// SID_IMG_SEQ_LOAD
  ,"fps"	// SID_TRIM_FRAME_PER_S
  ,"Anahtar Kare Ekle"	// SID_ADD_KEYFRAME
  ,"Değerlendirmek"	// SID_EVALUATE
  ,"Yakınlaştır"	// SID_ZOOM
  ,"Medya Kaldır"	// SID_REMOVE_MEDIA
  ,"Görüntü Anı"	// SID_SNAPSHOT
  ,"Anahtar kareleri etkinleştir"	// SID_ENABLE_KEYFRAMES
  ,"Export failed." + System.Environment.NewLine + "      Please contact customer support for more help."	// SID_EXPORT_FAILED
  ,"Hata"	// SID_ERROR_CAPTION
  ,"Alt Alan İlk"	// STATUS_BOTTOMFIEDFIRST_EDITOR
  ,"Video"	// Title_Video
  ,"Kaynak dosyalarıyla hedef dosyaları arasında çakışma var." + System.Environment.NewLine + "      Veri kaybını önlemek için ihracat işlemi başlatılmaz."	// SID_EXPORT_COLLISIONATWORK
  , "Renk Geliştirici"	//SID_COLORENHANCER
  ,"Ekran Yönü"	// SID_DISPLAY_ORIENTATION
  ,"Medya ekle"	// SID_ADD_MEDIA
  ,"Kare Paketleme"	// SID_STEREO_MODE
  ,"Anahtar kareleri kaldır"	// SID_REMOVE_KEYFRAMES
  ,"Anahtarkareyi Kaldır"	// SID_REMOVE_KEYFRAME
  ,"ile"	// SID_TRIM_TO
  ,"Kapalı"	// Value_State_Off
  ,"Aralık"	// SID_TRIM_RANGE
  ,"Anahtar Çerçeveleri Devre Dışı Bırak"	// SID_DISABLE_KEYFRAMES
  ,"Ortamı Yeniden Adlandır"	// SID_RENAME_IMAGE
  ,"Yüksek"	// SID_HIGH
  ,"Orta"	// SID_MED
  ,"Düşük"	// SID_LOW
  ,"Güçlü"	// SID_STRONG
  ,"Video kırpma değiştirme"	// SID_VIDEOTRIMMING_CHANGE
  ,"Sol/Sağ"	// SID_ENG_RIGHTLEFT
  ,"Orta"	// SID_MEDIUM
  ,"Dosya zaten var, üzerine yazmak istiyor musunuz?"	// SID_DLG_FILE_OVERWRITE
  ,"Bilgi"	// SID_INF_TITLE
  ,"Açık"	// Value_State_On
  ,"Medya dışa aktar"	// SID_FILE_EXPORT
  ,"Zaman farkını değiştir"	// SID_TRIM_CHANGEOFFSET
  ,"Anahtar kareleri ekle"	// SID_ADD_KEYFRAMES
  ,"Üst Alan İlk"	// STATUS_TOPFIEDFIRST_EDITOR
  ,"Progresif"	// STATUS_PROGRESSIVE_EDITOR
  ,"Kayıt tarihi"	// SID_VIEW_RECDATE
  ,"Adı"	// SID_NAME
  ,"Kullanıcı"	// Value_IndividualUser
  ,"Seçilen dışa aktarma sürücüsü mevcut değil veya korumalıdır."	// SID_EXPORT_TARGETDRIVE_NOT_AVAILABLE
  ,"Balık gözü çıkarma"	// SID_BUTTON_DEFISH
  ,"Ön ayar uygula"	// SID_INSTALl_PRESET
  ,"Süre"	// SID_DURATION
  ,"Üst/Alt"	// SID_ENG_TOPBOTTOM
  ,"Dosya adını değiştir"	// CHANGE_FILENAME
  ,"Uygulamayı başlat"	// Destination_1_Start
  ,"Medya yeniden sırala"	// SID_ORDER_IMAGE
  ,"Diyalog penceresini aç"	// Standard_OpenDialog
  ,"Devre Dışı"	// Standard_Disable
  ,"Diyalog penceresini kapat"	// Standard_CloseDialog
  ,"Kodek kurulumundan sonra uygulamayı kapatıp" + System.Environment.NewLine + "      yeniden başlatın lütfen."	// SID_RESTART_APP
  ,"Medya İçe Aktar"	// SID_IMPORT_MEDIA
  ,"Bilgisayar"	// Value_Standard_Computer
  ,"Sıfırla"	// Standard_Reset
  ,"Ses"	// Standard_Audio
  ,"Kamera Optiği"	// SID_OPTICS
  ,"Etkin"	// SID_ENABLED
  ,"Sürüm"	// SID_VERSION
  ,"Lütfen diğer tüm programları kapatın ve tekrar deneyin.",	// SID_DLG_CLOSE_PRGS

			};
		}

		//----------------------------------------------------------------------
		static string[] CreateTextArray_ru()
		{
			// Russian table, in the same order and with the same count as the English one. Entry 6
			// is lower-case "сек." and entry 8 is "к/с". Entry 50 embeds quotation marks written
			// as \" escapes, and they appear literally in the shown text. The trailing comma after
			// the last entry adds no element.
			return new string[]
			{
"Невозможно открыть файл, но декодирование не удалось - не поддерживаемый формат медиа."	// SID_MEDIAIMPORT_CMRCONTEXT_C_018
  ,"Сферический"	// SID_STANDARD_SPHERICAL
  ,"Комментарий"	// SID_STANDARD_COMMENT
  ,"Не установлен необходимый аудио/видео кодек." +  System.Environment.NewLine + "      Пожалуйста, нажмите OK, чтобы установить рекомендуемый пакет кодеков."	// SID_CODEC_04
  ,"Путь к файлу не существует или каталог защищен."	// SID_SYSTEMFOLDER_PROTCTD_INACCESSIBLE
  ,"Файл или папка не найдены."	// SID_FIND_NOT_FOUND
  ,"сек."	// SID_TRIM_SEC
  ,"Загрузить отдельные изображения как последовательность?" + System.Environment.NewLine + "      Это позволяет обрабатывать отдельные изображения как видео." + System.Environment.NewLine + "      В зависимости от количества изображений также возможны эффекты таймлапса."	// SID_IMG_SEQ_LOAD
  ,"к/с"	// SID_TRIM_FRAME_PER_S
  ,"Добавить ключевой кадр"	// SID_ADD_KEYFRAME
  ,"Оценить"	// SID_EVALUATE
  ,"Зум"	// SID_ZOOM
  ,"Удалить мультимедиа"	// SID_REMOVE_MEDIA
  ,"Снимок изображения"	// SID_SNAPSHOT
  ,"Включить ключевые кадры"	// SID_ENABLE_KEYFRAMES
  ,"Export failed." + System.Environment.NewLine + "      Please contact customer support for more help."	// SID_EXPORT_FAILED
  ,"Ошибка"	// SID_ERROR_CAPTION
  ,"Нижнее поле первым"	// STATUS_BOTTOMFIEDFIRST_EDITOR
  ,"Видео"	// Title_Video
  ,"Существует конфликт между исходными файлами и файлами назначения." + System.Environment.NewLine + "      Для защиты от потери данных процесс экспорта не запускается."	// SID_EXPORT_COLLISIONATWORK
  , "Улучшение цвета"	//SID_COLORENHANCER
  ,"Ориентация экрана"	// SID_DISPLAY_ORIENTATION
  ,"Добавить медиа"	// SID_ADD_MEDIA
  ,"Формирование кадров"	// SID_STEREO_MODE
  ,"Удалить ключевые кадры"	// SID_REMOVE_KEYFRAMES
  ,"Удалить ключевой кадр"	// SID_REMOVE_KEYFRAME
  ,"до"	// SID_TRIM_TO
  ,"Выключено"	// Value_State_Off
  ,"Диапазон"	// SID_TRIM_RANGE
  ,"Отключить ключевые кадры"	// SID_DISABLE_KEYFRAMES
  ,"Переименовать медиафайл"	// SID_RENAME_IMAGE
  ,"Высокое"	// SID_HIGH
  ,"Средний"	// SID_MED
  ,"Низкое"	// SID_LOW
  ,"Сильный"	// SID_STRONG
  ,"Изменить обрезку видео"	// SID_VIDEOTRIMMING_CHANGE
  ,"Лево/Право"	// SID_ENG_RIGHTLEFT
  ,"Средний"	// SID_MEDIUM
  ,"Файл уже существует, хотите перезаписать его?"	// SID_DLG_FILE_OVERWRITE
  ,"Информация"	// SID_INF_TITLE
  ,"Включено"	// Value_State_On
  ,"Экспортировать медиа"	// SID_FILE_EXPORT
  ,"Изменить временную разницу"	// SID_TRIM_CHANGEOFFSET
  ,"Добавить ключевые кадры"	// SID_ADD_KEYFRAMES
  ,"Верхнее поле первым"	// STATUS_TOPFIEDFIRST_EDITOR
  ,"Прогрессивный"	// STATUS_PROGRESSIVE_EDITOR
  ,"Дата записи"	// SID_VIEW_RECDATE
  ,"Имя"	// SID_NAME
  ,"Пользователь"	// Value_IndividualUser
  ,"Выбранный диск для экспорта отсутствует или защищен."	// SID_EXPORT_TARGETDRIVE_NOT_AVAILABLE
  ,"Убрать \"рыбий глаз\""	// SID_BUTTON_DEFISH
  ,"Применить предустановку"	// SID_INSTALl_PRESET
  ,"Продолжительность"	// SID_DURATION
  ,"Верх/Низ"	// SID_ENG_TOPBOTTOM
  ,"Изменить имя файла"	// CHANGE_FILENAME
  ,"Запустить приложение"	// Destination_1_Start
  ,"Переупорядочить медиафайлы"	// SID_ORDER_IMAGE
  ,"Открыть диалоговое окно"	// Standard_OpenDialog
  ,"Отключить"	// Standard_Disable
  ,"Закрыть окно диалога"	// Standard_CloseDialog
  ,"Пожалуйста, закройте и перезапустите приложение" + System.Environment.NewLine + "      после установки кодеков."	// SID_RESTART_APP
  ,"Импортировать мультимедиа"	// SID_IMPORT_MEDIA
  ,"Компьютер"	// Value_Standard_Computer
  ,"Сбросить"	// Standard_Reset
  ,"Аудио"	// Standard_Audio
  ,"Оптика камеры"	// SID_OPTICS
  ,"Включено"	// SID_ENABLED
  ,"Версия"	// SID_VERSION
  ,"Пожалуйста, закройте все другие программы и попробуйте снова.",	// SID_DLG_CLOSE_PRGS

			};
		}

		//----------------------------------------------------------------------
		static string[] CreateTextArray_sv()
		{
			// Swedish table, in the same order and with the same count as the English one. Some
			// entries write Environment.NewLine without the System prefix. Both spellings name the
			// same property through the using System directive at the top of the namespace. Entry
			// 8 is "b/s". Entry 32 reads "Medium" while entry 37 reads "Medelnivå".
			return new string[]
			{
"Mediainnehåll kunde inte avkodas." +  System.Environment.NewLine + "      Ounderstött video-/ljudformat."	// SID_MEDIAIMPORT_CMRCONTEXT_C_018
  ,"Sfärisk"	// SID_STANDARD_SPHERICAL
  ,"Kommentar"	// SID_STANDARD_COMMENT
  ,"Krävd ljud-/videokodning är inte installerad." +  System.Environment.NewLine + "      Klicka på OK för att installera det rekommenderade codec-paketet."	// SID_CODEC_04
  ,"Filvägen finns inte eller mappen är skyddad."	// SID_SYSTEMFOLDER_PROTCTD_INACCESSIBLE
  ,"Ingen fil eller mapp hittades."	// SID_FIND_NOT_FOUND
  ,"Sek."	// SID_TRIM_SEC
  ,"Ladda enskilda bilder som sekvens?" + Environment.NewLine + Environment.NewLine + "      Detta gör det möjligt att behandla enskilda bilder som en video." + Environment.NewLine + "      Beroende på antalet bilder är även tidsfördröjning möjlig."	// SID_IMG_SEQ_LOAD
  ,"b/s"	// SID_TRIM_FRAME_PER_S
  ,"Lägg till nyckelbild"	// SID_ADD_KEYFRAME
  ,"Värdera"	// SID_EVALUATE
  ,"Zooma"	// SID_ZOOM
  ,"Ta bort media"	// SID_REMOVE_MEDIA
  ,"Bildögonblicksbild"	// SID_SNAPSHOT
  ,"Aktivera nyckelbilder"	// SID_ENABLE_KEYFRAMES
  ,"Export failed." + System.Environment.NewLine + "      Please contact customer support for more help."	// SID_EXPORT_FAILED
  ,"Fel"	// SID_ERROR_CAPTION
  ,"Nedre fält först"	// STATUS_BOTTOMFIEDFIRST_EDITOR
  ,"Video"	// Title_Video
  ,"Det finns en kollision mellan källfiler och destinationsfiler." + Environment.NewLine + "      För att skydda mot dataförlust startas inte exportprocessen."	// SID_EXPORT_COLLISIONATWORK
  , "Färgförstärkare"	//SID_COLORENHANCER
  ,"Skärmorientering"	// SID_DISPLAY_ORIENTATION
  ,"Lägg till media"	// SID_ADD_MEDIA
  ,"Ram Packning"	// SID_STEREO_MODE
  ,"Ta bort nyckelbilder"	// SID_REMOVE_KEYFRAMES
  ,"Ta bort nyckelbild"	// SID_REMOVE_KEYFRAME
  ,"till"	// SID_TRIM_TO
  ,"Av"	// Value_State_Off
  ,"Område"	// SID_TRIM_RANGE
  ,"Inaktivera nyckelbilder"	// SID_DISABLE_KEYFRAMES
  ,"Byt namn på media"	// SID_RENAME_IMAGE
  ,"Hög"	// SID_HIGH
  ,"Medium"	// SID_MED
  ,"Låg"	// SID_LOW
  ,"Stark"	// SID_STRONG
  ,"Ändra videoklippstrimning"	// SID_VIDEOTRIMMING_CHANGE
  ,"Vänster/Höger"	// SID_ENG_RIGHTLEFT
  ,"Medelnivå"	// SID_MEDIUM
  ,"Filen finns redan, vill du skriva över?"	// SID_DLG_FILE_OVERWRITE
  ,"Information"	// SID_INF_TITLE
  ,"På"	// Value_State_On
  ,"Exportera media"	// SID_FILE_EXPORT
  ,"Ändra tidsskillnad"	// SID_TRIM_CHANGEOFFSET
  ,"Lägg till nyckelbilder"	// SID_ADD_KEYFRAMES
  ,"Övre fält först"	// STATUS_TOPFIEDFIRST_EDITOR
  ,"Progressiv"	// STATUS_PROGRESSIVE_EDITOR
  ,"Inspelningsdatum"	// SID_VIEW_RECDATE
  ,"Namn"	// SID_NAME
  ,"Användare"	// Value_IndividualUser
  ,"Den valda exportenheten är inte tillgänglig eller skyddad."	// SID_EXPORT_TARGETDRIVE_NOT_AVAILABLE
  ,"Ta bort fisheye"	// SID_BUTTON_DEFISH
  ,"Tillämpa förinställning"	// SID_INSTALl_PRESET
  ,"Varaktighet"	// SID_DURATION
  ,"Översta/Nedersta"	// SID_ENG_TOPBOTTOM
  ,"Byt filnamn"	// CHANGE_FILENAME
  ,"Starta applikation"	// Destination_1_Start
  ,"Ändra ordning på media"	// SID_ORDER_IMAGE
  ,"Öppna dialogruta"	// Standard_OpenDialog
  ,"Inaktivera"	// Standard_Disable
  ,"Stäng dialogruta"	// Standard_CloseDialog
  ,"Stäng och starta om programmet" + System.Environment.NewLine + "      efter att codecarna har installerats."	// SID_RESTART_APP
  ,"Importera media"	// SID_IMPORT_MEDIA
  ,"Dator"	// Value_Standard_Computer
  ,"Återställ"	// Standard_Reset
  ,"Ljud"	// Standard_Audio
  ,"Kameraoptik"	// SID_OPTICS
  ,"Aktiverad"	// SID_ENABLED
  ,"Version"	// SID_VERSION
  ,"Stäng alla andra program och försök igen."	// SID_DLG_CLOSE_PRGS

			};
		}

		//----------------------------------------------------------------------
		static string[] CreateTextArray_no()
		{
			// Norwegian table, serving the "no", "nn" and "nb" language codes, in the same order
			// and with the same count as the English one. Entry 6 is the single letter "s" with no
			// period, and entry 8 is "b/s". Entries 32 and 37 both read "Middels".
			return new string[]
			{
"Mediet kunne ikke dekodes." + System.Environment.NewLine + "      Ikke-støttet video-/lydformat."	// SID_MEDIAIMPORT_CMRCONTEXT_C_018
  ,"Sfærisk"	// SID_STANDARD_SPHERICAL
  ,"Kommentar"	// SID_STANDARD_COMMENT
  ,"Nødvendig lyd-/videokodek er ikke installert." + System.Environment.NewLine + "      Klikk OK for å installere anbefalt kodekpakke."	// SID_CODEC_04
  ,"Filbanen eksisterer ikke eller mappen er beskyttet."	// SID_SYSTEMFOLDER_PROTCTD_INACCESSIBLE
  ,"Ingen fil eller mappe funnet."	// SID_FIND_NOT_FOUND
  ,"s"	// SID_TRIM_SEC
  ,"Last inn enkelbilder som sekvens?" + System.Environment.NewLine + System.Environment.NewLine + "      Dette gjør det mulig å behandle enkelbilder som en video." + System.Environment.NewLine + "      Avhengig av antall bilder er også tidsforkortelse mulig."	// SID_IMG_SEQ_LOAD
  ,"b/s"	// SID_TRIM_FRAME_PER_S
  ,"Legg til nøkkelbilde"	// SID_ADD_KEYFRAME
  ,"Vurder"	// SID_EVALUATE
  ,"Zoom"	// SID_ZOOM
  ,"Fjern medier"	// SID_REMOVE_MEDIA
  ,"Bildeøyeblikksbilde"	// SID_SNAPSHOT
  ,"Aktiver nøkkelbilder"	// SID_ENABLE_KEYFRAMES
  ,"Export failed." + System.Environment.NewLine + "      Please contact customer support for more help."	// SID_EXPORT_FAILED
  ,"Feil"	// SID_ERROR_CAPTION
  ,"Nedre felt først"	// STATUS_BOTTOMFIEDFIRST_EDITOR
  ,"Video"	// Title_Video
  ,"Det er en kollisjon mellom kildefiler og destinasjonsfiler." + System.Environment.NewLine + "      For å beskytte mot data tap, blir ikke eksportprosessen startet."	// SID_EXPORT_COLLISIONATWORK
  , "Fargeforsterker"	//SID_COLORENHANCER
  ,"Skjermorientering"	// SID_DISPLAY_ORIENTATION
  ,"Legg til medier"	// SID_ADD_MEDIA
  ,"Rammepakking"	// SID_STEREO_MODE
  ,"Fjern nøkkelbilder"	// SID_REMOVE_KEYFRAMES
  ,"Fjern nøkkelbilde"	// SID_REMOVE_KEYFRAME
  ,"til"	// SID_TRIM_TO
  ,"Av"	// Value_State_Off
  ,"Område"	// SID_TRIM_RANGE
  ,"Deaktiver nøkkelbilder"	// SID_DISABLE_KEYFRAMES
  ,"Gi nytt navn til medier"	// SID_RENAME_IMAGE
  ,"Høy"	// SID_HIGH
  ,"Middels"	// SID_MED
  ,"Lav"	// SID_LOW
  ,"Sterk"	// SID_STRONG
  ,"Endre videoklippetrimming"	// SID_VIDEOTRIMMING_CHANGE
  ,"Venstre/Høyre"	// SID_ENG_RIGHTLEFT
  ,"Middels"	// SID_MEDIUM
  ,"Filen finnes allerede, vil du overskrive?"	// SID_DLG_FILE_OVERWRITE
  ,"Informasjon"	// SID_INF_TITLE
  ,"På"	// Value_State_On
  ,"Eksporter medier"	// SID_FILE_EXPORT
  ,"Endre tidsoffsett"	// SID_TRIM_CHANGEOFFSET
  ,"Legg til nøkkelbilder"	// SID_ADD_KEYFRAMES
  ,"Øvre felt først"	// STATUS_TOPFIEDFIRST_EDITOR
  ,"Progressiv"	// STATUS_PROGRESSIVE_EDITOR
  ,"Innspillingsdato"	// SID_VIEW_RECDATE
  ,"Navn"	// SID_NAME
  ,"Bruker"	// Value_IndividualUser
  ,"Den valgte eksportdisken er ikke tilgjengelig eller beskyttet."	// SID_EXPORT_TARGETDRIVE_NOT_AVAILABLE
  ,"Fjern fisheye"	// SID_BUTTON_DEFISH
  ,"Bruk forhåndsinnstilling"	// SID_INSTALl_PRESET
  ,"Varighet"	// SID_DURATION
  ,"Toppen/Bunnen"	// SID_ENG_TOPBOTTOM
  ,"Endre filnavn"	// CHANGE_FILENAME
  ,"Start applikasjon"	// Destination_1_Start
  ,"Endre rekkefølge på medier"	// SID_ORDER_IMAGE
  ,"Åpne dialogvindu"	// Standard_OpenDialog
  ,"Deaktiver"	// Standard_Disable
  ,"Lukk dialogvindu"	// Standard_CloseDialog
  ,"Vennligst lukk og start applikasjonen på nytt" + System.Environment.NewLine + "      etter at codecene er installert."	// SID_RESTART_APP
  ,"Importer medier"	// SID_IMPORT_MEDIA
  ,"Datamaskin"	// Value_Standard_Computer
  ,"Tilbakestill"	// Standard_Reset
  ,"Lyd"	// Standard_Audio
  ,"Kameraoptikk"	// SID_OPTICS
  ,"Aktivert"	// SID_ENABLED
  ,"Versjon"	// SID_VERSION
  ,"Vennligst lukk alle andre programmer og prøv igjen."	// SID_DLG_CLOSE_PRGS

			};
		}

		//----------------------------------------------------------------------
		static string[] CreateTextArray_da()
		{
			// Danish table, in the same order and with the same count as the English one. It mixes
			// System.Environment.NewLine and Environment.NewLine, which name the same property
			// under the using System directive. Entry 32 reads "Medium" and entry 37 reads
			// "Mellemniveau", so the two slots differ here.
			return new string[]
			{
"Mediet kunne ikke afkodes." +  System.Environment.NewLine + "      Ikke-understøttet video-/lydformat."	// SID_MEDIAIMPORT_CMRCONTEXT_C_018
  ,"Sfærisk"	// SID_STANDARD_SPHERICAL
  ,"Kommentar"	// SID_STANDARD_COMMENT
  ,"Påkrævet lyd-/videokodek er ikke installeret." +  System.Environment.NewLine + "      Klik på OK for at installere den anbefalede codec-pakke."	// SID_CODEC_04
  ,"Filstien eksisterer ikke eller mappen er beskyttet."	// SID_SYSTEMFOLDER_PROTCTD_INACCESSIBLE
  ,"Ingen fil eller mappe fundet."	// SID_FIND_NOT_FOUND
  ,"Sek."	// SID_TRIM_SEC
  ,"Indlæs enkeltbilleder som sekvens?" + Environment.NewLine + Environment.NewLine + "      Dette gør det muligt at behandle enkeltbilleder som en video." + Environment.NewLine + "      Afhængigt af antallet af billeder er tidsforkortelse også mulig."	// SID_IMG_SEQ_LOAD
  ,"b/s"	// SID_TRIM_FRAME_PER_S
  ,"Tilføj nøglebillede"	// SID_ADD_KEYFRAME
  ,"Vurdér"	// SID_EVALUATE
  ,"Zoom"	// SID_ZOOM
  ,"Fjern medie"	// SID_REMOVE_MEDIA
  ,"Billedsnapshot"	// SID_SNAPSHOT
  ,"Aktivér nøgleframes"	// SID_ENABLE_KEYFRAMES
  ,"Export failed." + System.Environment.NewLine + "      Please contact customer support for more help."	// SID_EXPORT_FAILED
  ,"Fejl"	// SID_ERROR_CAPTION
  ,"Nederste felt først"	// STATUS_BOTTOMFIEDFIRST_EDITOR
  ,"Video"	// Title_Video
  ,"Der er en kollision mellem kildefiler og destinationsfiler." + Environment.NewLine + "      For at beskytte mod datatab startes eksportprocessen ikke."	// SID_EXPORT_COLLISIONATWORK
  , "Farveforstærker"	//SID_COLORENHANCER
  ,"Skærmretning"	// SID_DISPLAY_ORIENTATION
  ,"Tilføj medie"	// SID_ADD_MEDIA
  ,"Billedpakning"	// SID_STEREO_MODE
  ,"Fjern nøglebilleder"	// SID_REMOVE_KEYFRAMES
  ,"Fjern nøglebillede"	// SID_REMOVE_KEYFRAME
  ,"til"	// SID_TRIM_TO
  ,"Slukket"	// Value_State_Off
  ,"Område"	// SID_TRIM_RANGE
  ,"Deaktivér nøgleframes"	// SID_DISABLE_KEYFRAMES
  ,"Omdøb medie"	// SID_RENAME_IMAGE
  ,"Høj"	// SID_HIGH
  ,"Medium"	// SID_MED
  ,"Lav"	// SID_LOW
  ,"Stærk"	// SID_STRONG
  ,"Ændre videokliptrimning"	// SID_VIDEOTRIMMING_CHANGE
  ,"Venstre/Højre"	// SID_ENG_RIGHTLEFT
  ,"Mellemniveau"	// SID_MEDIUM
  ,"Filen eksisterer allerede, vil du overskrive den?"	// SID_DLG_FILE_OVERWRITE
  ,"Information"	// SID_INF_TITLE
  ,"Tændt"	// Value_State_On
  ,"Eksportér medie"	// SID_FILE_EXPORT
  ,"Ændre tidsforskel"	// SID_TRIM_CHANGEOFFSET
  ,"Tilføj nøglebilleder"	// SID_ADD_KEYFRAMES
  ,"Øverste felt først"	// STATUS_TOPFIEDFIRST_EDITOR
  ,"Progressiv"	// STATUS_PROGRESSIVE_EDITOR
  ,"Optagelsesdato"	// SID_VIEW_RECDATE
  ,"Navn"	// SID_NAME
  ,"Bruger"	// Value_IndividualUser
  ,"Den valgte eksportenhed er ikke til stede eller beskyttet."	// SID_EXPORT_TARGETDRIVE_NOT_AVAILABLE
  ,"Fjern fisheye"	// SID_BUTTON_DEFISH
  ,"Anvend forudindstilling"	// SID_INSTALl_PRESET
  ,"Varighed"	// SID_DURATION
  ,"Top/Bund"	// SID_ENG_TOPBOTTOM
  ,"Ændre filnavn"	// CHANGE_FILENAME
  ,"Start applikation"	// Destination_1_Start
  ,"Omarranger medie"	// SID_ORDER_IMAGE
  ,"Åbn dialogboks"	// Standard_OpenDialog
  ,"Deaktiver"	// Standard_Disable
  ,"Luk dialogboks"	// Standard_CloseDialog
  ,"Luk og genstart programmet" + Environment.NewLine + "      efter installation af codecs."	// SID_RESTART_APP
  ,"Importer medie"	// SID_IMPORT_MEDIA
  ,"Computer"	// Value_Standard_Computer
  ,"Nulstil"	// Standard_Reset
  ,"Lyd"	// Standard_Audio
  ,"Kameraoptik"	// SID_OPTICS
  ,"Aktiveret"	// SID_ENABLED
  ,"Version"	// SID_VERSION
  ,"Luk venligst alle andre programmer og prøv igen."	// SID_DLG_CLOSE_PRGS

			};
		}

		//----------------------------------------------------------------------
		static string[] CreateTextArray_fi()
		{
			// Finnish table, in the same order and with the same count as the English one. Entry 6
			// is the single letter "s" and entry 8 is "k/s". Entry 26 is "asti", and entries 32
			// and 37 read "Keskitaso" and "Keskivahva".
			return new string[]
			{
"Mediaa ei voitu lukea." + System.Environment.NewLine + "      Tueton video-/ääniformaatti."	// SID_MEDIAIMPORT_CMRCONTEXT_C_018
  ,"Pallo"	// SID_STANDARD_SPHERICAL
  ,"Kommentti"	// SID_STANDARD_COMMENT
  ,"Tarvittava ääni-/videokoodekki ei ole asennettu." + System.Environment.NewLine + "      Napsauta OK asentaaksesi suositellun koodekkipaketin."	// SID_CODEC_04
  ,"Tiedostopolkua ei ole olemassa tai hakemisto on suojattu."	// SID_SYSTEMFOLDER_PROTCTD_INACCESSIBLE
  ,"Tiedostoa tai kansiota ei löytynyt."	// SID_FIND_NOT_FOUND
  ,"s"	// SID_TRIM_SEC
  ,"Lataa yksittäiset kuvat sekvenssinä?" + Environment.NewLine + Environment.NewLine + "      Tämä mahdollistaa yksittäisten kuvien käsittelyn videona." + Environment.NewLine + "      Kuvien määrästä riippuen myös aikaulottuvuusefektit ovat mahdollisia."	// SID_IMG_SEQ_LOAD
  ,"k/s"	// SID_TRIM_FRAME_PER_S
  ,"Lisää avainkuva"	// SID_ADD_KEYFRAME
  ,"Arvioi"	// SID_EVALUATE
  ,"Zoomaa"	// SID_ZOOM
  ,"Poista media"	// SID_REMOVE_MEDIA
  ,"Kuvan hetkuva"	// SID_SNAPSHOT
  ,"Aktivoi avainkehykset"	// SID_ENABLE_KEYFRAMES
  ,"Export failed." + System.Environment.NewLine + "      Please contact customer support for more help."	// SID_EXPORT_FAILED
  ,"Virhe"	// SID_ERROR_CAPTION
  ,"Alakenttä ensin"	// STATUS_BOTTOMFIEDFIRST_EDITOR
  ,"Video"	// Title_Video
  ,"Lähde- ja kohdetiedostojen välillä on törmäys." + System.Environment.NewLine + "      Tietojen menetyksen estämiseksi vientiprosessia ei käynnistetä."	// SID_EXPORT_COLLISIONATWORK
  , "Värisäätäjä"	//SID_COLORENHANCER
  ,"Näytön suuntaus"	// SID_DISPLAY_ORIENTATION
  ,"Lisää media"	// SID_ADD_MEDIA
  ,"Kehyspakkaus"	// SID_STEREO_MODE
  ,"Poista avainkuvat"	// SID_REMOVE_KEYFRAMES
  ,"Poista avainkuva"	// SID_REMOVE_KEYFRAME
  ,"asti"	// SID_TRIM_TO
  ,"Pois päältä"	// Value_State_Off
  ,"Väli"	// SID_TRIM_RANGE
  ,"Poista avainkehykset käytöstä"	// SID_DISABLE_KEYFRAMES
  ,"Nimeä media uudelleen"	// SID_RENAME_IMAGE
  ,"Korkea"	// SID_HIGH
  ,"Keskitaso"	// SID_MED
  ,"Matala"	// SID_LOW
  ,"Vahva"	// SID_STRONG
  ,"Muuta videon leikkausta"	// SID_VIDEOTRIMMING_CHANGE
  ,"Vasen/Oikea"	// SID_ENG_RIGHTLEFT
  ,"Keskivahva"	// SID_MEDIUM
  ,"Tiedosto on jo olemassa, haluatko korvata sen?"	// SID_DLG_FILE_OVERWRITE
  ,"Tiedot"	// SID_INF_TITLE
  ,"Päällä"	// Value_State_On
  ,"Vie media"	// SID_FILE_EXPORT
  ,"Muuta aikasiirtoa"	// SID_TRIM_CHANGEOFFSET
  ,"Lisää avainkuvat"	// SID_ADD_KEYFRAMES
  ,"Yläkenttä ensin"	// STATUS_TOPFIEDFIRST_EDITOR
  ,"Progressiivinen"	// STATUS_PROGRESSIVE_EDITOR
  ,"Tallennuspäivä"	// SID_VIEW_RECDATE
  ,"Nimi"	// SID_NAME
  ,"Käyttäjä"	// Value_IndividualUser
  ,"Valittu vientiasema ei ole käytettävissä tai suojattu."	// SID_EXPORT_TARGETDRIVE_NOT_AVAILABLE
  ,"Poista kalansilmä"	// SID_BUTTON_DEFISH
  ,"Käytä esiasetusta"	// SID_INSTALl_PRESET
  ,"Kesto"	// SID_DURATION
  ,"Ylä/Osa"	// SID_ENG_TOPBOTTOM
  ,"Vaihda tiedoston nimeä"	// CHANGE_FILENAME
  ,"Käynnistä sovellus"	// Destination_1_Start
  ,"Järjestä media uudelleen"	// SID_ORDER_IMAGE
  ,"Avaa valintaikkuna"	// Standard_OpenDialog
  ,"Poista käytöstä"	// Standard_Disable
  ,"Sulje valintaikkuna"	// Standard_CloseDialog
  ,"Sulje ohjelma ja käynnistä se uudelleen" + Environment.NewLine + "      koodekkien asentamisen jälkeen."	// SID_RESTART_APP
  ,"Tuo media"	// SID_IMPORT_MEDIA
  ,"Tietokone"	// Value_Standard_Computer
  ,"Nollaa"	// Standard_Reset
  ,"Ääni"	// Standard_Audio
  ,"Kameran optiikka"	// SID_OPTICS
  ,"Käytössä"	// SID_ENABLED
  ,"Versio"	// SID_VERSION
  ,"Sulje kaikki muut ohjelmat ja yritä uudelleen."	// SID_DLG_CLOSE_PRGS

			};
		}

		//----------------------------------------------------------------------
		static string[] CreateTextArray_NULL()
		{
			// The count equals the entry count of the language tables, 69, because the properties
			// index up to 68. A smaller count would make the highest properties throw
			// IndexOutOfRangeException, and a larger one would leave slots that nothing reads.
			var nCnt = 69;
			// Every slot is filled by the loop below, so no property returns null from this table.
			var aTextArray = new string[nCnt];
			// Visits indices 0 to 68 in turn, one placeholder per property.
			for (var nI = 0; nI < nCnt; nI++)
			{
				// Each placeholder carries its own index between question marks, so slot 7 becomes
				// "?7?" and slot 68 becomes "?68?". A screen then shows which property, and which
				// SID entry of the English table, a text came from.
				aTextArray[nI] = string.Format("?{0}?", nI);
			}

			// Handed back to CreateTextArray, which returns it unchanged to the TextArray getter
			// for caching.
			return aTextArray;

		}

		//
		// Text access
		//

		//
		//---------------------------------------------------------------------
		//
		static string[] TextArray
		{
			// Every text property goes through this getter. It builds the table on the first read
			// and returns the same array on every read after that.
			get
			{
				// A null field means no table has been chosen yet. Every builder returns a new
				// array, so CreateTextArray never yields null, and after the first successful read
				// this test stays false for the rest of the process.
				if (mTextArray == null)
				{
					// Language and country are read only at this point, so the table chosen at
					// first access stays in use. A later change of the system language does not
					// switch the texts.
					mTextArray = CreateTextArray();
				}

				// The cached array itself is returned, not a copy; the properties below only read
				// single slots from it.
				return mTextArray;
			}
		}
		//
		//-----------------------------------------------------------------------------
		//
		#region Texts
		public static string Dialog_CouldNotDecodeMedia_123B0C02EB124D489121E83E17B1F9FA { [DebuggerStepThrough]get { return TextArray[0]; } }	// Media couldn't decode.
		/// <summary>
		/// Slot 1, SID_STANDARD_SPHERICAL. Like every property in this region, the getter only
		/// indexes the cached array, and the first read of any of them triggers the language
		/// selection. DebuggerStepThrough, from System.Diagnostics, makes the debugger step over
		/// the getter rather than into it.
		/// </summary>
		public static string Standard_Spherical_CD6A37021495431BB3AE04D6B2DC28EC { [DebuggerStepThrough]get { return TextArray[1]; } }	// Spherical
		/// <summary>
		/// Slot 2, SID_STANDARD_COMMENT; the placeholder table shows "?2?" here when no language is
		/// known.
		/// </summary>
		public static string Standard_Comment_D2F4390222714A63A273A5B661D15A8D { [DebuggerStepThrough]get { return TextArray[2]; } }	// Comment
		/// <summary>
		/// Slot 3, SID_CODEC_04: a two-line message in every table, whose second line is indented
		/// by six spaces after Environment.NewLine.
		/// </summary>
		public static string Dialog_CodecsNotInstalled_2556C00438DF448CAB9716ECA5798DBC { [DebuggerStepThrough]get { return TextArray[3]; } }	// Required audio/video codec not installed.
		/// <summary>
		/// Slot 4, SID_SYSTEMFOLDER_PROTCTD_INACCESSIBLE, a single line in every table.
		/// </summary>
		public static string Dialog_FolderProtectedOrInaccessible_C9786C091AF241049E48CD07DC92BBEC { [DebuggerStepThrough]get { return TextArray[4]; } }	// The file path does not exist or the directory is protected.
		/// <summary>
		/// Slot 5, SID_FIND_NOT_FOUND, a single line in every table.
		/// </summary>
		public static string Dialog_FileNotFound_54003310CBF14D0CB0D70064DB1E3FA8 { [DebuggerStepThrough]get { return TextArray[5]; } }	// No file or folder found.
		/// <summary>
		/// Slot 6, SID_TRIM_SEC, a short unit label that differs by table. For example, it is
		/// "Sec." in English, "Sek." in German and Polish, "s" in Norwegian and Finnish, and 秒 in
		/// the Japanese and Chinese tables.
		/// </summary>
		public static string Unit_ShortSeconds_48A297126460429D8765CEE88DBDDA13 { [DebuggerStepThrough]get { return TextArray[6]; } }	// Sec.
		/// <summary>
		/// Slot 7, SID_IMG_SEQ_LOAD, the longest entry: a question followed by explanatory lines,
		/// all joined with Environment.NewLine.
		/// </summary>
		public static string Dialog_LoadSingleImagesAsSequence_56A126170CA24A809AE02F17EB095263 { [DebuggerStepThrough]get { return TextArray[7]; } }	// Load single images as sequence?
		/// <summary>
		/// Slot 8, SID_TRIM_FRAME_PER_S. The abbreviation changes per table ("f/s", "fps", "k/s",
		/// "i/s", "b/s", 帧/秒), so code that compares or parses this text would break for some
		/// languages.
		/// </summary>
		public static string Unit_ShortFps_230AB11961204AB98A3C794A47E61755 { [DebuggerStepThrough]get { return TextArray[8]; } }	// f/s
		/// <summary>
		/// Slot 9, SID_ADD_KEYFRAME, the singular counterpart of slot 43; in the Japanese and
		/// Chinese tables the two carry the same text.
		/// </summary>
		public static string Button_AddKeyframe_6AD7E21BAEF9468AA3E5E05482543633 { [DebuggerStepThrough]get { return TextArray[9]; } }	// Add Keyframe
		/// <summary>
		/// Slot 10, SID_EVALUATE, read through a property named Button_Eval.
		/// </summary>
		public static string Button_Eval_F3EF151F9E5044B2BDE02FC21A864832 { [DebuggerStepThrough]get { return TextArray[10]; } }	// Evaluate
		/// <summary>
		/// Slot 11, SID_ZOOM. It equals the English word in several tables but is still read from
		/// the selected array.
		/// </summary>
		public static string Standard_Zoom_3B9D2A22A61D4718ACC361C78BC8B6F0 { [DebuggerStepThrough]get { return TextArray[11]; } }	// Zoom
		/// <summary>
		/// Slot 12, SID_REMOVE_MEDIA, the opposite action to slot 22.
		/// </summary>
		public static string Button_RemoveMedia_B3D42723CE0544CB98CCEC7A187F55E0 { [DebuggerStepThrough]get { return TextArray[12]; } }	// Remove Media
		/// <summary>
		/// Slot 13, SID_SNAPSHOT.
		/// </summary>
		public static string Button_ImageSnapshot_872AB830D95D41EEB5F88AD36D98C9BC { [DebuggerStepThrough]get { return TextArray[13]; } }	// Image Snapshot
		/// <summary>
		/// Slot 14, SID_ENABLE_KEYFRAMES, paired with slot 29 for the disable action.
		/// </summary>
		public static string Button_EnableKeyframes_ADCDCF34F47E42E5B347C525F65A1059 { [DebuggerStepThrough]get { return TextArray[14]; } }	// Enable Keyframes
		/// <summary>
		/// Slot 15, SID_EXPORT_FAILED, a two-line message in every table.
		/// </summary>
		public static string Dialog_ExportFailed_55777839211C4A6F97ACF309B46699F2 { [DebuggerStepThrough]get { return TextArray[15]; } }	// Export failed.
		/// <summary>
		/// Slot 16, SID_ERROR_CAPTION, paired with slot 39 for the information title.
		/// </summary>
		public static string Title_Error_7866AE3950D24762939DF1163877635E { [DebuggerStepThrough]get { return TextArray[16]; } }	// Error
		/// <summary>
		/// Slot 17, STATUS_BOTTOMFIEDFIRST_EDITOR, one of three field-order texts together with
		/// slots 44 and 45.
		/// </summary>
		public static string Status_BottomFieldFirst_2C24933BDAE1448BB684DC1000253C0C { [DebuggerStepThrough]get { return TextArray[17]; } }	// Lower Field First
		/// <summary>
		/// Slot 18, Title_Video, paired with slot 64 for audio.
		/// </summary>
		public static string Title_Video_929487470F80494AAF84BF81FEDEE531 { [DebuggerStepThrough]get { return TextArray[18]; } }	// Video
		/// <summary>
		/// Slot 19, SID_EXPORT_COLLISIONATWORK, two lines in every table.
		/// </summary>
		public static string Dialog_FileExportCollision_CF6A804CF5B4434B9F4AC9D0DAE279F7 { [DebuggerStepThrough]get { return TextArray[19]; } }	// There is a collision between source files and destination files.
		/// <summary>
		/// Slot 20, SID_COLORENHANCER. Its entries are written with a space after the comma in each
		/// table; that space sits outside the literal and never reaches the text.
		/// </summary>
		public static string Button_ColorEnhancer_AF0B704FF5ED4D5BA330463B91F3748E { [DebuggerStepThrough]get { return TextArray[20]; } }	// Color Enhancer
		/// <summary>
		/// Slot 21, SID_DISPLAY_ORIENTATION.
		/// </summary>
		public static string Standard_DisplayOrientation_642A48551AE9484B8702A7057FDCF667 { [DebuggerStepThrough]get { return TextArray[21]; } }	// Display Orientation
		/// <summary>
		/// Slot 22, SID_ADD_MEDIA.
		/// </summary>
		public static string Button_AddMedia_1982425799EE44D6AD0C2AB7B8D9920B { [DebuggerStepThrough]get { return TextArray[22]; } }	// Add Media
		/// <summary>
		/// Slot 23, keyed SID_STEREO_MODE while the property name and the English text speak of
		/// frame packing; the index alone decides what is returned.
		/// </summary>
		public static string Standard_FramePacking_05864B5BA0B94E3D89857FE925953FF8 { [DebuggerStepThrough]get { return TextArray[23]; } }	// Frame Packing
		/// <summary>
		/// Slot 24, SID_REMOVE_KEYFRAMES. In the Japanese, Korean and both Chinese tables it
		/// carries the same text as slot 25.
		/// </summary>
		public static string Button_RemoveKeyframes_4D09755C2E0047839060B093D6C254E9 { [DebuggerStepThrough]get { return TextArray[24]; } }	// Remove Keyframes
		/// <summary>
		/// Slot 25, SID_REMOVE_KEYFRAME, the singular form of slot 24.
		/// </summary>
		public static string Button_RemoveKeyframe_3448BD5C39F9427B984B6BC9B941DBE6 { [DebuggerStepThrough]get { return TextArray[25]; } }	// Remove Keyframe
		/// <summary>
		/// Slot 26, SID_TRIM_TO, the connector between two range values. It is a word in most
		/// tables but a hyphen in Korean and ～ in Japanese.
		/// </summary>
		public static string Status_RangeTo_4428D15E872441BD98C6464393C761F9 { [DebuggerStepThrough]get { return TextArray[26]; } }	// to
		/// <summary>
		/// Slot 27, Value_State_Off; slot 40 holds the matching On text.
		/// </summary>
		public static string Standard_Off_D2B23D634CF1471AA88EC95BEEE522A8 { [DebuggerStepThrough]get { return TextArray[27]; } }	// Off
		/// <summary>
		/// Slot 28, SID_TRIM_RANGE.
		/// </summary>
		public static string Status_Range_2B65AA649A0C40B78336AC0E73AB6C3E { [DebuggerStepThrough]get { return TextArray[28]; } }	// Range
		/// <summary>
		/// Slot 29, SID_DISABLE_KEYFRAMES.
		/// </summary>
		public static string Button_DisableKeyframes_3322026A1515411F8EB375DD6903C3AA { [DebuggerStepThrough]get { return TextArray[29]; } }	// Disable Keyframes
		/// <summary>
		/// Slot 30, keyed SID_RENAME_IMAGE and read through a property named for media.
		/// </summary>
		public static string Button_RenameMedia_7A02D46B668843458A1B14F04E2807AC { [DebuggerStepThrough]get { return TextArray[30]; } }	// Rename Media
		/// <summary>
		/// Slot 31, SID_HIGH, the first of the High, Medium and Low options in slots 31 to 33.
		/// </summary>
		public static string ListOption_High_5C2ADF6DE71047BF9DE1A33BF94AE0F9 { [DebuggerStepThrough]get { return TextArray[31]; } }	// High
		/// <summary>
		/// Slot 32, SID_MED. It is a different slot from 37 (SID_MEDIUM), which is exposed with the
		/// Level prefix beside slot 34.
		/// </summary>
		public static string ListOption_Medium_14500D74AA4248B5AF364477BFE18DC1 { [DebuggerStepThrough]get { return TextArray[32]; } }	// Medium
		/// <summary>
		/// Slot 33, SID_LOW.
		/// </summary>
		public static string ListOption_Low_2461427BDF3244F78B7CC06A0E93D7DD { [DebuggerStepThrough]get { return TextArray[33]; } }	// Low
		/// <summary>
		/// Slot 34, SID_STRONG, exposed with the Level prefix like slot 37.
		/// </summary>
		public static string ListOption_LevelStrong_1B100A7D4D58475CA27FE37C09088577 { [DebuggerStepThrough]get { return TextArray[34]; } }	// Strong
		/// <summary>
		/// Slot 35, SID_VIDEOTRIMMING_CHANGE.
		/// </summary>
		public static string Standard_ChangeTrimming_FA423188034C41B1AFD229FABB4DB471 { [DebuggerStepThrough]get { return TextArray[35]; } }	// Change video trimming
		/// <summary>
		/// Slot 36, SID_ENG_RIGHTLEFT; slot 53 holds the top/bottom counterpart.
		/// </summary>
		public static string Standard_Left_Right_EE80BD8D831D431692F6275561A356FF { [DebuggerStepThrough]get { return TextArray[36]; } }	// Left/Right
		/// <summary>
		/// Slot 37, SID_MEDIUM. Its text equals slot 32 in the English, German, Portuguese, Korean
		/// and Chinese tables but differs in the Spanish, Italian, Swedish, Danish and Finnish
		/// ones, so the two slots cannot be merged.
		/// </summary>
		public static string ListOption_LevelMedium_D8CACC928E6846678E386FABFACC43B1 { [DebuggerStepThrough]get { return TextArray[37]; } }	// Medium
		/// <summary>
		/// Slot 38, SID_DLG_FILE_OVERWRITE, a single-line question in every table.
		/// </summary>
		public static string Dialog_OverwriteFile_4DD86998496749E0A80E8F0AADFE416E { [DebuggerStepThrough]get { return TextArray[38]; } }	// The file already exists, do you want to overwrite?
		/// <summary>
		/// Slot 39, SID_INF_TITLE.
		/// </summary>
		public static string Title_Information_58C9BE9A8F304891AFA16494DC05C8D8 { [DebuggerStepThrough]get { return TextArray[39]; } }	// Information
		/// <summary>
		/// Slot 40, Value_State_On; in Spanish it has the same text as slot 66.
		/// </summary>
		public static string Standard_On_07A1FF9AAA9E4F83A3965EA96218CC7E { [DebuggerStepThrough]get { return TextArray[40]; } }	// On
		/// <summary>
		/// Slot 41, SID_FILE_EXPORT, paired with slot 61 for import.
		/// </summary>
		public static string Button_ExportMedia_DFE8E29E05DC4B72BB7E453EBCB400D5 { [DebuggerStepThrough]get { return TextArray[41]; } }	// Export Media
		/// <summary>
		/// Slot 42, SID_TRIM_CHANGEOFFSET.
		/// </summary>
		public static string Standard_ChangeTimeOffset_A9E9B69F67F14A15B2E29BE7E1658E23 { [DebuggerStepThrough]get { return TextArray[42]; } }	// Change time offset
		/// <summary>
		/// Slot 43, SID_ADD_KEYFRAMES, the plural of slot 9. It is identical to slot 9 in the
		/// Japanese and Chinese tables but not in Korean, where a space differs.
		/// </summary>
		public static string Button_AddKeyframes_B3920AA20CD14AD6AE39ABCA9646DB0E { [DebuggerStepThrough]get { return TextArray[43]; } }	// Add Keyframes
		/// <summary>
		/// Slot 44, STATUS_TOPFIEDFIRST_EDITOR, the counterpart of slot 17.
		/// </summary>
		public static string Status_TopFieldFirst_06D3FEA5D7F24C57928B2C8F0CEA3B85 { [DebuggerStepThrough]get { return TextArray[44]; } }	// Upper Field First
		/// <summary>
		/// Slot 45, STATUS_PROGRESSIVE_EDITOR.
		/// </summary>
		public static string Status_ProgressiveVideo_CB5664A6E21A41CAAED27442F5E5CB3A { [DebuggerStepThrough]get { return TextArray[45]; } }	// Progressive
		/// <summary>
		/// Slot 46, SID_VIEW_RECDATE.
		/// </summary>
		public static string Standard_RecordingDate_AA33CFA8F59F45EFA85F8A712692682F { [DebuggerStepThrough]get { return TextArray[46]; } }	// Recording date
		/// <summary>
		/// Slot 47, SID_NAME.
		/// </summary>
		public static string Standard_Name_BE7F93AB276A459B884F5EA84A03EE24 { [DebuggerStepThrough]get { return TextArray[47]; } }	// Name
		/// <summary>
		/// Slot 48, Value_IndividualUser.
		/// </summary>
		public static string Standard_User_38274CAD0EFC47C8BD40ABBCAAFEE284 { [DebuggerStepThrough]get { return TextArray[48]; } }	// User
		/// <summary>
		/// Slot 49, SID_EXPORT_TARGETDRIVE_NOT_AVAILABLE, a single line in every table.
		/// </summary>
		public static string Dialog_ExportDriveNotAvailable_EE4963B4B6444101A77BA7160E2956AE { [DebuggerStepThrough]get { return TextArray[49]; } }	// The selected export drive is not present or protected.
		/// <summary>
		/// Slot 50, SID_BUTTON_DEFISH; the Russian entry contains escaped quotation marks that show
		/// in the text.
		/// </summary>
		public static string Button_Defish_30A5D9B9CF5047B89138768B81D84CBD { [DebuggerStepThrough]get { return TextArray[50]; } }	// Remove Fisheye
		/// <summary>
		/// Slot 51, keyed SID_INSTALl_PRESET and read by the ApplyPreset property.
		/// </summary>
		public static string Button_ApplyPreset_0F66ADC3FF584E5F91C5FDAF7B46691A { [DebuggerStepThrough]get { return TextArray[51]; } }	// Apply Preset
		/// <summary>
		/// Slot 52, SID_DURATION.
		/// </summary>
		public static string Status_Duration_C9E927C6141C4D2EAE29EC1E5A431888 { [DebuggerStepThrough]get { return TextArray[52]; } }	// Duration
		/// <summary>
		/// Slot 53, SID_ENG_TOPBOTTOM.
		/// </summary>
		public static string Standard_Top_Bottom_E6FF3BCCC4CC445DBE42DF13D15C4146 { [DebuggerStepThrough]get { return TextArray[53]; } }	// Top/Bottom
		/// <summary>
		/// Slot 54, CHANGE_FILENAME.
		/// </summary>
		public static string Standard_ChangeFileName_B55BBDCE305748EDB47C305F17F6A9AD { [DebuggerStepThrough]get { return TextArray[54]; } }	// Change file name
		/// <summary>
		/// Slot 55, Destination_1_Start.
		/// </summary>
		public static string Standard_StartApplication_EC96C8D194274E808B4D5E917EC51C95 { [DebuggerStepThrough]get { return TextArray[55]; } }	// Start application
		/// <summary>
		/// Slot 56, SID_ORDER_IMAGE.
		/// </summary>
		public static string Button_OrderMedia_C1D966D5FD3248E5993D4B0203895053 { [DebuggerStepThrough]get { return TextArray[56]; } }	// Reorder media
		/// <summary>
		/// Slot 57, Standard_OpenDialog, paired with slot 59 for closing.
		/// </summary>
		public static string Standard_OpenDialog_F07913D8FAD5404D85F0AF2A50316CF1 { [DebuggerStepThrough]get { return TextArray[57]; } }	// Open dialog window
		/// <summary>
		/// Slot 58, Standard_Disable.
		/// </summary>
		public static string Standard_Disable_D1B663DADED04C148425AA50BB7462B6 { [DebuggerStepThrough]get { return TextArray[58]; } }	// Disable
		/// <summary>
		/// Slot 59, Standard_CloseDialog.
		/// </summary>
		public static string Standard_CloseDialog_EC2C5CE7A8654091A53E19F9378A64B9 { [DebuggerStepThrough]get { return TextArray[59]; } }	// Close dialog window
		/// <summary>
		/// Slot 60, SID_RESTART_APP, two lines in every table.
		/// </summary>
		public static string Dialog_RestartApp_A89471E733B9450B86E49B648D4F6FFD { [DebuggerStepThrough]get { return TextArray[60]; } }	// Please close and restart the application
		/// <summary>
		/// Slot 61, SID_IMPORT_MEDIA.
		/// </summary>
		public static string Button_ImportMedia_7AF162E8C2EA41F0B41FD9ACA9C99FAB { [DebuggerStepThrough]get { return TextArray[61]; } }	// Import Media
		/// <summary>
		/// Slot 62, Value_Standard_Computer.
		/// </summary>
		public static string Standard_Computer_901842EBC4EE48579DB6DC1B4B3F5AE5 { [DebuggerStepThrough]get { return TextArray[62]; } }	// Computer
		/// <summary>
		/// Slot 63, Standard_Reset.
		/// </summary>
		public static string Button_Reset_5DDB5FEC11E04AB8BD74050B37563C86 { [DebuggerStepThrough]get { return TextArray[63]; } }	// Reset
		/// <summary>
		/// Slot 64, Standard_Audio.
		/// </summary>
		public static string Title_Audio_B32DFBEDA8E64E27B29533292E922647 { [DebuggerStepThrough]get { return TextArray[64]; } }	// Audio
		/// <summary>
		/// Slot 65, SID_OPTICS.
		/// </summary>
		public static string Title_CameraOptics_80E1ECEFA7274D87BE2794FDF458088A { [DebuggerStepThrough]get { return TextArray[65]; } }	// Camera Optics
		/// <summary>
		/// Slot 66, SID_ENABLED; in Spanish it shares "Activado" with slot 40.
		/// </summary>
		public static string Standard_Enabled_E4A058F1FDB744C88F1490F7445E300E { [DebuggerStepThrough]get { return TextArray[66]; } }	// Enabled
		/// <summary>
		/// Slot 67, SID_VERSION.
		/// </summary>
		public static string Standard_Version_C5C0D1F447CB49A79343A8BACD733909 { [DebuggerStepThrough]get { return TextArray[67]; } }	// Version
		/// <summary>
		/// Slot 68, SID_DLG_CLOSE_PRGS, the last entry. Its index is why every table needs 69
		/// entries and why the placeholder table is sized 69, since a shorter array would make this
		/// getter throw IndexOutOfRangeException.
		/// </summary>
		public static string Dialog_ClosePrgsAndTryAgain_E6CA35FB15774C96BAA519AE7CD7B6E3 { [DebuggerStepThrough]get { return TextArray[68]; } }	// Please close all other programs and try again.
#endregion Texts

		//
		//-----------------------------------------------------------------------------
		//
	}
}
