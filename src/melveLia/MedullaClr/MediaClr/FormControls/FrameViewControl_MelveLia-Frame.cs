/*
 * Part of a frame-viewing user control. It picks up media from a media service, paints the empty,
 * error, overlay-text, background-image and playback-statistics frames, and keeps the scroll bars
 * in step with either a normal or a spherical view. It also tracks the progress of frames that are
 * still loading, dispatches painting and input to a list of editors, and supplies the matrices
 * that convert between world, display and image coordinates. LastDisplayOption is the shared
 * source for invalidation, editor painting and every metric. Editors are painted first to last and
 * receive pointer and key input last to first, so the editor drawn on top sees input first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    public partial class FrameViewControl : UserControl, ISupportInitialize, IAppKeyCodeHandler
    {
        // ---------------------------------------------------------
        // ---------------------------------------------------------
        // IMedia
        // ---------------------------------------------------------
        // ---------------------------------------------------------

        #region media

        private void UpdateMedia()
        {
            // Media is only taken from the service when AutoMedia is set. A null service or null
            // service media clears Media. CreateMedia, if set, wraps or replaces the service media
            // before it is stored.
            if (AutoMedia)
            {
                if (MediaService == null)
                    this.Media = null;
                else if (MediaService.Media == null)
                    this.Media = null;
                else
                {
                    if (CreateMedia != null)
                        this.Media = CreateMedia(MediaService.Media);
                    else
                        this.Media = MediaService.Media;
                }

                // Marks the pending-frame status for recomputation, since the new media may have
                // different load progress.
                NeedUpdateDisplayFrameStatus = true;
            }

            // Playback parameters are reset whether or not AutoMedia replaced the media.
            ResetPlaybackParms();
        }

        #endregion



        // ---------------------------------------------------------
        // ---------------------------------------------------------
        // - Display
        // ---------------------------------------------------------
        // ---------------------------------------------------------

        #region display


        private void InvalidateVideoBorder(DisplayOption dis)
        {
            // Without a known display layout the border cannot be computed, so the whole control
            // is repainted.
            if (dis == null)
            {
                Invalidate();
                return;
            }

            // Builds the region of the client area that lies outside the video draw bounds, so
            // only the border around the video is repainted and the video area itself is not.
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddRectangle(dis.DrawBounds);
                using (Region inner = new Region(path))
                {
                    // The path now holds both rectangles. Exclude then removes the video bounds
                    // explicitly, so the result does not depend on the path's fill mode.
                    path.AddRectangle(ClientRectangle);
                    using (Region expField = new Region(path))
                    {
                        expField.Exclude(inner);

                        Invalidate(expField);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the most recent display layout. If none has been recorded yet, it falls back to
        /// invalidating the whole control.
        /// </summary>
        private void InvalidateVideoBorder()
        {
            InvalidateVideoBorder(LastDisplayOption);
        }


        private bool RefreshFrame()
        {
            // Returns true only when a synchronous invalidate was issued. In async mode, or on a
            // reentrant call, it returns false.
            bool requireInvalidate = false;

            // Double.MaxValue is larger than any finite time code, so this value cannot match a
            // real displayed frame.
            DisplayFrameTimeCode = Double.MaxValue;

            // In async mode painting is deferred: only the redraw flag is raised and no invalidate
            // happens here.
            if (AsynRefresh == true)
            {
                RedawRequired = true;
            }
            else
            {
                // Reentrancy guard. A nested call while a refresh is running does nothing, and the
                // finally block restores the count even if Invalidate throws.
                if (RefreshFrameEnterCount == 0)
                {
                    try
                    {
                        RefreshFrameEnterCount++;
                        if (MediaProperty != null &&
                            AsynRefresh == true && MediaProperty.Playing)
                        {
                            requireInvalidate = false;
                        }
                        else
                        {
                            requireInvalidate = true;
                        }

                        if (requireInvalidate == true)
                        {
                            this.Invalidate();
                        }
                    }
                    finally
                    {
                        RefreshFrameEnterCount--;
                    }
                }
            }

            return requireInvalidate;
        }


        private void RefreshPendingFrame()
        {
            // Only a stopped player repaints its pending frame, so the playback loop is never
            // disturbed.
            if (MediaProperty != null && MediaProperty.Playing == false)
            {
                // In async mode the cached bitmap is rebuilt from DisplayFrame first, so the
                // following paint shows the latest partial frame.
                if (AsynRefresh == true)
                {
                    UpdateBitmapFromDisplayFrame();
                }

                this.Invalidate();
            }
        }


        private void DrawBackgoundImage(Graphics g)
        {
            // Nothing is drawn without an image or when the layout is None.
            if (BackgroundImage != null 
                && BackgroundImageLayout != ImageLayout.None)
            {
                Rectangle dest = new Rectangle(Point.Empty, BackgroundImage.Size);

                System.Drawing.Imaging.ImageAttributes attr = null;
                System.Drawing.Imaging.ColorMatrix cm = null;

                // Scales the image size with rounding to the nearest pixel. For example, width 101
                // at scale 0.5 gives (int)(50.5 + 0.5) = 51.
                dest.Width = (int)(dest.Width * BackgroundImageScale + 0.5f);
                dest.Height = (int)(dest.Height * BackgroundImageScale + 0.5f);

                switch (BackgroundImageLayout)
                {
                    default:
                    // Tile and any other unlisted layout fall through to Center. Example: client
                    // width 800, scaled width 320 and offset X 10 give X = 240 + 10 = 250.
                    case ImageLayout.Center:
                        {
                            int dx;
                            dx = (this.ClientSize.Width - dest.Width) / 2 + BackgroundImageOffset.X;
                            dest.X = dx;

                            dx = (this.ClientSize.Height - dest.Height) / 2 + BackgroundImageOffset.Y;
                            dest.Y = dx;
                        }
                        break;

                    // Stretch and Zoom keep the scaled image at the client origin (0,0).
                    case ImageLayout.Stretch:
                    case ImageLayout.Zoom:
                        break;
                }

                // A color matrix is only built when opacity or color saturation differs from 1, so
                // the common case draws the image unchanged with null attributes.
                if (BackgroundImageOpacity != 1.0f ||
                    BackgroundImageColors != 1.0f)
                {
                    cm = new System.Drawing.Imaging.ColorMatrix();
                    // Matrix33 scales the alpha channel, so opacity 0.5 halves every pixel's
                    // alpha.
                    cm.Matrix33 = BackgroundImageOpacity;

                    float comp = BackgroundImageColors;

                    // Saturation mix. At comp = 1 the diagonal is 1 and the off-diagonal entries
                    // are 0, which is the identity. At comp = 0 every entry is 0.333, so each
                    // output channel becomes (r+g+b)/3, which is grayscale. Values in between
                    // blend the two.
                    cm.Matrix00 = 0.333f + comp * 0.667f;
                    cm.Matrix11 = 0.333f + comp * 0.667f;
                    cm.Matrix22 = 0.333f + comp * 0.667f;

                    cm.Matrix01 = 0.333f * (1.0f - comp);
                    cm.Matrix02 = 0.333f * (1.0f - comp);

                    cm.Matrix10 = 0.333f * (1.0f - comp);
                    cm.Matrix12 = 0.333f * (1.0f - comp);

                    cm.Matrix20 = 0.333f * (1.0f - comp);
                    cm.Matrix21 = 0.333f * (1.0f - comp);
                }

                if (cm != null)
                {
                    if (attr == null)
                    {
                        attr = new System.Drawing.Imaging.ImageAttributes();
                    }

                    attr.SetColorMatrix(cm);
                }

                g.CompositingQuality = CompositingQuality.HighQuality;

                g.DrawImage(BackgroundImage, dest, 0, 0, BackgroundImage.Width, BackgroundImage.Height,
                    GraphicsUnit.Pixel, attr);

                // The attributes are created in this method, so they are disposed right after the
                // single DrawImage call.
                if (attr != null)
                    attr.Dispose();
            }
        }

        private void DrawStyleTextFrame(Graphics g, StyleType style, string text)
        {
            Color textColor;

            switch (style)
            {
                // Only the Normal style draws the background image. Error and ExtraText fill with
                // a solid color only.
                case StyleType.Normal:
                default:
                    textColor = EmptyBackgroundForeColor;
                    using (Brush br = new SolidBrush(EmptyBackgroundColor))
                    {
                        g.FillRectangle(br, this.ClientRectangle);
                    }

                    DrawBackgoundImage(g);
                    break;

                case StyleType.Error:
                    textColor = Color.White;
                    using (Brush br = new SolidBrush(Color.DarkRed))
                    {
                        g.FillRectangle(br, this.ClientRectangle);
                    }
                    break;

                case StyleType.ExtraText:
                    textColor = ExtraTextFgColor;
                    using (Brush br = new SolidBrush(EmptyBackgroundColor))
                    {
                        g.FillRectangle(br, this.ClientRectangle);
                    }
                    break;
            }

            // A null or empty text leaves just the filled background.
            if (!string.IsNullOrEmpty(text))
            {
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;

                using (Brush br = new SolidBrush(textColor))
                {
                    g.DrawString(text, this.Font, br, this.ClientRectangle, sf);
                }
            }
        }

        private void DrawOverlayTextFrame(Graphics g, Overlay ol)
        {
            // An overlay without its own font falls back to the control font.
            Font font = (ol.Font == null) ? this.Font : ol.Font;
            SizeF strSize = g.MeasureString(ol.Text, font);

            // Truncating and adding 1 rounds the measured size up, so the text is not clipped. For
            // example, 57.3 becomes 58.
            Size ts = new Size(
                (int)strSize.Width + 1,
                (int)strSize.Height + 1);

            Rectangle tr = new Rectangle();

            // Centers the text box on the control's full Width and Height, not on ClientSize.
            tr.X = (this.Width - ts.Width) / 2;
            tr.Y = (this.Height - ts.Height) / 2;
            tr.Width = ts.Width;
            tr.Height = ts.Height;

            // Color.Transparent means "no background box".
            if (ol.BgColor != Color.Transparent)
            {
                Rectangle tbgr = tr;

                // The box grows by the total horizontal and vertical padding and shifts by the
                // left and top padding. The text box therefore stays inside it even with uneven
                // padding.
                tbgr.Width += ol.Padding.Horizontal;
                tbgr.Height += ol.Padding.Vertical;

                tbgr.X -= ol.Padding.Left;
                tbgr.Y -= ol.Padding.Top;

                using (Brush br = new SolidBrush(ol.BgColor))
                {
                    g.FillRectangle(br, tbgr);
                }
            }

            if (!string.IsNullOrEmpty(ol.Text))
            {
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;

                // A Transparent foreground color falls back to the control's ForeColor.
                using (Brush br = new SolidBrush((ol.FgColor == Color.Transparent) ? this.ForeColor : ol.FgColor))
                {
                    g.DrawString(ol.Text, font, br, tr, sf);
                }
            }
        }

        private Rectangle GetPlayStatisticsBounds()
        {
            Rectangle bounds;

            // Sized for five text-plus-bar rows below a 30-pixel header. With a font height of 13
            // this gives 195 × ((13+10)×5 + 35) = 195 × 150.
            bounds = new Rectangle(0, 0, (this.Font.Height * 15) + 0, (this.Font.Height + 4 + 6) * 5 + 30 + 5);

            return bounds;
        }

        private void DrawPlayStatistics(Graphics g, Rectangle bounds)
        {
            // Any exception while drawing is logged through Medulla.DebugException and ends
            // drawing for this paint, so a statistics glitch never breaks the paint.
            try
            {
                Brush fg = System.Drawing.Brushes.White;
                Brush bg = System.Drawing.Brushes.Black;

                // th is the text row height, and th2 is the running Y position, which starts 30
                // pixels below the top for the per-section rows.
                int th = this.Font.Height + 1;
                int th2 = bounds.Y + 30;

                int bh = 6;

                int gSpacerV = 4;

                // vbarw is the maximum bar length. Every bar is capped to it, except the queue
                // bar, which is scaled to it.
                int vbarw = (this.Font.Height * 15) - 2;

                int q = PlayFrames.Count;

                // The step is floored to whole frames. A double divided by an int 0 (a step below
                // 1) yields Infinity in the rate text rather than throwing.
                int dfs = (int)Math.Floor(mPlaybackFrameStep);

                // Playback speeds above 1 are capped at 1 when the rate is computed. Without a
                // playback object a speed of 1 is assumed.
                double s = (MediaPlayback == null ? 1.0 : Math.Min(1.0, MediaPlayback.PlaybackSpeed));

                string fAverage = String.Format("Rate:{0:0.00}  Queue:{1}  DelF:{2}", (PlaybackRateTime * s) / dfs, q, PlaybackDeleteUnusedFrameCount);

                string fDelta = String.Format("{0:0.0} ms (Frame to Frame)", (PlaybackCurrDisplayFrameTime - PlaybackPredDisplayFrameTime) * 1000.0);
                string fFrameRender = String.Format("{0:0.0} ms (Frame rendering)", PlaybackAvgRenderFrameTime * 1000.0);
                string fFrameBlt = String.Format("{0:0.0} ms (Blt Frame)", PlaybackAvgDisplayFrameTime * 1000.0);

                string fSpeedDelta =
                    String.Format("{0} Frame-Delta ({1:0.0}) {2}",
                     PlaybackCurrDisplayFrameNumber - PlaybackPredDisplayFrameNumber, mPlaybackFrameStep,
                     PlaybackIsRealtime ? "(real-time)" : "");

                // Shows the reciprocal of MaximumPlaybackRenderScale. For example, a scale of 0.5
                // is shown as [1/2].
                string fRenderScale = String.Format("Render-Size:  {0} x {1}  [1/{2}]",
                    PlaybackRenderSize.Width, PlaybackRenderSize.Height, 1.0f / MaximumPlaybackRenderScale);



                g.FillRectangle(bg, bounds);

                g.DrawString(fAverage, this.Font, fg, bounds.Location);
                // The queue bar is drawn under the first text row. Its length is proportional to q
                // / (MaxPlayFrameCount + 1), and it turns red when 4 or fewer frames are queued.
                g.FillRectangle(q > 4 ? Brushes.Cyan : Brushes.Red, bounds.X, bounds.Y + th, q * vbarw / (MaxPlayFrameCount + 1), bh);

                g.DrawString(fDelta, this.Font, fg, bounds.X, th2);
                th2 += th;
                // Times are in seconds, and multiplying by 3000 draws 3 pixels per millisecond.
                // For example, a 10 ms gap gives a 30-pixel bar.
                g.FillRectangle(Brushes.Red, bounds.X, th2, Math.Min(vbarw, (int)((PlaybackCurrDisplayFrameTime - PlaybackPredDisplayFrameTime) * 3000.0)), bh);
                th2 += bh;

                th2 += gSpacerV;

                g.DrawString(fFrameRender, this.Font, fg, bounds.X, th2);
                th2 += th;
                g.FillRectangle(Brushes.Red, bounds.X, th2, Math.Min(vbarw, (int)((PlaybackAvgRenderFrameTime * 3000.0))), bh);
                th2 += bh;

                th2 += gSpacerV;

                g.DrawString(fFrameBlt, this.Font, fg, bounds.X, th2);
                th2 += th;
                g.FillRectangle(Brushes.Red, bounds.X, th2, Math.Min(vbarw, (int)((PlaybackAvgDisplayFrameTime * 3000.0))), bh);
                th2 += bh;

                th2 += gSpacerV;

                g.DrawString(fSpeedDelta, this.Font, fg, bounds.X, th2);
                th2 += th;
                // The frame-number jump is drawn at 4 pixels per frame, so 1 frame gives 4 pixels
                // and 3 skipped frames give 12.
                g.FillRectangle(Brushes.Red, bounds.X, th2, Math.Min(vbarw, 4 * (PlaybackCurrDisplayFrameNumber - PlaybackPredDisplayFrameNumber)), bh);
                th2 += bh;

                th2 += gSpacerV;

                g.DrawString(fRenderScale, this.Font, fg, bounds.X, th2);
                th2 += th;

                th2 += gSpacerV;
            }
            catch (Exception exc)
            {
                Medulla.DebugException(exc);
            }
        }


        private void DrawPlaybackWarn(Graphics g, Rectangle bounds)
        {
        }

        private bool IsRealtimePlayback()
        {
            // Playback counts as real time only when the current frame directly follows the
            // previous one and no recorded step is larger than 1 frame. An empty step array passes
            // the second check.
            if (PlaybackCurrDisplayFrameNumber != PlaybackPredDisplayFrameNumber + 1)
                return false;

            int i = mPlaybackFrameStepArray.Length;

            while (--i >= 0)
            {
                if (mPlaybackFrameStepArray[i] > 1)
                    return false;
            }

            return true;
        }

        #endregion



        // ---------------------------------------------------------
        // ---------------------------------------------------------
        // ViewMetric
        // ---------------------------------------------------------
        // ---------------------------------------------------------

        #region Classic

        private void UpdateScrollSliders(DisplayOption dis)
        {
            // Delegates to the active metric, which chooses between the normal and spherical
            // slider update.
            Metric.UpdateScrollSliders(dis);
        }

        private void UpdateScrollSliders_NormalDisplay(DisplayOption dis)
        {
            if (AutoScroll)
            {
                try
                {
                    // The counter is raised while the scroll properties are written and lowered in
                    // finally, so it stays balanced even if an exception occurs.
                    ++DisableNotifyCount;

                    Rectangle drawRect = GetFrameDisplayRectangle();

                    // Without a new layout (dis == null) the current AutoScrollMinSize is kept and
                    // only the position is clamped again.
                    if(dis != null)
                        AutoScrollMinSize = new Size(dis.VirtualDrawBounds.Size.Width + ScrollEnlargement.Horizontal,
                            dis.VirtualDrawBounds.Size.Height + ScrollEnlargement.Vertical);

                    // xh and yv are the centering offsets of the virtual area inside the frame
                    // display rectangle. They are negative when the content is larger than that
                    // rectangle.
                    int xh = drawRect.X + (drawRect.Width - AutoScrollMinSize.Width) / 2;
                    int yv = drawRect.Y + (drawRect.Height - AutoScrollMinSize.Height) / 2;

                    int maximumScrollPos_x = Math.Max(0, AutoScrollMinSize.Width - ClientSize.Width);
                    int maximumScrollPos_y = Math.Max(0, AutoScrollMinSize.Height - ClientSize.Height);

                    // Clamps the offset from below only, to -maximumScrollPos. For example, with a
                    // maximum of 200, -350 becomes -200, while a positive offset is left
                    // unchanged.
                    mScrollOffset.X = -Math.Min(maximumScrollPos_x, -mScrollOffset.X);
                    mScrollOffset.Y = -Math.Min(maximumScrollPos_y, -mScrollOffset.Y);

                    // The WinForms AutoScrollPosition setter takes positive values and the getter
                    // returns negated ones. ScrollSlider_NormalView subtracts xh from the getter's
                    // value, which recovers this same offset.
                    AutoScrollPosition = new Point(-mScrollOffset.X - xh, -mScrollOffset.Y - yv);
                }
                finally
                {
                    --DisableNotifyCount;
                }
            }
        }


        private void UpdateScrollSliders_SphericalDisplay(DisplayOption dis)
        {
            try
            {
                // viewP is the period of the rotation in degrees on each axis. The scrollable size
                // is that period plus the client size.
                Point viewP = GetMaximumSphericalDisplayRotationDEG();

                ++DisableNotifyCount;

                Size viewSize = new Size(viewP.X + ClientSize.Width, viewP.Y + ClientSize.Height);

                AutoScrollMinSize = new Size(viewSize.Width - 1, viewSize.Height - 1); // for update AutoScrollPosition Values!


                // Wraps the offset into [-P/2, P/2) for offsets not below -1.5·P. For example,
                // with P = 360 an offset of 200 becomes (200+540) % 360 - 180 = -160.
                mSphericalOffset.X = ((mSphericalOffset.X + (viewP.X * 3 / 2)) % viewP.X) - (viewP.X / 2);
                mSphericalOffset.Y = ((mSphericalOffset.Y + (viewP.Y * 3 / 2)) % viewP.Y) - (viewP.Y / 2);

                // Shifts the wrapped offset by P/2, so the scroll position lies in [0, P).
                AutoScrollPosition = new Point(mSphericalOffset.X + (viewP.X / 2), mSphericalOffset.Y + (viewP.Y / 2));

                // The degree offsets are converted to radians and divided by SphericalSliderScale.
                // The Y offset is passed first and the X offset second.
                if (MediaDisplay != null)
                    MediaDisplay.SetSphericalViewRotation(((float)((mSphericalOffset.Y * Math.PI) / 180.0)) / SphericalSliderScale,
                        ((float)((mSphericalOffset.X * Math.PI) / 180.0)) / SphericalSliderScale);
            }
            finally
            {
                --DisableNotifyCount;
            }
        }

        private void ExtraUpdateSliders()
        {
            // The flag is cleared before updating, so a request raised during the update is not
            // lost.
            NeedUpdateSliders = false;

            UpdateScrollSliders(LastDisplayOption);
        }


        private void ScrollSlider_NormalView(ScrollEventArgs e)
        {
            // Recovers the scroll offset from the WinForms position, the inverse of the assignment
            // in UpdateScrollSliders_NormalDisplay. Passing null then clamps the offset without
            // changing the scroll size.
            Rectangle drawRect = GetFrameDisplayRectangle();

            int xh = drawRect.X + (drawRect.Width - AutoScrollMinSize.Width) / 2;
            int yv = drawRect.Y + (drawRect.Height - AutoScrollMinSize.Height) / 2;

            mScrollOffset.X = AutoScrollPosition.X - xh;
            mScrollOffset.Y = AutoScrollPosition.Y - yv;

            UpdateScrollSliders(null);
        }

        private void ScrollSlider_SphericalView(ScrollEventArgs e)
        {
            Point viewP = GetMaximumSphericalDisplayRotationDEG();

            // Converts the scroll position back to a signed offset centered on zero, which the
            // spherical update then wraps again.
            mSphericalOffset.X = -AutoScrollPosition.X - (viewP.X / 2);
            mSphericalOffset.Y = -AutoScrollPosition.Y - (viewP.Y / 2);

            UpdateScrollSliders(null);
        }

        #endregion // !Spherical


        
        // ---------------------------------------------------------
        // ---------------------------------------------------------
        // Scrshot
        // ---------------------------------------------------------
        // ---------------------------------------------------------

        #region screenshot

        
        public Bitmap GetCurrentSaveableBitmap()
        {
            // Returns null when no frame exists at the current time code. The bitmap is built
            // using the control's current field type.
            ISuperVidFrame superVidFrame = GetNormalFrame(CurrentTimeCode);

            Bitmap bitmap = null;

            if (superVidFrame != null)
                bitmap = superVidFrame.CreateBitmap(this.DisplayFieldType);

            return bitmap;
        }

        #endregion


        // ---------------------------------------------------------
        // ---------------------------------------------------------
        // Frame Pending
        // ---------------------------------------------------------
        // ---------------------------------------------------------
        #region pending

        private void UpdateBitmapFromDisplayFrame()
        {
            // FrameToBitmap, when set, replaces the default conversion from the display frame to a
            // bitmap.
            if (FrameToBitmap != null)
            {
                FrameBitmap = FrameToBitmap(DisplayFrame);
            }
            else
            {
                FrameBitmap = DisplayFrame.CreateBitmap(DisplayFieldType);
            }
        }

        private void ReleaseAsyncFrameProgess()
        {
            // The timer is stopped before the progress is dropped, so no further tick can read the
            // old progress.
            AsyncFrameProgessTimer.Stop();
            AsyncFrameProgess = null;
        }

        private void BeginAsyncFrameProgess(IAsyncProgress ap)
        {
            // Progress tracking is ignored during playback. A null progress clears any tracked
            // progress but does not start the timer.
            if (Playing == false)
            {
                AsyncFrameProgess = ap;
                if (ap != null)
                {
                    AsyncFrameProgessTimer.Start();
                }
            }
        }

        private void UpdateDisplayFrameStatus()
        {
            // Clears the request flag first, so a new request arriving during this update is kept.
            NeedUpdateDisplayFrameStatus = false;


            // Snapshots the shared progress field and the previous pending state, so the
            // transition checks below compare old with new.
            IAsyncProgress ap = AsyncFrameProgess;
            bool opending = DisplayFrameStatus.Pending;

            if (ap != null && ap.Pending && Playing == false && Media != null)
            {
                if (ap.Assessable == false)
                {
                    // Progress that cannot be measured is shown as pending with a full fraction of
                    // 1.
                    DisplayFrameStatus = new DisplayFrameStatusType(true, 1.0f);
                }
                else
                {
                    long r, d;
                    ap.GetProgress(out r, out d);
                    // Computes the fraction loaded. For example, r = 30 and d = 120 give 0.25, and
                    // d ≤ 0 gives 1. Only this measurable branch repaints the partial frame.
                    DisplayFrameStatus = new DisplayFrameStatusType(true, (d > 0) ? (float)r / (float)d : 1.0f);
                    RefreshPendingFrame();
                }
            }
            else
            {
                DisplayFrameStatus = new DisplayFrameStatusType(false, 1.0f);
            }

            // The cursor and the editors are only updated when the pending state actually changes,
            // not on every timer tick.
            if (opending != DisplayFrameStatus.Pending)
            {
                this.Cursor = DisplayFrameStatus.Pending ? Cursors.AppStarting : Cursors.Default;
                EditorFramePendingChanged(EventArgs.Empty);
            }

            // When loading finishes, the timer stops and a full refresh repaints the completed
            // frame.
            if (opending == true && DisplayFrameStatus.Pending == false)
            {
                AsyncFrameProgessTimer.Stop();
                RefreshFrame();
            }
        }

        #endregion

        // ---------------------------------------------------------
        // ---------------------------------------------------------
        // Editors
        // ---------------------------------------------------------
        // ---------------------------------------------------------

        #region editors

        private void OnDisplayPropertyChanged()
        {
            // Notifies every editor in list order, whether or not it is enabled.
            foreach (EditorBase ei in Editors)
            {
                ei.OnDisplayPropertyChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        // ---------------------------------------------------------
        // ---------------------------------------------------------
        // Functions
        // ---------------------------------------------------------
        // ---------------------------------------------------------

        #region


        private void CreateMediaDisplay()
        {
            // When the display backend is unavailable, MediaDisplay is left unchanged and
            // NeedShowDirectMsg is raised instead.
            if (melveLia.MedullaClr.MediaClr.MediaDisplayClr.TestAvailable())
            {
                MediaDisplay = new melveLia.MedullaClr.MediaClr.MediaDisplayClr();
                return;
            }
            NeedShowDirectMsg = true;
        }

        private void ShowDirectMsg()
        {
            // This is a relative path, so File.Exists resolves it against the process's current
            // working directory.
            string filename = @"DirectX9\dxwebsetup.exe";

            bool flagFound = File.Exists(filename);

            if (flagFound == true)
            {
                // The installer only starts after OK is pressed, and it is started with the /Q
                // argument. A failure to start it is logged through Medulla.VerboseException and
                // is not rethrown.
                if (MessageBox.Show("The required Windows component DirectX 9c is not yet installed.\r\n\r\n" +
                    "Start installation now?\r\n\r\n(The application must then be restarted)", "melveLia", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
                {
                    try
                    {
                        ProcessStartInfo ps = new ProcessStartInfo();
                        ps.Arguments = "/Q";
                        ps.FileName = filename;
                        Process.Start(ps);
                    }
                    catch (Exception exc)
                    {
                        Medulla.VerboseException(exc);
                    }
                }
            }
            else
                MessageBox.Show("DirectX 9c not available" + "\r\nPlease install it first.\r\n" +
                    "\r\nhttps://www.videotools.example/support/files/dxwebsetup.exe", "melveLia", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion



        #region editors

        private void EditorPaint(SmartGraphics sg)
        {
            if (Editors.Count > 0)
            {
                // Without a display layout, editors have no geometry to paint against, so none are
                // drawn.
                if (LastDisplayOption == null)
                    return;

                Graphics g = sg.Graphics;

                // The graphics state is restored and saved again after each visible editor, so
                // transforms or clipping set by one editor never leak into the next.
                GraphicsState gs = g.Save();

                // Painting runs first to last, so later editors are drawn on top. Input dispatch
                // below runs in reverse for the same reason.
                for (int i = 0; i < Editors.Count; ++i)
                {
                    if (Editors[i].Visisble == true)
                    {
                        Editors[i].OnPaint(this, g);
                        g.Restore(gs);
                        gs = g.Save();
                    }
                }
            }
        }

        public bool EditorMouseDown(MouseEventArgs e)
        {
            EditorMouseEventArgs ea = new EditorMouseEventArgs(e);

            // Focus is cleared first, so a click that no editor handles leaves no editor focused.
            FocusedEditor = null;

            for (int i = Editors.Count; --i >= 0; )
            {
                EditorBase ei = Editors[i];
                // A disabled editor is skipped, but Handled is still checked after it.
                if (ei.Enabled == true)
                    ei.OnMouseDown(this, ea);
                if (ea.Handled == true)
                {
                    // An editor that removed itself from Editors while handling the click does not
                    // become focused.
                    if (Editors.Contains(ei))
                    {
                        FocusedEditor = ei;
                        break;
                    }
                    else if (FocusedEditor == ei)
                    {
                        FocusedEditor = null;
                        break;
                    }
                    break;
                }
            }

            return ea.Handled;
        }

        public bool EditorMouseUp(MouseEventArgs e)
        {
            EditorMouseEventArgs ea = new EditorMouseEventArgs(e);

            for (int i = Editors.Count; --i >= 0; )
            {
                if (Editors[i].Enabled == true)
                    Editors[i].OnMouseUp(this, ea);
                if (ea.Handled == true)
                    break;
            }

            return ea.Handled;
        }

        public bool EditorMouseMove(MouseEventArgs e)
        {
            // Moves are ignored until a display layout exists, and false is returned so the
            // control handles them itself.
            if (LastDisplayOption == null)
                return false;

            EditorMouseEventArgs ea = new EditorMouseEventArgs(e);

            for (int i = Editors.Count; --i >= 0; )
            {
                if (Editors[i].Enabled == true)
                    Editors[i].OnMouseMove(this, ea);
                if (ea.Handled == true)
                    break;
            }

            return ea.Handled;
        }

        public bool EditorMouseWheel(MouseEventArgs e)
        {
            // Sign applied to wheel input, from the shared setting: +1 when MouseWheelForward is
            // set, otherwise -1.
            int forwardFlag = (MediaSingletonComponent.Singleton.MouseWheelForward ? 1 : -1);

            EditorMouseEventArgs ea = new EditorMouseEventArgs(e, forwardFlag);

            for (int i = Editors.Count; --i >= 0; )
            {
                if (Editors[i].Enabled == true)
                    Editors[i].OnMouseWheel(this, ea);
                if (ea.Handled == true)
                    break;
            }

            return ea.Handled;
        }

        public bool EditorMouseDoubleClick(MouseEventArgs e)
        {
            EditorMouseEventArgs ea = new EditorMouseEventArgs(e);

            // Same focus rules as EditorMouseDown: the handling editor gains focus only if it is
            // still in Editors.
            FocusedEditor = null;

            for (int i = Editors.Count; --i >= 0; )
            {
                EditorBase ei = Editors[i];
                if (ei.Enabled == true)
                    ei.OnMouseDoubleClick(this, ea);
                if (ea.Handled == true)
                {
                    if (Editors.Contains(ei))
                    {
                        FocusedEditor = ei;
                        break;
                    }
                    else if (FocusedEditor == ei)
                    {
                        FocusedEditor = null;
                        break;
                    }
                    break;
                }
            }

            return ea.Handled;
        }

        public bool EditorKeyDown(KeyEventArgs e)
        {
            // Key events go to the topmost enabled editor first and stop at the first one that
            // marks them Handled.
            for (int i = Editors.Count; --i >= 0; )
            {
                if (Editors[i].Enabled == true)
                    Editors[i].OnKeyDown(this, e);
                if (e.Handled == true)
                    break;
            }

            return e.Handled;
        }

        public bool EditorKeyUp(KeyEventArgs e)
        {
            for (int i = Editors.Count; --i >= 0; )
            {
                if (Editors[i].Enabled == true)
                    Editors[i].OnKeyUp(this, e);
                if (e.Handled == true)
                    break;
            }

            return e.Handled;
        }

        public bool EditorKeyPress(KeyPressEventArgs e)
        {
            for (int i = Editors.Count; --i >= 0; )
            {
                if (Editors[i].Enabled == true)
                    Editors[i].OnKeyPress(this, e);
                if (e.Handled == true)
                    break;
            }

            return e.Handled;
        }

        public bool EditorPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // Unlike the other input handlers, preview keys go from first to last, and dispatch
            // stops once an editor claims the key as an input key.
            foreach (EditorBase ei in Editors)
            {
                if (ei.Enabled == true)
                    ei.OnPreviewKeyDown(this, e);
                if (e.IsInputKey == true)
                    break;
            }

            return e.IsInputKey;
        }

        public void EditorEnter(EventArgs e)
        {
            // Focus and mouse-presence changes are broadcast to every editor, including disabled
            // ones.
            foreach (EditorBase ei in Editors)
            {
                ei.OnEnter(this, e);
            }
        }

        public void EditorLeave(EventArgs e)
        {
            foreach (EditorBase ei in Editors)
            {
                ei.OnLeave(this, e);
            }
        }

        public void EditorMouseEnter(EventArgs e)
        {
            foreach (EditorBase ei in Editors)
            {
                ei.OnMouseEnter(this, e);
            }
        }

        public void EditorMouseLeave(EventArgs e)
        {
            foreach (EditorBase ei in Editors)
            {
                ei.OnMouseLeave(this, e);
            }
        }

        public void EditorFramePendingChanged(EventArgs e)
        {
            foreach (EditorBase ei in Editors)
            {
                ei.OnFramePendingChanged(this, e);
            }
        }

        public void EditorPlayingChanged(EventArgs e)
        {
            foreach (EditorBase ei in Editors)
            {
                ei.OnPlayingChanged(this, e);
            }
        }

        #endregion editors

        #region drag/drop
        /// <summary>
        /// Wraps the drag arguments with the dragged value data, raises the extended event, and
        /// copies the chosen Effect back so that the handler's decision reaches the drag source.
        /// </summary>
        private void DragOver_ValueSetData(DragEventArgs e, DragValueSetData data)
        {
            DragValueEventArgs a = new DragValueEventArgs(e, data);

            OnExtraDragOver(a);

            e.Effect = a.Effect;
        }

        /// <summary>
        /// Same wrapping as DragOver_ValueSetData, but for the drop itself.
        /// </summary>
        private void DragDrop_ValueSetData(DragEventArgs e, DragValueSetData data)
        {
            DragValueEventArgs a = new DragValueEventArgs(e, data);

            OnExtraDragDrop(a);

            e.Effect = a.Effect;
        }
        #endregion drag/drop

        #region overlay

        public void DisplayError(string text)
        {
            // An empty error text clears any overlay, whatever its style.
            if (string.IsNullOrEmpty(text) == true)
            {
                CurrentOverlay = null;
                return;
            }

            CurrentOverlay = new Overlay(text, StyleType.Error);
        }

        public void DisplayExtraText(string text)
        {
            if (string.IsNullOrEmpty(text) == true)
            {
                // An empty extra text only clears an ExtraText overlay, so an error overlay stays
                // visible.
                if (CurrentOverlayStyle == StyleType.ExtraText)
                    CurrentOverlay = null;
                return;
            }

            CurrentOverlay = new Overlay(text, StyleType.ExtraText);
        }

        public void ClearDisplayText()
        {
            CurrentOverlay = null;
        }

        #endregion

        #region Metric

        public float GetWorldUnitPixelHeightScale()
        {
            // Layouts smaller than 8 pixels on either side are treated as unusable and give a
            // neutral scale of 1.
            if (LastDisplayOption == null ||
                LastDisplayOption.VirtualDrawBounds.Width < 8 || LastDisplayOption.VirtualDrawBounds.Height < 8)
            {
                return 1.0f;
            }

            // The world spans 2 units over the virtual height, so this is world units per pixel.
            // For example, a height of 480 gives 2/480 ≈ 0.00417.
            return 2.0f / LastDisplayOption.VirtualDrawBounds.Height;
        }

        public Matrix GetWorldToDisplayUnitMatrix()
        {
            if (LastDisplayOption == null || LastDisplayOption.VirtualDrawBounds.Width < 8 || LastDisplayOption.VirtualDrawBounds.Height < 8)
            {
                // Fallback matrix that shrinks everything to near zero when there is no usable
                // layout.
                return new Matrix(0.000001f, 0, 0, 0.000001f, 0, 0);
            }

            float scaleminv = GetWorldUnitPixelHeightScale();

            // s is pixels per world unit, which is half the virtual height. For example, a height
            // of 480 gives 240.
            float s = 1.0f / scaleminv;

            // While stopped, the world origin sits at the center of the virtual bounds including
            // their offset. During playback the X and Y offset is left out.
            if (Playing == false)
            {
                return new Matrix(s, 0, 0, s,
                    LastDisplayOption.VirtualDrawBounds.Width / 2.0f + LastDisplayOption.VirtualDrawBounds.X,
                    LastDisplayOption.VirtualDrawBounds.Height / 2.0f + LastDisplayOption.VirtualDrawBounds.Y);
            }
            else
            {
                return new Matrix(s, 0, 0, s, LastDisplayOption.VirtualDrawBounds.Width / 2.0f, LastDisplayOption.VirtualDrawBounds.Height / 2.0f);
            }

        }

        public Matrix GetDisplayToWorldUnitMatrix()
        {
            Matrix m = GetWorldToDisplayUnitMatrix();
            // Inverts in place the new matrix returned by GetWorldToDisplayUnitMatrix.
            if (m != null)
                m.Invert();
            return m;
        }

        public PointF GetWorldUnitPixel()
        {
            // Delegates to the active metric's normal or spherical variant.
            return Metric.GetWorldUnitPixel();
        }

        PointF GetWorldUnitPixel_NormalView()
        {
            if (LastDisplayOption == null ||
                LastDisplayOption.VirtualDrawBounds.Width < 8 || LastDisplayOption.VirtualDrawBounds.Height < 8)
            {
                return new PointF(1.0f, 1.0f);
            }

            float scaleminv = GetWorldUnitPixelHeightScale();

            return new PointF(scaleminv, scaleminv);
        }

        PointF GetWorldUnitPixel_SphericalView()
        {
            if (LastDisplayOption == null ||
                LastDisplayOption.VirtualDrawBounds.Width < 8 || LastDisplayOption.VirtualDrawBounds.Height < 8)
            {
                return new PointF(1.0f, 1.0f);
            }

            // The spherical view reports 0.65 of the normal world-per-pixel size.
            float scaleminv = GetWorldUnitPixelHeightScale() * 0.65f;

            return new PointF(scaleminv, scaleminv);
        }

        public PointF GetVideoFrameUnitPixel()
        {
            // The size check is on VideoFrameBounds, but the returned value is pixels per world
            // unit derived from the virtual height. For example, a height of 480 gives 240.
            if (LastDisplayOption == null ||
                LastDisplayOption.VideoFrameBounds.Width < 8 || LastDisplayOption.VideoFrameBounds.Height < 8)
            {
                return new PointF(1.0f, 1.0f);
            }

            float scaleminv = 1.0f / GetWorldUnitPixelHeightScale();

            return new PointF(scaleminv, scaleminv);
        }

        public float GetDisplayAspectRatio()
        {
            if (LastDisplayOption == null ||
                LastDisplayOption.VirtualDrawBounds.Width < 8 || LastDisplayOption.VirtualDrawBounds.Height < 8)
            {
                return 1.0f;
            }

            // Returns height over width, so a 640 × 480 layout gives 0.75.
            return (float)(LastDisplayOption.VirtualDrawBounds.Height) / (float)(LastDisplayOption.VirtualDrawBounds.Width);
        }

        public Matrix GetImageToDisplayMatrix()
        {
            if (LastDisplayOption == null || LastDisplayOption.VirtualDrawBounds.Width < 8 || LastDisplayOption.VirtualDrawBounds.Height < 8)
            {
                return new Matrix(0.000001f, 0, 0, 0.000001f, 0, 0);
            }

            // Scales image pixels to virtual draw pixels per axis, so a 1920-wide frame drawn 1280
            // wide gives 0.667. The X and Y offset is only added while stopped, matching
            // GetWorldToDisplayUnitMatrix.
            if (Playing == false)
            {
                return new Matrix((float)LastDisplayOption.VirtualDrawBounds.Width / (float)LastDisplayOption.VideoFrameBounds.Width, 0, 0,
                    (float)LastDisplayOption.VirtualDrawBounds.Height / (float)LastDisplayOption.VideoFrameBounds.Height,
                    LastDisplayOption.VirtualDrawBounds.X,
                    LastDisplayOption.VirtualDrawBounds.Y);
            }
            else
            {
                return new Matrix((float)LastDisplayOption.VirtualDrawBounds.Width / (float)LastDisplayOption.VideoFrameBounds.Width, 0, 0,
                    (float)LastDisplayOption.VirtualDrawBounds.Height / (float)LastDisplayOption.VideoFrameBounds.Height, 0, 0);
            }

        }

        public Matrix GetDisplayToImageMatrix()
        {
            // The inverse maps display points back to image pixels. It is inverted in place on a
            // freshly built matrix.
            Matrix m = GetImageToDisplayMatrix();
            if(m != null)
                m.Invert();
            return m;
        }

        #endregion

        #region cursor


        public void HideCursor()
        {
            // Hiding is done by assigning the HiddenCursor instance. ShowCursor or ResetCursor
            // brings a visible cursor back.
            this.Cursor = HiddenCursor;
        }


        public void ShowCursor()
        {
            this.Cursor = Cursors.Default;
        }


        public void ShowCursor(Cursor cr)
        {
            this.Cursor = cr;
        }


        public void ResetCursor()
        {
            // Delegates to the base control's cursor reset.
            base.ResetCursor();
        }

        #endregion
    }
}
