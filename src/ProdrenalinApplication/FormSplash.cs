using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ProdrenalinApplication
{

    public partial class FormProdrenalin : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        private static readonly Guid ToolWindowID_FrameView = new Guid("37283B80-72F6-4491-AE4C-23895695EF01");

        /// <summary>
        /// Глобальный класс текстов приложения
        /// </summary>
        private class TextLocalizer : melveLia.MedullaClr.ITextLocalizerClr
        {
            /// <summary>
            /// Словарь id -> string
            /// </summary>
            public Dictionary<Guid, string> Text = new Dictionary<Guid, string>();

            /// <summary>
            /// Наличие текста по идексу
            /// </summary>
            /// <param name="id"></param>
            /// <returns></returns>
            public bool Contains(Guid id)
            {
                // GetText indexes the dictionary directly, so callers test with this first.
                return Text.ContainsKey(id);
            }

            /// <summary>
            /// Текст по id
            /// </summary>
            /// <param name="id"></param>
            /// <returns></returns>
            public string GetText(Guid id)
            {
                // Throws KeyNotFoundException for an id that was never added.
                return Text[id];
            }

            /// <summary>
            /// Все идентефикаторы текстов
            /// </summary>
            public Guid[] IDs
            {
                get
                {
                    // Returns a snapshot: texts added later do not appear in an array already
                    // returned.
                    Guid[] id = new Guid[Text.Keys.Count];
                    Text.Keys.CopyTo(id, 0);
                    return id;
                }
            }

            /// <summary>
            /// Добавить текст в словарь
            /// </summary>
            /// <param name="id"></param>
            /// <param name="text"></param>
            internal void Add(string id, string text)
            {
                // The string is parsed by the Guid constructor, so a badly formed id throws
                // FormatException. An id that is already present throws ArgumentException from
                // Dictionary.Add.
                Text.Add(new Guid(id), text);
            }
        }

        /// <summary>
        /// Свойства приложения
        /// </summary>
        private enum AppPropID
        {
            Default = 0,
            Device = 1
        }

        /// <summary>
        /// Оверлэи
        /// </summary>
        private enum OverlayControlType : int
        {
            None = 0,             // Не нужен
            NoMedia = 1,
            AnalyzeRequiredFirst = 2,
            NeedReAnalyze = 3
        }
    }

    /// <summary>
    /// Формочка заставки
    /// </summary>
    public class FormSplash : System.Windows.Forms.Form
    {
        /// <summary>
        /// Фрейм формочки
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath FramePath = null;

        /// <summary>
        /// Логотип
        /// </summary>
        private Image ImageMelveLia = null;

        /// <summary>
        /// Иконка приложения
        /// </summary>
        private Image ImageApp = null;

        /// <summary>
        /// Паддинг для иконки приложения
        /// </summary>
        private Padding ImageAppPadding;

        /// <summary>
        /// Создать формочку
        /// </summary>
        /// <param name="appImage">Иконка приложения</param>
        /// <param name="appImagePadding">Оступы иконки приложения</param>
        public FormSplash(Image appImage, Padding appImagePadding)
        {
            // Init sets the styles, size and logo. ImageApp must be non-null by the first paint,
            // because PaintBasics reads its size.
            Init();

            this.ImageApp = appImage;
            this.ImageAppPadding = appImagePadding;
        }

        /// <summary>
        /// Установка формы
        /// </summary>
        private void Init()
        {
            // UserPaint with AllPaintingInWmPaint has the form skip background erasing and paint
            // in WM_PAINT, which reduces flicker. That suits drawing the whole splash in
            // OnPaintBackground.
            SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);

            InitializeComponent();

            // PaintBasics needs both this logo and the app image.
            ImageMelveLia = Properties.Resources.melveLia_Logo_256;
        }

        /// <summary>
        /// Создание скруглённого прямоугольника.
        /// </summary>
        /// <param name="bounds"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        private static System.Drawing.Drawing2D.GraphicsPath CreateRoundRectanglePath(Rectangle bounds, int radius)
        {
            // Shrinks by one pixel so the right and bottom edges fall inside the bounds. On a 640
            // by 500 client the right edge lies at x = 639.
            bounds.Width -= 1;
            bounds.Height -= 1;
            System.Drawing.Drawing2D.GraphicsPath roundedRect = new System.Drawing.Drawing2D.GraphicsPath();
            // The radius is used as the size of the arc's bounding box, so 21 gives a 21 by 21 box
            // per corner. The corners are added clockwise from the top-left, with start angles
            // 180, 270, 0 and 90.
            roundedRect.AddArc(bounds.Left, bounds.Top, radius, radius, 180, 90);
            roundedRect.AddLine(bounds.Left + radius, bounds.Top, bounds.Right - radius, bounds.Top);
            roundedRect.AddArc(bounds.Right - radius, bounds.Top, radius, radius, 270, 90);
            roundedRect.AddLine(bounds.Right, bounds.Top + radius, bounds.Right, bounds.Bottom - radius);
            roundedRect.AddArc(bounds.Right - radius, bounds.Bottom - radius, radius, radius, 0, 90);
            roundedRect.AddLine(bounds.Right - radius, bounds.Bottom, bounds.Left + radius, bounds.Bottom);
            roundedRect.AddArc(bounds.Left, bounds.Bottom - radius, radius, radius, 90, 90);
            roundedRect.AddLine(bounds.Left, bounds.Bottom - radius, bounds.Left, bounds.Top + radius);
            // Closes the figure from the last line back to the first arc.
            roundedRect.CloseFigure();
            return roundedRect;
        }

        /// <summary>
        /// Получить строку билда приложения.
        /// </summary>
        /// <returns></returns>
        private static string GetConfigurationText()
        {
            // Reads the first configuration attribute of the entry assembly. The empty string
            // returned when there is none makes PaintExtraText draw nothing.
            object[] attributes = MainAssembly.GetCustomAttributes(typeof(System.Reflection.AssemblyConfigurationAttribute), false);
            if (attributes.Length == 0)
            {
                return "";
            }
            else
            {
                return ((System.Reflection.AssemblyConfigurationAttribute)attributes[0]).Configuration;
            }
        }

        /// <summary>
        /// Отрисовка заставки.
        /// </summary>
        /// <param name="e"></param>
        private void PaintBasics(PaintEventArgs e)
        {
            // Выполняем отрисовку текста.
            using (Font copyrightStd = new Font(FontFamily.GenericSansSerif, Font.SizeInPoints * 1.1f))
            {
                // Константы.
                int topOffsetStd = -50 + ImageAppPadding.Top;
                int bottomOffsetStd = -4 + ImageAppPadding.Bottom;
                int copyrightHeightStd = (int)copyrightStd.GetHeight(e.Graphics);

                Rectangle clientRect = ClientRectangle;

                Image imageMelveLia = ImageMelveLia;
                Image imageApp = ImageApp;

                float melveliaWidth = imageMelveLia.Width;
                float melveliaHeight = imageMelveLia.Height;
                float appWidth = imageApp.Width;
                float appHeight = imageApp.Height;

                // The aspects are kept so that widths can be recomputed from the scaled heights
                // below.
                float melveliaAspect = melveliaWidth / melveliaHeight;
                float appAspect = appWidth / appHeight;

                // Определяем множитель для масштабирования (если превышаем высоту формы, масштабируем).
                if (melveliaHeight + appHeight + ImageAppPadding.Vertical > (clientRect.Height - topOffsetStd - copyrightHeightStd - bottomOffsetStd))
                {
                    float scaler = (clientRect.Height - topOffsetStd - copyrightHeightStd - bottomOffsetStd) / (melveliaHeight + appHeight + ImageAppPadding.Vertical);
                    melveliaHeight *= scaler;
                    appHeight *= scaler;
                }

                // Производим простое масштабирование по ширине, если требуется.
                if (melveliaWidth > clientRect.Width)
                {
                    // Width fitting scales only the height. The width follows from the aspect
                    // ratio further down. Example: an 800 px wide logo on a 640 px client keeps
                    // 0.8 of its height.
                    melveliaHeight *= clientRect.Width / melveliaWidth;
                }
                if (appWidth + ImageAppPadding.Horizontal > clientRect.Width)
                {
                    // The app image plus its horizontal padding must fit the client width.
                    appHeight *= clientRect.Width / (appWidth + ImageAppPadding.Horizontal);
                }

                // Вычисляем для изображения значения в зависимости от скейлера.
                float totalHeight = melveliaHeight + appHeight + copyrightHeightStd;
                // Widths are rebuilt from the final heights, so each image keeps its aspect ratio.
                melveliaWidth = melveliaHeight * melveliaAspect;
                appWidth = appHeight * appAspect;

                // Рассчитывем край для изображений.
                float top = clientRect.Top + (clientRect.Height - totalHeight) / 2;
                // The logo's top is the top of the block, centred vertically using the summed
                // heights.
                float melveliaTop = top;
                // The app image starts at the logo bottom plus topOffsetStd, which overlaps the
                // logo by 50 px minus the top padding.
                float appTop = melveliaTop + melveliaHeight + topOffsetStd;
                // Both images are centred horizontally, each by its own width.
                float melveliaLeft = clientRect.Left + (clientRect.Width - melveliaWidth) / 2;
                float appLeft = clientRect.Left + (clientRect.Width - appWidth) / 2;

                // Выполняем отрисовку изображений.
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                // The app image is drawn first, so the logo lies on top where they overlap.
                e.Graphics.DrawImage(imageApp, appLeft, appTop, appWidth, appHeight);
                e.Graphics.DrawImage(imageMelveLia, melveliaLeft, melveliaTop, melveliaWidth, melveliaHeight);

                // Выполняем отрисовку копирайта.
                Version appVersion = MainAssembly.GetName().Version;
                string appCopyright = "";
                object[] attributes = MainAssembly.GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);
                if (attributes.Length != 0)
                {
                    appCopyright = ((System.Reflection.AssemblyCopyrightAttribute)attributes[0]).Copyright;
                }

                String copyright = string.Format("V {0}.{1}.{2} -- {3}", appVersion.Major, appVersion.Minor, appVersion.Build, appCopyright);
                SizeF copyrightSize = e.Graphics.MeasureString(copyright, copyrightStd);
                // Right-aligns the text with the right edge of the app image.
                float copyrightLeft = appLeft + appWidth - copyrightSize.Width;
                // Measured from the app image bottom: −4 px plus the bottom padding.
                float copyrightTop = appTop + appHeight + bottomOffsetStd;
                // Gray text under silver text offset by 0.05 px gives a slight shadow.
                e.Graphics.DrawString(copyright, copyrightStd, Brushes.DimGray, copyrightLeft - 0.05f, copyrightTop);
                e.Graphics.DrawString(copyright, copyrightStd, Brushes.Silver, copyrightLeft, copyrightTop);
            }
        }

        /// <summary>
        /// Отрисовка заставки.
        /// </summary>
        /// <param name="e"></param>
        /// <param name="txt"></param>
        private void PaintExtraText(PaintEventArgs e, string txt)
        {
            // В случае не пустого текста рисуем его.
            if (!string.IsNullOrEmpty(txt))
            {
                // The font is four times the form's font size.
                using (Font fontTxtStd = new Font(FontFamily.GenericSansSerif, (Font.SizeInPoints * 4)))
                {
                    // Пока значения поворота захардкорены.
                    SizeF txtSize = e.Graphics.MeasureString(txt, fontTxtStd);
                    // Saves the graphics state so the transform and text hint set below are
                    // restored afterwards.
                    System.Drawing.Drawing2D.GraphicsState originalState = e.Graphics.Save();
                    // After the −45 degree rotation, the end of text W wide rises by about
                    // 0.707·W. Shifting down by W/1.4 ≈ 0.714·W therefore brings that end close to
                    // the top edge.
                    e.Graphics.TranslateTransform(0, txtSize.Width / 1.4f);
                    e.Graphics.RotateTransform(-45);
                    // The red band extends 100 px past each end of the text.
                    e.Graphics.FillRectangle(Brushes.Red, -100, 0, txtSize.Width + 200, txtSize.Height);
                    e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    using (System.Drawing.SolidBrush txtBrush = new System.Drawing.SolidBrush(BackColor))
                    {
                        // The text is drawn in the form's BackColor, so it looks cut out of the
                        // red band.
                        e.Graphics.DrawString(txt, fontTxtStd, txtBrush, 0, 0);
                    }
                    e.Graphics.Restore(originalState);
                }
            }
        }

        /// <summary>
        /// Показ окна.
        /// </summary>
        public new void Show()
        {
            // The path is taken from ClientRectangle when Show is called, so a resize after that
            // does not change the clipping.
            FramePath = CreateRoundRectanglePath(ClientRectangle, 21); // 21 - радиус закругления
            // The region clips the window to the rounded path. The cut corners are neither drawn
            // nor clickable.
            Region = new Region(FramePath);

            // The region is set before the form is shown, so the window first appears already
            // rounded.
            base.Show();
        }

        #region Overrides

        /// <summary>
        /// Отрисовка всего и вся.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The base call fills BackColor. Everything else is drawn on top in this same
            // background pass.
            base.OnPaintBackground(e);

            // Рисуем все скудные данноы.
            PaintBasics(e);

            // Если в приложении есть конфиг (установлен), то рисуем его.
            string extraText = GetConfigurationText();
            // The configuration band is drawn last, over the images and text.
            PaintExtraText(e, extraText);
        }

        #endregion

        /// <summary>
        /// Сборка с точкой входа
        /// </summary>
        static readonly System.Reflection.Assembly MainAssembly = System.Reflection.Assembly.GetEntryAssembly();

        #region Init

        /// <summary>
        /// Освобождение объектов.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when one exists. InitializeComponent here creates
            // none.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Инициализация формы.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            //FormSplash
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 500);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSplash";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;            
            this.BackColor = Color.FromArgb(48, 48, 48);

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Компоненты формы.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
    }
}
