namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.ComponentModel;
	using System.Linq;
	using System.Drawing;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;
	using melveLia.MedullaClr.MediaClr;
	using melveLia.MedullaClr.MediaClr.Service;

	/// <summary>
	/// Shows the current media time as SMPTE time code (relative to the media's start, in the
	/// program's time code format). Typing a time code (with or without separators, e.g.
	/// 00011000 for 00:01:10:00) and pressing Enter moves the media there; Escape or an
	/// unreadable entry brings the current time back. A click on the shown time selects it.
	/// </summary>
	public class TimeCodeEditControl : UserControl, ISupportInitialize
	{
		private bool Initialized = true;
		private int DisableNotifyCount;
		private readonly TextBox textBox;
		private MediaPropertyComponent mMediaProperty;
		private KryptonCustomPalette mCustomPalette;
		private bool SingletonHooked;

		public TimeCodeEditControl()
		{
			textBox = new TextBox
			{
				BorderStyle = BorderStyle.None,
				TextAlign = HorizontalAlignment.Center,
				Dock = DockStyle.Fill,
			};
			textBox.KeyDown += TextBox_KeyDown;
			textBox.Leave += TextBox_Leave;
			textBox.Enter += TextBox_Enter;
			textBox.MouseUp += TextBox_MouseUp;
			Controls.Add(textBox);
			Padding = new Padding(3);
		}

		public void BeginInit()
		{
			Initialized = false;
		}

		public void EndInit()
		{
			Initialized = true;
			if (!DesignMode && !Medulla.IsInDesigner)
			{
				MediaSingletonComponent.Singleton.PropertyChanged += Singleton_PropertyChanged;
				SingletonHooked = true;
				UpdateText();
			}
		}

		[Category("Linking")]
		public MediaPropertyComponent MediaProperty
		{
			get { return mMediaProperty; }
			set
			{
				if (mMediaProperty != value)
				{
					if (mMediaProperty != null)
					{
						mMediaProperty.MediaTimeChanged -= MediaProperty_Changed;
						mMediaProperty.MediaChanged -= MediaProperty_Changed;
						mMediaProperty.OnlineChanged -= MediaProperty_Changed;
						mMediaProperty.OffsetTimeCodeChanged -= MediaProperty_Changed;
					}
					mMediaProperty = value;
					if (mMediaProperty != null)
					{
						mMediaProperty.MediaTimeChanged += MediaProperty_Changed;
						mMediaProperty.MediaChanged += MediaProperty_Changed;
						mMediaProperty.OnlineChanged += MediaProperty_Changed;
						mMediaProperty.OffsetTimeCodeChanged += MediaProperty_Changed;
					}
				}
			}
		}

		/// <summary>
		/// The palette the colours come from.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public KryptonCustomPalette CustomPalette
		{
			get { return mCustomPalette; }
			set
			{
				mCustomPalette = value;
				ApplyPalette();
			}
		}

		private void ApplyPalette()
		{
			IPalette palette = (IPalette)mCustomPalette ?? KryptonManager.CurrentGlobalPalette;
			BackColor = palette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
			textBox.BackColor = BackColor;
			textBox.ForeColor = palette.GetContentShortTextColor1(PaletteContentStyle.LabelNormalPanel, PaletteState.Normal);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			textBox.Font = Font;
		}

		/// <summary>
		/// Wide enough for a full time code in the control's font.
		/// </summary>
		public override Size GetPreferredSize(Size proposedSize)
		{
			Size text = TextRenderer.MeasureText("00:00:00:00", Font);
			return new Size(text.Width + Padding.Horizontal + 8, text.Height + Padding.Vertical + 4);
		}

		private string CurrentText()
		{
			if (mMediaProperty == null || !mMediaProperty.Online)
				return "--:--:--:--";
			return MedullaMedia.SmpteTimeCodeTextFrom(mMediaProperty.RelativeMediaTimeCode, MediaSingletonComponent.Singleton.TimeCodeFormat);
		}

		/// <summary>
		/// Shows the current time unless the user is typing.
		/// </summary>
		private void UpdateText()
		{
			if (textBox.Focused && textBox.Modified)
				return;
			try
			{
				DisableNotifyCount++;
				textBox.Text = CurrentText();
				textBox.Modified = false;
				textBox.ReadOnly = mMediaProperty == null || !mMediaProperty.Online;
			}
			finally
			{
				DisableNotifyCount--;
			}
		}

		/// <summary>
		/// Moves the media to the typed time code; false when it cannot be read.
		/// </summary>
		private bool ApplyText()
		{
			if (mMediaProperty == null || !mMediaProperty.Online)
				return false;
			TimeCode tc;
			string text = textBox.Text.Trim();
			// Digits alone are read as HHMMSSFF, the missing leading pairs being zero.
			if (text.Length > 0 && text.Length <= 8 && text.All(char.IsDigit))
				text = System.Text.RegularExpressions.Regex.Replace(text.PadLeft(8, '0'), "(..)(?!$)", "$1:");
			if (!MedullaMedia.TryParseSmpteTimeCode(out tc, text, mMediaProperty.FrameRate, MediaSingletonComponent.Singleton.TimeCodeFormat))
				return false;
			mMediaProperty.RelativeMediaTimeCode = tc;
			return true;
		}

		private void TextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				if (!ApplyText())
					System.Media.SystemSounds.Beep.Play();
				textBox.Modified = false;
				UpdateText();
				textBox.SelectAll();
				e.Handled = e.SuppressKeyPress = true;
			}
			else if (e.KeyCode == Keys.Escape)
			{
				textBox.Modified = false;
				UpdateText();
				e.Handled = e.SuppressKeyPress = true;
			}
		}

		private void TextBox_Enter(object sender, EventArgs e)
		{
			textBox.SelectAll();
		}

		/// <summary>
		/// A click on the shown time (nothing typed yet) selects all of it, so typing replaces it.
		/// </summary>
		private void TextBox_MouseUp(object sender, MouseEventArgs e)
		{
			if (!textBox.Modified && textBox.SelectionLength == 0)
				textBox.SelectAll();
		}

		private void TextBox_Leave(object sender, EventArgs e)
		{
			textBox.Modified = false;
			UpdateText();
		}

		private void MediaProperty_Changed(object sender, EventArgs e)
		{
			if (Initialized && DisableNotifyCount == 0)
				UpdateText();
		}

		private void Singleton_PropertyChanged(object sender, EventArgs e)
		{
			if (Initialized && DisableNotifyCount == 0)
				UpdateText();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (SingletonHooked)
					MediaSingletonComponent.Singleton.PropertyChanged -= Singleton_PropertyChanged;
				MediaProperty = null;
			}
			base.Dispose(disposing);
		}
	}
}
