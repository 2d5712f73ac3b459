/*
 * Adds the painting, input, zoom, scroll, coordinate-translation, frame-saving and drag-and-drop
 * behaviour of the frame view control on top of its WinForms base. Paint requests are gated by
 * playback state: Refresh and Invalidate skip work while a playback thread drives the display, and
 * OnPaint draws text overlays, a decoded frame or nothing depending on which media objects exist.
 * Mouse and key events go first to the editor hooks, and the base handler runs only when the
 * editor reports it did not consume the event. Zoom and scroll change the shared scroll offsets
 * and DisplayScale, then refresh the sliders and repaint. Coordinate translation switches between
 * a matrix path for normal view and a normalized path for spherical view, which uses the
 * LastDisplayOption stored during painting.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Permissions;
using System.Drawing.Drawing2D;

using melveLia;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    public partial class FrameViewControl 
        : UserControl
        , System.ComponentModel.ISupportInitialize
        , melveLia.MedullaClr.MediaClr.Service.IAppKeyCodeHandler
    {
        //---------------------------------------------------------------
        #region Playback Performace Bar
        public Bitmap CreatePlayingPerformanceImage(Size sz)
        {
            // Builds a transparent strip where each orange-red bar marks a stretch of playback
            // whose average frame step ran above 2. When there are more samples than pixels,
            // neighbouring samples are averaged in groups of playBarDispDivision. With 1000
            // samples and a width of 300 the group size is 3, so 333 bars are drawn and the one
            // leftover sample is ignored. With fewer samples than pixels the group size is 1 and
            // each bar is wider than a pixel. An empty array yields zero bars and a fully
            // transparent image.
            Bitmap bm = new Bitmap(sz.Width, sz.Height, PixelFormat.Format32bppArgb);
            int playBarDispDivision = Math.Max(1, mPlaybackFrameStepArray.Length / sz.Width);
            int playBarDispFrames = mPlaybackFrameStepArray.Length / playBarDispDivision;

            using (Graphics g = Graphics.FromImage(bm))
            {
                g.CompositingQuality = CompositingQuality.HighSpeed;

                g.FillRectangle(Brushes.Transparent, new Rectangle(0, 0, sz.Width, sz.Height));

                using (Brush brRate = new SolidBrush(Color.OrangeRed))
                {
                    for (int i = 0; i < playBarDispFrames; i++)
                    {
                        float avg = 0.0f;
                        // Averages one group of samples, then subtracts 1 so that a step of 1
                        // reads as zero excess; negative results are clamped to zero.
                        for (int j = 0; j < playBarDispDivision; j++)
                        {
                            avg += mPlaybackFrameStepArray[i * playBarDispDivision + j];
                        }
                        avg /= playBarDispDivision;
                        avg = Math.Max(0f, avg - 1f);

                        // Only averages above 1 after the subtraction are drawn, so the original
                        // step has to exceed 2. A bar's height is Height*avg*0.33, with a minimum
                        // of 1 pixel, and it is centred vertically. An average step of 4 gives avg
                        // 3 and a bar about 99% of the height.
                        if (avg > 1.0f)
                        {
                            // Integer division spreads the bars evenly across the width. With
                            // width 300 and 333 bars, bar 10 covers pixels 9 to 9, so its width is
                            // 0 and nothing shows, while some neighbouring bars get a width of 1.
                            int begin = i * sz.Width / playBarDispFrames;
                            int end = (i + 1) * sz.Width / playBarDispFrames;
                            int hi = (int)(sz.Height * avg * 0.33f);
                            hi = Math.Max(1, hi);

                            g.FillRectangle(brRate, begin, (sz.Height - hi) / 2, end - begin, hi);
                        }
                    }
                }
            }
            return bm;
        }
        #endregion
        #region Synchronizing
        public void WaitForPendingFrame()
        {
            // Only decoder-side zoom produces frames that can be pending. DoEvents pumps queued
            // window messages, so other handlers of this control can run inside this loop until
            // DisplayFrameStatus.Pending clears.
            if (ImageZoomViaDecoder)
            {
                while (DisplayFrameStatus.Pending)
                {
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }
        #endregion
        //---------------------------------------------------------------
        #region Refresh
        public void RefreshAfterTimeSlide()
        {
            // Each call lowers the counter. A positive counter lets that many calls refresh. At or
            // below zero, refreshes are skipped until the counter passes -5, when it resets to 0
            // and refreshes. Starting from 0, only every sixth call repaints.
            RefreshAfterTimeSlideEnableCount--;
            if (RefreshAfterTimeSlideEnableCount >= 0 || RefreshAfterTimeSlideEnableCount < -5)
            {
                if (RefreshAfterTimeSlideEnableCount < -5)
                {
                    RefreshAfterTimeSlideEnableCount = 0;
                }
                Refresh();
            }
        }
        #endregion

        //---------------------------------------------------------------
        #region Metric
        //---------------------------------------------------------------
        public MediaSphericalDisplayMetricClr CreateSphericalDisplayMetric()
        {
            // Returns null when there is no display. It falls back to the default capture metric
            // with zero eye offset when there is no stream info or the geometry is not spherical.
            // Otherwise it uses the stream's SVCM, and for stereo (S3D) the IPD multiplied by
            // Metric.EyeType.
            if (MediaDisplay == null)
            {
                return null;
            }
            if (VideoStreamInf == null || DisplayGeometryType != DisplayGeometry.Spherical)
            {
                return MediaDisplay.CreateSphericalDisplayMetric(SphericalVideoCaptureMetric.Default, 0f);
            }
            return MediaDisplay.CreateSphericalDisplayMetric(VideoStreamInf.SVCM, S3D ? VideoStreamInf.IPD*Metric.EyeType : 0f);
        }
        #endregion

        //---------------------------------------------------------------
        #region Save Frame
        private string GetDefaultSaveFrameFileName()
        {
            // Builds a file name without extension from the media file name and, when the current
            // timecode is valid, appends "__" and the SMPTE text. Colons and semicolons become
            // dashes because Windows file names cannot contain colons. "clip.mov" at 01:02:03;04
            // becomes "clip__01-02-03-04". It returns an empty string when there is no media or no
            // file name.
            if (Media == null)
            {
                return "";
            }
            string fileName = this.MediaFileName;
            if (string.IsNullOrEmpty(fileName))
            {
                return "";
            }
            string fn = System.IO.Path.GetFileNameWithoutExtension(fileName);
            if (!TimeCode.IsDisabledOrInvalid(CurrentTC))
            {
                string tmp = MedullaMedia.SmpteTimeCodeTextFrom(CurrentTC, MediaSingletonComponent.Singleton.TimeCodeFormat);
                tmp = tmp.Replace(':', '-');
                tmp = tmp.Replace(';', '-');

                fn += "__";
                fn += tmp;
            }
            return fn;
        }

        public void SaveCurrentFrame()
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                string defaultFileName = GetDefaultSaveFrameFileName();

                dlg.Filter = "Jpeg|*.jpg";
                dlg.OverwritePrompt = true;
                // An empty default leaves the dialog's own file name untouched.
                if (!string.IsNullOrEmpty(defaultFileName))
                {
                    dlg.FileName = defaultFileName;
                }

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Waits for any decoder-zoomed frame still in flight so that the saved bitmap
                    // is the settled current frame. The file timestamps are set only when
                    // SaveJpgFrame reports success.
                    WaitForPendingFrame();
                    if (SaveJpgFrame(dlg.FileName))
                    {
                        SetImageFileNameDateStamp(dlg.FileName);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the raw source image to a jpg file.
        /// Do not use when running in playback, because the image can be overridden while accessing in another thread.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool SaveJpgFrame(string fileName)
        {
            bool result = false;
            Bitmap bm = null;
            // The two zoom states are captured before anything changes so the finally block can
            // restore them even when grabbing or saving throws.
            bool lastHighZoomState = ReduceEditFrameSize;
            bool lastImageZoomState = ImageZoomViaDecoder;
            try
            {
                // Reduced edit size is always switched off for the grab. Decoder zoom is switched
                // off only when the display scale is below 1.1, so a zoomed-in decoder frame is
                // kept as is.
                if (ReduceEditFrameSize || ImageZoomViaDecoder)
                {
                    ReduceEditFrameSize = false;
                    if (DisplayScale < 1.1f)
                    {
                        ImageZoomViaDecoder = false;
                    }
                }
                bm = GetCurrentSaveableBitmap();
                if (bm != null)
                {
                    // Saving runs in two events through the same handler. Handlers first get a
                    // chance to paint overlays, and may hand back a different bitmap in e.BM. The
                    // second event carries that bitmap and the target name. The JPEG is written
                    // here only if a handler left its status at Finished.
                    var e = MSSaveImage.NewPaintOverlayArgs(bm);
                    OnSaveImageHandler(e);
                    var e2 = MSSaveImage.NewSaveJpgImageArgs(e.BM, fileName);
                    OnSaveImageHandler(e2);
                    if (e2.Status == MSSaveImage.StatusCode.Finished)
                    {
                        MSSaveImage.SaveJpgImage(e2);
                    }
                    // The return value is true whenever a bitmap was obtained and no exception
                    // occurred, whether or not the file was written in this method.
                    result = true;
                }
            }
            catch (System.Exception e)
            {
                Medulla.VerboseException(e);
            }
            finally
            {
                ReduceEditFrameSize = lastHighZoomState;
                ImageZoomViaDecoder = lastImageZoomState;
                // Only the bitmap returned by GetCurrentSaveableBitmap is disposed here.
                if (bm != null)
                {
                    bm.Dispose();
                }
            }
            return result;
        }
        
        private void SetImageFileNameDateStamp(string fileName)
        {
            try
            {
                // Stamps the file only when a valid capture date is known. The relative media
                // timecode, in seconds, is added when valid, so that the stamp reflects the moment
                // of the shown frame. Any I/O error is logged and swallowed, which leaves the
                // saved file in place.
                if (MediaProperty != null 
                    && MediaProperty.MediaFileInf != null 
                    && !MedullaDateTime.IsDisabledOrInvalid(MediaProperty.MediaFileInf.CaptureDateTime))
                {
                    MedullaDateTime dt = MediaProperty.MediaFileInf.CaptureDateTime;
                    if (!TimeCode.IsDisabledOrInvalid(MediaProperty.RelativeMediaTimeCode))
                    {
                        dt.AddSeconds(MediaProperty.RelativeMediaTimeCode.Time);
                    }
                    DateTime locDT = dt.ToLocaleDateTime();
                    System.IO.File.SetCreationTimeUtc(fileName, locDT);
                    System.IO.File.SetLastWriteTimeUtc(fileName, locDT);
                }
            }
            catch (System.Exception e)
            {
                Medulla.VerboseException(e);
            }
        }
        #endregion
        //---------------------------------------------------------------
        #region Scroll View and Translate

        public void ScrollView(int dx, int dy)
        {
            // Public scrolling goes through Metric. The two private variants below apply a delta
            // directly, with opposite signs for the normal and spherical offsets.
            Metric.ScrollView(dx, dy);
        }

        private void ScrollView_NormalView(int dx, int dy)
        {
            // Normal view adds the delta to the pixel scroll offset. Both variants resynchronise
            // the sliders and raise the display-property-changed notification.
            mScrollOffset.X+=dx;
            mScrollOffset.Y+=dy;
            UpdateScrollSliders(null);
            OnDisplayPropertyChanged();
        }

        private void ScrollView_SphericalView(int dx, int dy)
        {
            // Spherical view subtracts the delta, so a given dx turns the view the opposite way to
            // how it shifts the normal offset.
            mSphericalOffset.X-=dx;
            mSphericalOffset.Y-=dy;
            UpdateScrollSliders(null);
            OnDisplayPropertyChanged();
        }

        /// <summary>
        /// Fixed steps of 60 pixels horizontally and 45 vertically. Left and up pass positive
        /// deltas, right and down negative ones.
        /// </summary>
        public void ScrollLeft()
        {
            ScrollView(60, 0);
        }
        public void ScrollRight()
        {
            ScrollView(-60, 0);
        }
        public void ScrollUp()
        {
            ScrollView(0, 45);
        }
        public void ScrollDown()
        {
            ScrollView(0, -45);
        }

        public void TransformPoints(TranslationMode mode, PointF[] pts)
        {
            Metric.TransformPoints(mode, pts);
        }

        public PointF TransformPoint(TranslationMode mode, PointF v)
        {
            // Wraps a single point in an array because Metric.TransformPoints converts arrays in
            // place.
            PointF[] pts = new PointF[] { v };
            Metric.TransformPoints(mode, pts);
            return pts[0];
        }

        private void TransformPoints_NormalView(TranslationMode mode, PointF[] pts)
        {
            // Uses the inverse-pair matrices for the two directions. Any other mode value throws.
            switch (mode)
            {
                case TranslationMode.DisplayToWorld:
                    GetDisplayToWorldUnitMatrix().TransformPoints(pts);
                    return;
                case TranslationMode.WorldToDisplay:
                    GetWorldToDisplayUnitMatrix().TransformPoints(pts);
                    return;
            }
            throw new System.Exception("Unsupported mode: " + mode.ToString());
        }

        private void TransformPoints_SphericalView(TranslationMode mode, PointF[] pts)
        {
            // Without a display option from a previous paint there is no draw area to map against,
            // and the points are returned unchanged.
            if (LastDisplayOption == null)
            {
                return;
            }
            switch (mode)
            {
                case TranslationMode.DisplayToWorld:
                    {
                        // Maps display pixels to normalized coordinates using one scale for both
                        // axes, so the aspect ratio is kept. X spans -1 to 1 and Y spans -H/W to
                        // H/W. With an 800x400 draw area, (400,200) maps to (0,0) and (800,400)
                        // maps to (1,0.5).
                        float sca0 = 2f / LastDisplayOption.VirtualDrawBounds.Width;
                        float sca1 = 1f * LastDisplayOption.VirtualDrawBounds.Height / LastDisplayOption.VirtualDrawBounds.Width;
                        for (int i = 0; i < pts.Length; i++)
                        {
                            pts[i].X = pts[i].X * sca0 - 1f;
                            pts[i].Y = pts[i].Y * sca0 - sca1;
                        }
                        return;
                    }
                case TranslationMode.WorldToDisplay:
                    {
                        // Exact inverse of the branch above. With a width of 800, sca0 is 400, so
                        // (1,0.5) maps back to (800,400).
                        float sca0 = 0.5f * LastDisplayOption.VirtualDrawBounds.Width;
                        float sca1 = 1f * LastDisplayOption.VirtualDrawBounds.Height / LastDisplayOption.VirtualDrawBounds.Width;
                        for (int i = 0; i < pts.Length; i++)
                        {
                            pts[i].X = (pts[i].X + 1) * sca0;
                            pts[i].Y = (pts[i].Y + sca1) * sca0;
                        }
                        return;
                    }
            }
            throw new System.Exception("Unsupported mode: " + mode.ToString());
        }

        public static TranslationMode InvertTranslationMode(TranslationMode m)
        {
            // Swaps the two supported directions. Any other value throws, matching the transform
            // methods.
            switch (m)
            {
                case TranslationMode.DisplayToWorld:
                    return TranslationMode.WorldToDisplay;
                case TranslationMode.WorldToDisplay:
                    return TranslationMode.DisplayToWorld;
            }
            throw new System.Exception("Unsupported mode: " + m.ToString());
        }
        #endregion
        //---------------------------------------------------------------
        #region Zoom View

        public void SetZeroParallaxDepth(float value, bool invalideCtrl, bool riseEvents)
        {
            // Setting an equal value does nothing, so no events are raised and no repaint happens.
            // The media display receives the new depth at once, but events and invalidation wait
            // until the control is initialized.
            if (mZeroParallaxDepth != value)
            {
                mZeroParallaxDepth = value;
                if (MediaDisplay != null)
                {
                    MediaDisplay.ZeroParallaxDepth = value;
                }
                if (Initialized)
                {
                    if (riseEvents)
                    {
                        OnPropertyChanged(new PropertyEventArgs("ZeroParallaxDepth"));
                        OnDisplayPropertyChanged();
                    }
                    if (invalideCtrl)
                    {
                        Invalidate();
                    }
                }
            }
        }

        public void AddZeroParallaxDepth(float add, bool invalideCtrl)
        {
            // Keeps the depth within 0.1 to 30 and always raises events.
            float scale = mZeroParallaxDepth + add;
            scale = Math.Max(0.1f, scale);
            scale = Math.Min(30.0f, scale);
            SetZeroParallaxDepth(scale, invalideCtrl, true);
        }
        public void AddZeroParallaxDepth()
        {
            // The step is 4% of the current depth, so steps grow with depth. A depth of 5 rises to
            // 5.2 or falls to 4.8. At the 0.1 floor the step is only 0.004.
            float ex = mZeroParallaxDepth * 4.0f;
            AddZeroParallaxDepth(ex * 0.01f, true);
        }
        public void SubZeroParallaxDepth()
        {
            float ex = mZeroParallaxDepth * 4.0f;
            AddZeroParallaxDepth(-ex * 0.01f, true);
        }
        /// <summary>
        /// Also a display-enlargements will done
        /// </summary>
        /// <param name="zoom"></param>
        /// <param name="zoomCenter"></param>
        public void SetDisplayZoomWithEnlargement(float zoom, Point zoomCenter)
        {
            // The zoom is clamped to 0.1 to 10. Control updates are suspended and
            // DisableTimerEvent is raised for the duration. The finally block undoes both, even on
            // failure, before the final Invalidate.
            zoom = Math.Max(0.1f, zoom);
            zoom = Math.Min(10.0f, zoom);
            try
            {
                Medulla.WindowsControlUpdate.Suspend(this);
                DisableTimerEvent++;
                
                // Above 1x, a 200-pixel enlargement is added around the scroll area, so the zoomed
                // frame can be scrolled past its edges.
                if (zoom > 1f)
                {
                    ScrollEnlargement = new Padding(200);
                }
                else
                {
                    ScrollEnlargement = new Padding(0);
                }

                // Point.Empty means "no anchor": only the scale changes. This means an anchor at
                // exactly (0,0) is also treated as no anchor.
                if (zoomCenter == Point.Empty)
                {
                    DisplayScale = zoom;
                }
                else
                {
                    // Keeps the world point under zoomCenter fixed. It maps the display point to
                    // world with the old matrix, applies the new scale, recomputes the display
                    // option so the next matrix reflects it, maps back to display, then shifts the
                    // scroll offset by the difference. If (100,100) lands at (150,130), the offset
                    // moves by (-50,-30).
                    Matrix oldi = GetDisplayToWorldUnitMatrix();
                    PointF[] focusPs = new PointF[] { zoomCenter };
                    oldi.TransformPoints(focusPs);

                    DisplayScale = zoom;
                    UpdateLastDisplayOption();

                    Matrix newi = GetWorldToDisplayUnitMatrix();
                    newi.TransformPoints(focusPs);

                    mScrollOffset.X += zoomCenter.X - (int)focusPs[0].X;
                    mScrollOffset.Y += zoomCenter.Y - (int)focusPs[0].Y;
                }
                UpdateScrollSliders(LastDisplayOption);
            }
            finally
            {
                DisableTimerEvent--;
                Medulla.WindowsControlUpdate.Resume(this, false);
            }
            Invalidate();
        }

        public void AddDisplayZoom(float zoom)
        {
            // Zoom changes are multiplicative. Steps of 1.2 and 1/1.2 cancel exactly unless the
            // clamp in SetDisplayZoomWithEnlargement intervened.
            SetDisplayZoomWithEnlargement(DisplayScale * zoom, Point.Empty);
        }
        public void AddDisplayZoom()
        {
            AddDisplayZoom(1.2f);
        }
        public void SubDisplayZoom()
        {
            AddDisplayZoom(1f / 1.2f);
        }
        #endregion
        //---------------------------------------------------------------
        #region OnXXX-Overrides
        public override void Refresh()
        {
            if (DbgPrintGraphics)
            {
                melveLia.pSystemClr.Debug.WriteLine("FrameViewControl::Refresh");
            }
            // During playback no synchronous repaint happens. It also stops when RefreshFrame
            // reports nothing to show.
            if (IsPlayback || !RefreshFrame())
            {
                return;
            }
            base.Refresh();
        }

        /// <summary>
        /// The method is declared with new, so only calls made through a FrameViewControl reference
        /// reach this gated version. Calls through a Control reference go straight to the base
        /// Invalidate.
        /// </summary>
        public new void Invalidate()
        {
            if (DbgPrintGraphics)
            {
                melveLia.pSystemClr.Debug.WriteLine("FrameViewControl::Invalidate");
            }
            // While a play thread drives playback, invalidation is suppressed. In NewRenderFrame
            // mode the stored display time is set to double.MaxValue before the repaint request.
            if (!IsPlayback || !PlayThreadEnabled)
            {
                if (InvalidateMode == InvalidateModeType.NewRenderFrame)
                {
                    DisplayFrameTimeCode = double.MaxValue;
                }
                base.Invalidate();
            }
        }

        /// <summary>
        /// These two bypass the playback gating of the public Refresh and Invalidate.
        /// </summary>
        internal void OnlyInvalidate()
        {
            base.Invalidate();
        }

        internal void OnlyRefresh()
        {
            base.Refresh();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            if (DbgPrintGraphics)
            {
                melveLia.pSystemClr.Debug.WriteLine("FrameViewControl::OnSizeChanged");
            }
            base.OnSizeChanged(e);
            // Size changes before the control is loaded only reach the base. Afterwards the
            // sliders are flagged for update, decoder zoom requests a new frame, and async mode
            // forces an immediate base repaint past the playback gate.
            if (CtrlLoaded)
            {
                NeedUpdateSliders = true;
                if (ImageZoomViaDecoder)
                {
                    Invalidate();
                }
                if (AsynRefresh)
                {
                    RedawRequired = true;
                    base.Refresh();
                }
            }
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            // With decoder-side zoom the visible region determines the decoded frame, so scrolling
            // requests a new one.
            if (ImageZoomViaDecoder && CtrlLoaded)
            {
                Invalidate();
            }
            base.OnScroll(se);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Disposing is set when the handle is destroyed, so late paint messages after that
            // draw nothing.
            if (Disposing)
            {
                return;
            }
            if (DbgPrintGraphics)
            {
                melveLia.pSystemClr.Debug.WriteLine("FrameViewControl::OnPaint");
            }
            try
            {
                // Without a media service, or in the designer, it paints through a SmartGraphics
                // that has no media display: a text frame when no frame exists, otherwise the
                // async or sync frame path.
                if (MediaService == null || this.DesignMode)
                {
                    OnPreFrameDisplayFrame(EventArgs.Empty);

                    using (SmartGraphics sg = new SmartGraphics(null, e.Graphics))
                    {
                        if (DisplayFrame == null)
                        {
                            DrawStyleTextFrame(sg.Graphics, FrameViewControl.StyleType.Normal, null);
                        }
                        else if (AsynRefresh)
                        {
                            PaintFrameAsync(sg);
                        }
                        else
                        {
                            PaintFrameSync(sg);
                        }
                        sg.Present();
                    }
                }
                else
                {
                    // With a service, the order of priority is overlay text first, then the
                    // no-media text, and only then a frame. The frame is drawn only when no
                    // playback thread exists; while one runs, this method draws nothing.
                    if (!string.IsNullOrEmpty(CurrentOverlayText))
                    {
                        DrawStyleTextFrame(e.Graphics, CurrentOverlayStyle, CurrentOverlayText);
                    }
                    else if (Media == null)
                    {
                        // With ShowDefaultNoMediaText off an empty text is drawn. With it on, a
                        // custom NoMediaText takes precedence over the localized default with "?"
                        // appended.
                        DrawStyleTextFrame(e.Graphics, FrameViewControl.StyleType.Normal, ShowDefaultNoMediaText ? (string.IsNullOrEmpty(NoMediaText) ? Localize.Txt_Standard_Video_E9C76B6CD0434423ACA2B80B98C529CC + "?" : NoMediaText) : "");
                    }
                    else if (PlaybackThread == null)
                    {
                        OnPreFrameDisplayFrame(EventArgs.Empty);

                        using (SmartGraphics sg = new SmartGraphics(MediaDisplay, e.Graphics))
                        {
                            if (AsynRefresh)
                            {
                                PaintFrameAsync(sg);
                            }
                            else
                            {
                                PaintFrameSync(sg);
                            }
                            // The editor graphics, the extra overlay and the border are drawn
                            // after the frame and before Present, so they appear on top.
                            EditorPaint(sg);
                            if (ExtraOverlay != null)
                            {
                                DrawOverlayTextFrame(sg.Graphics, ExtraOverlay);
                            }
                            PaintBorder(sg.Graphics);
                            sg.Present();
                        }
                    }
                }
            }
            catch (System.Exception ximg)
            {
                // Paint exceptions are logged and swallowed, so a bad frame does not end the
                // message loop.
                Medulla.VerboseException(ximg);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Background erasing is skipped whenever a media display exists.
            if (MediaDisplay == null)
            {
                base.OnPaintBackground(e);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            bool handled = false;
            try
            {
                if (DbgPrintMouseEvents)
                {
                    melveLia.pSystemClr.Debug.WriteLine("FrameViewControl::OnClick");
                }
                // A disabled control does not pass clicks to the overlay. When the overlay handles
                // a click, the base Click event is not raised.
                if (CurrentOverlay != null && this.Enabled)
                {
                    handled = CurrentOverlay.OnClick(e);
                }
                if (!handled)
                {
                    base.OnClick(e);
                }
            }
            catch (System.Exception x)
            {
                Medulla.VerboseException(x);
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (DbgPrintGraphics)
            {
                melveLia.pSystemClr.Debug.WriteLine("FrameViewControl::OnVisibleChanged");
            }
            base.OnVisibleChanged(e);
            if (this.Visible)
            {
                // Becoming visible flags a redraw, which PaintFrameAsync consults before showing
                // its reading text.
                RedawRequired = true;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // The media display is created before the base handle logic runs and opened on the
            // handle after it. A failed or null creation clears MediaDisplayAllowed so it is not
            // attempted again on a later handle. When a display exists, WinForms double buffering
            // and resize redraw are switched off.
            if (MediaDisplayAllowed && MediaDisplay == null && !Medulla.IsInDesigner)
            {
                try
                {
                    CreateMediaDisplay();
                    if (MediaDisplay == null)
                    {
                        MediaDisplayAllowed = false;
                    }
                    else
                    {
                        this.SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
                        this.SetStyle(ControlStyles.ResizeRedraw, false);
                    }
                }
                catch (System.Exception x)
                {
                    MediaDisplayAllowed = false;
                    Medulla.VerboseException(x);
                }
            }
            base.OnHandleCreated(e);
            if (MediaDisplay != null)
            {
                MediaDisplay.Open(this.Handle);
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // The display is closed before the handle goes away. Setting Disposing afterwards
            // makes later OnPaint calls return at once, and both frame references are dropped.
            if (MediaDisplay != null)
            {
                MediaDisplay.Close();
            }
            base.OnHandleDestroyed(e);

            Disposing = true;

            FrameBitmap = null;
            DisplayFrame = null;
        }

        protected override void WndProc(ref Message m)
        {
            // This prevents the context menu message from opening the context menu,
            // since the handled mouse event has already done so.
            if (IgnoreNextOpenContextMenu && m.Msg == 0x007B)
            {
                IgnoreNextOpenContextMenu = false;
            }
            else
            {
                base.WndProc(ref m);
            }
        }
        #endregion
        //---------------------------------------------------------------
        #region Mouse Messages

        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                if (DbgPrintMouseEvents)
                {
                    melveLia.pSystemClr.Debug.WriteLine("FrameViewControl::OnMouseDown");
                }
                // The editor sees the press first. Its result both suppresses the base MouseDown
                // and arms the context-menu skip in WndProc.
                IgnoreNextOpenContextMenu = EditorMouseDown(e);
                if (!IgnoreNextOpenContextMenu)
                {
                    base.OnMouseDown(e);
                }
                LastMouseDownButtons = e.Button;
                // Keeps the two most recent press locations and times. OnMouseUp compares against
                // the earlier of the pair for its own double-click detection.
                LastMouseDownLocation1 = LastMouseDownLocation0;
                LastMouseDownLocation0 = e.Location;
                LastMouseDownTime1 = LastMouseDownTime0;
                LastMouseDownTime0 = (double)melveLia.pSystemClr.Performence.PerformanceTime();
            }
            catch (System.Exception x)
            {
                Medulla.VerboseException(x);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                if (DbgPrintMouseEvents)
                {
                    melveLia.pSystemClr.Debug.WriteLine("FrameViewControl::OnMouseUp");
                }

                // Used only when the standard double-click style is off. A double click is
                // reported when this release matches the location and button of the previous
                // press, that press came within DoubleClickIntervalTime, and the last synthesized
                // double click is older than that interval. The last condition keeps a fast third
                // click from firing twice.
                if (!this.GetStyle(ControlStyles.StandardDoubleClick))
                {
                    // this is to make a DoubleClick issue when too slow clicks are done
                    double lastUpTime = (double)melveLia.pSystemClr.Performence.PerformanceTime();

                    if (DbgPrintMouseEvents)
                    {
                        melveLia.pSystemClr.Debug.WriteLine("Check Dbg  LastDownTime:" + (lastUpTime - LastMouseDownTime1) + "  lastDbl:" + (lastUpTime - LastDoubleClickTime));
                    }
                    if (LastMouseDownLocation1 == e.Location && LastMouseDownButtons == e.Button
                        && (lastUpTime - LastMouseDownTime1) < DoubleClickIntervalTime
                        && (lastUpTime - LastDoubleClickTime) > DoubleClickIntervalTime)
                    {
                        if (DbgPrintMouseEvents)
                        {
                            melveLia.pSystemClr.Debug.WriteLine("FrameViewControl::OnMouseUp MouseDoubleClick");
                        }
                        EditorMouseDoubleClick(e);
                        LastDoubleClickTime = (double)melveLia.pSystemClr.Performence.PerformanceTime();
                    }
                }

                // A release handled by the editor also arms the context-menu skip and hides the
                // release from base MouseUp listeners.
                IgnoreNextOpenContextMenu = EditorMouseUp(e);
                if (!IgnoreNextOpenContextMenu)
                {
                    base.OnMouseUp(e);
                }
            }
            catch (System.Exception x)
            {
                Medulla.VerboseException(x);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                if (DbgPrintMouseEvents)
                {
                    melveLia.pSystemClr.Debug.WriteLine("FrameViewControl::OnMouseMove");
                }
                // The same pattern applies to the following input handlers: the editor hook runs
                // first, and a true result keeps the event from the base handler and its
                // subscribers. Exceptions are logged rather than propagated.
                if (!this.EditorMouseMove(e))
                {
                    base.OnMouseMove(e);
                }
            }
            catch (System.Exception x)
            {
                Medulla.VerboseException(x);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                if (!this.EditorKeyDown(e))
                {
                    base.OnKeyDown(e);
                }
            }
            catch (System.Exception x)
            {
                Medulla.VerboseException(x);
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            try
            {
                if (!this.EditorKeyUp(e))
                {
                    base.OnKeyUp(e);
                }
            }
            catch (System.Exception x)
            {
                Medulla.VerboseException(x);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            try
            {
                if (!this.EditorKeyPress(e))
                {
                    base.OnKeyPress(e);
                }
            }
            catch (System.Exception x)
            {
                Medulla.VerboseException(x);
            }
        }


        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            try
            {
                if (!this.EditorPreviewKeyDown(e))
                {
                    base.OnPreviewKeyDown(e);
                }
            }
            catch (System.Exception x)
            {
                Medulla.VerboseException(x);
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            try
            {
                if (DbgPrintMouseEvents)
                {
                    melveLia.pSystemClr.Debug.WriteLine("FrameViewControl::OnMouseDoubleClick");
                }
                if (!this.EditorMouseDoubleClick(e))
                {
                    base.OnMouseDoubleClick(e);
                }
            }
            catch (System.Exception x)
            {
                Medulla.VerboseException(x);
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            try
            {
                if (DbgPrintMouseEvents)
                {
                    melveLia.pSystemClr.Debug.WriteLine("FrameViewControl::OnMouseWheel");
                }
                if (!this.EditorMouseWheel(e))
                {
                    base.OnMouseWheel(e);
                }
            }
            catch (System.Exception x)
            {
                Medulla.VerboseException(x);
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            try
            {
                // Focus and hover changes are always forwarded to the base after the editor hook,
                // whatever the editor does.
                this.EditorLeave(e);
                base.OnLeave(e);
            }
            catch (System.Exception x)
            {
                Medulla.VerboseException(x);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            try
            {
                this.EditorEnter(e);
                base.OnEnter(e);
            }
            catch (System.Exception x)
            {
                Medulla.VerboseException(x);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            try
            {
                if (DbgPrintMouseEvents)
                {
                    melveLia.pSystemClr.Debug.WriteLine("FrameViewControl::OnMouseEnter");
                }
                this.EditorMouseEnter(e);
                base.OnMouseEnter(e);
            }
            catch (System.Exception x)
            {
                Medulla.VerboseException(x);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            try
            {
                if (DbgPrintMouseEvents)
                {
                    melveLia.pSystemClr.Debug.WriteLine("FrameViewControl::OnMouseLeave");
                }
                this.EditorMouseLeave(e);
                base.OnMouseLeave(e);
            }
            catch (System.Exception x)
            {
                Medulla.VerboseException(x);
            }
        }
        #endregion
        #region Drag and Drop
        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent);
            // The shared drag image list is notified after the base event so the drag image
            // follows the cursor over this control.
            Medulla.DragImageList.DragEnter(this, drgevent.X, drgevent.Y);
        }

        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);
            Medulla.DragImageList.DragLeave(this);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            var _do = e.Data as System.Windows.Forms.DataObject;
            // Without a bin service the effect is left as set by the caller. For files, Copy is
            // offered as soon as one file passes the quick load check and None otherwise. Other
            // data goes to the value-set handler when it can be read.
            if (_do != null && MediaBinService != null)
            {
                if (_do.ContainsFileDropList())
                {
                    string[] fcoll = (string[])_do.GetData(DataFormats.FileDrop);
                    e.Effect = System.Windows.Forms.DragDropEffects.None;
                    foreach (string fileName in fcoll)
                    {
                        if (MediaServiceComponent.QuickCanLoadCheck(fileName))
                        {
                            e.Effect = System.Windows.Forms.DragDropEffects.Copy;
                            break;
                        }
                    }
                }
                else
                {
                    DragValueSetData vsdat = DragValueSetData.From(e.Data);
                    if (vsdat != null)
                    {
                        DragOver_ValueSetData(e, vsdat);
                    }
                }
            }
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            var _do = e.Data as System.Windows.Forms.DataObject;
            if (_do != null && MediaBinService != null)
            {
                if (_do.ContainsFileDropList())
                {
                    StringBuilder sb = new StringBuilder();
                    List<string> flist = new List<string>();
                    // Each dropped file is checked and the result logged. Loadable names are
                    // collected, with the full accept/ignore summary written as one verbose event.
                    string[] fcoll = (string[])_do.GetData(DataFormats.FileDrop);
                    sb.AppendLine(string.Format("FileDropList #{0}", fcoll.Length));
                    foreach (string fileName in fcoll)
                    {
                        bool loadable = MediaServiceComponent.QuickCanLoadCheck(fileName);
                        Medulla.VerboseWriteLine("QuickCanLoadCheck: " + fileName + " " + loadable);
                        if (loadable)
                        {
                            flist.Add(fileName);
                            sb.AppendLine("\tQuick-Loadable " + fileName);
                        }
                        else
                        {
                            sb.AppendLine("\tNot-Loadable " + fileName + " ignored");
                        }
                    }
                    Medulla.VerboseEvent("FrameViewControl " + sb.ToString());
                    string[] flist_arr = flist.ToArray();
                    // Image-sequence detection may replace the collected names, for example by
                    // combining numbered frames, before anything is added.
                    if (AutoDetectImageSequence)
                    {
                        flist_arr = MediaServiceComponent.ConvertImageSequenceFileNames(flist_arr, false);
                    }
                    if (flist_arr.Length > 0)
                    {
                        // Subscribers to AddMedia get the list first. The bin adds the files only
                        // when no subscriber reported an error or marked the request handled.
                        AddMediaEventArgs addmea = new AddMediaEventArgs(flist_arr);
                        OnAddMedia(addmea);
                        if (!addmea.Error && !addmea.Handled)
                        {
                            MediaBinService.AddMediaRange(flist_arr);
                        }
                    }
                }
                else
                {
                    DragValueSetData vsdat = DragValueSetData.From(e.Data);
                    if (vsdat != null)
                    {
                        Medulla.VerboseEvent("FrameViewControl DragDrop DragValueSetData");
                        DragDrop_ValueSetData(e, vsdat);
                    }
                    else
                    {
                        Medulla.VerboseEvent("FrameViewControl DragDrop unknown data");
                    }
                }
            }
        }
        #endregion
        //---------------------------------------------------------------
        #region IFrameAccess.GetFrame
        private ISuperVidFrame GetNormalFrame(double time)
        {
            ISuperVidFrame frame = null;
            // The Waiting flag is set only by the outermost caller, when not playing and not
            // already waiting, so a nested call does not clear a flag it did not set. Start/End of
            // the render frame and the flag reset are paired in finally.
            bool needAddWaitState = !Playing && !Waiting;
            if (Media != null)
            {
                try
                {
                    StartNormalRenderFrame();
                    if (needAddWaitState)
                    {
                        Waiting = true;
                    }
                    // A GetFrame delegate, when assigned, replaces the decoder path entirely.
                    // Otherwise the frame is decoded as BGR 8-bit for the current eye mask using
                    // the metric's display parameters, and a positive FrameScale from those
                    // parameters is copied onto the frame.
                    if (GetFrame != null)
                    {
                        frame = GetFrame(Media, time);
                    }
                    else
                    {
                        DisplayFrameParams dfp = Metric.GetDecodeDisplayFrameParams();
                       frame = Media.GetDisplayVideoFrame(dfp, TimeCode.FromSeconds(time), MediaParam.MediaFormat_BGR_UNIT8, S3DEyeMask);
                       if (frame != null && dfp.FrameScale > 0f)
                       {
                           frame.Scale = dfp.FrameScale;
                       }

                    }
                }
                finally
                {
                    EndNormalRenderFrame();
                    if (needAddWaitState)
                    {
                        Waiting = false;
                    }
                }
            }
            return frame;
        }
        #endregion
        #region Paint-Methodes
        
        private void PaintFrameAsync(SmartGraphics sg)
        {
            // Error text takes precedence over any frame. With no frame yet, "Video reading..." is
            // shown unless a redraw is already flagged.
            if (!string.IsNullOrEmpty(InternalErrorText))
            {
                DrawStyleTextFrame(sg.Graphics, FrameViewControl.StyleType.Error, InternalErrorText);
                return;
            }
            if (DisplayFrame == null)
            {
                if (!RedawRequired)
                {
                    DrawStyleTextFrame(sg.Graphics, FrameViewControl.StyleType.ExtraText, "Video reading...");
                }
                return;
            }
            // Without the display-backed graphics, the GDI bitmap path is used. Otherwise the
            // display option is recomputed and stored as LastDisplayOption, which the spherical
            // point transforms read later.
            if (sg.DXG == null)
            {
                PaintBitmap(sg.Graphics, DisplayFrame.VideoFrameInf, FrameBitmap, DisplayFrame.Scale);
                return;
            }

            LastDisplayOption = GetDisplayOption(Media == null ? null : Media.VideoStreamInf, DisplayFrame.VideoFrameInf, DisplayFrame.Scale);

            sg.DXG.DrawBitmap(DisplayFrame.Frame, DisplayFieldType, LastDisplayOption.DrawBounds);
        }

        #endregion
    }
}
