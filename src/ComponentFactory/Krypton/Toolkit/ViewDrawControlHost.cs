/*
 * Embeds an arbitrary Windows Forms control as an item of a context menu view. The view sizes and
 * places the control from its preferred size and margin. A private SubControl wrapper parents the
 * control into the provider's window, never activates on mouse clicks and schedules a refresh of
 * the control 10 ms after construction and after each render. A ViewDrawDocker child draws the
 * palette background and border, either of which the style flags can suppress. Pressing Enter in
 * the control can close the menu.
 */
#region Using Directives

using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

#endregion


namespace ComponentFactory.Krypton.Toolkit
{
    public class ViewDrawControlHost : ViewComposite
    {
        #region Type Definitions

        /// <summary>
        /// Normal is Border and Background together; a cleared flag hides that part.
        /// </summary>
        [Flags]
        public enum Style
        {
            Border = 0x0001,
            Background = 0x0002,
            Normal = Border | Background
        };

        public enum BackgroundStyle
        {
            Normal,
        }

        #endregion

        #region Static Methods
        /// <summary>
        /// Asks the provider's Closing handlers first, and closes with reason ItemClicked only if
        /// none of them set Cancel.
        /// </summary>
        internal static void CloseContextMenu(IContextMenuProvider provider)
        {
            CancelEventArgs clickCancelEventArgs = new CancelEventArgs();
            provider.OnClosing(clickCancelEventArgs);
            if (!clickCancelEventArgs.Cancel)
                provider.OnClose(new CloseReasonEventArgs(ToolStripDropDownCloseReason.ItemClicked));
        }
        #endregion

        #region Ctor

        public ViewDrawControlHost(Control ctrl,
                                   IContextMenuProvider provider,
                                   PaletteTripleRedirect redirect,
                                   Boolean autoClose,
                                   BackgroundStyle bs,
                                   Style style,
                                   EventHandler openingHandler,
                                   EventHandler closedhandler)
        {
            if (ctrl == null)
                throw new NullReferenceException("ctrl");
            PaletteBack back = null;
            PaletteBorder border = null;
            if (redirect != null)
            {
                back = redirect.Back;
                border = redirect.Border;
            }
            // A new palette built on the original, with Draw turned off, hides the border for this
            // item without changing the shared palette; the background below works the same way.
            if (((style & Style.Border) == 0) && (border != null))
            {
                border = new PaletteBorder(border, null);
                border.Draw = InheritBool.False;
            }
            if (((style & Style.Background) == 0) && (back != null))
            {
                back = new PaletteBack(back, null);
                back.Draw = InheritBool.False;
            }
            mControl = new SubControl(ctrl, provider, back, autoClose, openingHandler, closedhandler);
            // SubControl becomes a child window of the menu's own control.
            Control parent = provider.ProviderViewManager.Control;
            mControl.Parent = parent;
            // Without a redirect, no docker is added and nothing is drawn behind the control.
            if (back != null && border != null)
                this.Add(new ViewDrawDocker(back, border));
        }
        #endregion

        #region ViewLayoutContext Methods
        public override Size GetPreferredSize(ViewLayoutContext context)
        {
            Size baseSize = base.GetPreferredSize(context);
            // Example: a hosted preferred size of 100x20, a margin of 3 on each side (6x6) and an
            // empty base size give 106x27, with the extra pixel added to the height only.
            return mControl.GetPreferredSize(context.DisplayRectangle.Size) + baseSize + mControl.Margin.Size + new Size(0, 1);
        }

        public override void Layout(ViewLayoutContext context)
        {
            Rectangle displayBounds = context.DisplayRectangle;
            // Worked example: with a display rectangle of (0,0,120,30) and a margin of 1 on each
            // side, the width becomes 118 and the control gets X 0, Y 1, width 117 and height 27.
            displayBounds.Width -= 2;
            this.ClientRectangle = displayBounds;
            mControl.SetBounds(displayBounds.X + mControl.Margin.Left - 1,
                               displayBounds.Y + mControl.Margin.Top,
                               displayBounds.Width - mControl.Margin.Right,
                               displayBounds.Height - mControl.Margin.Bottom - 2);
            base.Layout(context);
        }

