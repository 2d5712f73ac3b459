namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Drawing;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;
	using melveLia.MedullaClr;
	using melveLia.MedullaClr.MediaClr.Service;

	/// <summary>
	/// Property dialog: one tab per page of Pages. Pages that are IPropertryPage are set up when the
	/// dialog loads, applied by OK and Apply, and undone by Undo and Cancel. With an UndoService
	/// the whole dialog is one undo step; a cancelled dialog leaves nothing in the history.
	/// As a tool window (SetupSizableToolWindow) it hosts one alternative content control instead.
	/// </summary>
	public class FormTabProperties : KryptonForm
	{
		/// <summary>
		/// Last bounds per WindowID in this run, so a dialog opens where it was closed.
		/// </summary>
		private static readonly Dictionary<Guid, Rectangle> LastBounds = new Dictionary<Guid, Rectangle>();

		private readonly Collection<Control> mPages = new Collection<Control>();
		private readonly TabControl tabControl;
		private readonly FlowLayoutPanel buttonPanel;
		private readonly KryptonButton okButton;
		private readonly KryptonButton cancelButton;
		private readonly KryptonButton applyButton;
		private readonly KryptonButton undoButton;
		private ToolStrip titleToolStrip;
		private MedullaUndoServiceComponentClr.Parenthese DialogParenthese;

		public FormTabProperties()
		{
			SuspendLayout();

			tabControl = new TabControl { Dock = DockStyle.Fill };

			okButton = new KryptonButton { Text = "OK", DialogResult = DialogResult.None };
			cancelButton = new KryptonButton { Text = "Cancel", DialogResult = DialogResult.None };
			applyButton = new KryptonButton { Text = "Apply", Visible = false };
			undoButton = new KryptonButton { Text = "Undo", Visible = false };
			okButton.Click += OkButton_Click;
			cancelButton.Click += CancelButton_Click;
			applyButton.Click += ApplyButton_Click;
			undoButton.Click += UndoButton_Click;

			buttonPanel = new FlowLayoutPanel
			{
				Dock = DockStyle.Bottom,
				FlowDirection = FlowDirection.RightToLeft,
				AutoSize = true,
				Padding = new Padding(4),
			};
			buttonPanel.Controls.AddRange(new Control[] { applyButton, cancelButton, okButton, undoButton });

			Controls.Add(tabControl);
			Controls.Add(buttonPanel);

			AcceptButton = okButton;
			CancelButton = cancelButton;
			FormBorderStyle = FormBorderStyle.Sizable;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(480, 420);

			ResumeLayout(false);
		}

		/// <summary>
		/// Identifies the dialog; its bounds are kept under this ID.
		/// </summary>
		public Guid WindowID { get; set; }

		/// <summary>
		/// The page controls, shown in this order as tabs titled by each page's Text.
		/// </summary>
		public Collection<Control> Pages
		{
			get { return mPages; }
		}

		public bool ShowApplyButton
		{
			get { return applyButton.Visible; }
			set { applyButton.Visible = value; }
		}

		public bool ShowUndoButton
		{
			get { return undoButton.Visible; }
			set { undoButton.Visible = value; }
		}

		/// <summary>
		/// When set, everything the pages change while the dialog is open becomes one undo step,
		/// recorded only when the dialog ends with OK.
		/// </summary>
		public MedullaUndoServiceComponentClr UndoService { get; set; }

		/// <summary>
		/// Turns the dialog into a sizable tool window without tabs and buttons.
		/// </summary>
		public void SetupSizableToolWindow()
		{
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			StartPosition = FormStartPosition.Manual;
			buttonPanel.Visible = false;
			AcceptButton = null;
			CancelButton = null;
		}

		/// <summary>
		/// Shows the control in place of the page tabs.
		/// </summary>
		public void SetAlternativeContentControl(Control control)
		{
			tabControl.Visible = false;
			control.Dock = DockStyle.Fill;
			Controls.Add(control);
			control.BringToFront();
		}

		/// <summary>
		/// Adds a menu button to the title area; clicking it calls handler.
		/// </summary>
		public void AddContextMenuTitelButton(EventHandler handler)
		{
			if (titleToolStrip == null)
			{
				titleToolStrip = new ToolStrip
				{
					Dock = DockStyle.Top,
					GripStyle = ToolStripGripStyle.Hidden,
					RenderMode = ToolStripRenderMode.System,
				};
				Controls.Add(titleToolStrip);
			}
			ToolStripButton button = new ToolStripButton("\u25BC") { Alignment = ToolStripItemAlignment.Right };
			button.Click += handler;
			titleToolStrip.Items.Add(button);
		}

		protected override void OnLoad(EventArgs e)
		{
			Rectangle bounds;
			if (WindowID != Guid.Empty && LastBounds.TryGetValue(WindowID, out bounds))
			{
				StartPosition = FormStartPosition.Manual;
				Bounds = bounds;
			}

			if (tabControl.Visible)
			{
				foreach (Control page in mPages)
				{
					TabPage tab = new TabPage(page.Text);
					page.Dock = DockStyle.Fill;
					tab.Controls.Add(page);
					tabControl.TabPages.Add(tab);
					// The dialog grows to the page's minimum size, so no part of the page is cut off.
					Size chrome = ClientSize - tab.Size;
					ClientSize = new Size(Math.Max(ClientSize.Width, page.MinimumSize.Width + chrome.Width), Math.Max(ClientSize.Height, page.MinimumSize.Height + chrome.Height));
				}
			}

			if (UndoService != null)
			{
				DialogParenthese = UndoService.OpenDialogParenthese(Text);
			}

			foreach (IPropertryPage page in PropertyPages())
			{
				page.Setup();
			}
			base.OnLoad(e);
		}

		private IEnumerable<IPropertryPage> PropertyPages()
		{
			foreach (Control page in mPages)
			{
				IPropertryPage propertyPage = page as IPropertryPage;
				if (propertyPage != null)
					yield return propertyPage;
			}
		}

		/// <summary>
		/// Applies every page; false when a page refused, so the dialog stays open.
		/// </summary>
		private bool ApplyPages()
		{
			bool result = true;
			foreach (IPropertryPage page in PropertyPages())
			{
				if (!page.Apply())
					result = false;
			}
			return result;
		}

		private void UndoPages()
		{
			foreach (IPropertryPage page in PropertyPages())
			{
				if (page.UndoAble)
					page.Undo();
			}
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			if (ApplyPages())
			{
				if (DialogParenthese != null)
					DialogParenthese.Close();
				DialogResult = DialogResult.OK;
			}
		}

		private void ApplyButton_Click(object sender, EventArgs e)
		{
			ApplyPages();
		}

		private void UndoButton_Click(object sender, EventArgs e)
		{
			UndoPages();
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			UndoPages();
			DialogResult = DialogResult.Cancel;
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (WindowID != Guid.Empty)
				LastBounds[WindowID] = Bounds;

			// The pages belong to the caller, which disposes them; they leave the dialog first.
			foreach (TabPage tab in tabControl.TabPages)
				tab.Controls.Clear();

			// A parenthese not closed by OK is aborted here, so the changes leave no undo step.
			if (DialogParenthese != null)
			{
				DialogParenthese.Dispose();
				DialogParenthese = null;
			}
			base.OnFormClosed(e);
		}
	}
}
