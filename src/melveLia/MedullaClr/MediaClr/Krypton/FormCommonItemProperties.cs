namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;
	using melveLia.MedullaClr.MediaClr.Service;
	using melveLia.pSystemClr.ContainerClr;

	/// <summary>
	/// Settings dialog with a list of items on the left and the page of the selected item on the
	/// right. Each item carries its page control in its Properties under the GUID of
	/// IPropertryPage. Every page is set up when the dialog loads; OK and Apply apply all pages,
	/// Cancel undoes those that can be undone.
	/// </summary>
	public class FormCommonItemProperties : KryptonForm
	{
		private static readonly Dictionary<Guid, Rectangle> LastBounds = new Dictionary<Guid, Rectangle>();

		private readonly CommonItemCollection mItems = new CommonItemCollection();
		private readonly ListBox itemList;
		private readonly Panel pagePanel;
		private readonly KryptonButton okButton, cancelButton, applyButton;
		private CommonItem mSelectedItem;

		public FormCommonItemProperties()
		{
			SuspendLayout();
			itemList = new ListBox { Dock = DockStyle.Left, Width = 170, IntegralHeight = false };
			itemList.SelectedIndexChanged += ItemList_SelectedIndexChanged;
			pagePanel = new Panel { Dock = DockStyle.Fill, Padding = new Padding(6) };

			okButton = new KryptonButton { Text = "OK" };
			cancelButton = new KryptonButton { Text = "Cancel" };
			applyButton = new KryptonButton { Text = "Apply", Visible = false };
			okButton.Click += OkButton_Click;
			cancelButton.Click += CancelButton_Click;
			applyButton.Click += (s, e) => ApplyPages();
			FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Padding = new Padding(4) };
			buttonPanel.Controls.AddRange(new Control[] { applyButton, cancelButton, okButton });

			Controls.Add(pagePanel);
			Controls.Add(itemList);
			Controls.Add(buttonPanel);
			AcceptButton = okButton;
			CancelButton = cancelButton;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(640, 460);
			ResumeLayout(false);
		}

		/// <summary>
		/// Identifies the dialog; its bounds are kept under this ID.
		/// </summary>
		public Guid WindowID { get; set; }

		public bool ShowApplyButton
		{
			get { return applyButton.Visible; }
			set { applyButton.Visible = value; }
		}

		/// <summary>
		/// The palette the list and page area take their colours from.
		/// </summary>
		public IPalette CustomPalette
		{
			get { return Palette; }
			set
			{
				Palette = value;
				IPalette palette = value ?? KryptonManager.CurrentGlobalPalette;
				itemList.BackColor = palette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
				pagePanel.BackColor = palette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
				itemList.ForeColor = pagePanel.ForeColor = palette.GetContentShortTextColor1(PaletteContentStyle.LabelNormalPanel, PaletteState.Normal);
			}
		}

		public CommonItemCollection Items
		{
			get { return mItems; }
		}

		/// <summary>
		/// The item shown first when no item was selected before the dialog opens.
		/// </summary>
		public CommonItem DefaultSelectedItem { get; set; }

		/// <summary>
		/// Shows the item's page.
		/// </summary>
		public void SelectItem(CommonItem item)
		{
			mSelectedItem = item;
			if (itemList.Items.Count > 0)
				itemList.SelectedItem = item;
		}

		private static Control PageOf(CommonItem item)
		{
			object page;
			if (item != null && item.Properties.TryGetValue(typeof(IPropertryPage).GUID, out page))
				return page as Control;
			return null;
		}

		private IEnumerable<IPropertryPage> PropertyPages()
		{
			foreach (CommonItem item in mItems)
			{
				IPropertryPage page = PageOf(item) as IPropertryPage;
				if (page != null)
					yield return page;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			Rectangle bounds;
			if (WindowID != Guid.Empty && LastBounds.TryGetValue(WindowID, out bounds))
			{
				StartPosition = FormStartPosition.Manual;
				Bounds = bounds;
			}
			foreach (IPropertryPage page in PropertyPages())
				page.Setup();
			foreach (CommonItem item in mItems)
				itemList.Items.Add(item);
			CommonItem first = mSelectedItem ?? DefaultSelectedItem;
			if (first == null && mItems.Count > 0)
				first = mItems[0];
			if (first != null)
				itemList.SelectedItem = first;
			base.OnLoad(e);
		}

		private void ItemList_SelectedIndexChanged(object sender, EventArgs e)
		{
			CommonItem item = itemList.SelectedItem as CommonItem;
			Control page = PageOf(item);
			pagePanel.Controls.Clear();
			if (page != null)
			{
				page.Dock = DockStyle.Fill;
				pagePanel.Controls.Add(page);
			}
			mSelectedItem = item;
		}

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

		private void OkButton_Click(object sender, EventArgs e)
		{
			if (ApplyPages())
				DialogResult = DialogResult.OK;
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			foreach (IPropertryPage page in PropertyPages())
			{
				if (page.UndoAble)
					page.Undo();
			}
			DialogResult = DialogResult.Cancel;
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (WindowID != Guid.Empty)
				LastBounds[WindowID] = Bounds;
			// The pages belong to the caller, which disposes them; they leave the dialog first.
			pagePanel.Controls.Clear();
			base.OnFormClosed(e);
		}
	}
}
