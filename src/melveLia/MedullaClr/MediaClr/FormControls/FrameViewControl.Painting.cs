/*
 * Draws decoded video frames into the control, either on request from the paint path or from a
 * dedicated playback loop, and works out where each frame lands on screen. PaintFrameSync fetches
 * the frame for CurrentTimeCode and draws it through a DirectX surface, a GDI device context or a
 * Bitmap. PlaybackTriggerThreadFunc runs while Playing: it takes frames from the head of the
 * PlayFrames queue, waits until each is due on the playback clock, and hands them to
 * PaintFrameSyncThread. Used frames go to DelPlayFrames, and both lists are only touched inside
 * lock (CS). The layout helpers turn source size, pixel aspect, rotation, zoom, scroll offset and
 * crop ROI into the DisplayOption rectangles, and the sizing helpers choose decode sizes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    public partial class FrameViewControl : UserControl, System.ComponentModel.ISupportInitialize, melveLia.MedullaClr.MediaClr.Service.IAppKeyCodeHandler
    {
        /// <summary>
        /// Отображает декодированное изображение через сихронный метод.
        /// Для PaintFrameThread. Нужен, потому что PaintFrameThread не может дернуть декодер.
        /// </summary>
        private bool PaintFrameSyncThread(MediaDXGraphicsClr dxg, IntPtr HDC,
                                         PlayFrame displayFrame, System.Collections.Generic.List<PlayFrame> UglyFrames, bool skipBlt,
                                         ref DisplayOption displayOption, out TimeCode paintedTimeCode)
        {
            // Return value: set to true only when a draw was attempted, that is, frame info was
            // available and skipBlt was false. The playback loop treats true as "a frame was
            // painted".
            bool blit = false;

            // Callers get TimeCode.Disabled back whenever displayFrame is null, so they can tell
            // that nothing was taken from the queue.
            paintedTimeCode = TimeCode.Disabled;
            if (displayFrame != null)
            {
                paintedTimeCode = displayFrame.TimeCode;
                // Without a DirectX surface or an HDC the layout and drawing are skipped, but the
                // frame is still recorded as displayed and retired below.
                if ((HDC != System.IntPtr.Zero) || (dxg != null))
                {
                    VideoFrameInfo frameInf = MedullaMedia.GetVideoFrameInfo(displayFrame.Frame);
                    if (frameInf != null)
                    {
                        // Layout is computed with a frame scale of 1 from PlaybackVideoInfo, so it
                        // has to be recomputed for every frame.
                        DisplayOption tempDisplayOption = GetDisplayOption(this.PlaybackVideoInfo, frameInf, 1f);  // Кэширование не работает, потому что масштаб Scale не известен.

                        // A mismatch of up to 4 px on each axis between the layout and the decoded
                        // frame is absorbed. The rectangle takes the frame's exact size and is
                        // shifted by half the difference so it stays centred. Example: DrawBounds
                        // width 1922 and frame width 1920 give diffX = 2, so the width becomes
                        // 1920 and X moves right by 1. Integer division truncates, so a diff of -3
                        // moves X by -1.
                        int diffX = tempDisplayOption.DrawBounds.Width - frameInf.Size.Width;
                        int diffY = tempDisplayOption.DrawBounds.Height - frameInf.Size.Height;
                        if (System.Math.Abs(diffX) <= 4 && System.Math.Abs(diffY) <= 4)
                        {
                            tempDisplayOption.DrawBounds.Width -= diffX;
                            tempDisplayOption.DrawBounds.Height -= diffY;
                            tempDisplayOption.DrawBounds.X += diffX / 2;
                            tempDisplayOption.DrawBounds.Y += diffY / 2;
                        }

                        // Timestamp taken before drawing, so the elapsed time below measures only
                        // the blit.
                        double hrTime = this.SystemTime;
                        if (skipBlt)
                        {
                            // When the blit is skipped, the running average of draw time decays
                            // toward 0.01 with a 1/8 weight. Example: 0.05 becomes (0.35 + 0.01) /
                            // 8 = 0.045. This lets a later frame be drawn again once the average
                            // falls under the skip threshold in the playback loop.
                            PlaybackAvgDisplayFrameTime = (PlaybackAvgDisplayFrameTime * 7 + 0.01) / 8;
                        }
                        else
                        {
                            // The DirectX surface wins when both a surface and an HDC are passed.
                            // The HDC path hands the device context straight to the native drawing
                            // routine.
                            blit = true;
                            if (dxg != null)
                            {
                                dxg.DrawBitmap(displayFrame.Frame, this.DisplayFieldType, tempDisplayOption.DrawBounds);
                                this.DrawDxOverlayGrid(dxg, tempDisplayOption.DrawBounds);
                            }
                            else
                            {
                                MedullaMedia.DrawBitmap(displayFrame.Frame, this.DisplayFieldType, HDC, tempDisplayOption.DrawBounds);
                            }

                            // The previous and current display timestamps are kept in pairs so the
                            // verbose log can report the interval between consecutive painted
                            // frames.
                            this.PlaybackPredDisplayFrameTime = this.PlaybackCurrDisplayFrameTime;
                            this.PlaybackCurrDisplayFrameTime = hrTime;
                            // The measured blit duration goes into an exponential moving average
                            // with weight 1/8. Example: average 0.040 and draw 0.016 give (0.280 +
                            // 0.016) / 8 = 0.037.
                            hrTime = this.SystemTime - hrTime;
                            PlaybackAvgDisplayFrameTime = (PlaybackAvgDisplayFrameTime * 7 + hrTime) / 8;
                        }

                        // Описание кадра
                        displayOption = tempDisplayOption;
                    }
                }

                // Frame-number bookkeeping runs even when nothing was drawn, so the counters
                // follow every frame taken from the queue.
                this.PlaybackPredDisplayFrameNumber = this.PlaybackCurrDisplayFrameNumber;
                this.PlaybackCurrDisplayFrameNumber = displayFrame.TimeCode.FrameNumber;

                // This frame can be delay-disposed
                if (displayFrame != null)
                {
                    // The shown frame joins UglyFrames, so it is retired to DelPlayFrames in the
                    // same locked pass as any other frames gathered there.
                    UglyFrames.Add(displayFrame);
                }

                this.PlaybackDisplayPFrame = displayFrame;
                // Stores the frame's Time as the last displayed time, whether or not it was
                // actually blitted.
                this.PlaybackLastDisplayedFrameTime = displayFrame.Time;

                if (melveLia.MedullaClr.Medulla.Verbose && (VerboseFlags & VerboseFlagsType.DrawBitmap) == VerboseFlagsType.DrawBitmap)
                {
                    melveLia.MedullaClr.Medulla.VerboseWriteLine("+++ PaintFrameSyncThread Paint: " + PlaybackSmpteTimeCodeTextFromTime(paintedTimeCode) +
                                          "  FrameElaps:" + System.Math.Round(PlaybackCurrDisplayFrameTime - PlaybackPredDisplayFrameTime, 4).ToString());
                }
            }

            // Every collected frame is moved to DelPlayFrames under CS, which is the same lock the
            // playback loop uses for PlayFrames. Remove on a frame no longer in PlayFrames simply
            // does nothing.
            if (UglyFrames.Count > 0)
            {
                // Critcal SECTION
                lock (CS)
                {
                    foreach (PlayFrame pF in UglyFrames)
                    {
                        if (melveLia.MedullaClr.Medulla.Verbose && (VerboseFlags & VerboseFlagsType.RemoveUglyFrame) == VerboseFlagsType.RemoveUglyFrame)
                        {
                            melveLia.MedullaClr.Medulla.VerboseWriteLine("PaintFrameSyncThread Remove UglyFrame: " + PlaybackSmpteTimeCodeTextFromTime(pF.TimeCode));
                        }

                        this.DelPlayFrames.Add(pF);
                        this.PlayFrames.Remove(pF);
                    }
                }

                // The caller's list is emptied after each call so frames are never retired twice
                // on later calls.
                UglyFrames.Clear();
            }

            // Callers use this result to decide whether to Present the DirectX surface and whether
            // to update the displayed time code.
            return blit;
        }

        /// <summary>
        /// Синхронно перерисовывает экран. Производит запрос нового кадра Media.
        /// Метод OnPaint вызывает эту функцию, чтобы картинка перерисовалась достаточно быстро.
        /// </summary> 
        private void PaintFrameSync(FrameViewControl.SmartGraphics sg)
        {
            // Запрос нового кадра к CacheManager
            ISuperVidFrame displayFrame = this.DisplayFrame;
            // A new frame is requested only when nothing is cached or the displayed time code
            // differs from CurrentTimeCode by more than 1e-6. Otherwise the existing DisplayFrame
            // is simply redrawn, which keeps repaints at a fixed position cheap.
            if ((displayFrame == null) || System.Math.Abs(this.DisplayFrameTimeCode - this.CurrentTimeCode) > 0.000001)
            {
                // With no Media loaded the cached frame, possibly null, is kept, and a null frame
                // then leads to the error text below.
                if (this.Media != null)
                {
                    // The requested time code is recorded before fetching, so a failed fetch is
                    // not retried on every repaint at the same position.
                    this.DisplayFrameTimeCode = this.CurrentTimeCode;
                    this.InternalErrorText = null;
                    this.ClearDisplayFrame();

                    // The previously cached bitmap is disposed here, before a frame for a
                    // different time code is obtained.
                    if (this.mFrameBitmap != null)
                    {
                        this.mFrameBitmap.Dispose();
                        this.mFrameBitmap = null;
                    }

                    displayFrame = GetNormalFrame(this.CurrentTimeCode);

                    if (displayFrame != null)
                    {
                        // A frame still being produced asynchronously replaces any earlier
                        // progress tracking with its own.
                        if (displayFrame.AsyncProgress != null)
                        {
                            ReleaseAsyncFrameProgess();
                            BeginAsyncFrameProgess(displayFrame.AsyncProgress);
                        }
                    }
                }
            }

            // No Exists
            if (displayFrame == null)
            {
                // Draws the localized "could not read" error in place of the picture and skips the
                // display-changed event.
                DrawStyleTextFrame(sg.Graphics, StyleType.Error, Localize.Txt_Dialog_VidFrameCouldNotRead_EB9A074B15C9463EAFDF151FF027E776);
                return;
            }


            // Получили картинку
            Bitmap b = null;
            // Drawing goes straight to the device only when neither conversion delegate
            // (FrameToBitmap, DrawBitmap) is set. Otherwise an intermediate Bitmap is built.
            if (this.FrameToBitmap == null && this.DrawBitmap == null)
            {
                // Результат декодирования помещяется напрямую в HDC.
                Graphics GG = null;
                System.IntPtr HDC = System.IntPtr.Zero;
                try
                {
                    // LastDisplayOption is refreshed with the frame's own scale, so layout queries
                    // made after painting match what is on screen.
                    this.LastDisplayOption = this.GetDisplayOption(this.Media?.VideoStreamInf, displayFrame.VideoFrameInf, displayFrame.Scale);
                    if (sg.DXG != null)
                    {
                        sg.DXG.DrawBitmap(displayFrame.Frame, this.DisplayFieldType, this.LastDisplayOption.DrawBounds);
                        this.DrawDxOverlayGrid(sg.DXG, this.LastDisplayOption.DrawBounds);
                        // On the DirectX path the surface is only marked as needing Present; the
                        // flip happens elsewhere.
                        sg.NeedPresent();
                    }
                    else
                    {
                        GG = sg.Graphics;
                        if (GG != null)
                        {
                            // GetHdc locks the Graphics object. GDI+ calls on GG fail until
                            // ReleaseHdc is called.
                            HDC = GG.GetHdc();
                        }

                        if (HDC != System.IntPtr.Zero)
                        {
                            MedullaMedia.DrawBitmap(displayFrame.Frame, this.DisplayFieldType, HDC, this.LastDisplayOption.DrawBounds);
                            // The HDC is released and zeroed before PaintBorder, because the
                            // border is drawn with GDI+ on the same Graphics. Zeroing also tells
                            // the finally block that nothing is left to release.
                            GG.ReleaseHdc(HDC);
                            HDC = System.IntPtr.Zero;
                            this.PaintBorder(GG);
                        }
                    }
                }
                finally
                {
                    // Releases the device context only if an exception happened between GetHdc and
                    // the normal release.
                    if (HDC != System.IntPtr.Zero)
                    {
                        GG.ReleaseHdc(HDC);
                    }
                }
            }
            else
            {
                // A custom FrameToBitmap delegate takes precedence over the frame's own
                // CreateBitmap.
                if (this.FrameToBitmap != null)
                {
                    b = FrameToBitmap(displayFrame);
                }
                else
                {
                    b = displayFrame.CreateBitmap(this.DisplayFieldType);
                }

                // PaintBitmap also handles a null bitmap, by drawing an error text.
                PaintBitmap(sg.Graphics, displayFrame.VideoFrameInf, b, displayFrame.Scale);
                PaintBorder(sg.Graphics);
                // The bitmap is disposed after each paint, so every repaint on this path builds a
                // new one.
                if (b != null) { b.Dispose(); }
            }

            // Listeners are notified after drawing, on each successful call, including repaints of
            // an unchanged frame.
            OnDisplayFrameChanged(displayFrame);
            // A full garbage collection is forced after every synchronous paint.
            System.GC.Collect();
        }

        /// <summary>
        /// Возвращает область просмотра.
        /// </summary>
        /// <returns></returns>
        private System.Drawing.Rectangle GetFrameDisplayRectangle()
        {
            // The frame area is the control size minus Padding on each side. Example: a 640x480
            // control with padding 10 on all sides gives (10, 10, 620, 460). Every layout and
            // sizing method below measures against this rectangle.
            return new Rectangle(this.Padding.Left,
                                 this.Padding.Top,
                                 this.Width - this.Padding.Horizontal,
                                 this.Height - this.Padding.Vertical);
        }

        private void DrawDxOverlayGrid(MediaDXGraphicsClr g, System.Drawing.Rectangle bounds)
        {
            // The sphere grid is drawn only when spherical mode, the grid option and a non-empty
            // RealDisplayType are all set.
            if(this.Spherical && this.ShowSphereOverlayGrid && this.RealDisplayType != Guid.Empty)
            {
                g.DrawSphereGrid(0, bounds);
            }
        }

        // Читает которые надо показать и компонует в DisplayOption
        private DisplayOption GetDisplayOption(VideoStreamInfo vidInf, VideoFrameInfo frameInf, float frameScale)
        {
            // All DisplayOption requests in this file go through Metric with the same three
            // inputs.
            return Metric.GetDisplayOption(vidInf, frameInf, frameScale);
        }

        // Расчитывает положение кадра: область вывода.
        private DisplayOption GetDisplayOption_NormalDisplay(VideoStreamInfo vidInf, VideoFrameInfo frameInf, float frameScale)
        {
            // Normal layout: returns an empty DisplayOption when neither stream info nor frame
            // info is given. Stream info takes precedence over frame info for both the size and
            // the pixel aspect ratio.
            DisplayOption temp = new DisplayOption();
            if (vidInf == null && frameInf == null)
            {
                return temp;
            }

            Rectangle clientBounds = this.GetFrameDisplayRectangle();
            Rectangle videoCoordinates;

            // Получить исходный кадр.
            Rational PAR = (vidInf != null) ? vidInf.PixelAspectRatio : frameInf.PixelAspectRatio;
            // When only frame info is available, its size is divided by frameScale to recover the
            // full-resolution size. Example: 960x540 decoded at scale 0.5 gives 1920x1080.
            Size srcSize;
            if (vidInf != null)
            {
                srcSize = vidInf.Size;
            }
            else
            {
                srcSize = frameInf.Size;
                // Truncating casts can lose one pixel, for example when frameScale does not divide
                // the size evenly.
                srcSize.Width = (int)(srcSize.Width / frameScale);
                srcSize.Height = (int)(srcSize.Height / frameScale);
            }
            videoCoordinates = new Rectangle(0, 0, srcSize.Width, srcSize.Height);

            // Pixel aspect is corrected by enlarging one axis only, never shrinking, using integer
            // arithmetic with the multiply done first. Example: 720x576 with PAR 16:15 gives a
            // width of 720*16/15 = 768. A non-positive numerator or denominator leaves the size
            // uncorrected.
            if ((PAR.Num > 0) && (PAR.Den > 0))
            {
                if (PAR.Num > PAR.Den) { videoCoordinates.Width = videoCoordinates.Width * (int)PAR.Num / (int)PAR.Den; }
                if (PAR.Num < PAR.Den) { videoCoordinates.Height = videoCoordinates.Height * (int)PAR.Den / (int)PAR.Num; }
            }

            temp.VideoFrameBounds = videoCoordinates;

            // For 90° and 270° orientation, width and height swap. VideoFrameBounds keeps the
            // unrotated size.
            if (DisplayOrientation == MediaParam.DisplayOrientation_R90 || DisplayOrientation == MediaParam.DisplayOrientation_R270)
            {
                temp.DrawBounds = new Rectangle(0, 0, videoCoordinates.Height, videoCoordinates.Width);  // Swapped width / height
            }
            else
            {
                temp.DrawBounds = videoCoordinates;
            }

            int drawW = temp.DrawBounds.Width;
            int drawH = temp.DrawBounds.Height;

            // Fit-to-client only shrinks, never enlarges: width first, then height, keeping the
            // aspect ratio. Example: 1920x1080 in a 960x700 area becomes 960x540, and the height
            // check then passes.
            if (drawW > clientBounds.Width)
            {
                temp.DrawBounds.Height = drawH * clientBounds.Width / drawW;
                temp.DrawBounds.Width = clientBounds.Width;
                drawW = temp.DrawBounds.Width;
                drawH = temp.DrawBounds.Height;
            }
            if (drawH > clientBounds.Height)
            {
                temp.DrawBounds.Width = drawW * clientBounds.Height / drawH;
                temp.DrawBounds.Height = clientBounds.Height;
            }

            // DisplayScale is the user zoom and is applied after fitting, so values above 1 can
            // exceed the client area. Centring below then yields negative offsets.
            temp.DrawBounds.Width = (int)(temp.DrawBounds.Width * this.DisplayScale);
            temp.DrawBounds.Height = (int)(temp.DrawBounds.Height * this.DisplayScale);
            // Centring is relative to the padded frame area, with integer halving of the leftover
            // space.
            temp.DrawBounds.X = clientBounds.X + (clientBounds.Width - temp.DrawBounds.Width) / 2;
            temp.DrawBounds.Y = clientBounds.Y + (clientBounds.Height - temp.DrawBounds.Height) / 2;

            // Place in scroll offset:
            temp.DrawBounds.X += this.ScrollOffset.X;
            // The scroll offset is applied last, so it moves the zoomed frame without affecting
            // the fit.
            temp.DrawBounds.Y += this.ScrollOffset.Y;

            // VirtualDrawBounds keeps the rectangle of the whole uncropped frame. DrawBounds is
            // narrowed to the ROI below.
            temp.VirtualDrawBounds = temp.DrawBounds;

            // With a crop ROI the drawn image covers only part of the frame. Both branches convert
            // ROI coordinates to screen space: they are used directly when VirtualSize is empty,
            // otherwise scaled by VirtualDrawBounds / VirtualSize.
            if (frameInf != null && (frameInf.ROI != Rectangle.Empty))
            {
                // Corrects the crop offsets back into black background amount.
                if (frameInf.VirtualSize == SizeF.Empty)
                {
                    temp.DrawBounds.X -= frameInf.ROI.X;
                    temp.DrawBounds.Y -= frameInf.ROI.Y;
                }
                else
                {
                    // Integer width divided by float VirtualSize gives a float ratio of screen
                    // pixels per virtual pixel.
                    float ScaleX = temp.VirtualDrawBounds.Width / frameInf.VirtualSize.Width;
                    float ScaleY = temp.VirtualDrawBounds.Height / frameInf.VirtualSize.Height;

                    temp.DrawBounds.X -= (int)(frameInf.ROI.X * ScaleX);
                    temp.DrawBounds.Y -= (int)(frameInf.ROI.Y * ScaleY);
                }

                // Sets dimensions of cropped image:
                if (frameInf.VirtualSize == SizeF.Empty)
                {
                    temp.DrawBounds.Width = (int)frameInf.ROI.Width;
                    temp.DrawBounds.Height = (int)frameInf.ROI.Height;
                }
                else
                {
                    float ScaleX = temp.VirtualDrawBounds.Width / frameInf.VirtualSize.Width;
                    float ScaleY = temp.VirtualDrawBounds.Height / frameInf.VirtualSize.Height;

                    temp.DrawBounds.Width = (int)(frameInf.ROI.Width * ScaleX);
                    temp.DrawBounds.Height = (int)(frameInf.ROI.Height * ScaleY);
                }
            }
            return temp;
        }

        private DisplayOption GetDisplayOption_SphericalDisplay(VideoStreamInfo vidInf, VideoFrameInfo frameInf, float frameScale)
        {
            // Spherical layout: source size and pixel aspect are derived as in the normal layout,
            // but the draw rectangle always fills the padded frame area. Orientation, DisplayScale
            // and ScrollOffset are not applied here.
            DisplayOption temp = new DisplayOption();
            if (vidInf == null && frameInf == null)
            {
                return temp;
            }

            Rectangle clientBounds = this.GetFrameDisplayRectangle();
            Rectangle videoCoordinates;

            // Получить исходный кадр.
            Rational PAR = (vidInf != null) ? vidInf.PixelAspectRatio : frameInf.PixelAspectRatio;
            Size srcSize;
            if (vidInf != null)
            {
                srcSize = vidInf.Size;
            }
            else
            {
                srcSize = frameInf.Size;
                srcSize.Width = (int)(srcSize.Width / frameScale);
                srcSize.Height = (int)(srcSize.Height / frameScale);
            }
            videoCoordinates = new Rectangle(0, 0, srcSize.Width, srcSize.Height);

            if ((PAR.Num > 0) && (PAR.Den > 0))
            {
                if (PAR.Num > PAR.Den) { videoCoordinates.Width = videoCoordinates.Width * (int)PAR.Num / (int)PAR.Den; }
                if (PAR.Num < PAR.Den) { videoCoordinates.Height = videoCoordinates.Height * (int)PAR.Den / (int)PAR.Num; }
            }

            temp.VideoFrameBounds = videoCoordinates;

            temp.DrawBounds = videoCoordinates;

            // Width and height are forced to the client size, so the centring below always yields
            // the client origin.
            temp.DrawBounds.Width = clientBounds.Width;
            temp.DrawBounds.Height = clientBounds.Height;
            temp.DrawBounds.X = clientBounds.X + (clientBounds.Width - temp.DrawBounds.Width) / 2;
            temp.DrawBounds.Y = clientBounds.Y + (clientBounds.Height - temp.DrawBounds.Height) / 2;

            temp.VirtualDrawBounds = temp.DrawBounds;

            // The ROI adjustment is the same as in the normal layout and uses the full-area
            // VirtualDrawBounds.
            if (frameInf != null && (frameInf.ROI != Rectangle.Empty))
            {
                // Corrects the crop offsets back into black background amount.
                if (frameInf.VirtualSize == SizeF.Empty)
                {
                    temp.DrawBounds.X -= frameInf.ROI.X;
                    temp.DrawBounds.Y -= frameInf.ROI.Y;
                }
                else
                {
                    float ScaleX = temp.VirtualDrawBounds.Width / frameInf.VirtualSize.Width;
                    float ScaleY = temp.VirtualDrawBounds.Height / frameInf.VirtualSize.Height;

                    temp.DrawBounds.X -= (int)(frameInf.ROI.X * ScaleX);
                    temp.DrawBounds.Y -= (int)(frameInf.ROI.Y * ScaleY);
                }

                // Sets dimensions of cropped image:
                if (frameInf.VirtualSize == SizeF.Empty)
                {
                    temp.DrawBounds.Width = (int)frameInf.ROI.Width;
                    temp.DrawBounds.Height = (int)frameInf.ROI.Height;
                }
                else
                {
                    float ScaleX = temp.VirtualDrawBounds.Width / frameInf.VirtualSize.Width;
                    float ScaleY = temp.VirtualDrawBounds.Height / frameInf.VirtualSize.Height;

                    temp.DrawBounds.Width = (int)(frameInf.ROI.Width * ScaleX);
                    temp.DrawBounds.Height = (int)(frameInf.ROI.Height * ScaleY);
                }
            }
            return temp;
        }

        /// <summary>
        /// Layout from stream info alone, at scale 1, without per-frame ROI or crop.
        /// </summary>
        private DisplayOption GetDisplayOption(VideoStreamInfo vidInf)
        {
            return GetDisplayOption(vidInf, null, 1);
        }

        /// <summary>
        /// Uses MediaProperty, not Media, as the source of stream info.
        /// </summary>
        private DisplayOption GetDisplayOption()
        {
            return GetDisplayOption(this.MediaProperty.VideoStreamInf);
        }

        /// <summary>
        /// Recalulate the last DisplayOption
        /// </summary>
        private void UpdateLastDisplayOption()
        {
            // When no Media is loaded, LastDisplayOption keeps its previous value.
            if (this.Media != null)
            {
                this.LastDisplayOption = GetDisplayOption(this.Media.VideoStreamInf, null, 1);
            }
        }

        /// <summary>
        /// Decode-size requests go through Metric with the same arguments.
        /// </summary>
        private System.Drawing.Size GetOptimalDisplayFrameSize(VideoStreamInfo vidInf, double extaScale, bool scaleEnabled)
        {
            return Metric.GetOptimalDisplayFrameSize(vidInf, extaScale, scaleEnabled);
        }

        /// <summary>
        /// Picks the size the decoder should produce for playback in normal view. vidInf is
        /// dereferenced without a null check. If scaling is disabled or the pixel aspect is
        /// invalid, the native size is returned unchanged.
        /// </summary>
        private System.Drawing.Size GetOptimalDisplayFrameSize_NormalView(VideoStreamInfo vidInf, double extaScale, bool scaleEnabled)
        {
            Rectangle clientBounds = this.GetFrameDisplayRectangle();
            Size vidFrmSize = vidInf.Size;

            // Разрешено масштабирование
            if (scaleEnabled && vidInf.PixelAspectRatio.Num > 0 && vidInf.PixelAspectRatio.Den > 0)
            {
                double pixelRatio = vidInf.PixelAspectRatio.Rate;
                double scale = 1;

                // The client area is treated as at least 128x64, so a tiny or collapsed control
                // does not drive the scale toward zero.
                clientBounds.Width = System.Math.Max(128, clientBounds.Width);
                clientBounds.Height = System.Math.Max(64, clientBounds.Height);
                // The scale starts at 1 and can only drop to fit the PAR-corrected width or the
                // height. Example: a 1920-wide source with Rate 1 in a 960-wide area gives 0.5.
                if (clientBounds.Width < (vidFrmSize.Width * pixelRatio))
                {
                    scale = System.Math.Min(scale, clientBounds.Width / (vidFrmSize.Width * pixelRatio)); // Увеличивать исходный кадр нет смысла, но если очень надо потребовать можно.
                }

                if (clientBounds.Height < vidFrmSize.Height)
                {
                    scale = System.Math.Min(scale, (double)clientBounds.Height / (double)vidFrmSize.Height); // Увеличивать исходный кадр нет смысла, но если очень надо потребовать можно.
                }

                // extaScale, then DisplayScale capped at 1, then MaximumPlaybackRenderScale are
                // applied in turn. User zoom can lower the decode size but not raise it here.
                scale *= extaScale;

                scale *= System.Math.Min(1f, this.DisplayScale);

                scale = System.Math.Min(this.MaximumPlaybackRenderScale, scale);

                // Interlaced sources snap the scale to a power of two at or above it. Example: 0.3
                // gives log2(3.33) = 1.74, floored to 1, so the scale becomes 0.5. Whole-factor
                // reduction presumably keeps field lines aligned.
                if (vidInf.Interlaced)
                {
                    double degree = System.Math.Log(1.0 / scale, 2);
                    degree = System.Math.Floor(degree);
                    scale = 1.0 / System.Math.Pow(2, degree);
                }

                // Scaled sizes are rounded to the nearest pixel, then the width is rounded up to a
                // multiple of 4 and the height to an even number. Example: 1278x719 becomes
                // 1280x720.
                vidFrmSize.Width = (int)(vidFrmSize.Width * scale + 0.5);
                vidFrmSize.Height = (int)(vidFrmSize.Height * scale + 0.5);
                vidFrmSize.Width = (vidFrmSize.Width + 3) & (~3);
                vidFrmSize.Height = (vidFrmSize.Height + 1) & (~1);
            }

            return vidFrmSize;
        }

        /// <summary>
        /// Spherical variant: only the width limits the scale, since the picture is used as a
        /// texture, and SphericalDisplayTextureScale replaces the DisplayScale factor. Rounding and
        /// interlace rules are otherwise the same as the normal view.
        /// </summary>
        private System.Drawing.Size GetOptimalDisplayFrameSize_SphericalView(VideoStreamInfo vidInf, double extaScale, bool scaleEnabled)
        {
            Rectangle clientBounds = this.GetFrameDisplayRectangle();
            Size vidFrmSize = vidInf.Size;

            // Разрешено масштабирование
            if (scaleEnabled && vidInf.PixelAspectRatio.Num > 0 && vidInf.PixelAspectRatio.Den > 0)
            {
                double pixelRatio = vidInf.PixelAspectRatio.Rate;
                double scale = 1;

                clientBounds.Width = System.Math.Max(128, clientBounds.Width);
                clientBounds.Height = System.Math.Max(64, clientBounds.Height);
                if (clientBounds.Width < (vidFrmSize.Width * pixelRatio))
                {
                    scale = System.Math.Min(scale, clientBounds.Width / (vidFrmSize.Width * pixelRatio)); // Увеличивать исходный кадр нет смысла, но если очень надо потребовать можно.
                }

                scale *= extaScale;
                scale *= FrameViewControl.SphericalDisplayTextureScale;

                scale = System.Math.Min(this.MaximumPlaybackRenderScale, scale);

                if (vidInf.Interlaced)
                {
                    double degree = System.Math.Log(1.0 / scale, 2);
                    degree = System.Math.Floor(degree);
                    scale = 1.0 / System.Math.Pow(2, degree);
                }

                vidFrmSize.Width = (int)(vidFrmSize.Width * scale + 0.5);
                vidFrmSize.Height = (int)(vidFrmSize.Height * scale + 0.5);
                vidFrmSize.Width = (vidFrmSize.Width + 3) & (~3);
                vidFrmSize.Height = (vidFrmSize.Height + 1) & (~1);
            }

            return vidFrmSize;
        }

        /// <summary>
        /// Chooses the decode target for a paused frame. Media is dereferenced without a check. If
        /// neither ImageZoomViaDecoder nor ReduceEditFrameSize is set, DisplayFrameParams.Empty is
        /// returned.
        /// </summary>
        private DisplayFrameParams GetDecodeDisplayFrameParams_View(bool shperical)
        {
            if (this.ImageZoomViaDecoder)
            {
                VideoStreamInfo vidInf = this.Media.VideoStreamInf;
                DisplayOption dopt = this.GetDisplayOption(vidInf);
                Size size = vidInf.Size;
                SizeF vsize = SizeF.Empty;
                Rectangle roi = Rectangle.Empty;
                Size clientSize = this.ClientSize;

                // Separate X and Y scales map the source size onto the zoomed on-screen rectangle.
                // vsize is the full frame at that zoom.
                float Scale = (float)dopt.VirtualDrawBounds.Width / vidInf.Size.Width;
                float ScaleY = (float)dopt.VirtualDrawBounds.Height / vidInf.Size.Height;

                vsize.Width = vidInf.Size.Width * Scale;
                vsize.Height = vidInf.Size.Height * ScaleY;

                // Background intersect
                roi = dopt.VirtualDrawBounds;
                // roi is the visible part of the zoomed frame. A negative draw offset becomes the
                // number of hidden pixels on the left or top, and the extent is capped at the
                // client size. Example: X = -200, width 2000 and a client width of 800 give roi.X
                // = 200 and roi.Width = 800.
                roi.X = System.Math.Max(0, -roi.X);
                roi.Y = System.Math.Max(0, -roi.Y);
                roi.Width = System.Math.Min(clientSize.Width, roi.Width - roi.X);
                roi.Height = System.Math.Min(clientSize.Height, roi.Height - roi.Y);

                // The decode size never exceeds the source size, even when the zoomed size is
                // larger.
                size.Width = System.Math.Min(vidInf.Size.Width, (int)vsize.Width);
                size.Height = System.Math.Min(vidInf.Size.Height, (int)vsize.Height);

                return new DisplayFrameParams(size, vsize, roi, ScaleY);
            }
            else if (this.ReduceEditFrameSize)
            {
                Size size = this.Media.VideoStreamInf.Size;
                Size clientSize = this.ClientSize;
                float scale = 1;

                // Taking the larger of the width and height ratios makes the frame cover the
                // client area on both axes.
                scale = (float)clientSize.Width / (float)size.Width;
                scale = System.Math.Max(scale, (float)clientSize.Height / (float)size.Height);

                // Spherical views apply DisplayScale only when it enlarges, while normal views
                // always apply it.
                if (shperical && this.DisplayScale > 1f)
                {
                    scale *= this.DisplayScale;
                }
                else
                {
                    if (!shperical)
                    {
                        scale *= this.DisplayScale;
                    }
                }

                if (shperical)
                {
                    scale *= FrameViewControl.SphericalDisplayTextureScale;
                }

                // The scale is capped by MaximumPauseRenderScale and by 1, so a paused frame is
                // never decoded above source size.
                scale = System.Math.Min(this.MaximumPauseRenderScale, scale);
                scale = System.Math.Min(1f, scale);
                // Adding 1.5 and clearing the low bit gives an even size. Example: 1920 * 0.5 =
                // 960, and 961.5 truncates to 961, which becomes 960.
                size.Width = (int)(size.Width * scale + 1.5f) & ~1;
                size.Height = (int)(size.Height * scale + 1.5f) & ~1;

                return new DisplayFrameParams(size, scale);
            }
            return DisplayFrameParams.Empty;
        }

        /// <summary>
        /// Рисует кадр в выбранном месте. Возвращает координаты кадра в координатах области в DisplayOption.
        /// </summary>
        private void PaintBitmap(Graphics g, VideoFrameInfo vidInf, Bitmap bitmap, float frameScale)
        {
            // A null bitmap shows an error text instead, and neither the layout nor
            // LastDisplayOption is updated.
            if (bitmap == null)
            {
                DrawStyleTextFrame(g, StyleType.Error, "Could not create bitmap");
                return;
            }

            //  Определяем координаты кадра в выбранной области вывода.
            LastDisplayOption = GetDisplayOption(this.Media?.VideoStreamInf, vidInf, frameScale);
            // rect is the full uncropped frame and is used for the outline. rect2 is the cropped
            // area that receives the image.
            var rect = LastDisplayOption.VirtualDrawBounds;
            var rect2 = LastDisplayOption.DrawBounds;

            if (BorderColor != Color.Transparent && BorderSize > 0)
            {
                // The outline surrounds the full frame, enlarged by BorderSize and shifted back by
                // half of it rounded up. This keeps a pen of that width just outside the picture.
                Rectangle borderRect = new Rectangle(rect.X - (BorderSize + 1) / 2, rect.Y - (BorderSize + 1) / 2, rect.Width + BorderSize, rect.Height + BorderSize);
                using (Pen p = new Pen(BorderColor, BorderSize))
                {
                    g.DrawRectangle(p, borderRect);
                }
            }

            // A custom DrawBitmap delegate receives the Graphics, the bitmap, the target rectangle
            // and the whole client rectangle, and does its own drawing.
            if (this.DrawBitmap == null)
            {
                g.DrawImage(bitmap, rect2);
            }
            else
            {
                this.DrawBitmap(new DrawBitmapParam(g, bitmap, rect2, this.ClientRectangle));
            }

            PaintBorder(g);
        }

        /// <summary>
        /// Рисует рамку вокруг кадра.
        /// </summary>
        private void PaintBorder(Graphics g)
        {
            // Draws hatched bands BorderSize thick along all four edges of the client rectangle,
            // using BorderColor hatched on black. It does nothing when the size is 0 or the colour
            // is Transparent.
            if (BorderSize > 0 && BorderColor != Color.Transparent)
            {
                // Axis-aligned fills gain nothing from anti-aliasing, so the fastest smoothing
                // mode is used.
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed; // Not important here
                using (System.Drawing.Drawing2D.HatchBrush borderBrush = new System.Drawing.Drawing2D.HatchBrush(BorderHatchStyle, BorderColor, Color.Black))
                {
                    Rectangle rect = this.ClientRectangle;
                    int bs = BorderSize;
                    g.FillRectangle(borderBrush, rect.Left, rect.Top, rect.Width, bs);
                    g.FillRectangle(borderBrush, rect.Left, rect.Bottom - bs, rect.Width, bs);
                    g.FillRectangle(borderBrush, rect.Left, rect.Top, bs, rect.Height);
                    g.FillRectangle(borderBrush, rect.Right - bs, rect.Top, bs, rect.Height);
                }
            }
        }

        private void PaintBorder(MediaDXGraphicsClr dxg)
        {
            // The DirectX overload draws the border through a GDI+ Graphics obtained from the
            // surface.
            if (BorderSize > 0 && BorderColor != Color.Transparent && dxg != null)
            {
                PaintBorder(dxg.CreateGraphics());
            }
        }

        // Округляет TimeCode до значения , кратного выбранному шагу.
        private void RoundPlaybackTC(ref TimeCode tc)
        {
            // Rounds a time code down to the current playback frame step. Example: a value of 7
            // steps with mPlaybackFrameStep 3 gives frame 7 - 1 = 6, that is, 6 steps.
            long frm = tc.Value / tc.Step;
            frm -= frm % (int)this.mPlaybackFrameStep;
            tc.Value = frm * tc.Step;
        }

        #region Задача воспроизведения видео

        // Раз в сколько времени обновлять кадр.
        // При игре в реальном времени воспроизведения обновление идет так часто, как требуется отображать.
        // Чем медленнее воспроизведение, тем обновление идет за более чем один кадр.

        private void PlaybackTriggerThreadFunc()
        {
            // restartTime holds the SystemTime of the last successful paint. It drives the
            // one-second stall check near the end of the loop.
            double restartTime = this.SystemTime;

            // Объявление переменных для кэширования
            System.Collections.Generic.List<FrameViewControl.PlayFrame> allUglyFrames = new System.Collections.Generic.List<FrameViewControl.PlayFrame>();

            // Переменные для воспроизведения
            TimeCode lastMediaTimeCode = this.PlaybackStartTimeCode;
            // displayedTimeCode is the time code currently on screen. Disabled means nothing has
            // been painted since the last resync.
            TimeCode displayedTimeCode = TimeCode.Disabled;

            // One Graphics object for the control serves the whole loop and is disposed after it
            // ends.
            System.Drawing.Graphics g = CreateGraphics();
            int postFails = 0;

            // The frame duration is read once, so changes to PlaybackFrameTime during playback are
            // not seen by this loop.
            double PlaybackFrameTime = this.PlaybackFrameTime;  // Время, которое занимает пребывание одного кадра на экране при воспроизведении.
            System.Drawing.Bitmap playStatisticsBuffer = null;

            // Short delay before the first pass through the playback loop.
            System.Threading.Thread.Sleep(50);
            while (this.Playing)
            {
                // Увеличивает эту переменную, если при воспроизведении не успеваешь, чтобы снизить затраты на разсчеты и не делать лишнюю работу.
                // Снижает до нормы, когда можно ставить обратно.
                TimeCode realMediaTimeCode = this.GetCurrentPlaybackTimeCode();
                // frameAdvance is the tolerated drift, at least 1 and growing with playback speed
                // above 1×.
                double playbackSpeed = (this.MediaPlayback == null) ? 1 : this.MediaPlayback.PlaybackSpeed;       // Скорость воспроизведения видео
                double frameAdvance = System.Math.Max(1.0, playbackSpeed);

                bool needRestart = false; // Флэпг: Воспроизведение сбилось из-за изменений положения TimeLine / TimeCode.
                bool needRestartLog = false;    // T.E. не было попытки обновить одинаковый кадр дважды.

                // Название говорит само за себя.
                TimeCode lastPlayMediaTimeCode = this.MediaProperty.MediaTimeCode;

                // Drift is measured two ways: the media position against the playback clock, and
                // the frame on screen against the clock.
                bool needRestart_StartOrStopPlayMedia = System.Math.Abs(lastPlayMediaTimeCode.Time - realMediaTimeCode.Time) > frameAdvance;
                bool needRestart_StartOrStopPlaybackTime = !TimeCode.IsDisabledOrInvalid(displayedTimeCode) && System.Math.Abs(displayedTimeCode.Time - realMediaTimeCode.Time) > frameAdvance;

                // && binds tighter than ||. A resync happens when the media time code changed
                // since the last resync (while one is recorded), equals the start time code, or
                // either drift exceeds frameAdvance.
                if (!TimeCode.IsDisabledOrInvalid(lastMediaTimeCode) && lastMediaTimeCode != lastPlayMediaTimeCode ||
                    lastPlayMediaTimeCode == this.PlaybackStartTimeCode ||
                    needRestart_StartOrStopPlayMedia || needRestart_StartOrStopPlaybackTime)
                {
                    // Включение в воспроизведение нового кадра
                    int timeBreakIndex = -1;
                    // Определяет, что произошло изменение положения, потом чистит кэш, останавливает воспроизведение и запускает заново.
                    lock (this.CS)
                    {
                        // Циклическое воспроизведение
                        for (int n = 1; n < this.PlayFrames.Count; n++)
                        {
                            // A drop in Time between neighbours marks a loop wrap. Frames before
                            // it belong to the old pass and are retired. Example: times [10, 11,
                            // 12, 0, 1] break at index 3, and the first three frames go to
                            // DelPlayFrames.
                            if (this.PlayFrames[n - 1].Time > this.PlayFrames[n].Time)
                            {
                                timeBreakIndex = n;
                                break;
                            }
                        }

                        if (timeBreakIndex > 0)
                        {
                            int np = timeBreakIndex;
                            while (--np >= 0)
                            {
                                PlayFrame ptemp = this.PlayFrames[0];
                                this.DelPlayFrames.Add(ptemp);
                                this.PlayFrames.Remove(ptemp);
                            }
                        }
                    }

                    if (melveLia.MedullaClr.Medulla.Verbose && (VerboseFlags & VerboseFlagsType.ResetPlayTimer) == VerboseFlagsType.ResetPlayTimer)
                    {
                        melveLia.MedullaClr.Medulla.VerboseWriteLine("PlaybackTriggerThreadFunc: Reset Playtimer: " + MedullaMedia.SmpteTimeCodeTextFrom(realMediaTimeCode) + " Real:" +
                                             MedullaMedia.SmpteTimeCodeTextFrom(lastPlayMediaTimeCode) + " LastRestTC:" + MedullaMedia.SmpteTimeCodeTextFrom(lastMediaTimeCode) +
                                             " TimeBrkIndex:" + timeBreakIndex.ToString());
                    }

                    // The playback time is updated once before and once after recording the new
                    // reference, and the clock is then re-read, so the rest of this pass uses the
                    // resynced time.
                    UpdatePlaybackTime();
                    displayedTimeCode = TimeCode.Disabled; // Ни одного кадра еще никто не показывал.
                    lastMediaTimeCode = lastPlayMediaTimeCode;
                    UpdatePlaybackTime();
                    realMediaTimeCode = GetCurrentPlaybackTimeCode();
                }

                // Определяет кадр для отображения.
                TimeCode paindTimeCode = TimeCode.Disabled; // Время кадра для отображения.

                double deltaTime = 0;
                double maximumTime = this.PlaybackDurationTime;

                // Look-ahead is 60% of the playback duration, clamped to the range 0.8 to 5, then
                // scaled by frameAdvance. Example: a duration of 2 gives 1.2, and at speed 2× this
                // becomes 2.4.
                this.MaxForcastTime = System.Math.Min(5.0, System.Math.Max(0.8, maximumTime * 0.6)) * frameAdvance;

                // Кадр на отображение
                FrameViewControl.PlayFrame displayFrame = null;
                FrameViewControl.DisplayOption displayOption = null;

                // The head of the queue is removed under the lock, so only this loop displays it.
                lock (this.CS)
                {
                    if (this.PlayFrames.Count > 0)
                    {
                        displayFrame = this.PlayFrames[0];
                        this.PlayFrames.RemoveAt(0);
                    }
                }

                // An empty queue, or a repeat of the time code already on screen, yields no paint.
                // A duplicate is retired, and the loop backs off for 15 ms.
                if (displayFrame == null ||
                    displayedTimeCode == displayFrame.TimeCode)
                {
                    if (displayFrame != null)
                    {
                        lock (this.CS)
                        {
                            this.DelPlayFrames.Add(displayFrame);
                        }
                    }
                    System.Threading.Thread.Sleep(15);
                }
                else
                {
                    MediaDXGraphicsClr dxg = null;
                    IntPtr HDC = IntPtr.Zero;
                    // The blit is skipped when the average draw time exceeds 91% of a frame's
                    // duration. Example: a frame time of 0.040 gives a threshold of 0.0364.
                    bool skipBlt = this.PlaybackAvgDisplayFrameTime > PlaybackFrameTime * 0.91;

                    // A DirectX display is preferred when present. Otherwise the control's HDC is
                    // locked for the duration of the draw.
                    if (MediaDisplay != null)
                    {
                        dxg = this.MediaDisplay.CreateGraphics();
                    }
                    else
                    {
                        HDC = g.GetHdc();
                    }

                    // deltaTime is how far ahead of the clock the frame is. Late frames (negative)
                    // and frames at least 0.5 + one frame time early move the clock to the frame
                    // and are painted at once.
                    deltaTime = (displayFrame.Time - realMediaTimeCode.Time);
                    if (deltaTime < 0 || deltaTime >= 0.5 + PlaybackFrameTime)
                    {
                        this.UpdatePlaybackTimeTo(displayFrame.TimeCode);
                        needRestart = PaintFrameSyncThread(dxg, HDC,
                                                      displayFrame, allUglyFrames, skipBlt,
                                                      ref displayOption, out paindTimeCode);
                    }
                    else
                    {
                        // Listeners may be notified ahead of the paint, but only when the frame is
                        // more than 0.01 early. ReallyDispose is cleared before the frame's data
                        // is wrapped for the event.
                        if (this.DisplayFrameChanged != null && this.FireDisplayFrameEventOnPlayback && deltaTime > 0.01)
                        {
                            displayFrame.ReallyDispose = false;
                            this.OnDisplayFrameChanged(new DisplayFrameEventArgs(new SuperVidFrame(displayFrame.Frame), displayFrame.TimeCode));
                        }

                        // Waits until the frame is due, for at most 1000 passes. It sleeps 1 ms
                        // only while more than 0.025 remains, then spins for precision. It stops
                        // early if the frame becomes due or the gap exceeds 1.
                        for (int i = 0; i < 1000; ++i)
                        {
                            realMediaTimeCode = GetCurrentPlaybackTimeCode();
                            deltaTime = (displayFrame.Time - realMediaTimeCode.Time);

                            if (deltaTime <= 0 || deltaTime > 1)
                            {
                                break;
                            }
                            else
                            {
                                if (deltaTime > 0.025)
                                {
                                    System.Threading.Thread.Sleep(1);
                                }
                            }
                        }

                        // A frame still more than 0.5 early after the wait is processed without a
                        // blit.
                        needRestart = PaintFrameSyncThread(dxg, HDC,
                                                      displayFrame, allUglyFrames, deltaTime > 0.5,
                                                      ref displayOption, out paindTimeCode);
                    }

                    // The HDC must be released before the Graphics is used again for the border
                    // and the statistics overlay.
                    if (HDC != IntPtr.Zero)
                    {
                        g.ReleaseHdc(HDC);
                    }

                    if (dxg != null)
                    {
                        // The DirectX surface is presented only after an actual draw. The border
                        // and the statistics overlay from the previous pass are then drawn over
                        // the control.
                        if (needRestart)
                        {
                            dxg.Present();

                            this.PaintBorder(g);

                            if (playStatisticsBuffer != null)
                            {
                                g.DrawImageUnscaled(playStatisticsBuffer, 0, 0);
                            }
                        }

                        // The DirectX graphics object is closed every pass, whether or not
                        // anything was drawn.
                        dxg.Close();
                    }
                    else
                    {
                        this.PaintBorder(g);

                        if (playStatisticsBuffer != null)
                        {
                            g.DrawImageUnscaled(playStatisticsBuffer, 0, 0);
                        }
                    }
                }

                StorePlayingDisplayFrameState();

                this.PlaybackIsRealtime = IsRealtimePlayback();

                // displayOption stays null when no frame info was available, and in that case
                // LastDisplayOption keeps its earlier value.
                if (displayOption != null)
                {
                    this.LastDisplayOption = displayOption;
                }

                if (PlayDetailsViewVisible)
                {
                    Rectangle frect = GetPlayStatisticsBounds();

                    // The statistics buffer is created once, using the bounds at that moment, and
                    // reused. It is redrawn here but appears on screen in the next pass.
                    if (playStatisticsBuffer == null)
                    {
                        playStatisticsBuffer = new Bitmap(frect.Width, frect.Height, g);
                    }

                    using (Graphics bitmapDrawing = Graphics.FromImage(playStatisticsBuffer))
                    {
                        DrawPlayStatistics(bitmapDrawing, frect);
                    }
                }

                double restart = this.SystemTime;

                // After a paint the stall timer restarts. Setting lastMediaTimeCode to Disabled
                // turns off the first resync condition until the next resync records a new
                // reference.
                if (needRestart)
                {
                    restartTime = restart;
                    lastMediaTimeCode = TimeCode.Disabled; // Есть причина начать воспроизведение заново: пропало время воспроизведения.
                }
                else if (restart - restartTime > 1) // Запускать воспроизведение заново, если был сбой показа или неудача показап кадров
                {
                    // Проверяет, надо ли чистить кэшь воспроизведения; чистит, если да.
                    // Мы не чистим кэш кода все кадры не отображены.
                    // Если было пропущено достаточно много кадров, но чистка не производится, то будем чистить их так, чтобы можно было запший заново и быстрее сработало.
                    lock (this.CS)
                    {
                        // After more than one second without a paint and with the queue over
                        // MaxPlayFrameCount, the frame step grows by one and all queued frames are
                        // discarded, so playback can refill with fewer frames.
                        if (this.PlayFrames.Count > this.MaxPlayFrameCount)
                        {
                            if (melveLia.MedullaClr.Medulla.Verbose)
                            {
                                melveLia.MedullaClr.Medulla.VerboseWriteLine("PlaybackTriggerThreadFunc Reset PlayFrames");
                            }
                            this.mPlaybackFrameStep += 1;
                            this.DelPlayFrames.AddRange(this.PlayFrames);
                            this.PlayFrames.Clear();
                        }
                    } // end lock

                }

                // After a paint, the logged time code is the painted one rather than the clock
                // reading.
                if (needRestart)
                {
                    realMediaTimeCode = paindTimeCode;
                }

                if (needRestart)
                {
                    // postFails resets on a paint. Otherwise it counts passes whose result, per
                    // TimeCode.ValueEquals, differs from the time code on screen.
                    postFails = 0;
                }
                else if (!TimeCode.ValueEquals(displayedTimeCode, paindTimeCode))
                {
                    postFails++;
                }

                if (melveLia.MedullaClr.Medulla.Verbose && (VerboseFlags & VerboseFlagsType.PlayStat) == VerboseFlagsType.PlayStat)
                {
                    melveLia.MedullaClr.Medulla.VerboseWriteLine("PlaybackTriggerThreadFunc " + MedullaMedia.SmpteTimeCodeTextFrom(realMediaTimeCode) +
                                         " Waited: " + System.Math.Round(deltaTime, 4).ToString() +
                                         " Step:" + this.mPlaybackFrameStep.ToString() + " LostFrame:" + postFails.ToString() +
                                         (needRestart ? " Painted" : "") + (needRestartLog ? " corrected-TC" : ""));
                }

                // Закончили сове дело в этом цикле :)
                if (needRestart)
                {
                    // The painted time code becomes the one on screen, so the duplicate check
                    // above skips it next time.
                    displayedTimeCode = paindTimeCode;
                }
            }

            // Main func end

            if (playStatisticsBuffer != null)
            {
                // Cleanup after Playing turns false: the statistics buffer and the control
                // Graphics are disposed.
                playStatisticsBuffer.Dispose();
            }

            g.Dispose();
        }
        #endregion Задача воспроизведения видео

    } // class
} // ns
