/*
 * A context menu heading item that shows a Windows Forms control inside the menu. GenerateView
 * points the palette at the provider's heading state, builds a ViewDrawControlHost from the
 * control, the style settings and two private handlers, and keeps the provider. Those handlers
 * raise Opening and Closed, and Closed also forgets the provider. Close uses that stored provider
 * to shut the menu. Dispose closes the menu, disposes the hosted control and drops all event
 * subscribers.
 */
namespace ComponentFactory.Krypton.Toolkit
{
	using System;
	using System.Drawing.Design;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Windows.Forms;

	// used to host the control.
	[ToolboxItem(false)]
	public class KryptonToolStripControlHost : KryptonContextMenuHeading
	{
		#region Hosting Fields
		private Control mControl;
		private IContextMenuProvider ContextMenuProvider;
		#endregion Hosting Fields

		#region event
		#region Opening

		[Description("Zeigt das Öffnen des Menüs an")]
		public event EventHandler Opening;
		#endregion Opening

		#region Closed

		[Description("Zeigt das Schließen des Menüs an")]
		public event EventHandler Closed;
		#endregion Closed
		#endregion event

		#region Fields
		/// <summary>
		/// Handed to each generated view; no member here changes it from true.
		/// </summary>
		private bool autoClose = true;
		private ViewDrawControlHost.BackgroundStyle mBackgroundStyle;
		/// <summary>
		/// Flag set whose Border and Background bits are read and written through DrawBorder and
		/// DrawBackground.
		/// </summary>
		private ViewDrawControlHost.Style mStyle = ViewDrawControlHost.Style.Normal;
		#endregion Fields

		#region Identity
		/// <summary>
		/// The base heading text is empty. A null control is rejected here, so Control and Enabled
		/// can use mControl without checks.
		/// </summary>
		public KryptonToolStripControlHost(Control ctrl)
			: base("")
		{
			if (ctrl == null)
				throw new System.NullReferenceException("ctrl == null");

			mControl = ctrl;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Any menu still open through the stored provider is closed before the hosted
				// control is disposed.
				Close();

				if (mControl != null)
					mControl.Dispose();

				// Clearing the events releases the subscribers so this item no longer references
				// them.
				Opening = null;
				Closed = null;
			}

			base.Dispose(disposing);
		}
		#endregion Identity

		#region Implementation - event handling 

		private void HandlerOpeing(object sender, System.EventArgs e)
		{
			OnOpening(e);
		} // HandlerOpeing
		private void HandlerClosed(object sender, System.EventArgs e)
		{
			OnClosed(e);
			// Forgetting the provider once the menu has closed makes a later Close do nothing.
			ContextMenuProvider = null;
		} // HandlerClosed
		protected virtual void OnOpening(EventArgs e)
		{
			if (Opening != null)
				Opening(this, e);
		} // OnOpening
		protected virtual void OnClosed(EventArgs e)
		{
			if (Closed != null)
				Closed(this, e);
		} // OnClosed
		#endregion Implementation - event handling 


		public override ViewBase GenerateView(IContextMenuProvider provider,
											  object parent,
											  ViewLayoutStack columns,
											  bool standardStyle,
											  bool imageColumn)
		{
			// The heading palette state is applied before the view is built, so the view is
			// created with those values.
			SetPaletteRedirect(provider.ProviderStateCommon.Heading);
			ViewDrawControlHost view = new ViewDrawControlHost(mControl,
															   provider,
															   StateNormal,
															   autoClose,
															   BackgroundStyle,
															   Style,
															   HandlerOpeing,
															   HandlerClosed);
			// Each call replaces the stored provider, so Close only affects the most recently
			// generated view's menu.
			ContextMenuProvider = provider;
			return view;
		}

		public void Close()
		{
			// Does nothing if no view was generated or the menu has already closed.
			if (ContextMenuProvider != null)
				ViewDrawControlHost.CloseContextMenu(ContextMenuProvider);
			ContextMenuProvider = null;
		} // Close

		#region Public
		/// <summary>
		/// Gets the tool strip control positioned within this item.
		/// </summary>
		public Control Control
		{
			[DebuggerStepThrough]
			get { return mControl; }
		}

		/// <summary>
		/// Forwards to the hosted control; this item keeps no enabled state of its own.
		/// </summary>
		public bool Enabled
		{
			[DebuggerStepThrough]
			get { return Control.Enabled; }
			set { Control.Enabled = value; }
		} // Enabled

		public ViewDrawControlHost.BackgroundStyle BackgroundStyle
		{
			[DebuggerStepThrough]
			get { return mBackgroundStyle; }

			set 
			{
				if (mBackgroundStyle != value)
					mBackgroundStyle = value;
			}
		}

		public ViewDrawControlHost.Style Style
		{
			[DebuggerStepThrough]
			get { return mStyle; }

			set
			{
				mStyle = value;
			}
		}

		/// <summary>
		/// Sets or clears only the Border bit, so the other Style flags stay as they are.
		/// </summary>
		public bool DrawBorder
		{
			[DebuggerStepThrough]
			get { return (Style & ViewDrawControlHost.Style.Border) != 0; }

			set
			{
				if (value)
					Style |= ViewDrawControlHost.Style.Border;
				else
					Style &= ~ViewDrawControlHost.Style.Border;
			}
		}

		public bool DrawBackground
		{
			[DebuggerStepThrough]
			get { return (Style & ViewDrawControlHost.Style.Background) != 0; }

			set
			{
				if (value)
					Style |= ViewDrawControlHost.Style.Background;
				else
					Style &= ~ViewDrawControlHost.Style.Background;
			}
		}


		/// <summary>
		/// The item has no children, so the count is zero and the indexer below returns null.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override int ItemChildCount
		{
			[DebuggerStepThrough]
			get { return 0; }
		}

		#endregion Public

		#region Process
		/// <summary>
		/// Allow input key to be preprocessed to see if it matches a shortcut.
		/// </summary>
		/// <param name="keyData">Keys that have been pressed.</param>
		/// <returns>Is this a shortcut that we know?</returns>
		public override bool ProcessShortcut(Keys keyData)
		{
			// Never claims a shortcut, so key preprocessing passes over this item.
			return false;
		} // ProcessShortcut

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override KryptonContextMenuItemBase this[int index]
		{
			[DebuggerStepThrough]
			get { return null; }
		}
		#endregion Process
	}
}
