/*
 * Chooses one table of translated interface texts from the system's language and country codes,
 * builds it on first use and hands out each text by a fixed slot number. CreateTextArray tests the
 * joined language and country for the Korean and Chinese pairs, then the language alone, and calls
 * the matching table builder. English is the final fallback, and a marker table is used when both
 * codes are empty. The TextArray getter stores the chosen array in mTextArray and keeps it for the
 * rest of the process. Every public property reads one slot of that shared array, so all tables
 * must keep the same 132 slots in the same order.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

using melveLia;
using melveLia.pSystemClr;

namespace melveLia.MercalliUI
{
  /// <summary>
  /// Static holder for the texts: it has no instances and one shared array. Every public member is
  /// a read-only property that indexes the array built by CreateTextArray, so the language is fixed
  /// at the first read of any property and is not chosen again. Its name is the same as
  /// melveLia.pSystemClr.Localize, so that other class has to be written out in full inside this
  /// one.
  /// </summary>
  public static partial class Localize
  {
    //----------------------------------------------------------------------
    private static string[] mTextArray = null;

    //----------------------------------------------------------------------
    private static string[] CreateTextArray() 
    {
      // Inside this class the bare name Localize would refer to this class itself, so the source
      // of the codes is named with its full namespace. Both codes are read only while a table is
      // being built, and the cache in TextArray keeps later reads from building it again.
      string twoLetterLanguageName = melveLia.pSystemClr.Localize.TwoLetterLanguageName; // "en", "de"
      // The country code only matters for the Korean and Chinese pair tests that follow; every
      // other language ignores it. Letter case does not matter, because every comparison below
      // uses InvariantCultureIgnoreCase.
      string twoLetterCountryName = melveLia.pSystemClr.Localize.TwoLetterCountryName;   // "us", "de"
      // The two codes are joined with no separator, so language "zh" and country "TW" give "zhTW",
      // which matches "zhtw" below. In C# joining null strings gives an empty string, so if both
      // codes are null or empty the result is "" and only the NULL test near the end matches. With
      // only the language missing and country "US", the result is "US", which matches nothing and
      // falls through to English.
      string twoLetterLanguageAndCountryName = twoLetterLanguageName + twoLetterCountryName;

      // language name with country name
      if(String.Equals(twoLetterLanguageAndCountryName, "kokr", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_kokr();
      // The pair tests must stay ahead of the language-only tests. If this test were moved below
      // the "zh" test, zh-TW would get the simplified table, because the "zh" test returns first.
      if(String.Equals(twoLetterLanguageAndCountryName, "zhtw", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_zhtw();
      // zh-CN gets the simplified table here. Any other Chinese country, such as zh-SG or zh-HK,
      // fails both pair tests and reaches the "zh" test further down, which returns the same
      // simplified table.
      if(String.Equals(twoLetterLanguageAndCountryName, "zhcn", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_zhcn();
      
      // inverse synonym language names
      if(String.Equals(twoLetterLanguageName, "en", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_en();
      // Only the language part is compared, so de-AT, de-CH and de-DE all get the German table.
      // Each test returns at once, so after a code matches no later test runs.
      if(String.Equals(twoLetterLanguageName, "de", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_de();
      // Spanish for every country, es-ES and es-MX alike. A new table has to be called from a test
      // like this and has to keep the 132-slot order, because each public property reads a fixed
      // slot.
      if(String.Equals(twoLetterLanguageName, "es", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_es();
      // Dutch for nl-NL and nl-BE alike, because the country is not part of this comparison.
      if(String.Equals(twoLetterLanguageName, "nl", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_nl();
      // Polish. Each builder allocates a new array every time it is called, but TextArray keeps
      // the first result, so later reads do not build it again.
      if(String.Equals(twoLetterLanguageName, "pl", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_pl();
      // French for fr-FR, fr-CA, fr-BE or any other country, since only the two-letter language is
      // compared.
      if(String.Equals(twoLetterLanguageName, "fr", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_fr();
      // Italian. The case-insensitive compare also accepts "IT" or "It" as the language code.
      if(String.Equals(twoLetterLanguageName, "it", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_it();
      // Portuguese. pt-BR and pt-PT share this one table, because the country is not looked at for
      // this language.
      if(String.Equals(twoLetterLanguageName, "pt", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_pt();
      // Japanese, the last of the language-only tests before the Korean and Chinese fallbacks.
      // Moving it within this group would not change any result, because every code tested here is
      // different.
      if(String.Equals(twoLetterLanguageName, "ja", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_ja();
      
      // synonym language names
      if(String.Equals(twoLetterLanguageName, "ko", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_kokr();
      // Catches Chinese with any country the pair tests did not handle. For example, zh-SG gives
      // "zhSG", which fails both pair tests and then matches here. It also catches "zh" with an
      // empty country, since "zh" alone equals neither "zhtw" nor "zhcn".
      if(String.Equals(twoLetterLanguageName, "zh", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_zhcn();
      
      // synonyme existiren nicht
      if(String.Equals(twoLetterLanguageName, "tr", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_tr();
      // Russian. These remaining tests map one code to one table, except Norwegian, which accepts
      // three codes.
      if(String.Equals(twoLetterLanguageName, "ru", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_ru();
      // Swedish. sv-FI also lands here and not on Finnish, because the Finnish test compares only
      // the language "fi".
      if(String.Equals(twoLetterLanguageName, "sv", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_sv();
      // "no" is one of three Norwegian language codes that lead to the same Norwegian table; "nn"
      // and "nb" follow.
      if(String.Equals(twoLetterLanguageName, "no", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_no();
      // The "nn" code goes to the shared Norwegian table; there is no separate text set for it.
      if(String.Equals(twoLetterLanguageName, "nn", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_no();
      // The "nb" code also goes to the shared Norwegian table, so nb-NO and nn-NO users see the
      // same texts.
      if(String.Equals(twoLetterLanguageName, "nb", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_no();
      // Danish for any country, for example da-DK as well as da-GL.
      if(String.Equals(twoLetterLanguageName, "da", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_da();
      // Finnish. After this test only two outcomes remain: the NULL marker table when the joined
      // code is empty, and English for every unlisted language such as "cs" or "hu".
      if(String.Equals(twoLetterLanguageName, "fi", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_fi();

      // NULL
			if(String.IsNullOrEmpty(twoLetterLanguageAndCountryName)) return CreateTextArray_NULL();

      // default
      return CreateTextArray_en();
    }

    //----------------------------------------------------------------------
		private static string[] CreateTextArray_en() { return new string[]{"CMOS Map","Improves stabilization by using a stronger zoom-in","Width","Roll","Suppress","Activate stabilization or perform required analysis of the video file","Avoid Border","Cancel","Horizontal Shift","X-Axis Smoothing","Add Preset","Corrects curved image of a fisheye optic and straighten lines.","Abort ... this may take a few minutes","Import","Zoom Smoothing","Remove Medium Waves","{0}:\r\n      Extremely fast and very robust video analysis with good to very good results.\r\n\r\n      {1}:\r\n      Video analysis is supported by AI (artificial intelligence).\r\n      Better results are often achieved for difficult scenes.\r\n\r\n      {2}:\r\n      The AI additionally analyzes the tilting of the camera.\r\n      Disturbing perspective effects are reduced.","Rate" ,"Border","Pan","Seconds","Analyze Camera Movement","Attention: Higher settings require drastically higher rendering times and should be set only in exceptional cases.","Experimental","Intensive Repair","Rolling-Shutter Compensation","Resolution","Export Media","Zoom","Reflect","Video analyzing","Smooth movements","Retain fisheye","Edit Intensive Repair","Folder","Vertical Shift","Zoom","In","Customize","Waves","Enable","CMOS Sensor","Presets","Remove Extreme Long Waves","Suppress","Standard","Y-Axis","Smooth camera movements or leave them unchanged","Range","Intrinsic properties","Y-Axis Smoothing","Principal Point","Range","Remove disturbing CMOS sensor image distortions","Smooth Camera Path","Minutes","Without Fisheye","This function is only available after {0} has been activated.","Best Stabilization","Close","Methods for smoothing the camera movements","Versatile","Video Color Filling","Chart","Out","Height","Shift","Scan Mode","Remove Medium Frequency Vibration","Focal Length","Tilt","Test menu","Remove Ultra-high Frequency Vibration","Correction","Add Folder","Hours","Enable/Disable","Roll","X-Axis","Parameter","Correct CMOS Distortions","Zoom-In","G-Force","Import","Wobble","Analyze CMOS Sensor","Replicate","Examples","Remove Fisheye","Finishing ... this may take a few minutes","Solid","Export Media","Forensic View","Duration","Customize","Remove High Frequency Vibration","Video","Remove Long Waves","Edit","Allows less zoom-in, which can limit stabilization","Remove wobble","Stabilization","Only For Exceptional Cases","Source Path","Balance","Disable","Output Optics","Intensity of the correction.\r\n      1) Removal of most occurring distortions.\r\n      2) Removal of rarer Wobble distortions.\r\n      3) Removal of Jello- or Wobble distortions.","Remove Low Frequency Vibration","Save","What is {0}?","Optical properties of the camera lens:\r\n\r\n      For strong wide-angle lenses, a suitable setting improves stabilization,\r\n      by removing or restoring the curved appearance.\r\n\r\n      Allows for or removes fisheye effects.\r\n\r\n      Unnatural distortion at the edge of the image or jumping bulges are prevented.","Name","Export","Scale","\"{0}\" is disabled","Pan Shot Smoothing","Dynamic Scale","Reset","Z-Axis Smoothing","OK","Camera Optics","Scale","Keep Camera Dynamic","Vibrations","No Video Data Available","Methods for reducing CMOS sensor image distortion:\r\n\r\n      {0}:\r\n      Extremely fast correction of the most common appearing distortions.\r\n      Works only in combination with smoothing of camera movements.\r\n\r\n      {1}:\r\n      Eliminates very annoying pudding-like distortions.\r\n\r\n      {2}:\r\n      Eliminate wavy image distortions using a computationally intensive correction.","Remove" ,"Remaining time","Video analyzing","CMOS Correction","No Border"}; }
    //--------------------------------------------------------------------
    private static string[] CreateTextArray_de() { return new string[]{"CMOS Abbildung","Verbessert die Stabilisierung, indem ein stärkeres Heranzoomen eingesetzt wird","Breite","Rollen","Cam-Limiter","Stabilisierung aktivieren bzw. benötigte Analyse der Video-Datei durchführen","Rand vermeiden","Abbrechen","Horizontale Verschiebung","X-Achse Glättung","Neue Vorlage","Gewölbte Darstellung einer Fischaugen-Optik korrigieren und Linienzüge gerade richten.","Abbrechen ... dies kann einige Minuten dauern","Import","Zoom Glättung","Mittellange Wellen entfernen","{0}:\r\n      Extrem schnelle und sehr robuste Video-Analyse mit guten bis sehr guten Ergebnissen.\r\n\r\n      {1}:\r\n      Die Video-Analyse wird von KI (künstlicher Intelligenz) unterstützt.\r\n      Bei schwierigen Szenen werden oft bessere Ergebnisse erzielt.\r\n\r\n      {2}:\r\n      Die KI analysiert zusätzlich auch das Kippen der Kamera.\r\n      Störende perspektivische Effekte werden reduziert." ,"Rate","Rand","Schwenk","Sekunden","Kamerabewegung analysieren","Achtung: Höhere Einstellungen erfordern deutlich höhere Berechnungszeiten und sollten nur in Ausnahmefällen verwendet werden.","Experimentell","Intensive Reparatur","Rolling-Shutter Korrektur","Auflösung","Medium exportieren","Zoom","Spiegeln","Videoanalyse","Bewegungen glätten","Fischauge beibehalten","Intensive Reparatur bearbeiten","Ordner","Vertikale Verschiebung","Zoom","Startposition","Anpassen","Wellen","Aktivieren","CMOS Sensor","Vorlagen","Extrem lange Wellen entfernen","Cam-Limiter","Standard","Y-Achse","Kamerabewegungen glätten oder unverändert belassen","Bereich","Intrinsische Eigenschaften","Y-Achse Glättung","Hauptpunkt","Bereich","Störende CMOS-Sensor Bildverzerrungen entfernen","Kamerapfad glätten","Minuten","Ohne Fischauge","Erst nach der Aktivierung von {0} steht diese Funktion zur Verfügung.","Beste Stabilisierung","Schließen","Methoden zur Glättung der Kamerabewegungen","Vielseitig","Mit Kantenfarben auffüllen","Diagramm","Endposition","Höhe","Verschiebung","Scan Mode","Mittelfrequente Vibrationen entfernen","Brennweite","Neigung","Test Menü","Ultra-hochfrequente Vibrationen entfernen","Korrektur","Neuer Ordner","Stunden","Ein-/Ausschalten","Rollen","X-Achse","Parameter","CMOS-Verzerrungen korrigieren","Zoom-In","Beschleunigung","Import","Wobbeln","CMOS Sensor analysieren","Wiederholen","Beispiele","Fischauge entfernen","Fertigstellen ... das kann ein paar Minuten dauern","Solide","Medium exportieren","Forensische Ansicht","Laufzeit","Anpassen","Hochfrequente Vibrationen entfernen","Video","Lange Wellen entfernen","Bearbeiten","Erlaubt weniger Zoom-in, was die Stabilisierung einschränken kann","Wobbeln entfernen","Stabilisierung","Nur für Ausnahmefälle","Quellpfad","Ausgleichen","Deaktivieren","Ausgabeoptik","Intensität der Korrektur.\r\n      1) Die am meisten auftretenden Verzerrungen entfernen.\r\n      2) Seltener vorkommende Wobble Verzerrungen entfernen.\r\n      3) Entfernen von Jello- oder Wobble- Verzerrungen.","Tieffrequente Vibrationen entfernen","Speichern","Was ist {0}?","Optische Eigenschaften der Kamera-Linse:\r\n\r\n      Bei starken Weitwinkel-Objektiven verbessert eine passende Einstellung die Stabilisierung,\r\n      indem die gewölbte Darstellung entfernt oder restauriert wird.\r\n\r\n      Ermöglicht die Berücksichtigung oder Entfernung von Fischaugen-Effekten.\r\n\r\n      Unnatürliche Verzerrungen am Bildrand oder springende Wölbungen werden verhindert.","Name","Export","Skalierung","\"{0}\" ist ausgeschaltet","Kameraschwenk glätten","Dynamische Skalierung","Zurücksetzen","Z-Achse Glättung","Ok","Kameraoptik","Skalierung","Kamera-Dynamik erhalten","Vibrationen","keine Videodaten vorhanden","Methoden zur Reduzierung von CMOS-Sensor Bildverzerrungen:\r\n\r\n      {0}:\r\n      Extrem schnelle Korrektur der häufigsten auftretenden Verzerrungen.\r\n      Arbeitet nur in Kombination mit Glättung der Kamerabewegungen.\r\n\r\n      {1}:\r\n      Beseitigt sehr störende puddingartige Verzerrungen.\r\n\r\n      {2}:\r\n      Wellenförmige Bildverzerrungen durch eine rechenintensive Korrektur beseitigen." ,"Entfernen","Verbleibende Zeit","Videoanalyse","CMOS-Korrektur","Ohne Rand"}; }
    //--------------------------------------------------------------------
		private static string[] CreateTextArray_es() { return new string[]{"Mapa CMOS","Mejora la estabilización con una ampliación más intensa","Ancho","Rotación","Suprimir","Activar la estabilización o realizar el análisis necesario del archivo de vídeo","Evitar borde","Cancelar","Desplazamiento horizontal","Suavizar eje X","Añadir preajuste","Corrige la imagen curvada de una óptica de ojo de pez y endereza las líneas.","Anular... esto puede llevar unos minutos","Importar","Suavizar zoom","Eliminar ondas intermedias","{0}:\r\n      Análisis de vídeo extremadamente rápido y muy robusto, con resultados de buenos a muy buenos.\r\n\r\n      {1}:\r\n      Análisis de vídeo ayudado por la inteligencia artificial (AI). Con frecuencia se consiguen\r\n      mejores resultados para escenas difíciles.\r\n\r\n      {2}:\r\n      La IA analiza adicionalmente la inclinación de la cámara.\r\n      Se reducen los molestos efectos de perspectiva." ,"Velocidad","Borde","Panorámica","Segundos","Analizar movimiento de cámara","Advertencia: Una alta configuración aumenta drásticamente el tiempo de renderización y sólo ha de usarse en caso de ser necesario.","Experimental","Reparación intensiva","Corrección del efecto rolling-shutter","Resolución","Exportar archivo","Zoom","Reflejar","Análisis de vídeo","Suavizar movimientos","Conservar ojo de pez","Editar reparación intensiva","Carpeta","Desplazamiento vertical","Zoom","Corte inicial","Personalizar","Ondas","Activar","Sensor CMOS","Preajustes","Eliminar ondas extremadamente largas","Suprimir","Estándar","Eje Y","Suavizar movimientos de la cámara o dejarlos sin cambios","Intervalo","Propiedades intrínsecas","Suavizar eje Y","Punto principal","Intervalo","Eliminar distorsiones molestas de la imagen del sensor CMOS","Suavizar trayectoria de cámara","Minutos","Sin ojo de pez","Esta función solo está disponible una vez activado {0}.","Mejor estabilización","Cerrar","Métodos para suavizar los movimientos de la cámara","Versátil","Colores de relleno","Gráfico","Corte final","Alto","Desplazamiento","Modo escanear","Eliminar vibración de frecuencia media","Distancia focal","Inclinación","Probar menú","Eliminar vibración de ultra alta frecuencia","Corrección","Añadir carpeta","Horas","Habilitar/deshabilitar","Rotación","Eje X","Parámetro","Corregir distorsiones CMOS","Ampliar","G-Force","Importar","Oscilación","Analizar sensor CMOS","Replicar","Ejemplos","Quitar ojo de pez","Finalizando... esto puede llevar unos minutos","Sólido","Exportar archivo","Vista forense","Duración","Personalizar","Eliminar vibración de alta frecuencia","Vídeo","Eliminar ondas largas","Editar","Permite menos ampliación, lo que puede limitar la estabilización","Eliminar la oscilación","Estabilización","Sólo en casos necesarios","Ruta de origen","Equilibrio","Desactivar","Óptica de salida","Intensidad de la corrección.\r\n      1) Eliminación de las distorsiones más frecuentes.\r\n      2) Eliminación de las distorsiones Wobble más raras.\r\n      3) Eliminación de las distorsiones Wobble o Jello.","Eliminar vibración de baja frecuencia","Guardar","¿Qué es {0}?","Propiedades ópticas del objetivo de la cámara:\r\n\r\n      Para cámaras con objetivo gran angular intenso, un ajuste adecuado mejora la\r\n      estabilización al quitar o restaurar el aspecto curvado.\r\n\r\n      Permite o elimina los efectos ojo de pez.\r\n\r\n      Se evita la distorsión poco natural al borde de la imagen." ,"Nombre","Exportar","Escala","\"{0}\" está deshabilitado","Suavizar panorámica","Escala dinámica","Restablecer","Suavizar eje Z","Ok","Óptica de la cámara","Escala","Mantener dinámica de la cámara","Vibraciones","No hay datos de vídeo disponibles","Métodos para reducir la distorsión de imágenes del sensor CMOS:\r\n\r\n      {0}:\r\n      Corrección extremadamente rápida de las distorsiones de más frecuente aparición.\r\n      Solo funciona junto con el suavizado de los movimientos de la cámara.\r\n\r\n      {1}:\r\n      Elimina distorsiones muy molestas, como de pudding.\r\n\r\n      {2}:\r\n      Elimina distorsiones de imágenes onduladas utilizando una corrección computacionalmente intensa." ,"Eliminar","Tiempo restante","Análisis de vídeo","Corrección de CMOS","Sin borde"}; }
		//--------------------------------------------------------------------
		private static string[] CreateTextArray_nl() { return new string[]{"CMOS-kaart","Verbetert de stabilisatie door sterker in te zoomen","Breedte","Rol","Cam-limiter","Activeer stabilisatie of voer de vereiste analyse van het videobestand uit","Rand vermijden","Afbreken","Horizontale verplaatsing","Vloeiender maken X-as","Voorinstelling toevoegen","Corrigeert het gebogen beeld van een visoogoptiek en maakt lijnen recht.","Afbreken ... dit kan enkele minuten duren","Importeren","Vloeiend zoomen","Middelgrote golven verwijderen","{0}:\r\n      Extreem snelle en zeer robuuste videoanalyse met goede tot zeer goede resultaten.\r\n\r\n      {1}:\r\n      Video-analyse wordt ondersteund door AI (kunstmatige intelligentie). Bij moeilijke\r\n      scènes worden vaak betere resultaten behaald.\r\n\r\n      {2}:\r\n      De AI analyseert bovendien het kantelen van de camera.\r\n      Vreemde perspectiefeffecten worden verminderd." ,"Temp","Rand","Pan","Seconden","Camerabeweging analyseren","Opgepast: voor hogere instellingen zijn veel hogere rendertijden nodig. Dit mag alleen in uitzonderlijke gevallen worden gebruikt.","Experimenteel","Intensieve reparatie","Rolling-Shutter compensatie","Resolutie","Media exporteren","Zoom","Reflecteren","Videoanalyse","Soepele bewegingen","Visoog behouden","Intensieve reparatie bewerken","Map","Verticale verplaatsing","Zoom","In","Aanpassen","Golven","Inschakelen","CMOS-sensor","Voorinstellingen","Extreem lange golven verwijderen","Cam-limiter","Standaard","Y-as","Vloeiende camerabewegingen of laat ze ongewijzigd","Bereik","Intrinsieke eigenschappen","Vloeiende Y-as","Hoofdpunt","Bereik","Vreemde beeldvervormingen van de CMOS-sensor verwijderen","Vloeiend camerapad","Minuten","Zonder fisheye","Deze functie is alleen beschikbaar nadat {0} is geactiveerd.","Beste stabilisatie","Sluiten","Methoden voor het vloeiend maken van camerabewegingen","Veelzijdig","Auto-vul kleuren","Grafiek","Out","Hoogte","Verplaatsen","Scanmodus","Verwijder middelgrote frequentietrilling","Focuslengte","Tilt","Testmenu","Verwijderen van ultrahoge frequentie-trillingen","Correctie","Map toevoegen","Uren","Inschakelen/Uitschakelen","Rol","X-as","Parameter","Correcte CMOS vervormingen","Inzoomen","Zwaartekracht","Importeren","Wiebelen","CMOS-sensor analyseren","Repliceren","Voorbeelden","Visoog verwijderen","Bezig met voltooien... dit kan een paar minuten duren","Vast","Media exporteren","Forensische weergave","Duur","Aanpassen","Trilling met hoge frequentie verwijderen","Video","Lange golven verwijderen","Bewerken","Maakt minder inzoomen mogelijk, wat de stabilisatie kan beperken","Schommeling verwijderen","Stabilisatie","Alleen voor uitzonderlijke gevallen","Bronpad","Balans","Uitschakelen","Output lenzen","Intensiteit van de correctie\r\n      1) Verwijderen van de meest voorkomende vervormingen.\r\n      2) Verwijderen van zeldzamere Wobble-vervormingen.\r\n      3) Verwijderen van Jello- of Wobble- vervormingen.","Lage frequentietrilling verwijderen","Opslaan","Wat is {0}?","Optische eigenschappen van de cameralens:\r\n\r\n      Bij sterke groothoeklenzen verbetert een geschikte instelling de stabilisatie, door het\r\n      gebogen uiterlijk te verwijderen of te herstellen.\r\n\r\n      Maakt visoogeffecten mogelijk of verwijdert ze.\r\n\r\n      Onnatuurlijke vervorming aan de rand van het beeld of springende bol-effecten worden voorkomen." ,"Naam","Exporteren","Bepalen schaalwaarde","\"{0}\" is uitgezet","Het gladstrijken van panoramische beelden","Dynamische schaal","Herstellen","Vloeiende Z-as","Ok","Cameralenzen","Bepalen schaalwaarde","Camera-dynamiek behouden","Trillingen","Geen video-data beschikbaar","Methoden om beeldvervorming van de CMOS-sensor te verminderen:\r\n\r\n      {0}:\r\n      Extreem snelle correctie van de meest voorkomende vervormingen.\r\n      Werkt alleen in combinatie met vloeiend maken van camerabewegingen.\r\n\r\n      {1}:\r\n      Elimineert vervelende puddingachtige vervormingen.\r\n\r\n      {2}:\r\n      Elimineer golvende beeldvervormingen met behulp van een rekenintensieve correctie." ,"Verwijderen","Resterende tijd","Videoanalyse","CMOS-correctie","Geen rand"}; }
		//--------------------------------------------------------------------
		private static string[] CreateTextArray_pl() { return new string[]{"Mapa CMOS","Poprawia stabilizację dzięki użyciu silniejszego przybliżenia","Szerokość","Poruszenie","Ograniczniki kamery","Aktywuj stabilizację lub wykonaj wymaganą analizę pliku wideo","Unikaj ramy","Anuluj","Przesunięcie poziome","Wygładzanie osi X","Dodaj ustawienie wstępne","Koryguje zakrzywiony obraz optyki rybiego oka i prostuje linie.","Przerwanie... to może zająć kilka minut","Import","Wygładzanie przybliżenia","Usuń średnie fale","{0}:\r\n      Bardzo szybka i bardzo wydajna analiza wideo o dobrych do bardzo dobrych rezultatach.\r\n\r\n      {1}:\r\n      Analiza wideo jest wspierana przez sztuczną inteligencję (AI).\r\n      Często osiągane są lepsze rezultaty dla trudnych scen.\r\n\r\n      {2}:\r\n      AI dodatkowo analizuje pochylenie kamery.\r\n      Zakłócające efekty perspektywy są redukowane." ,"Ilośc klatek","Granica","Przesunięcie","Sekundy","Analizuj ruch kamery","Uwaga: Wyższe ustawienia wymagają znacznie dłuższego czasu renderowania i powinny być stosowane tylko w wyjątkowych przypadkach.","Doświadczalne","Intensywna naprawa","Korekta rotacji przesłony","Rozdzielczość","Eksportuj media","Przybliżenie","Odbicie","Analizowanie video","Gładkie ruchy","Zachowaj efekt rybiego oka","Edytuj intensywne naprawy","Folder","Przesunięcie pionowe","Przybliżenie","Wejście","Dostosuj","Fale","Włącz","Matryca CMOS","Zestawy wstępne","Usuń ekstremalnie długie fale","Ograniczniki kamery","Standardowy","Oś Y","Wygładź ruchy kamery lub pozostaw je bez zmian","Zasięg","Właściwości wewnętrzne","Wygładzanie osi Y","Punkt główny","Zasięg","Usuń uciążliwe zniekształcenia obrazu z czujnika CMOS","Wygładź ścieżkę kamery","Minuty","Bez rybiego oka","Ta funkcja jest dostępna tylko po aktywacji {0}.","Najlepsza stabilizacja","Zamknij","Metody wygładzania ruchów kamery","Uniwersalny","Wypełnij kolory automatycznie","Wykres","Wyjście","Wysokość","Przesunięcie","Tryb skanowania","Usuń średnią częstotliwość wibracji","Ogniskowa","Przechylenie","Menu testowe","Usuń drgania o ultrawysokiej częstotliwości","Korekta","Dodaj folder","Godziny","Włącz/wyłącz","Poruszenie","Oś X","Parametr","Korygowanie zniekształceń CMOS","Powiększ","Siła grawitacji","Import","Chwiejność","Analizuj czujnik CMOS","Replikuj","Przykłady","Usuń efekt rybiego oka","Kończenie... może to potrwać kilka minut","Solidny","Eksportuj media","Widok sądowy","Czas trwania","Dostosuj","Usuń drgania o dużej częstotliwości","Video","Usuń długie fale","Edycja","Zezwala na mniejsze przybliżenie, co może ograniczać stabilizację","Usuń wahanie","Stabilizacja","Tylko dla wyjątkowych przypadków","Ścieżka źródła","Równowaga","Wyłącz","Optyka wyjściowa","Intensywność korekty.\r\n      1) Usuwanie najczęściej występujących zniekształceń.\r\n      2) Usuwanie rzadszych zniekształceń Wobble.\r\n      3) Usuwanie zniekształceń Jello- lub Wobble.","Usuń drgania o niskiej częstotliwości","Zapisz","Co to jest {0}?","Właściwości optyczne obiektywu aparatu:\r\n      Dla mocnych obiektywów szerokokątnych odpowiednie ustawienie poprawia stabilizację\r\n      poprzez usunięcie lub przywrócenie wygiętego wyglądu.\r\n\r\n      Umożliwia lub usuwa efekty rybiego oka.\r\n\r\n      Zapobiega nienaturalnej deformacji na krawędzi obrazu lub wyskakującym wypukłościom." ,"Nazwa","Eksport","Skala","\"{0}\" jest wyłączone","Wygładzenie ujęć panning","Skalowanie dynamiczne","Resetuj","Wygładzanie osi Z","OK","Optika aparatu","Skala","Kamera dynamiczna","Wibracje","Brak danych wideo","Metody redukcji zniekształceń obrazu sensora CMOS:\r\n      {0}:\r\n      Bardzo szybka korekcja najczęściej występujących zniekształceń.\r\n      Działa tylko w połączeniu z wygładzaniem ruchów kamery.\r\n\r\n      {1}:\r\n      Eliminuje bardzo irytujące zniekształcenia przypominające budyń.\r\n\r\n      {2}:\r\n      Eliminuje faliste zniekształcenia obrazu za pomocą intensywnej korekcji obliczeniowej." ,"Usuń","Pozostały czas","Analizowanie video","Korekcja CMOS","Brak ramki"}; }
		//--------------------------------------------------------------------
		private static string[] CreateTextArray_fr() { return new string[]{"Map CMOS","Améliore la stabilisation grâce à un zoom avant plus puissant","Largeur","Mouv. de roulis","Limiteur caméra","Activer la stabilisation ou effectuer l'analyse requise du fichier vidéo","Éviter marge","Annuler","Décalage horizontal","Lissage axe X","Ajouter un préréglage","Corrige l'image incurvée d'une optique fisheye et redresse les lignes.","Abandon... Cela peut prendre quelques minutes.","Importer","Lissage zoom","Suppr. ondes moyennes","{0}:\r\n      Analyse vidéo extrêmement rapide et très robuste avec de bons à très bons résultats.\r\n\r\n      {1}:\r\n      L'analyse vidéo est assistée par l'IA (intelligence artificielle). De meilleurs résultats\r\n      sont souvent obtenus pour les scènes difficiles.\r\n\r\n      {2}:\r\n      L'IA analyse en outre l'inclinaison de la caméra.\r\n      Les effets de perspective gênants sont réduits." ,"Taux","Marge","Panoramique","Secondes","Analyzer mouvement caméra","Attention : des param. plus élevés génèrent des temps de rendus très supérieurs et sont réservés à des cas d'exception.","Expérimental","Réparation intensive","Correction rolling-shutter","Résolution","Exporter médias","Zoom","Reflect","Analyse vidéo","Des mouvements fluides","Conserver l'effet fisheye","Modif répar. Intensives","Répertoire","Décalage vertical","Zoom","In","Personnaliser","Ondes","Activer","Capteur CMOS","Prédéfinis","Supprimer les ondes extrêmement longues","Limiteur caméra","Standard","Axe Y","Adoucir les mouvements de la caméra ou les laisser inchangés","Zone","Propriétés intrinsèques","Lissage axe Y","Point principal","Zone","Suppression des distorsions d'image gênantes du capteur CMOS","Chemin caméra fluide","Minutes","Sans œil poisson","Cette fonction n'est disponible qu'après l'activation de {0}.","Meilleure stabilisation","Fermer","Méthodes pour lisser les mouvements de la caméra","Polyvalent","Remplir couleurs automatiquement","Chart","Out","Hauteur","Décaler","Mode scanner","Supprimer la vibration de fréquence moyenne","Longueur focale","Basculement","Menu de test","Supprimer les vibrations de très haute fréquence","Correction","Ajouter un dossier","Heures","Activer/Désactiver","Mouv. de roulis","Axe X","Paramètre","Corriger distorsions CMOS","Zoom-av.","G-Force","Importer","Balayer","Capteur CMOS d'analyze","Répliquer","Exemples","Supprimer l'effet fisheye","Finition... cela peut prendre quelques minutes.","Solide","Exporter médias","Vue forensique","Durée","Personnaliser","Suppr. vibration haute fréq.","Vidéo","Suppr. grandes ondes","Editer","Permet de faire moins de zoom avant, ce qui peut limiter la stabilisation","Supprimer le wobbling","Stabilisation","Seulement pour les cas exceptionnels","Chem. source","Compenser","Désactiver","Optique de sortie","Intensité de la correction.\r\n      1) Élimination des distorsions les plus présentes.\r\n      2) Élimination des distorsions oscillantes plus rares.\r\n      3) Élimination des distorsions oscillantes ou Jello.","Suppr. vibration basse fréq.","Sauvegarder","Qu'est-ce que {0} ?","Propriétés optiques de l'objectif de la caméra :\r\n\r\n      Pour les objectifs grand angle puissants, un réglage approprié améliore\r\n      la stabilisation, en supprimant ou en rétablissant l'aspect incurvé.\r\n\r\n      Permet ou supprime les effets fisheye.\r\n\r\n      Les distorsions non naturelles au bord de l'image ou les bourrelets de saut sont évités." ,"Nom","Exporter","Echelle","\"{0}\" est désactivé","Corriger panoramique","Éch. dynamique","Réinitialiser","Lissage axe Z","Ok","Caméra optique","Echelle","Maintenir dynamique de la caméra","Vibrations","Pas de données vidéo disponibles","Méthodes pour réduire la distorsion des images des capteurs CMOS :\r\n\r\n      {0}:\r\n      Correction extrêmement rapide des distorsions d'apparition les plus courantes.\r\n      Ne fonctionne qu'en combinaison avec le lissage des mouvements de caméra.\r\n\r\n      {1}:\r\n      Élimine les distorsions très gênantes de type pudding.\r\n\r\n      {2}:\r\n      Éliminez les distorsions de l'image ondulée à l'aide d'une correction exigeante en termes de calcul." ,"Supprimer","Temps restant","Analyse vidéo","Correction CMOS","Aucune bordure"}; }
		//--------------------------------------------------------------------
		private static string[] CreateTextArray_it() { return new string[]{"Mappa CMOS","Migliora la stabilizzazione usando una funzione di ingrandimento migliore","Larghezza","Rollio","Limitatore videocam","Attivare la stabilizzazione o eseguire l'analisi richiesta del file video","Evita bordo","Annulla","Spostamento orizzontale","Arrotondamento asse X","Aggiungi preimpostato","Corregge la distorsione ricurva di un obiettivo fisheye e raddrizza le linee.","Interrompi... questa operazione può richiedere alcuni minuti","Importa","Arrotondamento zoom","Rimuovi onde medie","{0}:\r\n      Analisi video estremamente veloce e robusta con risultati eccellenti.\r\n\r\n      {1}:\r\n      Analisi video supportata da IA (intelligenza artificiale). Spesso i risultati\r\n      migliori si ottengono per le scene difficili.\r\n\r\n      {2}:\r\n      L’IA analizza inoltre l'inclinazione della camera.\r\n      Si riducono gli effetti prospettici di disturbo." ,"Percentuale","Bordo","Movimento orizzontale","Secondi","Analizza movimento camera","Attenzione: impostazioni più elevate richiedono tempi di rendering superiori e devono essere applicate solo in casi eccezionali.","Sperimentale","Riparazione intensiva","Compensazione rolling-shutter","Risoluzione","Esporta file multimed.","Zoom","Rifletti","Analisi video","Movimenti fluidi","Mantieni fisheye","Modifica riparazione intensiva","Cartella","Spostamento verticale","Zoom","In Entrata","Personalizza","Onde","Abilita","Sensore CMOS","Predefiniti","Rimuovi onde lunghe estreme","Limitatore videocam","Standard","Asse Y","Rendi fluidi i movimenti della camera o lasciali inalterati","Gamma","Proprietà intrinseche","Arrotondamento asse Y","Punto principale","Gamma","Rimuovi distorsioni fastidiose delle immagini del sensore CMOS","Arrotonda percorso camera","Minuti","Senza occhi rossi","Questa funzione è disponibile solo dopo l’attivazione di {0}.","Migliore stabilizzazione","Chiudi","Metodi per rendere fluidi i movimenti della camera","Versatile","Riempi colori automaticamente","Grafico","In Uscita","Altezza","Spostamento","Modalità scansione","Rimuovi vibrazione frequenza media","Lunghezza focale","Movimento verticale","Menu Test","Rimuovi vibrazioni ad altissima frequenza","Correzione","Aggiungi cartella","Ore","Abilita/Disabilita","Rollio","Asse X","Parametro","Distorsioni CMOS corrette","Zoom avanti","Forza G","Importa","Oscillazione","Analizza sensore CMOS","Replica","Esempi","Rimuovi fisheye","Completamento... questa operazione può richiedere alcuni minuti","Solido","Esporta file multimed.","Vista Forensic","Durata","Personalizza","Rimuovi vibrazioni ad alta frequenza","Video","Rimuovi onde lunghe","Modifica","Riduce l’ingrandimento disponibile, il che può limitare la stabilizzazione","Rimuovere l'oscillazione","Stabilizzazione","Solo per casi eccezionali","Percorso sorgente","Bilanciamento","Disabilita","Ottica di output","Intensità della correzione.\r\n      1) Rimozione delle distorsioni più frequenti.\r\n      2) Rimozione delle distorsioni da tremolio.\r\n      3) Rimozione delle distorsioni da oscillazioni o tremolio.","Rimuovi vibrazione bassa frequenza","Salva","Che cos’è {0}?","Proprietà ottiche dell’obiettivo della camera:\r\n\r\n      Per le ottiche grandangolari potenti, una regolazione corretta migliora\r\n      la stabilizzazione rimuovendo o ripristinando le linee curve.\r\n\r\n      Consente o rimuove gli effetti fisheye.\r\n\r\n      Previene la distorsione innaturale lungo i bordi dell’immagine o altre imperfezioni." ,"Nome","Esporta","Scala","\"{0}\" è disabilitato","Smorza ripresa panoramica","Scala dinamica","Reimposta","Arrotondamento asse Z","OK","Ottica fotocamera","Scala","Mantieni dinamica della telecamera","Vibrazioni","Nessun dato video disponibile","Metodi per ridurre la distorsione delle immagini del sensore CMOS:\r\n\r\n      {0}:\r\n      Correzione velocissima delle distorsioni più comuni.\r\n      Funziona solo in combinazione con l’opzione per rendere fluidi i movimenti della camera.\r\n\r\n      {1}:\r\n      Elimina altre fastidiose distorsioni ottiche.\r\n\r\n      {2}:\r\n      Elimina le distorsioni da linee ricurve usando un’intensa correzione di calcolo." ,"Rimuovi","Tempo restante","Analisi video","Correzione CMOS","Nessun bordo"}; }
		//--------------------------------------------------------------------
		private static string[] CreateTextArray_pt() { return new string[]{"Mapa CMOS","Melhora a estabilização usando um zoom mais forte","Largura","Rolar","Limitador de camera","Ativar a estabilização ou executar a análise necessária do arquivo de vídeo","Evitar margens","Cancelar","Deslocamento Horizontal","Suavizar eixo X","Adicionar predefinição","Corrige a imagem curvada de uma ótica de olho de peixe e endireita as linhas.","Abortando... pode levar alguns minutos","Importar","Suavizar zoom","Eliminar ondas médias","{0}:\r\n      Análise de vídeo extremamente rápida e muito robusta, com resultados de bons a muito bons.\r\n\r\n      {1}:\r\n      A análise de vídeo é suportada pela IA (inteligência artificial).\r\n      Frequentemente são obtidos melhores resultados para cenas difíceis.\r\n\r\n      {2}:\r\n      A IA analisa também a inclinação da câmera.\r\n      Os efeitos perturbadores de perspectiva são reduzidos." ,"Cadência","Margem","Panorâmica","Segundos","Analisar movimento da câmara","Atenção: Uma configuração alta aumenta drasticamente o tempo de renderização e é recomendável que seja usada somente em casos excepcionais.","Experimental","Reparação intensiva","Compensação do obturador de rolamento","Resolução","Exportar Ficheiro Multimédia","Zoom","Reflexo","Análise do Vídeo","Movimentos suaves","Manter olho de peixe","Editar reparação intensiva","Pasta","Deslocamento vertical","Zoom","Em","Personalizar","Ondas","Ativar","Sensor CMOS","Predefinições","Eliminar ondas extremamente longas","Limitador de camera","Padrão","Eixo Y","Smooth camera movements or leave them unchanged","Variação","Propriedades intrínsecas","Suavizar eixo Y","Ponto principal","Variação","Remover distorções perturbadoras de imagens do sensor CMOS","Suavizar trajetória da câmara","Minutos","Sem olho de peixe","Esta função só está disponível após a ativação de {0}.","Melhor estabilização","Fechar","Métodos para suavizar os movimentos da câmera","Versátil","Preenchimento automático de cor","Tabela","Fora","Altura","Deslocamento","Modo de Scan","Eliminar vibração de frequência média","Distância focal","Inclinação","Menu de teste","Remover vibração de frequência ultra alta","Correção","Adicionar pasta","Horas","Activar/Desactivar","Rolar","Eixo X","Parâmetro","Corrigir distorções CMOS","Zoom","G-Force","Importar","Oscilação","Analisar sensor CMOS","Replicar","Exemplos","Remover Olho-de-peixe","A terminar... isto pode demorar alguns minutos","Sólido","Exportar Ficheiro Multimédia","Visualização forense","Duração","Personalizar","Eliminar vibração de alta frequência","Vídeo","Eliminar ondas longas","Editar","Permite menos zoom, o que pode limitar a estabilização","Remover a oscilação","Estabilização","Somente para casos excepcionais","Localização de origem","Equilíbrio","Desativar","Ótica de saída","Intensidade da correção.\r\n      1) Remoção das distorções mais frequentes.\r\n      2) Remoção das distorções de Wobble menos comuns.\r\n      3) Remoção das distorções de Jello ou Wobble.","Eliminar vibração de baixa frequência","Guardar","O que é {0}?","Propriedades ópticas da lente da câmera:\r\n\r\n      Para lentes grande angular potentes, uma configuração adequada melhora a est\r\n      bilização, removendo ou restaurando a aparência curvada.\r\n\r\n      Permite ou remove efeitos de olho de peixe.\r\n\r\n      Evita distorções não naturais na borda da imagem ou saliências saltitantes." ,"Nome","Exportar","Escala","\"{0}\" está desabilitado","Suavização de captura panorâmica","Escala dinâmica","Repor","Suavizar eixo Z","OK","Ótica da câmera","Escala","Manter câmera dinâmica","Vibrações","Não há dados de vídeo disponíveis","Métodos para reduzir a distorção de imagem do sensor CMOS:\r\n\r\n      {0}:\r\n      Correção extremamente rápida das distorções mais comuns.\r\n      Funciona apenas em combinação com a suavização dos movimentos da câmera.\r\n\r\n      {1}:\r\n      Elimina distorções muito incômodas, como de pudim.\r\n\r\n      {2}:\r\n      Elimina distorções de imagem onduladas usando uma correção computacionalmente intensiva." ,"Remover","Tempo restante","Análise do Vídeo","Correção de CMOS","Sem borda"}; }
		//--------------------------------------------------------------------
		private static string[] CreateTextArray_ja() { return new string[]{"CMOSマップ","より強力なズームインを使用して安定化を向上させます","幅","ロール","カメラリミッター","安定化を有効にするか、ビデオファイルの必要な解析を実行する","エッジを表示しない","キャンセル","水平方向にシフト","X軸平滑化","プリセットの追加","魚眼レンズの湾曲した画像を補正し、ラインをまっすぐにします。","中止 ... これには数分かかる場合があります","インポート","ズーム平滑化","中程度の揺れを除去","{0}:\r\n      極めて高速で非常に強力なビデオ解析で、良好から非常に良好までの結果が得られます。\r\n\r\n      {1}:\r\n      ビデオ解析はAI（人工知能）によってサポートされています。難しいシーンでより良い結果が得られる場合がよくあります。\r\n\r\n      {2}:\r\n      さらにAIは、カメラの傾きも解析します。\r\n      遠近感の乱れを軽減します。","フレームレート","ボーダー","パン","秒数","カメラの動きを解析","注意：高度な設定は非常に長いレンダリング時間を必要としますので、例外ケースのみ設定してください。","試験的","強化修正","ローリングシャッター補正","解像度","メディアをエクスポート","ズーム","反映","ビデオ解析中","動きをスムーズにする","魚眼の保持","強化修正を編集","フォルダー","垂直方向にシフト","ズーム","イン点","カスタマイズ","Wave","有効","CMOSセンサー","プリセット","非常に長いWaveを除去","カメラリミッター","標準","Y軸","カメラの動きをスムーズにするか、変更しないでおきます","範囲","固有特性","Y軸平滑化","主点","範囲","CMOSセンサーの画像の歪みを除去します","カメラの動きを平滑化","分","フィッシュアイなし","この機能は{0}がアクティブになった後でのみ使用できます。","ゆれ補正優先","閉じる","カメラの動きをスムーズにする方法","汎用","背景色を表示","グラフ","アウト点","高さ","シフト","スキャンモード","中程度の周波数の振動を除去","焦点距離","傾き","テストメニュー","極度に高い周波数の振動を除去","修正","フォルダの追加","時間","有効/無効","ロール","X軸","パラメーター","CMOS歪曲を修正","拡大","加速度","インポート","Wobble","CMOSセンサーを解析","複製","例","魚眼の除去","終了 ... これには数分かかる場合があります","ベタ","メディアをエクスポート","フォレンジックビュー","長さ","カスタマイズ","高い周波数の振動を除去","ビデオ","長い揺れを除去","編集","ズームインの倍率低下を許可して、安定化を制限できます","ウォブルを除去","スタビライズ","例外ケースのみ","素材パス","バランス","無効","出力光学装置","補正の強度。\r\n      1) 最も多く発生している歪みの除去。\r\n      2) まれな揺れ歪みの除去。\r\n      3) ゼリー状または揺れ歪みの除去。","低い周波数の振動を除去","保存","{0}とは何ですか?","カメラレンズの光学特性:\r\n\r\n      強力な広角レンズの場合、適切な設定により、湾曲した外観を除去または復元することにより、安定化が向上します。\r\n\r\n      魚眼レンズの効果を許可または除去します。\r\n\r\n      画像端の不自然な歪みや膨らみを防ぎます。","名前","エクスポート","スケール","\"{0}\" は無効です","パンショット補正","ダイナミックスケール","リセット","Z軸平滑化","OK","カメラ光学装置","スケール","カメラ位置を移動","振動","利用可能なビデオデータがありません","CMOSセンサーの画像歪みを低減する方法:\r\n\r\n      {0}:\r\n      最も一般的に現れる歪みの極めて高速な補正。カメラの動きのスムーズ化と組み\r\n      われた場合にのみ機能します。\r\n\r\n      {1}:\r\n      非常に厄介なプリンのような歪みを排除します。\r\n\r\n      {2}:\r\n      計算量の多い補正を使用して、波状の画像の歪みを排除します。" ,"除去","残り時間","ビデオ解析中","CMOS修正","見えないイメージボーダー"}; }
		//--------------------------------------------------------------------
		private static string[] CreateTextArray_kokr() { return new string[]{"CMOS 맵","보다 강한 줌인을 사용하여 안정성을 향상시킵니다.","너비","롤","생략","안정화를 활성화하거나 비디오 파일의 필요한 분석을 수행합니다","경계 없애기","취소","수평 이동","X축 스무딩","프리셋 추가","피셔 렌즈의 곡선 이미지를 보정하고 선을 바로 세웁니다.","중단 중... 몇 분이 걸릴 수 있습니다","가져오기","줌 스무딩","중간 파동 제거","{0}:\r\n      매우 빠르고 매우 강력한 비디오 분석으로 좋은 결과를 얻을 수 있습니다.\r\n\r\n      {1}:\r\n      비디오 분석은 AI(인공 지능)에 의해 지원됩니다.\r\n      어려운 장면에서 더 나은 결과를 얻는 경우가 많습니다.\r\n\r\n      {2}:\r\n      AI는 카메라의 기울기도 분석합니다.\r\n      귀찮은 원근감 효과가 감소됩니다." ,"속도","경계","팬","초","카메라 움직임 분석","주의: 더 높은 설정은 크게 증가한 렌더링 시간을 필요로 하며, 예외적인 경우에만 설정해야 합니다.","실험적","집중 수리","롤링-셔터 보정","해상도","미디어 내보내기","줌","반영","비디오 분석 중","부드러운 움직임","피사계열 보존","집중 수리 편집","폴더","수직 이동","줌","입력","맞춤 설정","파도","활성화","CMOS 센서","프리셋","극장 파동 제거하기","생략","기본","Y축","카메라 움직임을 부드럽게하거나 변경하지 않습니다","범위","본질적인 특성","Y축 평활화","주요 지점","범위","반도체 센서 이미지 왜곡 제거","부드러운 카메라 경로","분","물고기 눈 없음","이 기능은 {0} 활성화 후에만 사용할 수 있습니다.","최상의 손떨림 보정","닫기","카메라 움직임 부드럽게 하는 방법","다용도의","비디오 색 채우기","차트","출력","높이","이동","스캔 모드","중간 주파수 진동 제거","초점 거리","경사도","테스트 메뉴","극고주파수 진동 제거","교정","폴더 추가","시간","활성화/비활성화","롤","X축","매개변수","CMOS 왜곡 수정","확대","G-Force","가져오기","흔들림","CMOS 센서 분석하기","복제","예시","어안렌즈 제거","완료 중입니다... 이 작업은 몇 분 정도 걸릴 수 있습니다","솔리드","미디어 내보내기","수사전문뷰","기간","맞춤 설정","고주파 진동 제거","비디오","긴파 제거","편집","안정화를 제한할 수있는 줌인을 허용합니다","흔들림 제거","손떨림 보정","특수 사례 전용","원본 경로","균형","비활성화","출력 광학 장치","보정 강도.\r\n      1) 가장 빈번하게 발생하는 왜곡 제거.\r\n      2) 보다 드문 워블 왜곡 제거.\r\n      3) 젤로-또는 워블 왜곡 제거.","저주파 진동 제거","저장","{0}은(는) 무엇인가요?","카메라 렌즈의 광학 특성:\r\n      강력한 광각 렌즈의 경우 적절한 설정으로 곡선 모양을 제거하거나 복원하여 안정성을 향상시킵니다.\r\n\r\n      어안 렌즈 효과를 허용하거나 제거합니다.\r\n\r\n      이미지 가장자리의 비자연스러운 왜곡이나 돌출을 방지합니다." ,"이름","내보내기","스케일","\"{0}\"이(가) 비활성화됨","팬 샷 스무딩","다이나믹 스케일","재설정","Z-축 부드럽게하기","확인","카메라 광학","스케일","카메라 동적 유지","진동","사용 가능한 비디오 데이터 없음","CMOS 센서 이미지 왜곡을 줄이는 방법:\r\n      {0}:\r\n      가장 일반적으로 나타나는 왜곡을 극도로 빠르게 보정합니다.\r\n      카메라 움직임을 부드럽게 하는 것과만 함께 작동합니다.\r\n\r\n      {1}:\r\n      매우 귀찮은 푸딩과 같은 왜곡을 제거합니다.\r\n\r\n      {2}:\r\n      계산에 많은 비용이 드는 보정을 사용하여 파도 모양의 이미지 왜곡을 제거합니다." ,"제거","남은 시간","비디오 분석 중","CMOS 보정","보이지 않는 이미지 테두리"}; }
		//--------------------------------------------------------------------
		private static string[] CreateTextArray_zhtw() { return new string[]{"CMOS 對應","使用更強的放大功能，改善穩定性","寬度","捲動","隱藏","啟用穩定或執行所需的影片檔分析","避免邊框","取消","水平移位","X 軸平滑","新增預設值","糾正魚眼鏡頭曲線影像並拉直線條。","中止...這可能需要幾分鐘","匯入","顯示比例平滑","移除中波","{0}:\r\n      非常快速且非常強大的視頻分析，具有良好到非常好的結果。\r\n\r\n      {1}:\r\n      視頻分析由人工智慧（AI）支援。\r\n      對於複雜場景通常可以獲得更好的結果。\r\n\r\n      {2}:\r\n      AI還會分析相機的傾斜。\r\n      減少令人困擾的透視效果。" ,"速率","邊框","平移","秒","分析相機移動","注意：設定的值越高，就需要更長的\r\n      算圖時間，所以請在特殊情況下才設定。","實驗性","密集修復","滾動快門補償","解析度","匯出媒體","縮放","反射","視訊分析","平滑移動","保持魚眼","編輯密集修復","資料夾","垂直移位","縮放","開始","自訂","波浪","啟用","CMOS 感應器","預設項目","移除特長的波浪","隱藏","標準","Y軸","平滑相機移動或保持不變","範圍","內部屬性","Y 軸平滑","主點","範圍","移除惱人的 CMOS 感應器圖像失真","平滑像機路徑","分鐘復原儲存","沒有魚眼","此功能僅在{0}被啟用後可用。","最佳穩定狀態","關閉","平滑相機運動的方法","多功能","填滿視訊色彩","圖表","結束","高度","移位","掃描模式","移除中度頻率震動","焦距","傾斜","測試選單","移除超高頻振動","校正","新增資料夾","小時","啟用/停用","捲動","X 軸","參數","校正 CMOS 變形","放大","G 力","匯入","搖擺","分析 CMOS 感測器","仿製","範例","移除魚眼","完成中... 這可能需要幾分鐘時間","純色","匯出媒體","鑑識檢視方式","時間長度","自訂","移除高頻率震動","視訊","移除長波","編輯","允許較小的放大倍率，可能限制穩定效果","去除抖動","穩定處理","僅限特殊情況下使用","來源路徑","平衡","停用","輸出光學","校正的強度。\r\n      1) 移除最常發生的變形。\r\n      2) 移除比較罕見的搖擺變形。\r\n      3) 移除搖晃或搖擺變形。","移除低頻率震動","儲存","{0} 是什麼？","相機鏡頭的光學特性：\r\n      對於強大的廣角鏡頭，適當的設定可以改善穩定性，\r\n      通過移除或恢復曲線外觀。\r\n\r\n      允許或移除魚眼效果。\r\n\r\n      避免影像邊緣的不自然變形或突出物。" ,"名稱","匯出","縮放比例","\"{0}\" 已停用","平移拍攝平滑處理","動態縮放","重設","Z 軸平滑","確定","相機光學","縮放比例","相機持續移動","震動","沒有可用的視訊資料","減少CMOS感應器影像變形的方法：\r\n      {0}：\r\n      極快速地修正最常見的變形。\r\n      僅能與平滑相機運動結合使用。\r\n\r\n      {1}：\r\n      消除非常討厭的布丁狀變形。\r\n\r\n      {2}：\r\n      使用計算密集型的校正消除\r\n      波浪狀的影像變形。" ,"移除","剩餘時間","視訊分析","CMOS 校正","無可見圖像邊框"}; }
		//--------------------------------------------------------------------
		private static string[] CreateTextArray_zhcn() { return new string[]{"CMOS 图","通过使用更强的放大功能来改善稳定性","宽度","翻转","相机限制器","激活稳定或执行所需的视频文件分析","避免边缘","取消","水平移动","X 轴平滑","添加预设","纠正鱼眼镜头曲线影像并拉直线条。","中止...这可能需要几分钟","导入","缩放平滑","消除中波","{0}:\r\n      非常快速且非常强大的视频分析，具有良好到非常好的结果。\r\n      {1}:\r\n      视频分析由人工智能（AI）支持。\r\n      通常可以在复杂场景中获得更好的结果。\r\n\r\n      {2}:\r\n      AI还分析相机的倾斜情况。\r\n      减少令人不适的透视效果。" ,"帧率","边缘","摇镜头","秒","分析相机移动","注意：更高的设置要求更高\r\n      渲染时间，应仅在特殊情况下设置。","试验性","密集修复","滚动快门补偿","分辨率","导出媒体","缩放","反射","视频分析","平滑移动","保留鱼眼","编辑密集修复","文件夹","垂直移动","缩放","剪切开始位置","自定义","波","启用","CMOS传感器","预设","消除极长波","相机限制器","标准","Y轴","平滑相机移动或保持不变","范围","内在特性","Y 轴平滑","主要点","范围","消除扰人的 CMOS 传感器图像失真","平滑相机路径","分钟","無魚眼","此功能仅在{0}激活后可用。","最佳稳定","关闭","平滑相机运动的方法","多功能","自动填充颜色","图表","剪切结束位置","高度","移动","扫描模式","消除中频震动","焦距","倾斜","测试菜单","消除超高频振动","纠正","添加文件夹","小时","启用/禁用","翻转","X 轴","参数","纠正 CMOS 扭曲","放大","重力","导入","摆动","分析 CMOS 传感器","复制","示例","消除鱼眼","完成中... 这可能需要几分钟","固体","导出媒体","法证视图","时长","自定义","消除高频震动","视频","消除长波","编辑","允许较小的放大倍率，可能限制稳定效果","去除抖动","稳定","仅用于特殊情况","源路径","平衡","禁用","输出光学元件","纠正强度。\r\n      1) 消除发生最多的扭曲。\r\n      2) 消除较少见的摆动扭曲。\r\n      3) 消除变形或摆动扭曲。","消除低频震动","保存","{0} 是什么？","相机镜头的光学特性：\r\n      对于强大的广角镜头，适当的设置可以改善稳定性，\r\n      通过去除或恢复曲线外观。\r\n\r\n      允许或移除鱼眼效果。\r\n\r\n      避免图像边缘的不自然失真或突出。" ,"名称","导出","数值范围","\"{0}\" 已禁用","摇摄平滑","动态缩放","重置","Z 轴平滑","确定","相机光学元件","数值范围","保持相机动态","震动","无视频数据可用","减少CMOS传感器图像失真的方法：\r\n      {0}：\r\n      极快速地纠正最常见的失真。\r\n      仅在与相机运动平滑结合使用时起作用。\r\n\r\n      {1}：\r\n      消除非常恼人的布丁状失真。\r\n\r\n      {2}：\r\n      使用计算密集的校正消除波状图像失真。" ,"删除","剩余时间","视频分析","CMOS 校正","无可见图像边框"}; }
		//--------------------------------------------------------------------
		private static string[] CreateTextArray_tr() { return new string[]{"CMOS Haritası","Daha güçlü bir yakınlaştırma kullanarak stabilizeyi iyileştirir","Genişlik","Dönüş","Baskı","Stabilizasyonu etkinleştirin veya video dosyasının gerektirdiği analizi gerçekleştirin","Kenarlığı Önle","İptal","Yatay Kaydırma","X Ekseni Yumuşatma","Önayar Ekle","Fisheye optiğin eğimli görüntüsünü düzeltir ve çizgileri düzleştirir.","Durdurma... bu birkaç dakika sürebilir","İçe aktar","Yakınlaştırma Pürüzsüzleştirme","Orta Dalga Kaldır","{0}:\r\n      Çok hızlı ve çok sağlam video analizi, iyi ve çok iyi sonuçlarla.\r\n      {1}:\r\n      Video analizi yapay zeka (AI) tarafından desteklenmektedir.\r\n      Zor sahneler için genellikle daha iyi sonuçlar elde edilir.\r\n\r\n      {2}:\r\n      AI ayrıca kameranın eğimini analiz eder.\r\n      Rahatsız edici perspektif etkileri azaltılır." ,"Hız","Sınır","Tarama","Saniye","Video ve Fotoğrafları Analiz Et","Dikkat: Daha yüksek ayarlar, oldukça yüksek işleme sürelerine ihtiyaç duyar ve sadece istisnai durumlarda kullanılmalıdır.","Deneysel","Yoğun Onarım","Yuvarlanma Önleme","Çözünürlük","Medya Dışa Aktar","Yakınlaştır","Yansıt","Video analizi","Düzgün hareketler","Balık gözünü koru","Yoğun Onarımı Düzenle","Dosya","Dikey Kaydırma","Yakınlaştır","Giriş","Özelleştir","Dalga","Etkinleştir","CMOS Sensör","Ön Ayarlar","Çok Uzun Dalgaları Kaldır","Baskı","Standart","Y-Ekseni","Kamera hareketlerini yumuşat veya değiştirmeden bırak","Aralık","Özgün özellikler","Y-Eksen Düzleştirme","Ana Nokta","Aralık","Rahatsız edici CMOS sensör görüntü bozulmalarını kaldır","Kamera Yolu Düzleştirme","Dakika","Olta gözüksüz","Bu işlev, {0} etkinleştirildikten sonra kullanılabilir.","En iyi sabitleme","Kapat","Kamera hareketlerini yumuşatma yöntemleri","Çok yönlü","Renklendirme seçeneği","Grafik","Son","Yükseklik","Kaydırma","Tarama Modu","Orta Frekanslı Titremeyi Kaldır","Fokus Uzunluğu","Eğim","Test menüsü","Ultra Yüksek Frekanslı Titreşimi Kaldır","Doğrulama","Klasör ekle","Saatler","Etkinleştir/Devre Dışı Bırak","Dönüş","X Ekseni","Parametre","CMOS Bozulmalarını Düzelt","Yakınlaştır","G-Kuvveti","İçe aktar","Titreme","CMOS Sensörü Analiz Et","Yinele","Örnekler","Balık gözü çıkarma","Bitirme... bu birkaç dakika sürebilir","Solid","Medya Dışa Aktar","Adli Görünüm","Süre","Özelleştir","Yüksek Frekanslı Titreşimi Kaldır","Video","Uzun Dalgaları Kaldır","Düzenle","Daha az yakınlaşmaya izin verir, bu da stabilizasyonu sınırlayabilir","Sallantıyı Kaldır","Sabitlenme","Sadece istisnai durumlar için","Kaynak Yolu","Denge","Devre Dışı","Çıkış Optiği","Düzeltme yoğunluğu.\r\n      1) En sık görülen bozulmaların kaldırılması.\r\n      2) Daha nadir Wobble bozulmalarının kaldırılması.\r\n      3) Jello veya Wobble bozulmalarının kaldırılması.","Alçak Frekanslı Titremeyi Kaldır","Kaydet","{0} nedir?","Kamera lensinin optik özellikleri:\r\n      Güçlü geniş açılı lensler için uygun bir ayar, kavisli görünümü\r\n      kaldırarak veya geri yükleyerek stabilizasyonu iyileştirir.\r\n\r\n      Balık gözü etkilerine izin verir veya kaldırır.\r\n\r\n      Gör imizin kenarında doğal olmayan distorsiyon veya sıçrama çıkıntılarının önlenmesini sağlar." ,"Adı","Dışa aktar","Ölçek","\"{0}\" devre dışı","Pan hareketini yumuşat","Dynamic Ölçeklendirme","Sıfırla","Z-Eksen Pürüzsüzleştirme","TAMAM","Kamera Optiği","Ölçek","Kamerayı Dinamik Tut","Titreşimler","Video verileri mevcut değil","CMOS sensörü görüntü bozulmasını azaltma yöntemleri:\r\n      {0}:\r\n      En sık görülen bozulmaların son derece hızlı düzeltilmesi.\r\n      Yalnızca kamera hareketlerinin yumuşatılmasıyla birlikte çalışır.\r\n\r\n      {1}:\r\n      Çok rahatsız edici puding benzeri bozulmaları ortadan kaldırır.\r\n\r\n      {2}:\r\n      Bilgisayar yoğun bir düzeltme kullanarak dalgalı görüntü bozulmalarını ortadan kaldırır." ,"Kaldır","Kalan süre","Video analizi","CMOS Düzeltme","Görünmez kenarlık"}; }
		//--------------------------------------------------------------------
		private static string[] CreateTextArray_ru() { return new string[]{"Карта CMOS","Улучшает стабилизацию с помощью более сильного увеличения","Ширина","Вращение","Подавление","Активировать стабилизацию или выполнить необходимый анализ видеофайла","Избежать границы","Отмена","Горизонтальное смещение","Сглаживание по оси X","Добавить предустановку","Корректирует искаженное изображение рыбьего глаза и выпрямляет линии.","Прерывание... это может занять несколько минут","Импорт","Сглаживание масштабирования","Удалить средние волны","{0}:\r\n      Очень быстрый и надежный анализ видео с хорошими до очень хорошими результатами.\r\n\r\n      {1}:\r\n      Анализ видео поддерживается искусственным интеллектом (ИИ).\r\n      Часто достигаются лучшие результаты для сложных сцен.\r\n\r\n      {2}:\r\n      ИИ также анализирует наклон камеры.\r\n      Мешающие перспективные эффекты уменьшаются." ,"Скорость","Граница","Панорама","Секунды","Анализ движения камеры","Внимание: Более высокие настройки требуют значительно большего времени обработки и должны устанавливаться только в исключительных случаях.","Экспериментальный","Интенсивный ремонт","Компенсация эффекта \"Роллинг-шаттер\"","Разрешение","Экспорт медиа","Зум","Отразить","Анализ видео","Плавные движения","Сохранить эффект рыбьего глаза","Редактирование интенсивного ремонта","Папка","Вертикальный сдвиг","Зум","Вход","Настроить","Волны","Включить","CMOS-сенсор","Пресеты","Удалить экстремально длинные волны","Подавление","Стандартный","Ось Y","Сгладить движения камеры или оставить их без изменений","Диапазон","Внутренние свойства","Сглаживание оси Y","Главная точка","Диапазон","Устранение нежелательных искажений изображения от CMOS-сенсора","Сгладить траекторию камеры","Минуты","Без рыбий глаз","Эта функция доступна только после активации {0}.","Лучшая стабилизация","Закрыть","Методы сглаживания движений камеры","Универсальный","Автоматическая заливка цветом","Диаграмма","Конец","Высота","Сдвиг","Режим сканирования","Удалить среднюю вибрацию частоты","Фокусное расстояние","Наклон","Тестовое меню","Удалить вибрацию с очень высокой частотой","Исправление","Добавить папку","Часы","Включить/Выключить","Вращение","Ось X","Параметр","Исправление искажений CMOS","Приблизить","Сила G","Импорт","Вибрация","Анализировать CMOS-сенсор","Репликация","Примеры","Убрать \"рыбий глаз\"","Завершение... это может занять несколько минут","Сплошной","Экспорт медиа","Судебный просмотр","Продолжительность","Настроить","Удалить высокочастотные вибрации","Видео","Удалить длинные волны","Редактировать","Позволяет уменьшить масштабирование, что может ограничить стабилизацию","Удалить дрожание","Стабилизация","Только для исключительных случаев","Исходный путь","Баланс","Отключить","Оптическая система вывода","Интенсивность коррекции.\r\n      1) Удаление наиболее часто возникающих искажений.\r\n      2) Удаление более редких искажений Wobble.\r\n      3) Удаление искажений Jello- или Wobble.","Удалить низкочастотную вибрацию","Сохранить","Что такое {0}?","Оптические свойства объектива камеры:\r\n      Для сильных широкоугольных объективов подходящая настройка улучшает стабилизацию,\r\n      удаляя или восстанавливая изогнутый вид.\r\n\r\n      Позволяет использовать или удалять эффекты рыбьего глаза.\r\n\r\n      Предотвращает неприродные искажения на краю изображения или выпуклости, возникающие при перемещении." ,"Имя","Экспорт","Масштаб","\"{0}\" отключено","Сглаживание панорамы","Динамическое масштабирование","Сбросить","Сглаживание оси Z","Ok","Оптика камеры","Масштаб","Сохранить динамичность камеры","Вибрации","Нет доступных видеоданных","Методы уменьшения искажений изображения от CMOS-сенсора:\r\n      {0}:\r\n      Крайне быстрая коррекция наиболее распространенных искажений.\r\n      Работает только в сочетании с сглаживанием движений камеры.\r\n\r\n      {1}:\r\n      Устраняет очень раздражающие искажения в виде пудинга.\r\n\r\n      {2}:\r\n      Устраняет волнистые искажения изображения с использованием вычислительно интенсивной коррекции." ,"Удалить","Оставшееся время","Анализ видео","Коррекция CMOS","Без границы"}; }
		//--------------------------------------------------------------------
		private static string[] CreateTextArray_sv() { return new string[]{"CMOS-karta","Förbättrar stabiliseringen genom att använda en kraftigare zoom-in","Bredd","Rotera","Undertryck","Aktivera stabilisering eller utför nödvändig analys av videofilen","Undvik kant","Avbryt","Horisontell förskjutning","X-axeljämnhet","Lägg till förinställning","Korrigerar krökt bild från fiskögaobjektiv och rätar upp linjer.","Avbryter... detta kan ta några minuter","Importera","Zoomjämnhet","Ta bort medelvågor","{0}:\r\n      Extremt snabb och mycket robust videoanalys med bra till mycket bra resultat.\r\n\r\n      {1}:\r\n      Videanalysen stöds av AI (artificiell intelligens).\r\n      Bättre resultat uppnås ofta för svåra scener.\r\n\r\n      {2}:\r\n      AI-analyserar även kamerans lutning.\r\n      Störande perspektiveffekter minskas." ,"Hastighet","Gräns","Panorera","Sekunder","Analys av kamerarörelse","Observera: Högare inställningar kräver avsevärt längre renderingstider och bör endast användas i exceptionella fall.","Experimentell","Intensiv Reparation","Rolling-Shutter-kompensation","Upplösning","Exportera media","Zooma","Reflektera","Videoanalys","Jämna rörelser","Behåll fisheye","Redigera intensiv reparation","Mapp","Vertikal förskjutning","Zooma","In","Anpassa","Vågor","Aktivera","CMOS-sensor","Förinställningar","Ta bort extremt långa vågor","Undertryck","Standard","Y-axel","Släta kamerarörelser eller lämna dem oförändrade","Område","Intrinsiska egenskaper","Y-axeljämnhet","Principalpunkt","Område","Avlägsna störande CMOS-sensorbildsförvrängningar","Utjämna kamerabanan","Minuter","Utan fiskeöga","Denna funktion är endast tillgänglig efter att {0} har aktiverats.","Bästa stabilisering","Stäng","Metoder för att släta ut kamerarörelser","Mångsidig","Färgfyllning för video","Diagram","Ut","Höjd","Förskjutning","Scan-läge","Ta bort medelfrekvent vibration","Brännvidd","Snedställning","Testmeny","Ta bort ultrahögfrekvent vibration","Korrigering","Lägg till mapp","Timmar","Aktivera/Inaktivera","Rotera","X-axel","Parameter","Korrigera CMOS-förvrängningar","Zooma in","G-kraft","Importera","Wobble","Analys av CMOS-sensor","Replikera","Exempel","Ta bort fisheye","Avslutar... detta kan ta några minuter","Solid","Exportera media","Forensisk vy","Varaktighet","Anpassa","Ta bort högfrekvent vibration","Video","Ta bort långa vågor","Redigera","Tillåter mindre zoom-in, vilket kan begränsa stabiliseringen","Ta bort gungning","Stabilisering","Endast för exceptionella fall","Källsökväg","Balancer","Inaktivera","Utgående optik","Intensitet av korrigeringen.\r\n      1) Borttagning av de vanligaste förvrängningarna.\r\n      2) Borttagning av ovanligare Wobble-förvrängningar.\r\n      3) Borttagning av Jello- eller Wobble-förvrängningar.","Ta bort lågfrekvent vibration","Spara","Vad är {0}?","Optiska egenskaper hos kameraobjektivet:\r\n\r\n      För starka vidvinkelobjektiv förbättrar en lämplig inställning stabiliseringen\r\n      genom att ta bort eller återställa den böjda utseendet.\r\n\r\n      Tillåter eller tar bort fisheye-effekter.\r\n\r\n      Onaturlig distorsion vid bildens kant eller hoppande utbuktningar förhindras." ,"Namn","Exportera","Skala","\"{0}\" är inaktiverad","Jämn panoreringsrörelse","Dynamisk skalning","Återställ","Z-axeljämnhet","OK","Kameraoptik","Skala","Behåll dynamik i kameran","Vibrationer","Ingen videodata tillgänglig","Metoder för att minska bildförvrängning i CMOS-sensorn:\r\n\r\n      {0}:\r\n      Extremt snabb korrigering av de vanligast förekommande förvrängningarna.\r\n      Fungerar endast i kombination med jämnare kamerarörelser.\r\n\r\n      {1}:\r\n      Eliminerar mycket irriterande puddingliknande förvrängningar.\r\n\r\n      {2}:\r\n      Eliminera vågiga bildförvrängningar med hjälp av en beräkningsintensiv korrigering." ,"Ta bort","Återstående tid","Videoanalys","CMOS-korrigering","Ingen kant"}; }
		//--------------------------------------------------------------------
		private static string[] CreateTextArray_no() { return new string[]{"CMOS-kart","Forbedrer stabiliseringen ved å bruke en kraftigere zoom-in","Bredde","Rulle","Undertrykk","Aktiver stabilisering eller utfør nødvendig analyse av videofilen","Unngå kant","Avbryt","Horisontal forskyvning","X-akse glatting","Legg til forhåndsinnstilling","Korriger buet bilde fra fiskeøyeoptikk og rett opp linjer.","Avbryter... dette kan ta noen minutter","Import","Zoom glatting","Fjern middels store bølger","{0}:\r\n      Ekstremt rask og svært robust videoanalyse med gode til meget gode resultater.\r\n\r\n      {1}:\r\n      Videoanalyse støttes av AI (kunstig intelligens).\r\n      Bedre resultater oppnås ofte for vanskelige scener.\r\n\r\n      {2}:\r\n      AI analyserer også kameraets helling.\r\n      Forstyrrende perspektiveffekter reduseres." ,"Hastighet","Grense","Panorer","Sekunder","Analyser kamerabevegelse","Merk: Høyere innstillinger krever betydelig lengre rendertid og bør kun brukes i eksepsjonelle tilfeller.","Eksperimentell","Intensiv Reparasjon","Rolling-Shutter-kompensasjon","Oppløsning","Eksporter medier","Zoom","Speile","Videoanalyse","Smidige bevegelser","Behold fisheye","Rediger intensiv reparasjon","Mappe","Vertikal forskyvning","Zoom","Inn","Tilpass","Bølger","Aktiver","CMOS-sensor","Forhåndsinnstillinger","Fjern ekstremt lange bølger","Undertrykk","Standard","Y-akse","Glatte kamerabevegelser eller la dem være uendret","Område","Intrinsiske egenskaper","Y-akse glatting","Hovedpunkt","Område","Fjern forstyrrende CMOS-sensor bildeforvrengninger","Glatte kamerabane","Minutter","Uten fisheye","Denne funksjonen er bare tilgjengelig etter at {0} er blitt aktivert.","Beste stabilisering","Lukk","Metoder for å glatte ut kamerabevegelser","Allsidig","Video fargefylling","Diagram","Ut","Høyde","Flytt","Skannemodus","Fjern mediumfrekvent vibrasjon","Brennvidde","Helning","Testmeny","Fjern ultrahøyfrekvent vibrasjon","Korreksjon","Legg til mappe","Timer","Aktiver/Deaktiver","Rulle","X-akse","Parameter","Korriger CMOS-forvrengninger","Zoom inn","G-kraft","Import","Vingle","Analyser CMOS-sensoren","Repliser","Eksempler","Fjern fisheye","Fullfører... dette kan ta noen minutter","Solid","Eksporter medier","Retsmedisinsk visning","Varighet","Tilpass","Fjern høyfrekvent vibrasjon","Video","Fjern lange bølger","Rediger","Tillater mindre zoom-in, noe som kan begrense stabiliseringen","Fjern vobling","Stabilisering","Kun for eksepsjonelle tilfeller","Kildebane","Balanse","Deaktiver","Utgangs optikk","Intensiteten av korreksjonen.\r\n      1) Fjerning av de vanligste forvrengningene.\r\n      2) Fjerning av sjeldnere Wobble-forvrengninger.\r\n      3) Fjerning av Jello- eller Wobble-forvrengninger.","Fjern lavfrekvent vibrasjon","Lagre","Hva er {0}?","Optiske egenskaper hos kameraobjektivet:\r\n\r\n      For sterke vidvinkelobjektiver forbedrer en passende innstilling stabiliseringen\r\n      ved å fjerne eller gjenopprette det krumme utseendet.\r\n\r\n      Tillater eller fjerner fisheye-effekter.\r\n\r\n      Unaturlig forvrengning i bildets kant eller hoppende utbuktninger forhindres." ,"Navn","Eksporter","Skaler","\"{0}\" er deaktivert","Glatt panoreringsbevegelse","Dynamisk skala","Tilbakestill","Z-akse glatting","OK","Kameraoptikk","Skaler","Behold kameraets dynamikk","Vibrasjoner","Ingen videodata tilgjengelig","Metoder for å redusere bildeforvrengning i CMOS-sensoren:\r\n\r\n      {0}:\r\n      Ekstremt rask korreksjon av de vanligste forekommende forvrengningene.\r\n      Fungerer bare i kombinasjon med jevning av kamerabevegelser.\r\n\r\n      {1}:\r\n      Fjerner svært irriterende puddinglignende forvrengninger.\r\n\r\n      {2}:\r\n      Fjern bølgete bildeforvrengninger ved hjelp av en beregningsintensiv korreksjon." ,"Fjern","Gjenværende tid","Videoanalyse","CMOS-korreksjon","Ingen kant"}; }
		//--------------------------------------------------------------------
		private static string[] CreateTextArray_da() { return new string[]{"CMOS-kort","Forbedrer stabiliseringen ved at bruge et kraftigere zoom-ind","Bredde","Rulle","Undertryk","Aktivér stabilisering eller udfør den nødvendige analyse af videofilen","Undgå kant","Annuller","Horisontal forskydning","X-akse udjævning","Tilføj forudindstilling","Korrigerer buet billede fra fiskeøjeoptik og retter linjer ud.","Afbryder... dette kan tage et par minutter","Import","Zoomudjævning","Fjern mellemstore bølger","{0}:\r\n      Ekstremt hurtig og meget robust videoanalyse med gode til meget gode resultater.\r\n\r\n      {1}:\r\n      Videoanalyse understøttes af AI (kunstig intelligens).\r\n      Bedre resultater opnås ofte for vanskelige scener.\r\n\r\n      {2}:\r\n      AI analyserer også kameraets vipning.\r\n      Forstyrrende perspektiveffekter reduceres." ,"Hastighed","Grænse","Panorering","Sekunder","Analysér kamerabevægelse","Bemærk: Højere indstillinger kræver markant længere rendertider og bør kun indstilles i ekstraordinære tilfælde.","Eksperimentel","Intensiv Reparation","Rolling-Shutter-kompensation","Opløsning","Eksporter medier","Zoom","Spejling","Videoanalyse","Glidende bevægelser","Bevar fisheye","Rediger intensiv reparation","Mappe","Vertikal forskydning","Zoom","I","Tilpas","Bølger","Aktiver","CMOS-sensor","Forudindstillinger","Fjern ekstremt lange bølger","Undertryk","Standard","Y-akse","Jævn kamerabevægelser eller lad dem forblive uændrede","Område","Intrinsiske egenskaber","Y-akse udjævning","Principalpunkt","Område","Fjern forstyrrende CMOS-sensor billedforvrængninger","Glat kamerabane","Minutter","Uden fiskeøje","Denne funktion er kun tilgængelig, efter at {0} er blevet aktiveret.","Bedste stabilisering","Luk","Metoder til at jævne kamerabevægelserne","Alsidig","Video farveudfyldning","Diagram","Ud","Højde","Flytning","Scan-tilstand","Fjern mediumfrekvent vibration","Fokallængde","Vippe","Testmenu","Fjern ultrahøjfrekvent vibration","Korrektion","Tilføj mappe","Timer","Aktivér/Deaktivér","Rulle","X-akse","Parameter","Korriger CMOS-forvrængninger","Zoom ind","G-kraft","Import","Vippe","Analysér CMOS-sensor","Replikér","Eksempler","Fjern fisheye","Afslutter... dette kan tage et par minutter","Massiv","Eksporter medier","Retsmedicinsk visning","Varighed","Tilpas","Fjern højfrekvent vibration","Video","Fjern lange bølger","Rediger","Tillader mindre zoom-ind, hvilket kan begrænse stabiliseringen","Fjern vrikken","Stabilisering","Kun til ekstraordinære tilfælde","Kilde sti","Balancere","Deaktiver","Udgangs optik","Intensitet af korrektionen.\r\n      1) Fjernelse af de mest almindelige forvrængninger.\r\n      2) Fjernelse af sjældnere Wobble-forvrængninger.\r\n      3) Fjernelse af Jello- eller Wobble-forvrængninger.","Fjern lavfrekvent vibration","Gem","Hvad er {0}?","Optiske egenskaber ved kameraobjektivet:\r\n\r\n      For kraftige vidvinkelobjektiver forbedrer en passende indstilling stabiliseringen\r\n      ved at fjerne eller genskabe det buede udseende.\r\n\r\n      Tillader eller fjerner fiskeøje-effekter.\r\n\r\n      Unaturlig forvrængning i billedets kant eller hoppende bule forhindres." ,"Navn","Eksportér","Skalér","\"{0}\" er deaktiveret","Udjævn panorering","Dynamisk skala","Nulstil","Z-akse udjævning","OK","Kameraoptik","Skalér","Bevar kameraets dynamik","Vibrationer","Ingen videodata tilgængelig","Metoder til reduktion af billedforvrængning i CMOS-sensoren:\r\n\r\n      {0}:\r\n      Ekstremt hurtig korrektion af de mest almindelige forekommende forvrængninger.\r\n      Virker kun i kombination med udjævning af kamerabevægelser.\r\n\r\n      {1}:\r\n      Fjerner meget irriterende puddinglignende forvrængninger.\r\n\r\n      {2}:\r\n      Fjern bølget billedforvrængning ved hjælp af en beregningsintensiv korrektion." ,"Fjern","Resterende tid","Videoanalyse","CMOS-korrektion","Ingen kant"}; }
		//--------------------------------------------------------------------
		private static string[] CreateTextArray_fi() { return new string[]{"CMOS-kartta","Parantaa vakautusta käyttämällä vahvempaa zoomausta","Leveys","Kiertyä","Tukahduta","Aktivoi vakautus tai suorita tarvittava analyysi videotiedostolle","Vältä reuna","Peruuta","Vaakasuuntainen siirtymä","Tasaa X-akseli","Lisää esiasetus","Korjaa kaareutunut kuva kalansilmäobjektiivilla ja suoristaa viivat.","Keskeyttää... tämä saattaa kestää muutaman minuutin","Tuonti","Tasaa zoomaus","Poista keskikokoiset aallot","{0}:\r\n      Erittäin nopea ja erittäin kestävä videon analysointi hyvillä ja erittäin hyvillä tuloksilla.\r\n\r\n      {1}:\r\n      Videon analysointia tukee tekoäly (artificial intelligence).\r\n      Parempia tuloksia saadaan usein vaikeissa kohtauksissa.\r\n\r\n      {2}:\r\n      Tekoäly analysoi myös kameran kallistumista.\r\n      Häiritseviä perspektiivivaikutuksia vähennetään." ,"Nopeus","Reunus","Liikuta","Sekunnit","Analysoida kameran liikettä","Huomio: Korkeammat asetukset vaativat huomattavasti pidemmän renderöintiajan ja tulisi asettaa vain poikkeustapauksissa.","Kokeellinen","Intensiivinen korjaus","Rolling-Shutter-korjaus","Tarkkuus","Vie media","Zoomaa","Heijastaa","Videoidentifiointi","Tasaiset liikkeet","Säilytä kalansilmä","Muokkaa intensiivistä korjausta","Kansio","Pystysuuntainen siirtymä","Zoomaa","Sisään","Mukauta","Aallot","Ota käyttöön","CMOS-kenno","Esiasetukset","Poista äärimmäisen pitkät aallot","Tukahduta","Standardi","Y-akseli","Tasaa kameran liikkeet tai jätä ne muuttumattomiksi","Väli","Ominaisominaisuudet","Tasaa Y-akseli","Principaalipiste","Väli","Poista häiritsevät CMOS-kenno kuvavääristymät","Tasaa kameran polkua","Minuutit","Ilman kalansilmää","Tämä toiminto on käytettävissä vasta sen jälkeen, kun {0} on aktivoitu.","Paras vakautus","Sulje","Menetelmät kameran liikkeiden tasoittamiseen","Monipuolinen","Videovärin täyttö","Kaavio","Ulos","Korkeus","Siirto","Skannausmuoto","Poista keskitaajuinen värinä","Polttopiste","Kallistus","Testivalikko","Poista ultrakorkeataajuinen värinä","Korjaus","Lisää kansio","Tunnit","Ota käyttöön/Poista käytöstä","Kiertyä","X-akseli","Parametri","Korjaa CMOS-vääristymät","Zoomaa sisään","G-voima","Tuonti","Heilahdus","Analysoida CMOS-anturia","Toista","Esimerkkejä","Poista kalansilmä","Viimeistelee... tämä saattaa kestää muutaman minuutin","Yhtenäinen","Vie media","Oikeuslääketieteellinen näkymä","Kesto","Mukauta","Poista korkeataajuinen värinä","Video","Poista pitkät aallot","Muokkaa","Sallii vähemmän zoomausta, mikä voi rajoittaa vakautusta","Poista heilunta","Stabilointi","Vain poikkeustapauksissa","Lähdetiedoston polku","Tasapaino","Poista käytöstä","Tulosteoptiikka","Korjauksen voimakkuus.\r\n      1) Poista useimmin esiintyvät vääristymät.\r\n      2) Poista harvinaisemmat Wobble-vääristymät.\r\n      3) Poista Jello- tai Wobble-vääristymät.","Poista matalataajuinen värinä","Tallenna","Mikä on {0}?","Kameran linssin optiset ominaisuudet:\r\n\r\n      Vahvoille laajakulmaobjektiiveille sopiva asetus parantaa vakautusta\r\n      poistamalla tai palauttamalla kaarevan ulkonäön.\r\n\r\n      Sallii tai poistaa kalansilmäefektejä.\r\n\r\n      Epäluonnolliset vääristymät kuvan reunassa tai pomppivat pullistumat estetään." ,"Nimi","Vie","Skaalaus","\"{0}\" on poistettu käytöstä","Tasaa panorointiliike","Dynaaminen skaalaus","Nollaa","Tasaa Z-akseli","OK","Kameran optiikka","Skaalaus","Säilytä kameran dynamiikka","Värinät","Ei saatavilla olevaa videodataa","Menetelmiä CMOS-kennon kuvavääristymien vähentämiseksi:\r\n\r\n      {0}:\r\n      Erittäin nopea korjaus yleisimpiin vääristymiin.\r\n      Toimii vain yhdistettynä kameran liikkeen tasoittamiseen.\r\n\r\n      {1}:\r\n      Poistaa hyvin ärsyttävät puddingmaiset vääristymät.\r\n\r\n      {2}:\r\n      Poista aaltoilevat kuvavääristymät laskentatehoa vaativalla korjauksella." ,"Poista","Jäljellä oleva aika","Videoidentifiointi","CMOS-korjaus","Ei reunaa"}; }
		//--------------------------------------------------------------------
		private static string[] CreateTextArray_NULL() { string[] textArray = new string[132]; for(int i = 0; i < 132; i++) textArray[i] = string.Format("?{0}?", i); return textArray;
    }
    
    //--------------------------------------------------------------------
    private static string[] TextArray
		{
			// The property has no setter, so the array is filled only here. The private field is
			// otherwise only given its initial null.
			get
			{
				// Lazy build: the first read of any public property runs CreateTextArray and
				// stores the result. The field is never reset, so a change of system language
				// later in the same process does not change the texts. Every builder returns a new
				// non-null array, so once the field is set, later reads skip the build.
				if(mTextArray == null) mTextArray = CreateTextArray();
				// Returns the shared array itself, not a copy. It is private, and the getters
				// below only read from it; none of them writes into it.
				return mTextArray;
			}
		}

    //----------------------------------------------------------------------
    public static string Title_CmosMap_2CEE4400CA4147299D5F22D3749E1841 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 0]; } }
    /// <summary>
    /// Slot 1 is the tooltip saying a stronger zoom-in improves stabilization. Slot 99 holds the
    /// opposite text, about allowing less zoom-in, which can limit stabilization.
    /// </summary>
    public static string ToolTip_StabilizePlus_0710C60044764AF0AF5A7CA1D1422736 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 1]; } }
    /// <summary>
    /// Slot 2, "Width" in English and "Breite" in German. Like every getter, it triggers the
    /// one-time table build if it is the first text read, and the language stays fixed from then
    /// on.
    /// </summary>
    public static string Standard_Width_8FE7470209F04F5A89B1FB76BC0BB2EC { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 2]; } }
    /// <summary>
    /// Slot 3 holds "Roll". Slot 77 has the same word in both the English and German tables
    /// ("Rollen"), so the two properties return equal strings but can still be translated
    /// separately.
    /// </summary>
    public static string Title_Roll_04CA2A0569324DE1AF728DEFAEC6DE05 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 3]; } }
    /// <summary>
    /// Slot 4 is "Suppress" in English and "Cam-Limiter" in German. Slot 44 has the same text in
    /// both tables, and changing one slot in a table leaves the other unchanged.
    /// </summary>
    public static string Title_Suppress_95C2EB058FC9474DB94931CCB274B1EE { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 4]; } }
    /// <summary>
    /// Slot 5 is a full-sentence tooltip about turning on stabilization or running the needed
    /// analysis of the video file. It has no placeholders, so it can be shown exactly as returned.
    /// </summary>
    public static string ToolTip_ActivateStabilization_1B748406F3B74041866F484B60487C5A { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 5]; } }
    /// <summary>
    /// Slot 6 returns "Avoid Border" from the English table and "Rand vermeiden" from the German
    /// one. Only the slot number decides which text comes back.
    /// </summary>
    public static string Button_QualityBalance_3D16920651A643D0A37568D85B4A0224 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 6]; } }
    /// <summary>
    /// Slot 7 holds "Cancel". With the NULL table, which is chosen only when the language and
    /// country codes are both empty, this returns the marker "?7?" instead.
    /// </summary>
    public static string Button_Cancel_689B830B3168400789A26FCD30F786E5 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 7]; } }
    /// <summary>
    /// Slot 8, "Horizontal Shift". Slot 35 holds "Vertical Shift" and slot 66 the plain "Shift",
    /// all three kept as separate texts.
    /// </summary>
    public static string Title_HorizontalShift_EE21410EBDBC4E399BBF55FBD3FF651C { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 8]; } }
    /// <summary>
    /// Slot 9, "X-Axis Smoothing". Its Y and Z counterparts sit at slots 50 and 119, not next to
    /// it, so the slot order does not group texts by axis.
    /// </summary>
    public static string Button_XRotationSmoothing_269C9B112BBB45998464B9C82423AE79 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[ 9]; } }
    /// <summary>
    /// Slot 10 is "Add Preset" in English but "Neue Vorlage" in German. Slot 42 holds the plural
    /// "Presets" as a separate text.
    /// </summary>
    public static string Button_AddPreset_89887E18AA7B425391BB8981080EDF91 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[10]; } }
    /// <summary>
    /// Slot 11 is the fisheye-correction tooltip. Slot 88 holds the shorter "Remove Fisheye" and
    /// slot 56 "Without Fisheye".
    /// </summary>
    public static string ToolTip_Defish_9065B71A411E4A788F43C850440D4F4E { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[11]; } }
    /// <summary>
    /// Slot 12 is the abort progress message ending in "this may take a few minutes". German uses
    /// "Abbrechen" here and also at slot 7, even though English separates Cancel from Abort.
    /// </summary>
    public static string Status_Aborting_8BE2101BA9804C32982A3D1189CD28AC { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[12]; } }
    /// <summary>
    /// Slot 13, "Import". Slot 83 returns the same word in both English and German, so both getters
    /// give equal strings in those tables.
    /// </summary>
    public static string Standard_Import_E3FB4723298D4C608E8A914F39861D92 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[13]; } }
    /// <summary>
    /// Slot 14, "Zoom Smoothing". The other smoothing labels are at slots 9, 50 and 119 for the X,
    /// Y and Z axes and at slot 116 for pan shots.
    /// </summary>
    public static string Button_ZoomSmoothing_608D7B2337AB4E509A9373355D26E08D { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[14]; } }
    /// <summary>
    /// Slot 15, "Remove Medium Waves". The rest of the wave-removal set is at slot 43 for extremely
    /// long waves and slot 97 for long waves.
    /// </summary>
    public static string Checkbox_RemoveMediumWaves_81376E26556246BEB16DA45CE1635DC9 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[15]; } }
    /// <summary>
    /// Slot 16 is a composite format string with placeholders {0}, {1} and {2}, each followed by a
    /// colon and an indented paragraph. Passing it to String.Format with fewer than three arguments
    /// throws FormatException. The NULL table's "?16?" has no placeholders and comes back
    /// unchanged.
    /// </summary>
    public static string ToolTip_MethodsSmoothingCameraDetails_FE80EF267E0C473B9B26B4B266BDFA30 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[16]; } }
    /// <summary>
    /// Slot 17, "Rate" in English and German. This short label varies widely in length between
    /// tables; for example, the Italian one holds "Percentuale".
    /// </summary>
    public static string Status_Rate_1E374B277DB2444DAB1D7D603B22F9A1 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[17]; } }
    /// <summary>
    /// Slot 18, "Border" ("Rand" in German). Slots 6 and 131 hold the longer "Avoid Border" and "No
    /// Border".
    /// </summary>
    public static string Standard_Border_CA9F5629F9244B89B25522DD172C1F99 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[18]; } }
    /// <summary>
    /// Slot 19, "Pan" in English and "Schwenk" in German. Slot 116 holds "Pan Shot Smoothing".
    /// </summary>
    public static string Title_Pan_E1C7A92965364421A463C01EC3C25A79 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[19]; } }
    /// <summary>
    /// Slot 20, "Seconds". Together with slot 55 "Minutes" and slot 75 "Hours", it gives three
    /// time-unit words, each returned as a bare word with no number.
    /// </summary>
    public static string Standard_Seconds_C718CD2A854F43A689D0C847F44950FF { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[20]; } }
    /// <summary>
    /// Slot 21, "Analyze Camera Movement". Slot 85 holds the matching "Analyze CMOS Sensor".
    /// </summary>
    public static string Status_AnalyzeCameraMovements_6785D12AC84D47A4AD55023ACCA0498A { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[21]; } }
    /// <summary>
    /// Slot 22 warns that higher settings raise rendering time. The English text is a single line,
    /// but the traditional and simplified Chinese tables break it with \r\n and indentation, so it
    /// may come back as several lines.
    /// </summary>
    public static string Title_IntensiveRepairNote_D08BA82BB56A4093A2CED83AEB8A2952 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[22]; } }
    /// <summary>
    /// Slot 23, "Experimental" ("Experimentell" in German). After the first read, repeated reads
    /// cost only an index into the cached array.
    /// </summary>
    public static string Standard_Experimental_BE516E2C01914DF28F4BE30F56277800 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[23]; } }
    /// <summary>
    /// Slot 24, "Intensive Repair". Slot 33 holds "Edit Intensive Repair" and slot 22 the warning
    /// about higher settings.
    /// </summary>
    public static string Title_IntensiveRepair_64E0172F633644409A71FF118CC3128E { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[24]; } }
    /// <summary>
    /// Slot 25, "Rolling-Shutter Compensation". German uses "Rolling-Shutter Korrektur" here, so
    /// the same idea is worded differently from table to table.
    /// </summary>
    public static string Checkbox_RollingShutterCompenstation_74388330C9674E2A99FAA16E540A5440 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[25]; } }
    /// <summary>
    /// Slot 26, "Resolution" ("Auflösung" in German), alongside "Width" at slot 2 and "Height" at
    /// slot 65.
    /// </summary>
    public static string Standard_Resolution_0A42003AF8CC4661A4DF75D606C6F79D { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[26]; } }
    /// <summary>
    /// Slot 27, "Export Media". Slot 91 holds identical text in both English and German, and slot
    /// 113 holds the shorter "Export".
    /// </summary>
    public static string Status_ExportMedia_3B622E3FB8734652BFFB2BAFD69EACDA { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[27]; } }
    /// <summary>
    /// Slot 28, "Zoom". Slot 36 returns the same word in English and German, and slot 81 holds the
    /// form "Zoom-In".
    /// </summary>
    public static string Checkbox_Zoom_B5D79342C831414782D9B9017549EA85 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[28]; } }
    /// <summary>
    /// Slot 29, "Reflect" in English and "Spiegeln" in German. Slots 86 "Replicate" and 90 "Solid"
    /// are further one-word entries whose properties share the same Combobox prefix.
    /// </summary>
    public static string Combobox_Reflect_F5996D432D684876BA2470DE22CFD2F4 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[29]; } }
    /// <summary>
    /// Slot 30, "Video analyzing". Slot 129 has identical text in English and German, and editing
    /// one slot in a table does not change the other.
    /// </summary>
    public static string Title_VideoAnalyzing_E5224847DA5A48ECA30B1EC4632B065B { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[30]; } }
    /// <summary>
    /// Slot 31, "Smooth movements". The longer tooltip about smoothing camera movements or leaving
    /// them unchanged is at slot 47.
    /// </summary>
    public static string Button_SmoothMovements_0055B94832154A0182A6EB11D70A0424 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[31]; } }
    /// <summary>
    /// Slot 32, "Retain fisheye" ("Fischauge beibehalten" in German). Slot 88 holds "Remove
    /// Fisheye" and slot 56 "Without Fisheye".
    /// </summary>
    public static string Button_KeepFisheye_3BF8DF4D823B4D418A908A502D0B9998 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[32]; } }
    /// <summary>
    /// Slot 33, "Edit Intensive Repair". It is stored as one whole text instead of being built from
    /// slot 98 "Edit" and slot 24 "Intensive Repair", so a table can put the words in its own
    /// order; German gives "Intensive Reparatur bearbeiten".
    /// </summary>
    public static string Title_EditIntensiveRepair_D52DDC4E3DD6458DAE7CA74BE18FB9B1 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[33]; } }
    /// <summary>
    /// Slot 34, "Folder" ("Ordner" in German). Slot 74 holds "Add Folder".
    /// </summary>
    public static string Status_Folder_F10E4751974C49B2A8B89C7C1120799A { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[34]; } }
    /// <summary>
    /// Slot 35, "Vertical Shift" ("Vertikale Verschiebung" in German), the counterpart of slot 8.
    /// </summary>
    public static string Title_VerticalShift_BC5A4552696E44C4BFA5DA1F274A42DE { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[35]; } }
    /// <summary>
    /// Slot 36 is a second "Zoom" entry. Because it has its own slot, a table can word it
    /// differently from slot 28 without affecting that one.
    /// </summary>
    public static string Title_Zoom_7A594752595D4339B835D362727EC3A7 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[36]; } }
    /// <summary>
    /// Slot 37 is "In" in English and "Startposition" in German. The matching end text is at slot
    /// 64.
    /// </summary>
    public static string Status_CutIn_21D24A5643A749AA8D99F25D0490445B { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[37]; } }
    /// <summary>
    /// Slot 38, "Customize" ("Anpassen" in German). Slot 94 returns the same word in both tables.
    /// </summary>
    public static string Button_Customize_EF366A573ABF4B7D92A7AD56324DA219 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[38]; } }
    /// <summary>
    /// Slot 39, "Waves", the general word for the wave-removal entries at slots 15, 43 and 97.
    /// </summary>
    public static string Standard_Waves_A5306B595A18435AB069D5D46CBD4E50 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[39]; } }
    /// <summary>
    /// Slot 40, "Enable". Slot 105 holds "Disable" and slot 76 the combined "Enable/Disable".
    /// </summary>
    public static string Standard_Enable_570F74594A184DEEA0DBB8E11722CA0B { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[40]; } }
    /// <summary>
    /// Slot 41, "CMOS Sensor". The other CMOS texts are at slots 0, 53, 80, 85 and 130.
    /// </summary>
    public static string Title_CmosSensor_9C94C85A6EC143C2B67E972E03958341 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[41]; } }
    /// <summary>
    /// Slot 42, "Presets" in English and "Vorlagen" in German, the plural of the noun at slot 10.
    /// </summary>
    public static string Standard_Presets_F8BF455BCDED4B7A925DF6C37B4186E7 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[42]; } }
    /// <summary>
    /// Slot 43, "Remove Extreme Long Waves". With the NULL table this getter returns "?43?".
    /// </summary>
    public static string Checkbox_RemoveExtremLongWaves_B454725B6D6C4595B6C6E263F5AA1656 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[43]; } }
    /// <summary>
    /// Slot 44 is a second "Suppress" entry, with the same text as slot 4 in both English and
    /// German.
    /// </summary>
    public static string Checkbox_Suppress_5FBBE75C74144493830E713F7AE76575 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[44]; } }
    /// <summary>
    /// Slot 45, "Standard". Spanish and Dutch translate it ("Estándar", "Standaard") while German
    /// keeps "Standard".
    /// </summary>
    public static string Standard_Standard_AB85AE5EDEC5493DABE94B3D32F938A7 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[45]; } }
    /// <summary>
    /// Slot 46, "Y-Axis", and slot 78 holds "X-Axis". There is no plain Z-axis label; only slot 119
    /// names the Z axis.
    /// </summary>
    public static string Standard_YAxis_5595A75F0C464CF984AD5299BF081A09 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[46]; } }
    /// <summary>
    /// Slot 47 is the tooltip about smoothing camera movements or leaving them unchanged. It is a
    /// plain sentence with no placeholders.
    /// </summary>
    public static string ToolTip_SwitchSmoothCameraMovements_AA5FF263890F49F88FB230C28B1B945E { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[47]; } }
    /// <summary>
    /// Slot 48, "Range" ("Bereich" in German). Slot 52 returns the same word in both tables.
    /// </summary>
    public static string Status_Range_2B65AA649A0C40B78336AC0E73AB6C3E { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[48]; } }
    /// <summary>
    /// Slot 49, "Intrinsic properties". The related lens terms are slot 51 "Principal Point" and
    /// slot 69 "Focal Length".
    /// </summary>
    public static string Title_IntrinsicProperties_233F7F66D1614D6A87774368ED2A6BB0 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[49]; } }
    /// <summary>
    /// Slot 50, "Y-Axis Smoothing" ("Y-Achse Glättung" in German).
    /// </summary>
    public static string Button_YRotationSmoothing_6FEAC76931074535995F9B53FFECF1DA { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[50]; } }
    /// <summary>
    /// Slot 51, "Principal Point" in English and "Hauptpunkt" in German.
    /// </summary>
    public static string Standard_PrincipalPoint_E811C969D35448A1BE6CD5D116379E5B { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[51]; } }
    /// <summary>
    /// Slot 52 is a second "Range" entry; with the NULL table it returns "?52?" rather than
    /// matching slot 48.
    /// </summary>
    public static string Standard_Range_F2815D6D5BC14CF6A42808DADEDFBBEB { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[52]; } }
    /// <summary>
    /// Slot 53 is the tooltip about removing disturbing CMOS sensor image distortions.
    /// </summary>
    public static string ToolTip_RemoveCMOSdistortions_F1EE786D7C2A4DB080EA9AD7A8FACD1D { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[53]; } }
    /// <summary>
    /// Slot 54, "Smooth Camera Path" in English and "Kamerapfad glätten" in German.
    /// </summary>
    public static string Checkbox_SmoothCameraPath_9595DC6EE02043EEA289210D4839490A { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[54]; } }
    /// <summary>
    /// Slot 55, "Minutes", the middle one of the three time units.
    /// </summary>
    public static string Standard_Minutes_C09C9A72463E4725A42FA55CE5E27C67 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[55]; } }
    /// <summary>
    /// Slot 56, "Without Fisheye" ("Ohne Fischauge" in German).
    /// </summary>
    public static string Checkbox_NoFisheye_6F59ED73CF7B4862B9076EE85759EBB5 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[56]; } }
    /// <summary>
    /// Slot 57 has one placeholder, {0}. Formatting it with one argument, for example "X", gives
    /// "This function is only available after X has been activated." The German text puts {0} in a
    /// different part of the sentence, so it has to stay a format string.
    /// </summary>
    public static string Dialog_AppActivationRequired_16CEA77484434524B2082695712868F8 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[57]; } }
    /// <summary>
    /// Slot 58, "Best Stabilization" in English and "Beste Stabilisierung" in German.
    /// </summary>
    public static string Combobox_DynCrop_ABF88E76122C463BBE3234970F1DCF99 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[58]; } }
    /// <summary>
    /// Slot 59, "Close". Together with "OK" at 120, "Cancel" at 7 and "Save" at 109, it makes up
    /// the short dialog words.
    /// </summary>
    public static string Standard_Close_E68A467D7E834CF7A9E93CDC59550438 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[59]; } }
		/// <summary>
		/// Slot 60 is the short heading about methods for smoothing camera movements. Slot 16 holds
		/// the detailed text with three placeholders.
		/// </summary>
		public static string ToolTip_MethodsSmoothingCamera_7A37CA7DFA8B4D498F11C3404E2BB20E { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[60]; } }
    /// <summary>
    /// Slot 61, "Versatile" in English and "Vielseitig" in German.
    /// </summary>
    public static string Standard_Versatile_DFD7187F76854C68A04B634D560E72A7 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[61]; } }
    /// <summary>
    /// Slot 62, "Video Color Filling". The German wording, "Mit Kantenfarben auffüllen", is longer.
    /// </summary>
    public static string Checkbox_VideoColorFilling_5A69C87F44C4446DBE6270397B1D2B0F { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[62]; } }
    /// <summary>
    /// Slot 63, "Chart" ("Diagramm" in German).
    /// </summary>
    public static string Standard_Chart_BD1F8D8046B24EB3B77A2401347B9A8B { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[63]; } }
    /// <summary>
    /// Slot 64 is "Out" in English and "Endposition" in German, the counterpart of slot 37.
    /// </summary>
    public static string Status_CutOut_788B2384E756456480D5579D4236E5EA { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[64]; } }
    /// <summary>
    /// Slot 65, "Height" ("Höhe" in German).
    /// </summary>
    public static string Standard_Height_F44153868A3342BC90B0EB645802AA5C { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[65]; } }
    /// <summary>
    /// Slot 66, "Shift", the bare word behind the horizontal and vertical labels.
    /// </summary>
    public static string Title_Shift_9BCC6B86A2934C9EBA524EF184349BDF { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[66]; } }
    /// <summary>
    /// Slot 67, "Scan Mode". German keeps the English words here.
    /// </summary>
    public static string Status_ScanMode_6169F786FA38415BAC004A4D65A5F3D6 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[67]; } }
    /// <summary>
    /// Slot 68, "Remove Medium Frequency Vibration". The vibration set sits at slots 108 low, 68
    /// medium, 95 high and 72 ultra-high, not in frequency order.
    /// </summary>
    public static string Checkbox_RemoveMediumVibrationFrequency_8AEC808AE4994237A855B01128F8B74F { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[68]; } }
    /// <summary>
    /// Slot 69, "Focal Length" ("Brennweite" in German).
    /// </summary>
    public static string Standard_FocalLength_37C11E90461F41C1B432603B99CE61F9 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[69]; } }
    /// <summary>
    /// Slot 70, "Tilt" in English and "Neigung" in German.
    /// </summary>
    public static string Title_Tilt_ABCD67947D974589B8D685CE67E629C2 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[70]; } }
    /// <summary>
    /// Slot 71, "Test menu" ("Test Menü" in German).
    /// </summary>
    public static string Button_TestMenu_F16DB19434E941F991B3D63803456008 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[71]; } }
    /// <summary>
    /// Slot 72, "Remove Ultra-high Frequency Vibration", the highest band of the vibration set.
    /// </summary>
    public static string Checkbox_RemoveUltraHighVibrationFrequency_0837A59519C449C6B7C3B93E79E1D938 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[72]; } }
    /// <summary>
    /// Slot 73, "Correction" ("Korrektur" in German).
    /// </summary>
    public static string Title_Correction_98741896A37F424991AB3F8539656F1C { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[73]; } }
    /// <summary>
    /// Slot 74, "Add Folder" in English and "Neuer Ordner" in German.
    /// </summary>
    public static string Button_AddFolder_5711DB96B4E241B1898C65EC4FFE4EB6 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[74]; } }
    /// <summary>
    /// Slot 75, "Hours", the largest of the three time units.
    /// </summary>
    public static string Standard_Hours_721F3497ADE44A7AB3523B88CE4054CD { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[75]; } }
    /// <summary>
    /// Slot 76, "Enable/Disable", stored as one text; German writes it as "Ein-/Ausschalten".
    /// </summary>
    public static string Standard_EnableDisable_13A2E398E08C4B71B7DA16312CFBBD05 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[76]; } }
    /// <summary>
    /// Slot 77 is a second "Roll" entry, the same text as slot 3 in English and German.
    /// </summary>
    public static string Checkbox_Roll_35A20A9A223540C5A880B24E2C8B321B { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[77]; } }
    /// <summary>
    /// Slot 78, "X-Axis" ("X-Achse" in German).
    /// </summary>
    public static string Standard_XAxis_FE28FB9ECC8D46438983A03A3ADB51AC { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[78]; } }
    /// <summary>
    /// Slot 79, "Parameter", the same word in English and German.
    /// </summary>
    public static string Standard_Parameter_27C394A11E8844B79AD0297DA5FE3B18 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[79]; } }
    /// <summary>
    /// Slot 80, "Correct CMOS Distortions" in English and "CMOS-Verzerrungen korrigieren" in
    /// German.
    /// </summary>
    public static string Status_CorrectCmosDistortions_4C1AEBA836074D4585F3CEAB192B4E01 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[80]; } }
    /// <summary>
    /// Slot 81, "Zoom-In", kept unchanged in the German table.
    /// </summary>
    public static string Title_ZoomIn_12AC34AB92A045C9A78A4E29863FC554 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[81]; } }
    /// <summary>
    /// Slot 82, "G-Force" in English and "Beschleunigung" in German.
    /// </summary>
    public static string Title_GForce_6267B0AC8F654E4EB4ABDC8C404E2E48 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[82]; } }
    /// <summary>
    /// Slot 83 is a second "Import" entry, the same as slot 13 in English and German.
    /// </summary>
    public static string Button_Import_57387BADF2DD4596BE871E4055A315D4 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[83]; } }
    /// <summary>
    /// Slot 84, "Wobble" ("Wobbeln" in German). Slot 100 holds "Remove wobble".
    /// </summary>
    public static string Standard_Wobble_70A03EB0A1CE4B8D90AED709FA494814 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[84]; } }
    /// <summary>
    /// Slot 85, "Analyze CMOS Sensor", the counterpart of slot 21.
    /// </summary>
    public static string Status_AnalyzeCmosSensor_9B6B2AB34DA5432B83671CAC20ECAC19 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[85]; } }
    /// <summary>
    /// Slot 86, "Replicate" in English and "Wiederholen" in German.
    /// </summary>
    public static string Combobox_Replicate_8A92CCB4AEB54B5092A3753160B35BF9 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[86]; } }
    /// <summary>
    /// Slot 87, "Examples" ("Beispiele" in German).
    /// </summary>
    public static string Standard_Examples_75E9BFB5FBFC4A30A71E6583B10A3993 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[87]; } }
    /// <summary>
    /// Slot 88, "Remove Fisheye" ("Fischauge entfernen" in German).
    /// </summary>
    public static string Button_Defish_30A5D9B9CF5047B89138768B81D84CBD { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[88]; } }
    /// <summary>
    /// Slot 89, the finishing progress message, which ends with the same warning about a few
    /// minutes as slot 12.
    /// </summary>
    public static string Status_Finishing_DA26BDBA1184489298F4CB0875F4C02A { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[89]; } }
    /// <summary>
    /// Slot 90, "Solid" in English and "Solide" in German.
    /// </summary>
    public static string Combobox_Solid_8D8650BDBA644688A6DE9E6B52DBB250 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[90]; } }
    /// <summary>
    /// Slot 91 is a second "Export Media" entry, the same text as slot 27 in English and German.
    /// </summary>
    public static string Title_ExportMedia_727B66BDE3A840EDBB4D7055384B8828 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[91]; } }
    /// <summary>
    /// Slot 92, "Forensic View" ("Forensische Ansicht" in German).
    /// </summary>
    public static string Combobox_ForensicView_3FAA28C44B574B5595422CEE228F65D5 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[92]; } }
    /// <summary>
    /// Slot 93, "Duration" in English and "Laufzeit" in German.
    /// </summary>
    public static string Status_Duration_C9E927C6141C4D2EAE29EC1E5A431888 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[93]; } }
    /// <summary>
    /// Slot 94 is a second "Customize" entry, equal to slot 38 in English and German.
    /// </summary>
    public static string Standard_Customize_B9022DC6CE2045FFA2FD9DFCA9E997E5 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[94]; } }
    /// <summary>
    /// Slot 95, "Remove High Frequency Vibration", the band between medium (68) and ultra-high
    /// (72).
    /// </summary>
    public static string Checkbox_RemoveHighVibrationFrequency_88D537C9803F4F2EBD4DEE52ED6A2D53 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[95]; } }
    /// <summary>
    /// Slot 96, "Video", the same word in English and German.
    /// </summary>
    public static string Status_Video_60FC82C9018647CDABE68F0E2D490F1B { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[96]; } }
    /// <summary>
    /// Slot 97, "Remove Long Waves" ("Lange Wellen entfernen" in German).
    /// </summary>
    public static string Checkbox_RemoveLongWaves_82551DCA62D74C9D91E1FDA062E77AF0 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[97]; } }
    /// <summary>
    /// Slot 98, "Edit" in English and "Bearbeiten" in German.
    /// </summary>
    public static string Standard_Edit_9D5240CA945349F498AD61DBC982FB23 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[98]; } }
    /// <summary>
    /// Slot 99 is the tooltip saying that less zoom-in is allowed, which can limit stabilization;
    /// it is the counterpart of slot 1.
    /// </summary>
    public static string ToolTip_StabilizeMinus_497B92D04B984C87A7BD03AEDD1E0BBA { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[99]; } }
    /// <summary>
    /// Slot 100, "Remove wobble" ("Wobbeln entfernen" in German).
    /// </summary>
    public static string Button_RemoveWobble_1B8FA6D108CF4AE39FE907EC29D22717 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[100]; } }
    /// <summary>
    /// Slot 101, "Stabilization" ("Stabilisierung" in German).
    /// </summary>
    public static string Title_Stabilization_7B0B18D5AE2B48BE8AE916A6E78CED7E { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[101]; } }
    /// <summary>
    /// Slot 102, "Only For Exceptional Cases" in English and "Nur für Ausnahmefälle" in German.
    /// </summary>
    public static string Title_ExceptionalCases_56B4A5D69BEA481E9B164A5483A7F1D4 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[102]; } }
    /// <summary>
    /// Slot 103, "Source Path" ("Quellpfad" in German).
    /// </summary>
    public static string Standard_SourcePath_864554D982ED43E29C9E59A50A1622C5 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[103]; } }
    /// <summary>
    /// Slot 104, "Balance" in English and "Ausgleichen" in German.
    /// </summary>
    public static string Standard_MotionBalance_3A18A8D929FA42B1AC9816AD2B9517A1 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[104]; } }
    /// <summary>
    /// Slot 105, "Disable", the counterpart of "Enable" at slot 40.
    /// </summary>
    public static string Standard_Disable_D1B663DADED04C148425AA50BB7462B6 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[105]; } }
    /// <summary>
    /// Slot 106, "Output Optics". Slot 121 holds "Camera Optics".
    /// </summary>
    public static string Title_OutputOptics_FCF9E2DA6811405CBBB2509203064E3D { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[106]; } }
    /// <summary>
    /// Slot 107 is a multi-line text. Its items 1) to 3) are literal characters, not placeholders,
    /// and it contains no braces, so String.Format with no arguments would return it unchanged.
    /// </summary>
    public static string ToolTip_RSStarIntensity_1DD940DD8FFE4F2488FC42B8054D6D08 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[107]; } }
    /// <summary>
    /// Slot 108, "Remove Low Frequency Vibration", the lowest band of the vibration set.
    /// </summary>
    public static string Checkbox_RemoveLowVibrationFrequency_2D6FE1DE68E9478CB1CE35198BCDD736 { [System.Diagnostics.DebuggerStepThrough] get { return TextArray[108]; } }
    /// <summary>
    /// Slot 109, "Save" ("Speichern" in German).
    /// </summary>
    public static string Button_Save_37A3CBE1C41D4EE59F6C52672EEE1FFC { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[109]; } }
    /// <summary>
    /// Slot 110, "What is {0}?". One argument fills the placeholder; for example, "Wobble" gives
    /// "What is Wobble?". The Japanese and Korean tables put {0} at the start, so this text cannot
    /// be built by joining fixed pieces.
    /// </summary>
    public static string Standard_WhatIs_FC801DE4E1A94050B0CEF8C18AA68A4F { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[110]; } }
    /// <summary>
    /// Slot 111 is the multi-line lens tooltip. Its lines are separated by \r\n followed by six
    /// spaces, and it has no placeholders.
    /// </summary>
    public static string ToolTip_CameraIntrinsicMenuDetails_81863CE5413640FDAD41C450FA49FBF6 { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[111]; } }
    /// <summary>
    /// Slot 112, "Name", the same word in English and German.
    /// </summary>
    public static string Status_Name_74E685E5FD30470B8B4C37CFDF601CBD { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[112]; } }
    /// <summary>
    /// Slot 113, "Export", the short form next to "Export Media" at slots 27 and 91.
    /// </summary>
    public static string Button_Export_6E4052E756AA415390AE1AF55B51C69B { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[113]; } }
    /// <summary>
    /// Slot 114, "Scale" ("Skalierung" in German). Slot 122 returns the same word in both tables.
    /// </summary>
    public static string Standard_Scale_979AC8E85E5C4A3C9F3CA3A2B8AA8838 { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[114]; } }
    /// <summary>
    /// Slot 115 wraps its one placeholder in literal double quotes. For example, formatting with
    /// "CMOS Correction" gives "\"CMOS Correction\" is disabled". Only {0} is a format item; the
    /// escaped quotes are ordinary characters.
    /// </summary>
    public static string Status_CompensationChartDisabled_B94080EAD9964FF4823A1BAAD8A09489 { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[115]; } }
    /// <summary>
    /// Slot 116, "Pan Shot Smoothing" in English and "Kameraschwenk glätten" in German.
    /// </summary>
    public static string Button_PanShotSmoothing_0EF5FCEA2CAF40F9A16512FE618E93C2 { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[116]; } }
    /// <summary>
    /// Slot 117, "Dynamic Scale" ("Dynamische Skalierung" in German).
    /// </summary>
    public static string Button_DynamicScale_E23332EC380E48F0BE30776D8FE542F7 { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[117]; } }
    /// <summary>
    /// Slot 118, "Reset" in English and "Zurücksetzen" in German.
    /// </summary>
    public static string Button_Reset_5DDB5FEC11E04AB8BD74050B37563C86 { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[118]; } }
    /// <summary>
    /// Slot 119, "Z-Axis Smoothing", the only text that names the Z axis.
    /// </summary>
    public static string Button_ZRotationSmoothing_3A984FEDE0634B3AAD3D3D94BB02C9BF { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[119]; } }
    /// <summary>
    /// Slot 120 is "OK" in English, "Ok" in the German and Spanish tables and translated in others,
    /// so its exact spelling depends on the chosen table.
    /// </summary>
    public static string Button_OK_86600CEF9A984B30BC1B0126BE826387 { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[120]; } }
    /// <summary>
    /// Slot 121, "Camera Optics" ("Kameraoptik" in German).
    /// </summary>
    public static string Title_CameraOptics_80E1ECEFA7274D87BE2794FDF458088A { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[121]; } }
    /// <summary>
    /// Slot 122 is a second "Scale" entry, equal to slot 114 in English and German.
    /// </summary>
    public static string Status_ViewScale_D80633F2FEEA4A28A9B3A559689B9630 { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[122]; } }
    /// <summary>
    /// Slot 123, "Keep Camera Dynamic" in English and "Kamera-Dynamik erhalten" in German.
    /// </summary>
    public static string Checkbox_DynamicCamera_F1D2ECF47B7C4B759A927DDCC85A26F5 { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[123]; } }
    /// <summary>
    /// Slot 124, "Vibrations", the general word for the vibration-removal entries.
    /// </summary>
    public static string Standard_Vibrations_D43817F6B1A6429BAA912F72D18D9E7D { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[124]; } }
    /// <summary>
    /// Slot 125 is "No Video Data Available". The German text begins in lower case ("keine
    /// Videodaten vorhanden"), so capitalization differs between tables.
    /// </summary>
    public static string Status_EmtryCompensationChart_FA3E73F74314460AB2E2FE851EE334BE { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[125]; } }
    /// <summary>
    /// Slot 126 has three placeholders, {0}, {1} and {2}, each naming a correction method. Like
    /// slot 16, it needs three format arguments, and fewer throw FormatException.
    /// </summary>
    public static string ToolTip_RollingShutterMenuDetails_7C2875F744704F28950299C9903DB0FE { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[126]; } }
    /// <summary>
    /// Slot 127, "Remove" ("Entfernen" in German).
    /// </summary>
    public static string Button_Remove_6F2D16F80F5F420CB35B0BDFA5141B78 { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[127]; } }
    /// <summary>
    /// Slot 128, "Remaining time" in English and "Verbleibende Zeit" in German.
    /// </summary>
    public static string Status_RemainingTime_26BE07F9EC80487997C2DFC962FCA645 { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[128]; } }
    /// <summary>
    /// Slot 129 is a second "Video analyzing" entry, equal to slot 30 in English and German.
    /// </summary>
    public static string Status_VideoAnalyzing_BDEC8EF99B7C4C53A760944491AE002B { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[129]; } }
    /// <summary>
    /// Slot 130, "CMOS Correction" ("CMOS-Korrektur" in German).
    /// </summary>
    public static string Title_CmosCorrection_97DC3CFB1CCF4BDE94B1BC1BF6D39D13 { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[130]; } }
    /// <summary>
    /// Slot 131 is the last and highest index, "No Border" in English. Every table needs at least
    /// 132 entries or this getter throws IndexOutOfRangeException, which matches the loop bound of
    /// 132 in the NULL table.
    /// </summary>
    public static string Combobox_Suppress_74EC8FFB5F6F41C394043E6B3886E714 { [System.Diagnostics.DebuggerStepThrough]get { return TextArray[131]; } }
  }
}
