/*
 * Binds the property grid to the palette, so edits write straight into it, and activates the
 * palette after each edit or reset so the change shows at once. Saving to XML happens on every
 * closing, before a user close is turned into hiding.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;

	/// <summary>
	/// Lets the user edit the colours of a KryptonCustomPalette. Each edit is activated at once;
	/// closing keeps the scheme in the palette's XML file and only hides the form, so it can be
	/// shown again.
	/// </summary>
	public class FormKryptonCustomStyle : KryptonForm
	{
		PropertyGrid colorsGrid;
		KryptonButton defaultButton;
		KryptonButton closeButton;

		public FormKryptonCustomStyle()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The palette edited here; the form itself is drawn with it too.
		/// </summary>
		public new KryptonCustomPalette Palette
		{
			get { return base.Palette as KryptonCustomPalette; }
			set
			{
				base.Palette = value;
				colorsGrid.SelectedObject = value;
			}
		}

		void ColorsGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			Palette?.Activate();
		}

		void DefaultButton_Click(object sender, EventArgs e)
		{
			if (Palette == null)
				return;
			Palette.ResetColors();
			// Without this refresh the grid keeps showing the colours from before the reset.
			colorsGrid.Refresh();
			Palette.Activate();
		}

		void CloseButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (Palette != null)
			{
				try
				{
					Palette.SaveXml();
				}
				catch (Exception ex)
				{
					// A failed save is only reported; the form still closes or hides.
					Medulla.VerboseException(ex);
				}
			}
			if (e.CloseReason == CloseReason.UserClosing)
			{
				// Only user closes are turned into hiding; other close reasons, such as
				// application exit, go through.
				e.Cancel = true;
				Hide();
			}
		}

		void InitializeComponent()
		{
			this.colorsGrid = new PropertyGrid();
			this.defaultButton = new KryptonButton();
			this.closeButton = new KryptonButton();
			this.SuspendLayout();
			//
			// colorsGrid
			//
			this.colorsGrid.Dock = DockStyle.Top;
			this.colorsGrid.HelpVisible = false;
			this.colorsGrid.Name = "colorsGrid";
			this.colorsGrid.Size = new Size(320, 240);
			this.colorsGrid.ToolbarVisible = false;
			this.colorsGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(this.ColorsGrid_PropertyValueChanged);
			//
			// defaultButton
			//
			this.defaultButton.Location = new Point(8, 250);
			this.defaultButton.Name = "defaultButton";
			this.defaultButton.Size = new Size(90, 25);
			this.defaultButton.Values.Text = "Default";
			this.defaultButton.Click += new EventHandler(this.DefaultButton_Click);
			//
			// closeButton
			//
			this.closeButton.Location = new Point(222, 250);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new Size(90, 25);
			this.closeButton.Values.Text = "Close";
			this.closeButton.Click += new EventHandler(this.CloseButton_Click);
			//
			// FormKryptonCustomStyle
			//
			this.ClientSize = new Size(320, 283);
			this.Controls.Add(this.colorsGrid);
			this.Controls.Add(this.defaultButton);
			this.Controls.Add(this.closeButton);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "FormKryptonCustomStyle";
			this.ShowInTaskbar = false;
			this.Text = "Style";
			this.ResumeLayout(false);
		}
	}
}
