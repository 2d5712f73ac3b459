/*
 * Nested types that support the frame view control: editors that receive its input, focus and
 * paint callbacks, metric classes that route layout, scrolling and coordinate transforms to its
 * normal or spherical code, and small value and event-argument types. Each editor handler gets the
 * view as an argument and acts back through it, for example by scrolling, zooming, toggling
 * playback or moving in and out points. Editors mark the event arguments as handled so the view
 * can tell whether input was consumed. SmartGraphics pairs a GDI+ Graphics with an optional
 * DirectX graphics object, and a caller must fetch Graphics, then Present, then Dispose.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Diagnostics;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using SWF = System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
	public partial class FrameViewControl: SWF.UserControl, ISupportInitialize, IAppKeyCodeHandler
	{
		static readonly Guid MIDI_HrzScroll_ID = new Guid("9BD01807-2A29-4708-BF4E-3C7594754909");
		static readonly Guid MIDI_VrtScroll_ID = new Guid("19C2C6D3-4CFE-422e-A8CF-67E72358E29A");
		static readonly Guid MIDI_Zoom_ID = new Guid("24C68D03-B872-4b89-A173-60E1C607A918");
		static readonly Guid MIDI_ZeroParallaxDepth_ID = new Guid("C92CCA11-DC1A-4f31-883A-1CF6275C14CC");

		static readonly Guid ID_FrameViewSettings = new Guid("{A777B9B5-B918-42ee-8600-FD76D18764E9}");
		static readonly Guid ID_MaximumPauseRenderScale = new Guid("{40CF9DEF-2144-4515-9CF6-4B968D01CFD7}");
		static readonly Guid ID_MaximumPlaybackRenderScale = new Guid("{663A65D3-2EC9-4639-8BD2-008DD134CA88}");
		static readonly Guid ID_PlayDetailsViewVisible = new Guid("{251E6688-8126-4a67-A8FF-AC18C0C1EF68}");
		static readonly Guid ID_ReducePlaybackFrameSizeAtLowSpeedEnabled = new Guid("{C99C3B56-3444-456c-B94F-07816AA14DFD}");
		static readonly Guid ID_UseHighPlaybackRateEnabled = new Guid("{8BD27686-3E54-46ae-937A-89A881BA828B}");
		static readonly Guid ID_ShowSphereOverlayGrid = new Guid("{887B29FA-418A-41b0-8364-1359AE463F92}");
		/// <summary>
		/// Built once from a resource byte array and shared by every instance of the control.
		/// </summary>
		static readonly SWF.Cursor HiddenCursor = new SWF.Cursor(new MemoryStream(melveLia.MedullaClr.MediaClr.FormControls.Properties.Resources.BlankCursor));
		static readonly float SphericalDisplayTextureScale = 1.25f;
		static readonly int RefreshAfterTimeSlideEnableCountDefault = 3;
		/// <summary>
		/// Read once when the type is initialised, so a later change to the system double-click
		/// setting is not picked up.
		/// </summary>
		static readonly double DoubleClickIntervalTime = Medulla.GetDoubleClickTime();

		public enum DisplayGeometry
		{
			Unknown,
			Normal,
			Spherical,
		}

		/// <summary>
		/// Several composite values share a bit with a basic flag: SyncRender is Render plus 0x8,
		/// and PlayStat is Trigger plus 0x4. A nonzero test such as (flags &amp; SyncRender) != 0
		/// therefore passes whenever Render alone is set, so test (flags &amp; x) == x to require
		/// the whole value. Default sets the low seven bits together with Render, Paint and
		/// PlaybackFrameStep.
		/// </summary>
		[Flags]
		public enum VerboseFlagsType
		{
			Trigger             = 0x000001,

			Render              = 0x001000,
			Paint               = 0x002000,
			PlaybackFrameStep   = 0x008000,

			ResetPlayTimer      = 0x000003,
			PlayStat            = 0x000005,
			SyncRender          = 0x001008,
			FrameRendered       = 0x001010,
			DrawBitmap          = 0x002020,
			
			RemoveUglyFrame     = 0x000040,

			Default             = 0x00B07F,
		}

		/// <summary>
		/// Progress only counts for equality while Pending is true. For example (false, 0.3) equals
		/// (false, 0.9), but (true, 0.3) does not equal (true, 0.9).
		/// </summary>
		public struct DisplayFrameStatusType
		{
			public bool Pending;
			public float Progress;

			public DisplayFrameStatusType(bool pending, float progress)
			{
				Pending = pending;
				Progress = progress;
			}

			public override bool Equals(object obj)
			{
				if (obj == null || !(obj is DisplayFrameStatusType))
					return false;
				return DisplayFrameStatusType.IsEqual(this, (DisplayFrameStatusType)obj);
			}

			public override int GetHashCode()
			{
				// Hashes Progress only while pending, matching IsEqual.
				return this.Pending ? this.Pending.GetHashCode() + this.Progress.GetHashCode() : this.Pending.GetHashCode();
			}

			public static bool IsEqual(DisplayFrameStatusType a, DisplayFrameStatusType b)
			{
				return a.Pending == b.Pending && (!a.Pending || a.Progress == b.Progress);
			}
			public static bool operator ==(DisplayFrameStatusType a, DisplayFrameStatusType b)
			{
				return DisplayFrameStatusType.IsEqual(a, b);
			}
			public static bool operator !=(DisplayFrameStatusType a, DisplayFrameStatusType b)
			{
				return !DisplayFrameStatusType.IsEqual(a, b);
			}
		}

		/// <summary>
		/// Pairs a decoded frame object with its time code. Setting ReallyDispose to false makes
		/// Dispose leave Frame undisposed, so another holder can keep using it.
		/// </summary>
		[System.Diagnostics.DebuggerDisplay("Time:{Time}")]
		class PlayFrame: IDisposable
		{
			public TimeCode TimeCode;
			public ComObject Frame;
			public bool ReallyDispose = true;

			public PlayFrame(TimeCode tc, ComObject frame)
			{
				this.TimeCode = tc;
				this.Frame = frame;
			}
			public double Time
			{
				get { return TimeCode.Time; }
			}

			public void Dispose()
			{
				if (this.Frame != null && this.ReallyDispose)
					this.Frame.Dispose();
			}
		}

		/// <summary>
		/// The constructor sets both colours to Transparent, Font to null and Padding to empty. A
		/// caller sets these fields afterwards to style the text.
		/// </summary>
		public class Overlay
		{
			public string Text;
			public Color FgColor;
			public Color BgColor;
			public Font Font;
			public StyleType Style;
			public SWF.Padding Padding;
			public object Tag;

			public Overlay(string text, StyleType style)
			{
				this.Text = text;
				this.Style = style;
			 
				this.FgColor = Color.Transparent;
				this.BgColor = Color.Transparent;
				this.Font = null;
				this.Padding = SWF.Padding.Empty;
			}
			
			public Overlay(string text): this(text, StyleType.Normal)
			{
			}

			/// <summary>
			/// Returns whether any handler is subscribed. The check runs after the handlers are
			/// invoked, so a handler that unsubscribes itself changes the result.
			/// </summary>
			internal bool OnClick(EventArgs e)
			{
				if (this.Click != null)
					this.Click(this, e);
				return this.Click != null;
			}
			public event EventHandler Click;
		}

		/// <summary>
		/// Base for pluggable input and paint handlers. Every handler is virtual and does nothing
		/// by default, apart from the key handling below. Subclasses release their resources in
		/// Dispose(bool). They touch managed objects only when disposing is true, because the
		/// finalizer passes false.
		/// </summary>
		public abstract class EditorBase: IDisposable
		{
			protected EditorBase()
			{
			}

			~EditorBase()
			{
				Dispose(false);
			}

			public void Dispose()
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
			
			protected virtual void Dispose(bool disposing)
			{
			}

			public virtual void OnPaint(FrameViewControl view, Graphics g)
			{
			}

			public virtual void OnMouseDown(FrameViewControl view, EditorMouseEventArgs e)
			{
			}
			public virtual void OnMouseUp(FrameViewControl view, EditorMouseEventArgs e)
			{
			}
			public virtual void OnMouseMove(FrameViewControl view, EditorMouseEventArgs e)
			{
			}
			public virtual void OnMouseDoubleClick(FrameViewControl view, EditorMouseEventArgs e)
			{
			}

			public virtual void OnMouseWheel(FrameViewControl view, EditorMouseEventArgs e)
			{
			}

			public virtual void OnKeyUp(FrameViewControl view, SWF.KeyEventArgs e)
			{
			}
			public virtual void OnKeyPress(FrameViewControl view, SWF.KeyPressEventArgs e)
			{
			}
			public virtual void OnEnter(FrameViewControl view, System.EventArgs e)
			{
			}
			public virtual void OnLeave(FrameViewControl view, System.EventArgs e)
			{
			}
			public virtual void OnMouseEnter(FrameViewControl view, System.EventArgs e)
			{
			}
			public virtual void OnMouseLeave(FrameViewControl view, System.EventArgs e)
			{
			}

			/// <summary>
			/// Setting IsInputKey lets these keys reach KeyDown instead of being preprocessed by
			/// the form. Track keys are claimed only when a media bin service exists, and playback
			/// keys only when a playback service exists.
			/// </summary>
			public virtual void OnPreviewKeyDown(FrameViewControl view, SWF.PreviewKeyDownEventArgs e)
			{
				switch (e.KeyCode)
				{
					case SWF.Keys.MediaPreviousTrack:
					case SWF.Keys.MediaNextTrack:
						if (view != null && view.MediaBinService != null)
							e.IsInputKey = true;
						break;
					case SWF.Keys.MediaPlayPause:
					case SWF.Keys.Play:
					case SWF.Keys.MediaStop:
					case SWF.Keys.Space:
						if (view != null && view.MediaPlayback != null)
							e.IsInputKey = true;
						break;
				}
			}

			/// <summary>
			/// Space, Return and MediaPlayPause toggle playback unless Control is held.
			/// SuppressKeyPress stops a KeyPress from following the handled key.
			/// </summary>
			public virtual void OnKeyDown(FrameViewControl view, SWF.KeyEventArgs e)
			{
				Medulla.VerboseEvent("FrameViewControl::EditorBase Key: " + e.Modifiers.ToString() + "+" + e.KeyCode.ToString());
				switch (e.KeyCode)
				{
					case SWF.Keys.Space:
					case SWF.Keys.Return:
					case SWF.Keys.MediaPlayPause:
						if (view != null && view.MediaPlayback != null && ! e.Control)
						{
							view.MediaPlayback.TogglePlayback();
							e.Handled = true;
							e.SuppressKeyPress = true;
						}
						break;
				}
			}

			// Invokes when the frame pending status has changed.
			public virtual void OnFramePendingChanged(FrameViewControl view, EventArgs e)
			{
			}

			// Invokes when the playing status has changed.
			public virtual void OnPlayingChanged(FrameViewControl view, EventArgs e)
			{
			}

			// Invokes when a display property has changed.
			public virtual void OnDisplayPropertyChanged(FrameViewControl view, EventArgs e)
			{
			}

			/// <summary>
			/// Forward to the view so that editor subclasses can request a repaint through the base
			/// class.
			/// </summary>
			public void OnlyInvalidate(FrameViewControl view)
			{
				view.OnlyInvalidate();
			}
			public void OnlyRefresh(FrameViewControl view)
			{
				view.OnlyRefresh();
			}

			public bool Enabled = true;
			/// <summary>
			/// Read by InstantMagnifierEditor to decide whether it tracks the mouse and draws.
			/// </summary>
			public bool Visisble = true;
		}

		/// <summary>
		/// An editor sets Handled to tell the view that it consumed the mouse event.
		/// </summary>
		public class EditorMouseEventArgs: SWF.MouseEventArgs
		{
			public bool Handled;

			public EditorMouseEventArgs(SWF.MouseButtons mouseButtons, int clicks, int x, int y, int delta):
				base(mouseButtons, clicks, x, y, delta)
			{
			}

			/// <summary>
			/// dir multiplies the wheel delta, so a dir of -1 turns a delta of 120 into -120 and
			/// reverses the wheel direction.
			/// </summary>
			public EditorMouseEventArgs(SWF.MouseEventArgs e, int dir): this(e.Button, e.Clicks, e.X, e.Y, e.Delta * dir)
			{
			}
			public EditorMouseEventArgs(SWF.MouseEventArgs e): this(e, 1)
			{
			}
		}

		/// <summary>
		/// The magnifier treats DrawBounds as the client-area rectangle into which the frame bitmap
		/// is drawn.
		/// </summary>
		class DisplayOption
		{
			public Rectangle DrawBounds;
			public Rectangle VirtualDrawBounds;
			public Rectangle VideoFrameBounds;
		}

		public class EditorCollection: melveLia.pSystemClr.ContainerClr.ContainerCollection<EditorBase>
		{
		}

		/// <summary>
		/// Provides wheel zoom and panning with Ctrl+Shift or the middle button, in and out point
		/// keys, and a progress bar that shows while a frame is pending.
		/// </summary>
		public class DefaultEditor: EditorBase
		{
			public DefaultEditor()
			{
			}

			protected override void Dispose(bool disposing)
			{
				if (disposing)
					UnistallProgressBar();
				base.Dispose(disposing);
			}

			/// <summary>
			/// The bar is added to the view's parent rather than to the view, so its bottom-edge
			/// position is converted from view client coordinates to screen and then to parent
			/// client coordinates. BringToFront keeps it above the view. For example, a font height
			/// of 13 gives (13 + 2) / 3 = 5 pixels of bar height. The view must have a parent.
			/// </summary>
			void InstallProgressBar(FrameViewControl view)
			{
				if (ProgressBar == null)
				{
					Rectangle rect = view.ClientRectangle;
					SWF.Control parent = view.Parent;
					int height = (view.Font.Height + 2) / 3;

					ProgressBar = new MediaProgressBar();
					ProgressBar.ForeColor = Color.Gold;
					ProgressBar.BackColor = Color.DimGray;
					ProgressBar.Location = new Point(0, rect.Height - height);
					ProgressBar.Style = SWF.ProgressBarStyle.Marquee;
					ProgressBar.Size = new Size(rect.Width, height);
					ProgressBar.Location = view.PointToScreen(ProgressBar.Location);
					ProgressBar.Location = parent.PointToClient(ProgressBar.Location);
					parent.Controls.Add(ProgressBar);
					ProgressBar.BringToFront();
				}
			}
			/// <summary>
			/// Removes the bar from whichever parent holds it and disposes it. ProgressBar is reset
			/// to null so a later pending frame creates a new bar.
			/// </summary>
			void UnistallProgressBar()
			{
				if (ProgressBar != null)
				{
					ProgressBar.Parent.Controls.Remove(ProgressBar);
					ProgressBar.Dispose();
					ProgressBar = null;
				}
			}

			/// <summary>
			/// True when Ctrl and Shift are both held, or when the middle button is pressed.
			/// &amp;&amp; binds tighter than ||, and with a null e only the keys are checked.
			/// </summary>
			public static bool IsMovingCanvas(FrameViewControl view, EditorMouseEventArgs e)
			{
				return (SWF.Control.ModifierKeys & SWF.Keys.Control) != 0 &&
						(SWF.Control.ModifierKeys & SWF.Keys.Shift) != 0 ||
						e != null && (e.Button & SWF.MouseButtons.Middle) != 0;
			}

			/// <summary>
			/// Each wheel event zooms by one fixed 1.125 step whatever the size of the delta. A
			/// result within 1/1.1 to 1.1 snaps to exactly 1. For example, 0.95 zoomed in gives
			/// 1.06875, which snaps to 1, while 1.0 zoomed in gives 1.125, which stays.
			/// </summary>
			public override void OnMouseWheel(FrameViewControl view, EditorMouseEventArgs e)
			{
				float zoomRate = 1.125f;
				float maxWheelTolerance = 1.1f;

				float zoom = e.Delta > 0 ?
						view.DisplayScale * zoomRate:
						view.DisplayScale / zoomRate;
				
				if (zoom <= maxWheelTolerance && zoom >= 1f / maxWheelTolerance)
					zoom = 1;

				Medulla.VerboseEvent("FrameViewControl::DefaultEditor MouseWheel Zoom: " + zoom.ToString());

				view.SetDisplayZoomWithEnlargement(zoom, e.Location);
				e.Handled = true;
			}

			/// <summary>
			/// The base class runs first, and these keys are claimed only if the base did not claim
			/// the key and a media property object exists.
			/// </summary>
			public override void OnPreviewKeyDown(FrameViewControl view, SWF.PreviewKeyDownEventArgs e)
			{
				base.OnPreviewKeyDown(view, e);

				if (! e.IsInputKey)
				{
					switch (e.KeyCode)
					{
					case SWF.Keys.Home:
					case SWF.Keys.End:
					case SWF.Keys.I:
					case SWF.Keys.O:
						e.IsInputKey = (view.MediaProperty != null);
						break;
					}
				}
			}

			public override void OnKeyDown(FrameViewControl view, SWF.KeyEventArgs e)
			{
				base.OnKeyDown(view, e);

				if (! e.Handled)
				{
					Medulla.VerboseEvent("FrameViewControl::DefaultEditor Key: " + e.Modifiers.ToString() + "+" + e.KeyCode.ToString());

					switch (e.KeyCode)
					{
						case SWF.Keys.Home:
							if (view.MediaProperty != null)
							{
								view.MediaProperty.GotoIn();
								e.Handled = true;
								e.SuppressKeyPress = true;
							}
							break;
						case SWF.Keys.End:
							if (view.MediaProperty != null)
							{
								view.MediaProperty.GotoOut();
								e.Handled = true;
								e.SuppressKeyPress = true;
							}
							break;
						case SWF.Keys.I:
							if (view.MediaProperty != null)
							{
								view.MediaProperty.SetInAtCurrent();
								e.Handled = true;
								e.SuppressKeyPress = true;
							}
							break;
						case SWF.Keys.O:
							if (view.MediaProperty != null)
							{
								view.MediaProperty.SetOutAtCurrent();
								e.Handled = true;
								e.SuppressKeyPress = true;
							}
							break;
					}
				}
			}

			/// <summary>
			/// Starting a pan records where the mouse is, and later moves scroll by the distance
			/// from that point.
			/// </summary>
			public override void OnMouseDown(FrameViewControl view, EditorMouseEventArgs e)
			{
				Medulla.VerboseEvent("FrameViewControl::DefaultEditor MouseDown: " + SWF.Control.ModifierKeys.ToString() + "+" + e.Button.ToString());

				if (IsMovingCanvas(view, e))
				{
					e.Handled = true;
					ViewMoveMode = true;
					LastViewMoveMousePosition = e.Location;
					view.Cursor = SWF.Cursors.NoMove2D;
				}
				else
				{
					base.OnMouseDown(view, e);
				}
			}

			/// <summary>
			/// While panning, the view scrolls by the change since the previous event, and then the
			/// stored position is updated. For example, moving from (100,50) to (110,45) scrolls by
			/// (10,-5).
			/// </summary>
			public override void OnMouseMove(FrameViewControl view, EditorMouseEventArgs e)
			{
				if (ViewMoveMode == false)
				{
					if (IsMovingCanvas(view, e))
					{
						view.Cursor = SWF.Cursors.NoMove2D;
					}
					base.OnMouseMove(view, e);
				}
				else
				{
					if (LastViewMoveMousePosition != e.Location)
					{
						view.ScrollView(
								e.Location.X - LastViewMoveMousePosition.X,
								e.Location.Y - LastViewMoveMousePosition.Y);
						LastViewMoveMousePosition = e.Location;
						view.Invalidate();
					}
					e.Handled = true;
					view.Cursor = SWF.Cursors.NoMove2D;
				}
			}

			/// <summary>
			/// Any button release ends panning and restores the default cursor.
			/// </summary>
			public override void OnMouseUp(FrameViewControl view, EditorMouseEventArgs e)
			{
				Medulla.VerboseEvent("FrameViewControl::DefaultEditor MouseUp: " + SWF.Control.ModifierKeys.ToString() + "+" + e.Button.ToString());

				if (ViewMoveMode == false)
				{
					base.OnMouseUp(view, e);
				}
				else
				{
					e.Handled = true;
					ViewMoveMode = false;
					view.Cursor = SWF.Cursors.Default;
				}
			}

			/// <summary>
			/// Shows the marquee bar while the displayed frame is pending and removes it once the
			/// frame is no longer pending.
			/// </summary>
			public override void OnFramePendingChanged(FrameViewControl view, EventArgs e)
			{
				if (view.DisplayFrameStatus.Pending)
				{
					this.InstallProgressBar(view);
				}
				else
				{
					this.UnistallProgressBar();
				}
			}
			
			bool ViewMoveMode;
			Point LastViewMoveMousePosition;
			MediaProgressBar ProgressBar;
		}

		/// <summary>
		/// Draws an enlarged copy of the frame bitmap around the mouse while playback is paused.
		/// TargetSize is the on-screen box, and Scale is the enlargement over the current display
		/// scale.
		/// </summary>
		public class InstantMagnifierEditor: EditorBase
		{
			public Size TargetSize = new Size(120, 120);
			public float Scale = 2;

			public InstantMagnifierEditor()
			{
			}

			/// <summary>
			/// Shifts r without resizing it so that it lies inside frame. The right and bottom
			/// checks run last, so a rectangle larger than frame ends up aligned to the right or
			/// bottom edge. For example, with frame 0 to 100 and r 120 wide at X -10, X becomes 0
			/// and then -20.
			/// </summary>
			static RectangleF MoveInner(RectangleF r, RectangleF frame)
			{
				if (r.Left < frame.Left)
					r.X = frame.Left;
				if (r.Top < frame.Top)
					r.Y = frame.Top;
				if (r.Right > frame.Right)
					r.X = frame.Right - r.Width;
				if (r.Bottom > frame.Bottom)
					r.Y = frame.Bottom - r.Height;
				return r;
			}

			/// <summary>
			/// InnerControl records that the mouse is inside the control, which the magnifier needs
			/// in order to draw. A repaint is requested only while playback is paused.
			/// </summary>
			public override void OnMouseEnter(FrameViewControl view, System.EventArgs e)
			{
				InnerControl = true;
				if (! view.Playing)
					OnlyInvalidate(view);
			}
			public override void OnMouseLeave(FrameViewControl view, System.EventArgs e)
			{
				InnerControl = false;
				if (! view.Playing)
					OnlyInvalidate(view);
			}
			/// <summary>
			/// The left button focuses the view and starts a drag pan. Any other button sets
			/// ExtraHide, which hides the magnifier until the button is released.
			/// </summary>
			public override void OnMouseDown(FrameViewControl view, EditorMouseEventArgs e)
			{
				if ((e.Button & SWF.MouseButtons.Left) != 0)
				{
					view.Focus();
					e.Handled = true;
					ViewMoveMode = true;
					LastPosition = e.Location;
				}
				else
				{
					ExtraHide = true;
				}
				if (! view.Playing)
					OnlyInvalidate(view);
			}
			public override void OnMouseUp(FrameViewControl view, EditorMouseEventArgs e)
			{
				if (ViewMoveMode)
				{
					e.Handled = true;
					ViewMoveMode = false;
				}
				ExtraHide = false;
				if (! view.Playing)
					OnlyInvalidate(view);
			}
			/// <summary>
			/// Tracks the mouse only while the magnifier is visible and playback is paused.
			/// Dragging scrolls the view and invalidates it, while a plain move only refreshes so
			/// the magnifier is redrawn at the new point.
			/// </summary>
			public override void OnMouseMove(FrameViewControl view, EditorMouseEventArgs e)
			{
				if (Visisble && ! view.Playing)
				{
					if (LastPosition != e.Location)
					{
						if (ViewMoveMode)
						{
							view.ScrollView(
									e.Location.X - LastPosition.X,
									e.Location.Y - LastPosition.Y);

							LastPosition = e.Location;
							view.Invalidate();
						}
						else
						{
							LastPosition = e.Location;
							OnlyRefresh(view);
						}
					}
				}
			}

			/// <summary>
			/// The mouse point is mapped into bitmap pixels through DrawBounds. With DrawBounds at
			/// (10,20) sized 400x300 and an 800x600 bitmap, the mouse at (110,80) maps to
			/// (200,120). The source is 120*800/400/2 = 120 bitmap pixels square, which is drawn
			/// into the 120-pixel box, twice its on-screen size. The source is clamped to the
			/// bitmap and the box to the client area less one pixel.
			/// </summary>
			public override void OnPaint(FrameViewControl view, Graphics g)
			{
				bool magnifierShown = false;
				if (InnerControl && ! view.Playing && Visisble && ! ExtraHide)
				{
					DisplayOption op = view.LastDisplayOption;
					Bitmap bm = view.FrameBitmap;
					if (bm != null && op != null)
					{
						Rectangle screen = view.ClientRectangle;
						Rectangle ubm = new Rectangle(Point.Empty, bm.Size);

						PointF p = new PointF(
								(float)(LastPosition.X - op.DrawBounds.X) * bm.Width / op.DrawBounds.Width,
								(float)(LastPosition.Y - op.DrawBounds.Y) * bm.Height / op.DrawBounds.Height);

						screen.Inflate(new Size(-1, -1));
						SizeF ssize = new SizeF((float)TargetSize.Width * bm.Width / op.DrawBounds.Width / Scale, (float)TargetSize.Height * bm.Height / op.DrawBounds.Height / Scale);

						RectangleF mag = MoveInner(
								new RectangleF(p.X - ssize.Width / 2, p.Y - ssize.Height / 2, ssize.Width, ssize.Height),
								ubm);

						RectangleF rs = MoveInner(new RectangleF(
								LastPosition.X - TargetSize.Width / 2, LastPosition.Y - TargetSize.Height / 2,
								TargetSize.Width, TargetSize.Height), screen);

						magnifierShown = true;

						g.DrawImage(bm, rs, mag, GraphicsUnit.Pixel);
						using (Pen pen = new Pen(Color.Black, 2))
						{
							g.DrawRectangle(pen, (int)(rs.X), (int)(rs.Y), (int)(rs.Width), (int)(rs.Height));
						}
					}
				}

				// The cursor is hidden while the magnifier covers it and shown again otherwise.
				if (magnifierShown)
					view.HideCursor();
				else
					view.ShowCursor();
			}

			bool ViewMoveMode;
			bool InnerControl;
			bool ExtraHide;
			Point LastPosition;
		}

		/// <summary>
		/// Binds a view to one direction of point mapping. Inverse returns a transformer for the
		/// same view using the mode that InvertTranslationMode gives.
		/// </summary>
		public class PointTransformer
		{
			private TranslationMode Mode;
			private FrameViewControl View;

			public PointTransformer(FrameViewControl view, TranslationMode mode)
			{
				if (view == null)
					throw new NullReferenceException("view");
				this.View = view;
				this.Mode = mode;
			}

			public PointTransformer Inverse()
			{
				return new PointTransformer(this.View, InvertTranslationMode(this.Mode));
			}
			
			public void TransformPoints(PointF[] pts)
			{
				this.View.TransformPoints(this.Mode, pts);
			}
			public PointF TransformPoint(PointF pts)
			{
				return this.View.TransformPoint(this.Mode, pts);
			}
		}

		public enum TranslationMode
		{
			Unknown,
			DisplayToWorld,
			WorldToDisplay,
		}

		public enum StyleType
		{
			Normal,
			Error,
			ExtraText,
		}

		/// <summary>
		/// The Graphics property returns the DirectX-backed Graphics when a display was given,
		/// creating it on first access and marking a Present as needed. Without a display it
		/// returns the Graphics passed in. Present clears the cached Graphics, so the next access
		/// creates a new one. The DirectX object is presented only if Graphics was fetched since
		/// the last Present.
		/// </summary>
		private class SmartGraphics: IDisposable
		{
			MediaDXGraphicsClr mDXGfx;
			Graphics mDXG;
			Graphics mG;
			bool mNeedPresent;
			
			public SmartGraphics(MediaDisplayClr dis, Graphics g)
			{
				this.mDXGfx = dis == null ? null : dis.CreateGraphics();
				this.mG = g;
				this.mNeedPresent = false;
			}
			public SmartGraphics(Graphics g): this(null, g)
			{
			}

			/// <summary>
			/// Closes only the DirectX graphics object. The Graphics passed to the constructor
			/// stays with the caller.
			/// </summary>
			public void Dispose()
			{
				if (this.mDXGfx != null)
				{
					this.mDXGfx.Close();
					this.mDXGfx = null;
				}
			}

			public void Present()
			{
				this.mDXG = null;
				if (this.mDXGfx != null && this.mNeedPresent)
				{
					this.mNeedPresent = false;
					this.mDXGfx.Present();
				}
			}
			public void NeedPresent()
			{
				this.mNeedPresent = true;
			}

			public MediaDXGraphicsClr DXG {
				get { return this.mDXGfx; }
			}

			public Graphics Graphics {
				get {
					if (this.mDXGfx != null && this.mDXG == null)
					{
						this.NeedPresent();
						this.mDXG = this.mDXGfx.CreateGraphics();
					}
					if (this.mDXG != null)
						return this.mDXG;
					return this.mG;
				}
			}
		}

		/// <summary>
		/// Strategy object that sends the control's geometry-dependent work to either the normal or
		/// the spherical methods. Dispose clears View, so any later call on the metric fails.
		/// EyeType is 0 unless a subclass overrides it.
		/// </summary>
		private abstract class SmartMetric: IDisposable
		{
			public FrameViewControl View {
				get; private set;
			}

			public SmartMetric(FrameViewControl view)
			{
				View = view;
			}
			public void Dispose()
			{
				View = null;
			}
			public abstract DisplayGeometry DisplayGeometry {
				get;
			}
			public virtual int EyeType {
				get { return 0; }
			}

			public abstract DisplayOption GetDisplayOption(VideoStreamInfo vidInf, VideoFrameInfo frameInf, float frameScale);
			public abstract void UpdateScrollSliders(DisplayOption dis);
			public abstract void OnScrollSliders(SWF.ScrollEventArgs e);
			public abstract Size GetOptimalDisplayFrameSize(VideoStreamInfo vidInf, double extaScale, bool scaleEnabled);
			public abstract DisplayFrameParams GetDecodeDisplayFrameParams();
			public abstract void ScrollView(int dx, int dy);
			public abstract void TransformPoints(TranslationMode mode, PointF[] pts);
			public abstract PointF GetWorldUnitPixel();
		}

		/// <summary>
		/// Forwards each call to the normal-view methods and passes false to the shared
		/// decode-parameter method.
		/// </summary>
		private class NormalMetric: SmartMetric
		{
			public NormalMetric(FrameViewControl view): base(view) {}
			public override DisplayGeometry DisplayGeometry {
				get { return DisplayGeometry.Normal; }
			}

			public override DisplayOption GetDisplayOption(VideoStreamInfo vidInf, VideoFrameInfo frameInf, float frameScale)
			{
				return View.GetDisplayOption_NormalDisplay(vidInf, frameInf, frameScale);
			}
			public override void UpdateScrollSliders(DisplayOption dis)
			{
				View.UpdateScrollSliders_NormalDisplay(dis);
			}
			public override void OnScrollSliders(SWF.ScrollEventArgs e)
			{
				View.ScrollSlider_NormalView(e);
			}
			public override Size GetOptimalDisplayFrameSize(VideoStreamInfo vidInf, double extaScale, bool scaleEnabled)
			{
				return View.GetOptimalDisplayFrameSize_NormalView(vidInf, extaScale, scaleEnabled);
			}
			public override DisplayFrameParams GetDecodeDisplayFrameParams()
			{
				return View.GetDecodeDisplayFrameParams_View(false);
			}
			public override void ScrollView(int dx, int dy)
			{
				View.ScrollView_NormalView(dx, dy);
			}

			public override void TransformPoints(TranslationMode mode, PointF[] pts)
			{
				View.TransformPoints_NormalView(mode, pts);
			}
			public override PointF GetWorldUnitPixel()
			{
				return View.GetWorldUnitPixel_NormalView();
			}
		}

		/// <summary>
		/// Forwards each call to the spherical-view methods, passes true to the shared
		/// decode-parameter method, and reports the eye value it was built with.
		/// </summary>
		private class SphericalMetric: SmartMetric
		{
			public SphericalMetric(FrameViewControl view, int eye): base(view) {
				this.mEyeType = eye;
			}

			public override DisplayGeometry DisplayGeometry {
				get { return DisplayGeometry.Spherical; }
			}
			public override int EyeType {
				get { return this.mEyeType; }
			}

			public override DisplayOption GetDisplayOption(VideoStreamInfo vidInf, VideoFrameInfo frameInf, float frameScale)
			{
				return View.GetDisplayOption_SphericalDisplay(vidInf, frameInf, frameScale);
			}
			public override void UpdateScrollSliders(DisplayOption dis)
			{
				View.UpdateScrollSliders_SphericalDisplay(dis);
			}
			public override void OnScrollSliders(SWF.ScrollEventArgs e)
			{
				View.ScrollSlider_SphericalView(e);
			}
			public override Size GetOptimalDisplayFrameSize(VideoStreamInfo vidInf, double extaScale, bool scaleEnabled)
			{
				return View.GetOptimalDisplayFrameSize_SphericalView(vidInf, extaScale, scaleEnabled);
			}
			public override DisplayFrameParams GetDecodeDisplayFrameParams()
			{
				return View.GetDecodeDisplayFrameParams_View(true);
			}
			public override void ScrollView(int dx, int dy)
			{
				View.ScrollView_SphericalView(dx, dy);
			}
			public override void TransformPoints(TranslationMode mode, PointF[] pts)
			{
				View.TransformPoints_SphericalView(mode, pts);
			}
			public override PointF GetWorldUnitPixel()
			{
				return View.GetWorldUnitPixel_SphericalView();
			}

			private int mEyeType;
		}

		/// <summary>
		/// Carries what a draw callback needs: the target Graphics, the bitmap, the bitmap's
		/// destination rectangle and the client rectangle.
		/// </summary>
		public struct DrawBitmapParam
		{
			public Graphics G;
			public Bitmap Bitmap;
			public Rectangle BitmapBounds;
			public Rectangle ClientRectangle;

			public DrawBitmapParam(Graphics g, Bitmap bm, Rectangle bitmapBounds, Rectangle clientRect)
			{
				this.G = g;
				this.Bitmap = bm;
				this.BitmapBounds = bitmapBounds;
				this.ClientRectangle = clientRect;
			}

			public void DrawBitmap()
			{
				this.G.DrawImage(this.Bitmap, this.BitmapBounds);
			}

			/// <summary>
			/// The matrix maps bitmap pixels to client coordinates. Matrix prepends by default, so
			/// a point is scaled first and then translated. For example, with bounds
			/// (10,20,400,300) and an 800x600 bitmap, pixel (200,120) maps to (110,80).
			/// </summary>
			public Matrix GetBitmapWorldMatrix()
			{
				Matrix m = new Matrix();
				m.Translate(BitmapBounds.X, BitmapBounds.Y);
				m.Scale((float)BitmapBounds.Width / (float)Bitmap.Width, (float)BitmapBounds.Height / (float)Bitmap.Height);
				return m;
			}

			/// <summary>
			/// Uses only the horizontal ratio, so it differs from the vertical ratio when the
			/// bounds do not keep the bitmap's aspect.
			/// </summary>
			public float BitmapScale {
				[DebuggerStepThrough()] get {
					return (float)BitmapBounds.Width / (float)Bitmap.Width;
				}
			}
		}

		public delegate void DrawBitmapCall(DrawBitmapParam view);
		public delegate Bitmap FrameToBitmapCall(ISuperVidFrame frame);
		public delegate ISuperMedia CreateMediaCall(ISuperMedia masterMedia);
		public delegate SuperVidFrame GetFrameCall(ISuperMedia media, double tc);

		public enum InvalidateModeType
		{
			NewRenderFrame,
			CacheRenderFrame,
		}

		/// <summary>
		/// A handler sets Handled or Error to report back to the code that raised the event.
		/// </summary>
		public class AddMediaEventArgs: EventArgs
		{
			public string[] FileNames;
			public bool Error = false;
			public bool Handled = false;

			public AddMediaEventArgs(string[] fn)
			{
				this.FileNames = fn;
			}
		}
		public class DisplayFrameEventArgs: EventArgs
		{
			public ISuperVidFrame Frame;
			public TimeCode TC;

			public DisplayFrameEventArgs(ISuperVidFrame frame, TimeCode tc)
			{
				this.Frame = frame;
				this.TC = tc;
			}
		}
		/// <summary>
		/// Copies the effect, key state and pointer position from the drag event. X and Y of a
		/// DragEventArgs are screen coordinates, so Location is in screen coordinates too.
		/// </summary>
		public class DragValueEventArgs: EventArgs
		{
			public DragValueSetData Data;
			public SWF.DragDropEffects Effect;
			public Point Location;
			public int KeyState = 0;

			public DragValueEventArgs(SWF.DragEventArgs e, DragValueSetData dr)
			{
				this.Effect = e.Effect;
				this.KeyState = e.KeyState;
				this.Location = new Point(e.X, e.Y);
				this.Data = dr;
			}
		}
		public class PropertyEventArgs: EventArgs
		{
			public string Name;

			public PropertyEventArgs(string fn)
			{
				this.Name = fn;
			}
		}
	}
}
