/*
 * A semi-transparent band with a centred comment line at the top and a self-sizing button below
 * it. Clicks on the button or the comment label are raised as this control's own Click, and the
 * button is re-centred on every layout pass or change of its text or image.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;

	/// <summary>
	/// A band laid over a view: a comment line and a large button with image and text. A click on
	/// the button (or anywhere on the band) is the control's Click.
	/// </summary>
	public class OverlayButtonControl : UserControl
	{
		private readonly Label commentLabel;
		private readonly KryptonButton button;

		public OverlayButtonControl()
		{
			commentLabel = new Label
			{
				Dock = DockStyle.Top,
				AutoSize = false,
				Height = 24,
				TextAlign = ContentAlignment.MiddleCenter,
				ForeColor = Color.White,
				BackColor = Color.Transparent,
			};
			button = new KryptonButton
			{
				Anchor = AnchorStyles.Top,
				AutoSize = true,
				TextImageRelation = TextImageRelation.ImageBeforeText,
				Padding = new Padding(8, 4, 8, 4),
			};
			// Both inner controls forward their clicks to OnClick, so a Click subscriber on this
			// control hears them as well.
			button.Click += (s, e) => OnClick(e);
			commentLabel.Click += (s, e) => OnClick(e);

			// Alpha 160 of 255 lets the view behind show through the black band.
			BackColor = Color.FromArgb(160, 0, 0, 0);
			Height = 90;
			Controls.Add(button);
			Controls.Add(commentLabel);
		}

		[Category("Appearance")]
		public string CommentText
		{
			get { return commentLabel.Text; }
			set { commentLabel.Text = value; }
		}

		[Category("Appearance")]
		public string ButtonText
		{
			get { return button.Text; }
			set { button.Text = value; LayoutButton(); }
		}

		[Category("Appearance")]
		public Image ButtonImage
		{
			get { return button.Image; }
			set { button.Image = value; LayoutButton(); }
		}

		private void LayoutButton()
		{
			Size size = button.GetPreferredSize(Size.Empty);
			button.Size = size;
			// For example, a width of 200 and a button 120 wide give x = 40 and y = 24 + 4 = 28;
			// Math.Max keeps a button wider than the control at x = 0.
			button.Location = new Point(Math.Max(0, (ClientSize.Width - size.Width) / 2), commentLabel.Bottom + 4);
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			LayoutButton();
		}
	}
}
