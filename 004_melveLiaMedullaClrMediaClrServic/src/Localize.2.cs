namespace melveLia.MedullaClr.MediaClr.Service {

    public static partial class Localize {

        /// <summary>
        /// Brazilian Portuguese set, used only for "pt" together with "BR". Some entries remain in
        /// English.
        /// </summary>
        private static System.String[] CreateTextArray_ptbr () {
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
    }
}