        public override void Render(RenderContext context)
        {
            // Restarting the 10 ms timer makes the hosted control repaint shortly after this
            // render pass, after the popup's own drawing.
            if (mControl != null)
                mControl.DelayedPaint();
            base.Render(context);
        }
        #endregion

        #region Type Definitions

        /// <summary>
        /// Wrapper window between the menu and the hosted control; it paints nothing itself because
        /// the hosted control fills it.
        /// </summary>
        private class SubControl : Control
        {
            private const int WM_MOUSEACTIVATE = 0x0021;
            private const int MA_NOACTIVATE = 3;

            private Control mControl;
            private IContextMenuProvider mProvider;
            private EventHandler Closedhandler;
            private Timer mTimer;

            public SubControl(Control ctrl, IContextMenuProvider provider, IPaletteBack back,
                              Boolean autoClose, EventHandler openingHandler, EventHandler closedhandler)
            {
                this.mProvider = provider;
                this.mControl = ctrl;
                this.Closedhandler = closedhandler;
                // Fill docking makes the hosted control cover the wrapper completely.
                mControl.Dock = DockStyle.Fill;
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                this.SetStyle(ControlStyles.ContainerControl, true);
                this.SetStyle(ControlStyles.Selectable, false);
                if (back != null)
                {
                    // The palette's normal first back color is copied to both the wrapper and the
                    // hosted control, once at construction.
                    BackColor = back.GetBackColor1(PaletteState.Normal);
                    mControl.BackColor = BackColor;
                }

                base.Margin = new Padding(1);
                Padding = new Padding(0);
                // Only with autoClose does Enter in the hosted control close the menu.
                if (autoClose)
                    mControl.PreviewKeyDown += new PreviewKeyDownEventHandler(mControl_PreviewKeyDown);

                mControl.Parent = this;

                // Called with the wrapper as sender, after the control has been parented and
                // colored.
                if (openingHandler != null)
                    openingHandler(this, EventArgs.Empty);
                // One-shot: the tick handler stops the timer, and DelayedPaint re-arms it.
                mTimer = new Timer();
                mTimer.Interval = 10;
                mTimer.Tick += new EventHandler(mTimer_Tick);
                mTimer.Start();
            }

            private void mTimer_Tick(object sender, EventArgs e)
            {
                mTimer.Stop();
                mControl.Refresh();
            }

            void mControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Marking Enter as an input key keeps it from being processed as a dialog key;
                    // Closing handlers can still cancel the close.
                    e.IsInputKey = true;
                    CloseContextMenu(mProvider);
                }
            }

            protected override void Dispose(Boolean disposing)
            {
                if (disposing)
                {
                    // The closed handler runs first, while the hosted control is still attached.
                    if (Closedhandler != null)
                        Closedhandler(this, EventArgs.Empty);
                    if (mTimer != null)
                        mTimer.Dispose();
                    if (mControl != null)
                    {
                        mControl.PreviewKeyDown -= new PreviewKeyDownEventHandler(mControl_PreviewKeyDown);
                        // Detaching before base.Dispose keeps the caller's control from being
                        // disposed with the wrapper, because disposing a control disposes its
                        // children.
                        mControl.Parent = null;
                        mControl = null;
                    }
                    mProvider = null;
                }
                base.Dispose(disposing);
            }

            protected override void OnPaintBackground(PaintEventArgs pevent)
            {
            }

            protected override void OnPaint(PaintEventArgs e)
            {
            }

            protected override void WndProc(ref Message m)
            {
                // Answering WM_MOUSEACTIVATE with MA_NOACTIVATE keeps a click from activating this
                // window; every other message goes to the base handler.
                if (m.Msg == WM_MOUSEACTIVATE)
                    m.Result = (IntPtr)MA_NOACTIVATE;
                else
                    base.WndProc(ref m);
            }

            public override Size GetPreferredSize(Size proposedSize)
            {
                // The size comes from the hosted control alone.
                return mControl.GetPreferredSize(proposedSize);
            }

            /// <summary>
            /// Hides Control.Margin, so code typed as SubControl reads the hosted control's margin
            /// rather than the 1 px set on base.Margin.
            /// </summary>
            public Padding Margin
            {
                [DebuggerStepThrough]
                get { return mControl.Margin; }
            }

            internal void DelayedPaint()
            {
                mTimer.Start();
            }
        }
        #endregion

        #region Populated data
        private SubControl mControl;
        #endregion
    };
}
