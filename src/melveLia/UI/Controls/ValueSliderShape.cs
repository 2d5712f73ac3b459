/*
 * Holds the paint settings of one shape drawn on a ValueSliderControl, such as location, colors,
 * text, margin, anchor and visibility. Each property setter stores a changed value and then calls
 * Invalidate, which asks the owning control to repaint. Disposing only drops the control
 * reference. ValueSliderShapeCollection groups shapes in a typed list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveLia.Util.Container;

namespace melveLia.UI.Controls {

	/// <summary>
	/// Background is the starting PaintLevel of every shape.
	/// </summary>
	public enum ValueSliderPaintLevel {
		None,
		Background
	}

	public class ValueSliderShape : IDisposable {

		public void Dispose() {
			Dispose(true);
		}

		/// <summary>
		/// The disposing flag is not read; with Control cleared, later property changes still store
		/// their values but repaint nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing) {
			Control = null;
		}

		#region Properties

		/// <summary>
		/// Every setter here compares first, so assigning the current value again causes no
		/// repaint.
		/// </summary>
		[ Browsable(true), DefaultValue(typeof(ValueSliderPaintLevel), @"Background"), Category(@"Behavior") ]
		public ValueSliderPaintLevel PaintLevel { get { return(mPaintLevel); } set { if(mPaintLevel != value) { mPaintLevel = value; Invalidate(); } } } private ValueSliderPaintLevel mPaintLevel = ValueSliderPaintLevel.Background;

		[ Browsable(true), DefaultValue(typeof(Point), @"0;0"), Category(@"Behavior") ]
		public Point Location { get { return(mLocation); } set { if(mLocation != value) { mLocation = value; Invalidate(); } } } private Point mLocation;

		[ Browsable(true), DefaultValue(typeof(Color), @"Black"), Category(@"Behavior") ]
		public Color BackgroundColor { get { return(mBackgroundColor); } set { if(mBackgroundColor != value) { mBackgroundColor = value; Invalidate(); } } } private Color mBackgroundColor = Color.Black;

		[ Browsable(true), DefaultValue(typeof(Color), @"White"), Category(@"Behavior") ]
		public Color ForeColor { get { return(mForeColor); } set { if(mForeColor != value) { mForeColor = value; Invalidate(); } } } private Color mForeColor = Color.White;

		[ Browsable(true), DefaultValue(typeof(string), @""), Category(@"Behavior") ]
		public string Text1 { get { return(mText1); } set { if(mText1 != value) { mText1 = value; Invalidate(); } } } private string mText1;

		/// <summary>
		/// The field starts at 2 on each of the four edges.
		/// </summary>
		[ Browsable(true), DefaultValue(typeof(Padding), @""), Category(@"Behavior") ]
		public Padding Margin { get { return(mMargin); } set { if(mMargin != value) { mMargin = value; Invalidate(); } } } private Padding mMargin = new Padding(2);

		[ Category(@"Behavior") ]
		public AnchorStyles Anchor { get { return(mAnchor); } set { if(mAnchor != value) { mAnchor = value; Invalidate(); } } } private AnchorStyles mAnchor = AnchorStyles.Top | AnchorStyles.Left;

		[ Browsable(true), DefaultValue(typeof(bool), @"true"), Category(@"Behavior") ]
		public bool Visible { get { return(mVisible); } set { if(mVisible != value) { mVisible = value; Invalidate(); } } } private bool mVisible = true;

		#endregion

		/// <summary>
		/// Only Dispose in this class writes Control; until it is set from outside, a shape keeps
		/// its values silently.
		/// </summary>
		public ValueSliderControl Control { get; set; }

		/// <summary>
		/// The whole control is invalidated, not just this shape's area.
		/// </summary>
		public void Invalidate() {
			if(Control != null) {
				Control.Invalidate();
			}
		}

	}

	public class ValueSliderShapeCollection : TypedCollection<ValueSliderShape> {}

}
