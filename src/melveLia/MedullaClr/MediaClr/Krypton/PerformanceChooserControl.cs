/*
 * A clickable row of Maximal cells used as a level picker. A left click sets Value to the level
 * under the mouse, and each change of Value repaints and raises ValueChanged. Painting fills cells
 * 1 to Value and outlines the rest, with an optional label under each cell. The setters that
 * change the size (Maximal, CellSize, Labels) and EndInit go through Relayout, which asks an
 * AutoSize control's parent to lay it out again.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// A row of Maximal cells, one per level, picked by a click. Value counts the cells from 1;
	/// Value 0 picks none. The cells up to Value are filled; with ProgressMode Increasing the cells
	/// grow in height from left to right. Labels[i] is written under cell i (slot 0 is unused).
	/// </summary>
	public class PerformanceChooserControl : Control, ISupportInitialize
	{
		public enum ProgressModeType { Constant, Increasing }

		int mValue;
		int mMaximal = 1;
		Size mCellSize = new Size(16, 16);
		ProgressModeType mProgressMode;
		string[] mLabels;

		public event EventHandler ValueChanged;

		public PerformanceChooserControl()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
			BackColor = Color.Transparent;
		}

		[DefaultValue(0)]
		public int Value
		{
			get { return mValue; }
			set
			{
				// Value is clamped to 0..Maximal before comparing, so with Maximal 5 setting 9
				// gives 5 and setting -3 gives 0; an unchanged result fires no event.
				value = Math.Max(0, Math.Min(mMaximal, value));
				if (mValue == value)
					return;
				mValue = value;
				Invalidate();
				ValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		[DefaultValue(1)]
		public int Maximal
		{
			get { return mMaximal; }
			set
			{
				// Maximal is never below 1, so CellBounds and LevelAt never divide by zero.
				mMaximal = Math.Max(1, value);
				// Shrinking below the current Value goes through the Value setter, so ValueChanged
				// fires for the lowered value.
				if (mValue > mMaximal)
					Value = mMaximal;
				Relayout();
			}
		}

		public Size CellSize
		{
			get { return mCellSize; }
			set { mCellSize = value; Relayout(); }
		}

		[DefaultValue(typeof(ProgressModeType), "Constant")]
		public ProgressModeType ProgressMode
		{
			get { return mProgressMode; }
			set { mProgressMode = value; Invalidate(); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public string[] Labels
		{
			get { return mLabels; }
			set { mLabels = value; Relayout(); }
		}

		int LabelHeight
		{
			// The label line is reserved only when Labels is set, even if all its entries are
			// null.
			get { return (mLabels != null) ? Font.Height : 0; }
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			// For example, zero padding, Maximal 5, 16x16 cells and a font 13 high with Labels set
			// give 80 x 29.
			return new Size(Padding.Horizontal + mMaximal * mCellSize.Width, Padding.Vertical + mCellSize.Height + LabelHeight);
		}

		void Relayout()
		{
			// Only an AutoSize control asks its parent to lay it out again, so that
			// GetPreferredSize is read anew.
			if (AutoSize && Parent != null)
				Parent.PerformLayout(this, "PreferredSize");
			Invalidate();
		}

		Rectangle CellBounds(int level)
		{
			int height = mCellSize.Height;
			if (mProgressMode == ProgressModeType.Increasing)
				height = mCellSize.Height * level / mMaximal;
			// The x + 1 and width - 2 leave a one-pixel gap on each side between neighbouring
			// cells.
			return new Rectangle(Padding.Left + (level - 1) * mCellSize.Width + 1, Padding.Top + mCellSize.Height - height, mCellSize.Width - 2, height);
		}

		/// <summary>The level under x, 0 when x is outside the cells.</summary>
		int LevelAt(int x)
		{
			int offset = x - Padding.Left;
			// With left padding 2, cell width 16 and Maximal 3, x runs from 2 to 49 over the
			// cells; x = 20 gives offset 18 and level 2.
			if (offset < 0 || offset >= mMaximal * mCellSize.Width)
				return 0;
			return offset / mCellSize.Width + 1;
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			int level = LevelAt(e.X);
			// A click outside the cells, or with any button other than left, leaves Value as it
			// is.
			if (e.Button == MouseButtons.Left && level > 0)
				Value = level;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Brush on = new SolidBrush(ForeColor))
			using (Pen off = new Pen(ForeColor))
			{
				for (int level = 1; level <= mMaximal; level++)
				{
					Rectangle cell = CellBounds(level);
					// Filled cells cover the whole rectangle, while the outline is drawn one pixel
					// smaller so that it stays inside the same bounds.
					if (level <= mValue)
						e.Graphics.FillRectangle(on, cell);
					else
						e.Graphics.DrawRectangle(off, cell.X, cell.Y, cell.Width - 1, cell.Height - 1);

					// Only cells with an index below Labels.Length and a non-null entry get a
					// label, so slot 0 and missing entries draw nothing.
					if (mLabels != null && level < mLabels.Length && mLabels[level] != null)
					{
						Rectangle text = new Rectangle(Padding.Left + (level - 1) * mCellSize.Width, Padding.Top + mCellSize.Height, mCellSize.Width, LabelHeight);
						TextRenderer.DrawText(e.Graphics, mLabels[level], Font, text, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.NoPadding);
					}
				}
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			Relayout();
		}
	}
}
