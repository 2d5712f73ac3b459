/*
 * Edits a three-component float vector through up to three rows, each with a label, a value slider
 * and a number box bound to a chosen axis. The current vector lives in V3D, and every change
 * passes through SetCurrentV3D, which zeroes Z under a Null Z_Behavior and recomputes
 * NeutralState. A user edit in a slider or box is divided by that axis's display scale, written
 * into V3D and pushed with ApplyVector3D32f. The other controls are then redrawn from V3D, leaving
 * out the control that started the edit. OnInitControl builds the rows from the element types and
 * starts the vector at NeutralValue, OnUpdate pulls in a changed stored value, and OnReset returns
 * to NeutralValue and applies it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using melveLia;
using melveLia.pSystemClr;
using melveLia.UI.Controls;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.FormControls;
using ComponentFactory.Krypton.Toolkit;

namespace melveLia.MedullaClr.MediaClr.KryptonEx
{
	/// <summary>
	/// Three parallel arrays, indexed 0 to 2, tie each row's axis type, track style, number box,
	/// slider and label together, so index i in any of them refers to the same row.
	/// </summary>
	[Serializable()]
	public class InstantKeyframeVectorControl : InstantKeyframeBaseControl
	{
		/// <summary>
		/// Unknown is 0 and hides its row; X, Y and Z pick which vector component a row edits.
		/// </summary>
		public enum ElementType
		{
			Unknown,
			X = 1,
			Y,
			Z,
		}

		/// <summary>
		/// Null forces Z to zero on every stored value; Standard leaves Z as supplied.
		/// </summary>
		public enum ElementBehavior
		{
			Standard = 0,
			Null = 1,
		}

		/// <summary>
		/// Only None exists; the value is kept per row, and changing it only redraws that row's
		/// track.
		/// </summary>
		public enum SliderTrackStyleType
		{
			None = 0,
		}

		/// <summary>
		/// Reset restores this vector, and NeutralState is measured against it.
		/// </summary>
		[NonSerialized()]
		private Vector3D32f mNeutralValue = Vector3D32f.Null;

		/// <summary>
		/// Shown values are the stored component multiplied by this, and edits are divided by it,
		/// so the two directions stay inverse only while it is nonzero.
		/// </summary>
		[NonSerialized()]
		private float mDisplayScale_X = 100.0f;
		[NonSerialized()]
		private float mDisplayScale_Y = 100.0f;
		[NonSerialized()]
		private float mDisplayScale_Z = 100.0f;

		/// <summary>
		/// Created once by AutoCreateElementDatas; its null test is the guard for all the per-row
		/// arrays.
		/// </summary>
		private ElementType[] ElementTypes;
		private SliderTrackStyleType[] SliderTrackStyles;

		/// <summary>
		/// Hold the designer-created e0, e1 and e2 controls by row index, so the loops and
		/// index-based properties can reach them.
		/// </summary>
		private KryptonNumericUpDown[] NumericUpDownCtrls;
		private ValueSliderControl[] SliderCtrls;
		private KryptonLabel[] LabelCtrls;

		/// <summary>
		/// Set only in AfterCurrentV3DChanged and copied into Neutralized by UpdateValueCtrlState.
		/// </summary>
		[NonSerialized()]
		private bool NeutralState;

		/// <summary>
		/// The vector being edited; it is written only through SetCurrentV3D, so the Z rule and the
		/// neutral test always run.
		/// </summary>
		[NonSerialized()]
		private Vector3D32f V3D;

		private ElementBehavior mZ_Behavior;

		#region Constructor

		/// <summary>
		/// InitializeComponent must run before AutoCreateElementDatas, because the arrays capture
		/// the e0 to e2 control fields, which are still null before it.
		/// </summary>
		public InstantKeyframeVectorControl()
		{
			V3D = Vector3D32f.Null;

			InitializeComponent();

			AutoCreateElementDatas();

			// In the designer the number boxes keep the sizes given in InitializeComponent.
			if (!Medulla.IsInDesigner)
			{
				// The size is given in 96-DPI units and scaled to the current display by
				// HighDpiSupport.
				Size tmpSliderSize = new Size(52, 24);

				foreach (KryptonNumericUpDown tmpNumericUpDownCtrl in NumericUpDownCtrls)
					tmpNumericUpDownCtrl.Size = HighDpiSupport.ToPixelDisplay(tmpSliderSize);
			}
		}

		#endregion

		/// <summary>
		/// The style handlers test these arrays for null, so after this they skip the rows.
		/// </summary>
		protected override void PrvDispose()
		{
			NumericUpDownCtrls = null;
			SliderCtrls = null;
			LabelCtrls = null;

			base.PrvDispose();
		}

		/// <summary>
		/// The null test makes a second call do nothing, so both the constructor and OnInitControl
		/// can call it without replacing the arrays.
		/// </summary>
		private void AutoCreateElementDatas()
		{
			if (ElementTypes == null)
			{
				ElementTypes = new ElementType[3];
				SliderTrackStyles = new SliderTrackStyleType[3];
				NumericUpDownCtrls = new KryptonNumericUpDown[] { e0NumericUpDown, e1NumericUpDown, e2NumericUpDown };
				SliderCtrls = new ValueSliderControl[] { e0ValueSlider, e1ValueSlider, e2ValueSlider };
				LabelCtrls = new KryptonLabel[] { e0Label, e1Label, e2Label };
			}
		}

		#region common variables

		/// <summary>
		/// Passes through to the title label's text.
		/// </summary>
		[Browsable(true)]
		[Category("Config")]
		[DefaultValue("Text")]
		public string LabelText
		{
			get { return titleLabel.Text; }
			set { titleLabel.Text = value; }
		}

		[Browsable(true)]
		[Category("Config")]
		[DefaultValue(0)]
		public int NumericDecimalPlaces
		{
			get;
			set;
		}

		[Category("Config")]
		[DefaultValue(typeof(Image), "null")]
		public Image LabelImage
		{
			get { return titleLabel.Values.Image; }
			set { titleLabel.Values.Image = value; }
		}

		/// <summary>
		/// Setting this does not recompute NeutralState; the new value takes effect on the next
		/// change of V3D.
		/// </summary>
		[Category("Config")]
		[DefaultValue(typeof(Vector3D32f), "Null")]
		public Vector3D32f NeutralValue
		{
			get { return mNeutralValue; }
			set { mNeutralValue = value; }
		}

		/// <summary>
		/// Changing a scale does not redraw the controls; shown values follow at the next
		/// UpdateValueCtrls.
		/// </summary>
		[Category("Config")]
		[DefaultValue(100.0f)]
		public float DisplayScale_X
		{
			get { return mDisplayScale_X; }
			set { mDisplayScale_X = value; }
		}
		[Category("Config")]
		[DefaultValue(100.0f)]
		public float DisplayScale_Y
		{
			get { return mDisplayScale_Y; }
			set { mDisplayScale_Y = value; }
		}
		[Category("Config")]
		[DefaultValue(100.0f)]
		public float DisplayScale_Z
		{
			get { return mDisplayScale_Z; }
			set { mDisplayScale_Z = value; }
		}

		#endregion

		#region Element 0

		/// <summary>
		/// Only a real change reruns SetupValueCtrl for row 0. That call overwrites the row label
		/// with the axis letter, so a custom Element0_Label must be set after Element0.
		/// </summary>
		[Category("Config Element 0")]
		[DefaultValue(ElementType.Unknown)]
		public ElementType Element0
		{
			get { return ElementTypes[0]; }
			set
			{ 
				if (ElementTypes[0] != value)
				{
					ElementTypes[0] = value;
					SetupValueCtrl(0);
				}
			}
		}

		/// <summary>
		/// The getter casts to int, so a fractional bound set elsewhere reads back truncated.
		/// </summary>
		[Category("Config Element 0")]
		[DefaultValue(0)]
		public int Element0_SliderMinimum
		{
            get { return (int) SliderCtrls[0].Minimum; }
            set { SliderCtrls[0].Minimum = value; }
        }
		[Category("Config Element 0")]
		[DefaultValue(10)]
		public int Element0_SliderMaximum
		{
            get { return (int) SliderCtrls[0].Maximum; }
            set { SliderCtrls[0].Maximum = value; }
        }
		[Category("Config Element 0")]
		[DefaultValue(2)]
		public int Element0_SliderLargeChange
		{
            get { return (int) SliderCtrls[0].LargeChange; }
            set { SliderCtrls[0].LargeChange = value; }
        }
		/// <summary>
		/// SetValueCtrl writes scaled values straight into the box's Value, so this range must
		/// cover every scaled value the vector can hold. With the defaults of 0 to 100 at scale
		/// 100, that means stored components from 0 to 1.
		/// </summary>
		[Category("Config Element 0")]
		[DefaultValue(0)]
		public int Element0_NumericMinimum
		{
            get { return (int) NumericUpDownCtrls[0].Minimum; }
            set { NumericUpDownCtrls[0].Minimum = value; }
        }
		[Category("Config Element 0")]
		[DefaultValue(100)]
		public int Element0_NumericMaximum
		{
            get { return (int) NumericUpDownCtrls[0].Maximum; }
            set { NumericUpDownCtrls[0].Maximum = value; }
        }

		[Category("Config Element 0")]
		public string Element0_Label
		{
			get { return LabelCtrls[0].Text; }
			set { LabelCtrls[0].Text = value; }
		}
		/// <summary>
		/// Restores the designer text "e0", not the axis letter.
		/// </summary>
		public void ResetElement0_Label()
		{
            LabelCtrls[0].Text = "e0";
		}
		/// <summary>
		/// The label is saved only when it differs from both "e0" and the letter SetupValueCtrl
		/// would write. With Element0 set to X, a label of "X" is not saved.
		/// </summary>
		public bool ShouldSerializeElement0_Label()
		{
			return LabelCtrls[0].Text != "e0" && LabelCtrls[0].Text != GetLabelText(Element0);
		}

		[Category("Config Element 0")]
		[DefaultValue(SliderTrackStyleType.None)]
		public SliderTrackStyleType Element0_SliderStyle
		{
			get { return SliderTrackStyles[0]; }
			set 
			{ 
				if (SliderTrackStyles[0] != value)
				{
					SliderTrackStyles[0] = value;

					// The track is only redrawn once the control is initialized; earlier changes
					// are picked up when it is first drawn.
					if (Initialized)
						SliderCtrls[0].InvalidateTrack();
				}
			}
		}

		#endregion

		#region Element 1

		/// <summary>
		/// Same as Element0, for row 1.
		/// </summary>
		[Category("Config Element 1")]
		[DefaultValue(ElementType.Unknown)]
		public ElementType Element1
		{
			get { return ElementTypes[1]; }
			set
			{ 
				if (ElementTypes[1] != value)
				{
					ElementTypes[1] = value;
					SetupValueCtrl(1);
				}
			}
		}

		[Category("Config Element 1")]
		[DefaultValue(0)]
		public int Element1_SliderMinimum
		{
            get { return (int) SliderCtrls[1].Minimum; }
            set { SliderCtrls[1].Minimum = value; }
        }
		[Category("Config Element 1")]
		[DefaultValue(10)]
		public int Element1_SliderMaximum
		{
            get { return (int) SliderCtrls[1].Maximum; }
            set { SliderCtrls[1].Maximum = value; }
        }
		[Category("Config Element 1")]
		[DefaultValue(2)]
		public int Element1_SliderLargeChange
		{
            get { return (int) SliderCtrls[1].LargeChange; }
            set { SliderCtrls[1].LargeChange = value; }
        }
		[Category("Config Element 1")]
		[DefaultValue(0)]
		public int Element1_NumericMinimum
		{
            get { return (int) NumericUpDownCtrls[1].Minimum; }
            set { NumericUpDownCtrls[1].Minimum = value; }
        }
		[Category("Config Element 1")]
		[DefaultValue(100)]
		public int Element1_NumericMaximum
		{
            get { return (int) NumericUpDownCtrls[1].Maximum; }
            set { NumericUpDownCtrls[1].Maximum = value; }
        }

		[Category("Config Element 1")]
		public string Element1_Label
		{
			get { return LabelCtrls[1].Text; }
			set { LabelCtrls[1].Text = value; }
		}
		/// <summary>
		/// Restores the designer text "e1".
		/// </summary>
		public void ResetElement1_Label()
		{
            LabelCtrls[1].Text = "e1";
		}
		/// <summary>
		/// Saved only when the label differs from "e1" and from row 1's axis letter.
		/// </summary>
		public bool ShouldSerializeElement1_Label()
		{
			return LabelCtrls[1].Text != "e1" && LabelCtrls[1].Text != GetLabelText(Element1);
		}

		[Category("Config Element 1")]
		[DefaultValue(SliderTrackStyleType.None)]
		public SliderTrackStyleType Element1_SliderStyle
		{
			get { return SliderTrackStyles[1]; }
			set 
			{ 
				if (SliderTrackStyles[1] != value)
				{
					SliderTrackStyles[1] = value;

					if (Initialized)
						SliderCtrls[1].InvalidateTrack();
				}
			}
		}

		#endregion

		#region Element 2

		/// <summary>
		/// Same as Element0, for row 2.
		/// </summary>
		[Category("Config Element 2")]
		[DefaultValue(ElementType.Unknown)]
		public ElementType Element2
		{
			get { return ElementTypes[2]; }
			set
			{ 
				if (ElementTypes[2] != value)
				{
					ElementTypes[2] = value;
					SetupValueCtrl(2);
				}
			}
		}

		[Category("Config Element 2")]
		[DefaultValue(0)]
		public int Element2_SliderMinimum
		{
            get { return (int) SliderCtrls[2].Minimum; }
            set { SliderCtrls[2].Minimum = value; }
        }
		[Category("Config Element 2")]
		[DefaultValue(10)]
		public int Element2_SliderMaximum
		{
            get { return (int) SliderCtrls[2].Maximum; }
            set { SliderCtrls[2].Maximum = value; }
        }
		[Category("Config Element 2")]
		[DefaultValue(2)]
		public int Element2_SliderLargeChange
		{
            get { return (int) SliderCtrls[2].LargeChange; }
            set { SliderCtrls[2].LargeChange = value; }
        }
		[Category("Config Element 2")]
		[DefaultValue(0)]
		public int Element2_NumericMinimum
		{
            get { return (int) NumericUpDownCtrls[2].Minimum; }
            set { NumericUpDownCtrls[2].Minimum = value; }
        }
		[Category("Config Element 2")]
		[DefaultValue(100)]
		public int Element2_NumericMaximum
		{
            get { return (int) NumericUpDownCtrls[2].Maximum; }
            set { NumericUpDownCtrls[2].Maximum = value; }
        }

		[Category("Config Element 2")]
		public string Element2_Label
		{
			get { return LabelCtrls[2].Text; }
			set { LabelCtrls[2].Text = value; }
		}
		public void ResetElement2_Label()
		{
            LabelCtrls[2].Text = "e2";
		}
		/// <summary>
		/// Saved only when the label differs from "e2" and from row 2's axis letter.
		/// </summary>
		public bool ShouldSerializeElement2_Label()
		{
			return LabelCtrls[2].Text != "e2" && LabelCtrls[2].Text != GetLabelText(Element2);
		}

		[Category("Config Element 2")]
		[DefaultValue(SliderTrackStyleType.None)]
		public SliderTrackStyleType Element2_SliderStyle
		{
			get { return SliderTrackStyles[2]; }
			set 
			{ 
				if (SliderTrackStyles[2] != value)
				{
					SliderTrackStyles[2] = value;

					if (Initialized)
						SliderCtrls[2].InvalidateTrack();
				}
			}
		}

		#endregion

		#region behavior

		/// <summary>
		/// Setting this does not zero Z in the current vector until the next SetCurrentV3D.
		/// </summary>
		[Browsable(true)]
		[Category("Config Behavior")]
		[DefaultValue(ElementBehavior.Standard)]
		public ElementBehavior Z_Behavior
		{
			get { return mZ_Behavior; }
			set { mZ_Behavior = value; }
		}

		#endregion


		#region common methods

		/// <summary>
		/// The single write path for V3D, so the Z rule and NeutralState always follow a change.
		/// </summary>
		private void SetCurrentV3D(Vector3D32f v)
		{
			V3D = v;

			AfterCurrentV3DChanged();
		}

		/// <summary>
		/// Replaces one component of the current vector and stores the result through
		/// SetCurrentV3D.
		/// </summary>
		private void EditCurrentV3D(ElementType vt, float value)
		{
			SetCurrentV3D(CombineV3DValue(V3D, vt, value));
		}

		private void AfterCurrentV3DChanged()
		{
			// With Z_Behavior set to Null, every stored value has Z forced to zero, whatever the
			// caller, slider or number box supplied.
			if (Z_Behavior == ElementBehavior.Null)
				V3D.Z = 0.0f;

			// The neutral test compares squared distance, so 1e-9 allows a distance of about
			// 3.16e-5 per vector. The Z clamp above runs first, so a Null Z_Behavior compares a
			// zeroed Z against NeutralValue.Z.
			NeutralState = Vector3D32f.SquareDistance(V3D, NeutralValue) < 1e-9f;
		}

		private float ValueOf(Vector3D32f v, ElementType vt)
		{
			switch (vt)
			{
			case ElementType.X:
				// Stored values are multiplied by the axis scale for display, so 0.25 shows as 25
				// at the default scale of 100. An Unknown axis always reads as 0.
				return v.X * DisplayScale_X;
			case ElementType.Y:
				return v.Y * DisplayScale_Y;
			case ElementType.Z:
				return v.Z * DisplayScale_Z;
			}

			return 0.0f;
		}

		/// <summary>
		/// An Unknown type returns the vector with no component changed.
		/// </summary>
		private Vector3D32f CombineV3DValue(Vector3D32f v, ElementType vt, float value)
		{
			switch (vt)
			{
			case ElementType.X:
				// Converts a displayed value back to the stored value by dividing by the axis
				// scale. With the default scale of 100, a box showing 50 stores 0.5. A scale of
				// zero gives an infinite or NaN component.
				v.X = value / DisplayScale_X;
				break;
			case ElementType.Y:
				v.Y = value / DisplayScale_Y;
				break;
			case ElementType.Z:
				v.Z = value / DisplayScale_Z;
				break;
			}

			return v;
		}

		#endregion

		#region value ctrl methods

		/// <summary>
		/// Reapplies visibility, Tag, decimal places and label text to all three rows from
		/// ElementTypes.
		/// </summary>
		private void BuildElementControls()
		{
			if (ElementTypes != null)
			{
				for (int i = 0; i < ElementTypes.Length; i++)
					SetupValueCtrl(i);
			}
		}

		private void SetupValueCtrl(int idx)
		{
			SetupValueCtrl(ElementTypes[idx], LabelCtrls[idx], NumericUpDownCtrls[idx], SliderCtrls[idx]);
		}

		/// <summary>
		/// The Tag carries the axis type that both ValueChanged handlers read back, so each row
		/// must be set up before user edits reach them.
		/// </summary>
		private void SetupValueCtrl(ElementType vt, KryptonLabel label, KryptonNumericUpDown numCtrl, ValueSliderControl sliderCtrl)
		{
			sliderCtrl.Visible = vt != ElementType.Unknown;
			numCtrl.Visible = vt != ElementType.Unknown;

			sliderCtrl.Tag = vt;
			numCtrl.Tag = vt;

			// DecimalPlaces is only copied here, so changing NumericDecimalPlaces later has no
			// effect until the element is set up again.
			numCtrl.DecimalPlaces = NumericDecimalPlaces;
			label.Text = GetLabelText(vt);
			label.Visible = vt != ElementType.Unknown;
		}

		/// <summary>
		/// Unknown rows are not written, so hidden controls keep whatever value they last had.
		/// </summary>
		private void SetValueCtrl(ElementType vt, KryptonNumericUpDown numCtrl, ValueSliderControl sliderCtrl)
		{
			switch (vt)
			{
			case ElementType.X:
				// Null controls are skipped, which is how UpdateValueCtrls leaves out the control
				// that started the edit.
				if (sliderCtrl != null)
					sliderCtrl.Value = V3D.X * DisplayScale_X;

				if (numCtrl != null)
					numCtrl.Value = (decimal)(V3D.X * DisplayScale_X);
				break;
			case ElementType.Y:
				if (sliderCtrl != null)
					sliderCtrl.Value = V3D.Y * DisplayScale_Y;

				if (numCtrl != null)
					numCtrl.Value = (decimal)(V3D.Y * DisplayScale_Y);
				break;
			case ElementType.Z:
				if (sliderCtrl != null)
					sliderCtrl.Value = V3D.Z * DisplayScale_Z;

				if (numCtrl != null)
					numCtrl.Value = (decimal)(V3D.Z * DisplayScale_Z);
				break;
			}
		}

		/// <summary>
		/// The excluded control is matched by reference, and only that one control is skipped.
		/// Dragging the X slider still rewrites the X number box in the same row, and null
		/// refreshes everything.
		/// </summary>
		private void UpdateValueCtrls(Control excludeCtrl)
		{
			if (ElementTypes != null)
			{
				for (int i = 0; i < ElementTypes.Length; i++)
				{
					SetValueCtrl(
						ElementTypes[i], 
						excludeCtrl == this.NumericUpDownCtrls[i] ? null : NumericUpDownCtrls[i],
						excludeCtrl == this.SliderCtrls[i] ? null : SliderCtrls[i]
					);
				}
			}
		}

		private void UpdateValueCtrls()
		{
			UpdateValueCtrls(null);
		}

		#endregion

		#region useful methods

		/// <summary>
		/// Unknown and any other value give "?".
		/// </summary>
		private string GetLabelText(ElementType vt)
		{
			switch (vt)
			{
			case ElementType.X:
				return "X";
			case ElementType.Y:
				return "Y";
			case ElementType.Z:
				return "Z";
			}

			return "?";
		}

		/// <summary>
		/// Returns the first row with the given type, or null if none has it. With two rows on the
		/// same axis, only the first is found.
		/// </summary>
		private ValueSliderControl GetSliderControl(ElementType vt)
		{
			for (int i = 0; i < ElementTypes.Length; i++)
			{
				if (ElementTypes[i] == vt)
					return SliderCtrls[i];
			}

			return null;
		}

		/// <summary>
		/// Same search as GetSliderControl, returning that row's number box.
		/// </summary>
		private KryptonNumericUpDown GetNumericUpDownControl(ElementType vt)
		{
			for (int i = 0; i < ElementTypes.Length; i++)
			{
				if (ElementTypes[i] == vt)
					return NumericUpDownCtrls[i];
			}

			return null;
		}

		#endregion

		#region value core methods

		private void UpdateValueCtrlState()
		{
			// Only a neutral value gives Yes; any other gives No.
			Neutralized = NeutralState ? TripleBoolean.Yes : TripleBoolean.No;
		}

		/// <summary>
		/// Pushes V3D to the base class's keyframe storage.
		/// </summary>
		private void ApplyCurrentV3D()
		{
			ApplyVector3D32f(V3D);
		}

		/// <summary>
		/// Runs once, because it turns AutoSize off. It fixes the height at the preferred height
		/// and leaves the width unconstrained, since a zero width in MinimumSize and MaximumSize
		/// sets no limit. For example, a preferred size of 283x150 gives 0x150 for both.
		/// </summary>
		private void ReplaceAutoSize()
		{
			if (AutoSize)
			{
				Size tmpMaxSize = PreferredSize;
				Size tmpMinSize = new Size(0, tmpMaxSize.Height);

				MaximumSize = tmpMinSize;
				MinimumSize = tmpMinSize;
				AutoSize = false;
			}
		}

		#endregion


		#region InstantKeyframeBaseControl's virtual methods

		/// <summary>
		/// Rows are built before the vector is set, so every control has its Tag and visibility
		/// before UpdateValueCtrls writes values into it.
		/// </summary>
		public override void OnInitControl()
		{
			SetInstantKeyframeGadget(instantKeyframeGadget);

			AutoCreateElementDatas();
			BuildElementControls();
			ReplaceAutoSize();

			// The panel starts at NeutralValue until OnUpdate reads a stored keyframe value.
			SetCurrentV3D(NeutralValue);
			UpdateValueCtrls();
			UpdateValueCtrlState();
		}

		/// <summary>
		/// A failed read leaves the vector and the controls untouched.
		/// </summary>
		public override void OnUpdate()
		{
			Vector3D32f tmpNewV3D;
			if (TryReadVector3D32f(out tmpNewV3D))
			{
				// Only a changed value refreshes the controls, so a periodic update does not
				// overwrite a box the user is typing in while the stored value is unchanged.
				if (V3D != tmpNewV3D)
				{
					SetCurrentV3D(tmpNewV3D);
					UpdateValueCtrls();
					UpdateValueCtrlState();
				}
			}
		}

		/// <summary>
		/// Unlike OnUpdate, this also writes the neutral vector back through ApplyCurrentV3D, so
		/// the stored keyframe changes too.
		/// </summary>
		public override void OnReset()
		{
			SetCurrentV3D(NeutralValue);
			UpdateValueCtrls();
			ApplyCurrentV3D();
			UpdateValueCtrlState();
		}

		/// <summary>
		/// Restyles the reset button, the title and every slider and box from the current
		/// Neutralized value.
		/// </summary>
		public override void OnNeutralizedChanged()
		{
			UpdateResetButtonNeutralizedStyle(resetButton);
			UpdateControlNeutralizedStyle(titleLabel);

			if (this.SliderCtrls != null)
			{
				foreach (ValueSliderControl tmpSlider in this.SliderCtrls)
					UpdateControlNeutralizedStyle(tmpSlider);
			}
			if (NumericUpDownCtrls != null)
			{
				foreach (KryptonNumericUpDown upDownCtrl in this.NumericUpDownCtrls)
					UpdateControlNeutralizedStyle(upDownCtrl);
			}
		}

		/// <summary>
		/// Applies the base style to all three sliders and number boxes, hidden rows included.
		/// </summary>
		public override void OnStyleChanged()
		{
			if (this.SliderCtrls != null)
			{
				foreach (ValueSliderControl tmpSlider in this.SliderCtrls)
					SetupControlStyle(tmpSlider);
			}
			if (NumericUpDownCtrls != null)
			{
				foreach (KryptonNumericUpDown upDownCtrl in this.NumericUpDownCtrls)
					SetupControlStyle(upDownCtrl);
			}
		}

		/// <summary>
		/// The reset button is shown only when the base class supports neutralizing.
		/// </summary>
		public override void OnNeutralizeSupportedChanged() 
		{
			resetButton.Visible = NeutralizeSupported;
		}

		/// <summary>
		/// Restyles the reset button and every slider and box for the current enabled state.
		/// </summary>
		public override void OnControlEnabledChanged()
		{
			UpdateResetButtonEnabledStyle(resetButton);
			if (this.SliderCtrls != null)
			{
				foreach (ValueSliderControl tmpSlider in this.SliderCtrls)
					UpdateControlEnabledStyle(tmpSlider);
			}
			if (NumericUpDownCtrls != null)
			{
				foreach (KryptonNumericUpDown upDownCtrl in this.NumericUpDownCtrls)
					UpdateControlEnabledStyle(upDownCtrl);
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Shared by all three number boxes; the row and axis are found through the sender's Tag
		/// rather than its name.
		/// </summary>
		private void valueNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			if (Initialized && DisableNotifyCount == 0 && !DesignMode && !Medulla.IsInDesigner)
			{
				KryptonNumericUpDown tmpNumericUpDownCtrl = (KryptonNumericUpDown)sender;
				// The element type stored in Tag by SetupValueCtrl is what maps this box to a
				// vector axis; a box that never went through setup would fail this cast.
				ValueSliderControl tmpSliderCtrl = GetSliderControl((ElementType) tmpNumericUpDownCtrl.Tag);

				ElementType tmpV3DValueType = (ElementType)tmpNumericUpDownCtrl.Tag;
				// The decimal box value is narrowed to float before it is divided by the axis
				// scale.
				float tmpV3DFloatValue = (float)tmpNumericUpDownCtrl.Value;

				try
				{
					// Raising DisableNotifyCount before the sibling controls are refreshed makes
					// their ValueChanged events fail the guard above, so one edit is not applied
					// again by each control it updates. The finally block restores the count even
					// if applying throws.
					DisableNotifyCount++;

					// Order matters: the vector is edited first, then pushed to the keyframe, then
					// the neutral flag is refreshed, and only then are the other controls redrawn
					// from the stored vector.
					EditCurrentV3D(tmpV3DValueType, tmpV3DFloatValue);
					ApplyCurrentV3D();
					UpdateValueCtrlState();

					UpdateValueCtrls(tmpNumericUpDownCtrl);
				}
				finally
				{
					DisableNotifyCount--;
				}
			}
		}

		/// <summary>
		/// Mirror of the number-box handler, for the sliders. The slider's value is treated as a
		/// displayed value and divided by the axis scale in the same way.
		/// </summary>
		private void valueValueSlider_ValueChanged(object sender, EventArgs e)
		{
			if (Initialized && DisableNotifyCount == 0 && !DesignMode && !Medulla.IsInDesigner)
			{
				ValueSliderControl tmpSliderCtrl = (ValueSliderControl)sender;
				KryptonNumericUpDown tmpNumericUpDownCtrl = GetNumericUpDownControl((ElementType) tmpSliderCtrl.Tag);

				ElementType tmpV3DValueType = (ElementType) tmpSliderCtrl.Tag;
				// The slider value is cast to float, so it takes the same narrowing as the
				// number-box path.
				float tmpV3DFloatValue = (float)tmpSliderCtrl.Value;

				try
				{
					DisableNotifyCount++;

					EditCurrentV3D(tmpV3DValueType, tmpV3DFloatValue);
					ApplyCurrentV3D();
					UpdateValueCtrlState();

					UpdateValueCtrls(tmpSliderCtrl);
				}
				finally
				{
					DisableNotifyCount--;
				}
			}
		}

		/// <summary>
		/// Calls the base Reset.
		/// </summary>
		private void resetButton_Click(object sender, EventArgs e)
		{
			Reset();
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Holds designer components; Dispose releases it only when disposing is true.
		/// </summary>
		private IContainer components = null;

		private TableLayoutPanel titleTableLayoutPanel;
		private KryptonButton resetButton;
		private KryptonLabel titleLabel;
		private TableLayoutPanel valueTableLayoutPanel;
		private InstantKeyframeGadgetControl instantKeyframeGadget;
		private KryptonLabel e0Label;
		private KryptonLabel e1Label;
		private KryptonLabel e2Label;
		private KryptonNumericUpDown e0NumericUpDown;
		private KryptonNumericUpDown e1NumericUpDown;
		private KryptonNumericUpDown e2NumericUpDown;
		private ValueSliderControl e0ValueSlider;
		private ValueSliderControl e1ValueSlider;
		private ValueSliderControl e2ValueSlider;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Rows 1 and 2 start hidden and row 0 starts visible until SetupValueCtrl applies the
		/// element types. Every slider and number box is wired to the same two handlers, which tell
		/// the rows apart through Tag.
		/// </summary>
		private void InitializeComponent()
		{
			this.titleTableLayoutPanel = new TableLayoutPanel();
			this.resetButton = new KryptonButton();
			this.titleLabel = new KryptonLabel();
			this.instantKeyframeGadget = new InstantKeyframeGadgetControl();
			this.valueTableLayoutPanel = new TableLayoutPanel();
			this.e0Label = new KryptonLabel();
			this.e0ValueSlider = new ValueSliderControl();
			this.e0NumericUpDown = new KryptonNumericUpDown();
			this.e1Label = new KryptonLabel();
			this.e1ValueSlider = new ValueSliderControl();
			this.e1NumericUpDown = new KryptonNumericUpDown();
			this.e2Label = new KryptonLabel();
			this.e2ValueSlider = new ValueSliderControl();
			this.e2NumericUpDown = new KryptonNumericUpDown();
			this.titleTableLayoutPanel.SuspendLayout();
			((ISupportInitialize)(this.instantKeyframeGadget)).BeginInit();
			this.valueTableLayoutPanel.SuspendLayout();
			((ISupportInitialize)(this.e0ValueSlider)).BeginInit();
			((ISupportInitialize)(this.e1ValueSlider)).BeginInit();
			((ISupportInitialize)(this.e2ValueSlider)).BeginInit();
			((ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// titleTableLayoutPanel
			// 
			this.titleTableLayoutPanel.AutoSize = true;
			this.titleTableLayoutPanel.ColumnCount = 3;
			this.titleTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.titleTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.titleTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.titleTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			this.titleTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
			this.titleTableLayoutPanel.Controls.Add(this.resetButton, 0, 0);
			this.titleTableLayoutPanel.Controls.Add(this.titleLabel, 1, 0);
			this.titleTableLayoutPanel.Controls.Add(this.instantKeyframeGadget, 2, 0);
			this.titleTableLayoutPanel.Dock = DockStyle.Top;
			this.titleTableLayoutPanel.Location = new Point(0, 0);
			this.titleTableLayoutPanel.Name = "titleTableLayoutPanel";
			this.titleTableLayoutPanel.Padding = new Padding(1);
			this.titleTableLayoutPanel.RowCount = 1;
			this.titleTableLayoutPanel.RowStyles.Add(new RowStyle());
			this.titleTableLayoutPanel.Size = new Size(283, 39);
			this.titleTableLayoutPanel.TabIndex = 1;
			// 
			// resetButton
			// 
			this.resetButton.Anchor = AnchorStyles.None;
			this.resetButton.ButtonStyle = ButtonStyle.LowProfile;
			this.resetButton.CanFocus = false;
			this.resetButton.Location = new Point(1, 6);
			this.resetButton.Margin = new Padding(0);
			this.resetButton.Name = "resetButton";
			this.resetButton.Size = new Size(22, 26);
			this.resetButton.TabIndex = 4;
			this.resetButton.Values.Image = Properties.Resources.Flat_Clear_s12;
			this.resetButton.Values.Text = "";
			this.resetButton.Click += new EventHandler(this.resetButton_Click);
			// 
			// titleLabel
			// 
			this.titleLabel.Anchor = AnchorStyles.Left;
			this.titleLabel.LabelStyle = LabelStyle.ItalicControl;
			this.titleLabel.Location = new Point(26, 9);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new Size(36, 21);
			this.titleLabel.TabIndex = 1;
			this.titleLabel.Values.Text = "Text";
			// 
			// instantKeyframeGadget
			// 
			this.instantKeyframeGadget.AutoSize = true;
			this.instantKeyframeGadget.Dock = DockStyle.Top;
			this.instantKeyframeGadget.Location = new Point(183, 4);
			this.instantKeyframeGadget.Margin = new Padding(0, 3, 3, 3);
			this.instantKeyframeGadget.MinimumSize = new Size(96, 31);
			this.instantKeyframeGadget.Name = "instantKeyframeGadget";
			this.instantKeyframeGadget.Size = new Size(96, 31);
			this.instantKeyframeGadget.TabIndex = 0;
			// 
			// valueTableLayoutPanel
			// 
			this.valueTableLayoutPanel.AutoSize = true;
			this.valueTableLayoutPanel.ColumnCount = 3;
			this.valueTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.valueTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.valueTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.valueTableLayoutPanel.Controls.Add(this.e0Label, 0, 0);
			this.valueTableLayoutPanel.Controls.Add(this.e0ValueSlider, 1, 0);
			this.valueTableLayoutPanel.Controls.Add(this.e0NumericUpDown, 2, 0);
			this.valueTableLayoutPanel.Controls.Add(this.e1Label, 0, 1);
			this.valueTableLayoutPanel.Controls.Add(this.e1ValueSlider, 1, 1);
			this.valueTableLayoutPanel.Controls.Add(this.e1NumericUpDown, 2, 1);
			this.valueTableLayoutPanel.Controls.Add(this.e2Label, 0, 2);
			this.valueTableLayoutPanel.Controls.Add(this.e2ValueSlider, 1, 2);
			this.valueTableLayoutPanel.Controls.Add(this.e2NumericUpDown, 2, 2);
			this.valueTableLayoutPanel.Dock = DockStyle.Fill;
			this.valueTableLayoutPanel.Location = new Point(0, 39);
			this.valueTableLayoutPanel.Name = "valueTableLayoutPanel";
			this.valueTableLayoutPanel.RowCount = 1;
			this.valueTableLayoutPanel.RowStyles.Add(new RowStyle());
			this.valueTableLayoutPanel.RowStyles.Add(new RowStyle());
			this.valueTableLayoutPanel.RowStyles.Add(new RowStyle());
			this.valueTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.valueTableLayoutPanel.Size = new Size(283, 111);
			this.valueTableLayoutPanel.TabIndex = 4;
			// 
			// e0Label
			// 
			this.e0Label.Anchor = AnchorStyles.Right;
			this.e0Label.LabelStyle = LabelStyle.TitleControl;
			this.e0Label.Location = new Point(3, 3);
			this.e0Label.Name = "e0Label";
			this.e0Label.Size = new Size(35, 31);
			this.e0Label.TabIndex = 5;
			this.e0Label.Values.Text = "e0";
			// 
			// e0ValueSlider
			// 
			this.e0ValueSlider.ButtonSize = new Size(12, 12);
			this.e0ValueSlider.Dock = DockStyle.Top;
			this.e0ValueSlider.LabelText = null;
			this.e0ValueSlider.LabelTextLocation = new Point(4, 0);
			this.e0ValueSlider.LargeChange = 2D;
			this.e0ValueSlider.Location = new Point(44, 3);
			this.e0ValueSlider.MinimumSize = new Size(40, 24);
			this.e0ValueSlider.Name = "e0ValueSlider";
			this.e0ValueSlider.Size = new Size(170, 24);
			this.e0ValueSlider.SmallChange = 1D;
			this.e0ValueSlider.SmoothScrolling = true;
			this.e0ValueSlider.TabIndex = 3;
			this.e0ValueSlider.TickStyle = TickStyle.TopLeft;
			this.e0ValueSlider.TickType = ValueSliderControl.TickMode.Composite;
			this.e0ValueSlider.TrackBorderColor = Color.Transparent;
			this.e0ValueSlider.TrackDepth = 4;
			this.e0ValueSlider.TrackFillColor = Color.DimGray;
			this.e0ValueSlider.TrackInnerImage = null;
			this.e0ValueSlider.TrackInnerStyle = ValueSliderControl.TrackInnerStyleType.None;
			this.e0ValueSlider.Value = 0D;
			this.e0ValueSlider.ValueChanged += new ValueSliderControl.ValueChangedDelegate(this.valueValueSlider_ValueChanged);
			// 
			// e0NumericUpDown
			// 
			this.e0NumericUpDown.AlwaysActive = false;
			this.e0NumericUpDown.Dock = DockStyle.Right;
			this.e0NumericUpDown.InputControlStyle = InputControlStyle.Ribbon;
			this.e0NumericUpDown.Location = new Point(220, 3);
			this.e0NumericUpDown.Name = "e0NumericUpDown";
			this.e0NumericUpDown.Size = new Size(60, 31);
			this.e0NumericUpDown.TabIndex = 2;
			this.e0NumericUpDown.TextAlign = HorizontalAlignment.Right;
			this.e0NumericUpDown.ValueChanged += new EventHandler(this.valueNumericUpDown_ValueChanged);
			// 
			// e1Label
			// 
			this.e1Label.Anchor = AnchorStyles.Right;
			this.e1Label.LabelStyle = LabelStyle.TitleControl;
			this.e1Label.Location = new Point(3, 40);
			this.e1Label.Name = "e1Label";
			this.e1Label.Size = new Size(35, 31);
			this.e1Label.TabIndex = 6;
			this.e1Label.Values.Text = "e1";
			this.e1Label.Visible = false;
			// 
			// e1ValueSlider
			// 
			this.e1ValueSlider.ButtonSize = new Size(12, 12);
			this.e1ValueSlider.Dock = DockStyle.Top;
			this.e1ValueSlider.LabelText = null;
			this.e1ValueSlider.LabelTextLocation = new Point(4, 0);
			this.e1ValueSlider.LargeChange = 2D;
			this.e1ValueSlider.Location = new Point(44, 40);
			this.e1ValueSlider.MinimumSize = new Size(40, 24);
			this.e1ValueSlider.Name = "e1ValueSlider";
			this.e1ValueSlider.Size = new Size(170, 24);
			this.e1ValueSlider.SmallChange = 1D;
			this.e1ValueSlider.SmoothScrolling = true;
			this.e1ValueSlider.TabIndex = 7;
			this.e1ValueSlider.TickStyle = TickStyle.TopLeft;
			this.e1ValueSlider.TickType = ValueSliderControl.TickMode.Composite;
			this.e1ValueSlider.TrackBorderColor = Color.Transparent;
			this.e1ValueSlider.TrackDepth = 4;
			this.e1ValueSlider.TrackFillColor = Color.DimGray;
			this.e1ValueSlider.TrackInnerImage = null;
			this.e1ValueSlider.TrackInnerStyle = ValueSliderControl.TrackInnerStyleType.None;
			this.e1ValueSlider.Value = 0D;
			this.e1ValueSlider.Visible = false;
			this.e1ValueSlider.ValueChanged += new ValueSliderControl.ValueChangedDelegate(this.valueValueSlider_ValueChanged);
			// 
			// e1NumericUpDown
			// 
			this.e1NumericUpDown.AlwaysActive = false;
			this.e1NumericUpDown.Dock = DockStyle.Right;
			this.e1NumericUpDown.InputControlStyle = InputControlStyle.Ribbon;
			this.e1NumericUpDown.Location = new Point(220, 40);
			this.e1NumericUpDown.Name = "e1NumericUpDown";
			this.e1NumericUpDown.Size = new Size(60, 31);
			this.e1NumericUpDown.TabIndex = 8;
			this.e1NumericUpDown.TextAlign = HorizontalAlignment.Right;
			this.e1NumericUpDown.Visible = false;
			this.e1NumericUpDown.ValueChanged += new EventHandler(this.valueNumericUpDown_ValueChanged);
			// 
			// e2Label
			// 
			this.e2Label.Anchor = AnchorStyles.Right;
			this.e2Label.LabelStyle = LabelStyle.TitleControl;
			this.e2Label.Location = new Point(3, 77);
			this.e2Label.Name = "e2Label";
			this.e2Label.Size = new Size(35, 31);
			this.e2Label.TabIndex = 9;
			this.e2Label.Values.Text = "e2";
			this.e2Label.Visible = false;
			// 
			// e2ValueSlider
			// 
			this.e2ValueSlider.ButtonSize = new Size(12, 12);
			this.e2ValueSlider.Dock = DockStyle.Top;
			this.e2ValueSlider.LabelText = null;
			this.e2ValueSlider.LabelTextLocation = new Point(4, 0);
			this.e2ValueSlider.LargeChange = 2D;
			this.e2ValueSlider.Location = new Point(44, 77);
			this.e2ValueSlider.MinimumSize = new Size(40, 24);
			this.e2ValueSlider.Name = "e2ValueSlider";
			this.e2ValueSlider.Size = new Size(170, 24);
			this.e2ValueSlider.SmallChange = 1D;
			this.e2ValueSlider.SmoothScrolling = true;
			this.e2ValueSlider.TabIndex = 10;
			this.e2ValueSlider.TickStyle = TickStyle.TopLeft;
			this.e2ValueSlider.TickType = ValueSliderControl.TickMode.Composite;
			this.e2ValueSlider.TrackBorderColor = Color.Transparent;
			this.e2ValueSlider.TrackDepth = 4;
			this.e2ValueSlider.TrackFillColor = Color.DimGray;
			this.e2ValueSlider.TrackInnerImage = null;
			this.e2ValueSlider.TrackInnerStyle = ValueSliderControl.TrackInnerStyleType.None;
			this.e2ValueSlider.Value = 0D;
			this.e2ValueSlider.Visible = false;
			this.e2ValueSlider.ValueChanged += new ValueSliderControl.ValueChangedDelegate(this.valueValueSlider_ValueChanged);
			// 
			// e2NumericUpDown
			// 
			this.e2NumericUpDown.AlwaysActive = false;
			this.e2NumericUpDown.Dock = DockStyle.Right;
			this.e2NumericUpDown.InputControlStyle = InputControlStyle.Ribbon;
			this.e2NumericUpDown.Location = new Point(220, 77);
			this.e2NumericUpDown.Name = "e2NumericUpDown";
			this.e2NumericUpDown.Size = new Size(60, 31);
			this.e2NumericUpDown.TabIndex = 11;
			this.e2NumericUpDown.TextAlign = HorizontalAlignment.Right;
			this.e2NumericUpDown.Visible = false;
			this.e2NumericUpDown.ValueChanged += new EventHandler(this.valueNumericUpDown_ValueChanged);
			// 
			// InstantKeyframeVectorControl
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.valueTableLayoutPanel);
			this.Controls.Add(this.titleTableLayoutPanel);
			this.Margin = new Padding(0, 0, 0, 1);
			this.Name = "InstantKeyframeVectorControl";
			this.Size = new Size(283, 150);
			this.titleTableLayoutPanel.ResumeLayout(false);
			this.titleTableLayoutPanel.PerformLayout();
			((ISupportInitialize)(this.instantKeyframeGadget)).EndInit();
			this.valueTableLayoutPanel.ResumeLayout(false);
			this.valueTableLayoutPanel.PerformLayout();
			((ISupportInitialize)(this.e0ValueSlider)).EndInit();
			((ISupportInitialize)(this.e1ValueSlider)).EndInit();
			((ISupportInitialize)(this.e2ValueSlider)).EndInit();
			((ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

	}
}
