namespace melveLia.MercalliUI
{
    /// <summary>
    /// Every public property reads one slot of a single string array chosen once by user-interface
    /// language and country. A property's index must equal that text's position in every
    /// CreateTextArray_* method and be below the length of the placeholder set.
    /// </summary>
    public static partial class Localize
    {
        //
        // methods


        #region - Input text as autoreplace output text by [Menu] + [Language] + [Update All]

        #region - pt-BR

        /// <summary>
        /// Brazilian Portuguese set, reached only by pt+BR. It differs from the "pt" set in wording
        /// such as "Salvar" against "Guardar" and "câmera" against "câmara".
        /// </summary>
        private static string[] CreateTextArray_ptbr()
        {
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
            return s;
        }

        #endregion

        #endregion

    } // class
} // namespace
