/*
 * A vertical, non-wrapping flow panel that stretches each child to its own client width and passes
 * change notices from child keyframe elements on to an outside manager. When a child is added, it
 * is docked and given fixed margins. Each child that implements IInstantKeyframeElement is also
 * registered with a private CManager. That manager counts every TouchState call and forwards it to
 * whatever IInstantManager was registered on the panel itself. The background follows the Krypton
 * global palette unless NewBackColor is set, and palette tracking starts only after EndInit
 * outside the designer.
 */
namespace melveLia.MedullaClr.MediaClr.KryptonEx
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System;
	using ComponentFactory.Krypton.Toolkit;
	using melveLia.pSystemClr;
	using melveLia.MedullaClr;

	/// <summary>
	/// Summary description for InstantParameterGroupControl.
	/// </summary>
	public class InstantParameterGroupControl : FlowLayoutPanel, ISupportInitialize, IInstantKeyframeElement
	{
		/// <summary>
		/// Reentrancy guard for OnLayout. The custom sizing runs only while this is zero, so
		/// layouts raised by resizing children inside it go straight to the base layout.
		/// </summary>
		private int DisableLayoutCount;
		
		/// <summary>
		/// True outside a BeginInit/EndInit pair. NewBackColor changes and palette events repaint
		/// colors only while it is true.
		/// </summary>
		private bool Initialized = true;
		
		/// <summary>
		/// Given to every keyframe child when it is added. After dispose it is null, and removed
		/// children are then no longer unregistered.
		/// </summary>
		private CManager Manager = new CManager();
		
		/// <summary>
		/// Set through Register and copied into Manager.CoManager, so changes reported by children
		/// reach this outer manager.
		/// </summary>
		private IInstantManager mRegisteredManager;
		
		private System.ComponentModel.IContainer components;
		private Color mNewBackColor = Color.Empty;
		/// <summary>
		/// Constructor
		/// </summary>
		public InstantParameterGroupControl()
		{
			// InitializeComponent already sets Margin to 0 and AutoSize to true. Direction and
			// wrapping are then fixed here, which the hidden FlowDirection and WrapContents
			// properties rely on.
			InitializeComponent();
			FlowDirection = FlowDirection.TopDown;
			WrapContents = false;
		}
		//-----------------------------------------------------------------------------

		private void PrvDispose()
		{
			// Detaches from the static palette event so the global KryptonManager drops its
			// reference to this panel.
			KryptonManager.GlobalPaletteChanged -= new EventHandler(KryptonManager_GlobalPaletteChanged);
			Manager = null;
			RegisteredManager = null;
		}
		/// <summary>
		/// Initialize
		/// </summary>
		public void BeginInit()
		{
			Initialized = false;
			// The CManager is created with the panel, so it is only made here if none exists yet.
			if (Manager == null) Manager = new CManager();
		}
		/// <summary>
		/// Initialize
		/// </summary>
		public void EndInit()
		{
			// The palette handler is attached and the first color update made only here. Colors
			// therefore follow the palette only for panels that went through EndInit outside the
			// designer.
			if (!Medulla.IsInDesigner)
			{
				KryptonManager.GlobalPaletteChanged += new EventHandler(KryptonManager_GlobalPaletteChanged);    
                UpdateDesign();
			}
			Initialized = true;
		}
		//-----------------------------------------------------------------------------

		/// <summary>
		/// Gets or sets the margins between controls
		/// </summary>
		[Browsable(true)]
		[DefaultValue(typeof(Padding),"0,0,0,0")]
		public new Padding Margin
		{
			get { return base.Margin; }
			set { base.Margin = value; }
		}
		//-----------------------------------------------------------------------------
		/// <summary>
		/// Gets or sets if all controls should be autosized
		/// </summary>
		[Browsable(true)]
		[DefaultValue(true)]
		public new bool AutoSize
		{
			get { return base.AutoSize; }
			set { base.AutoSize = value; }
		}
		//-----------------------------------------------------------------------------

		/// <summary>
		/// New background color.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(typeof(Color), "Empty")]
		public Color NewBackColor
		{
			get { return mNewBackColor; }
			set
			{
        // Setting the same value does nothing. A new value repaints at once only when initialized
        // and outside the designer; otherwise EndInit applies it later.
        if(mNewBackColor != value)
        {
				  mNewBackColor = value;
				  if (Initialized)
                  {
                      if (!Medulla.IsInDesigner)
                      {
                          UpdateDesign();
                      }
                  }
            }
			}
		}
		//-----------------------------------------------------------------------------

		/// <summary>
		/// Control size. Is always dynamic.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Size Size
		{
			get { return base.Size; }
			set { base.Size = value;}
		}
		//-----------------------------------------------------------------------------

		/// <summary>
		/// Control minimum size. Is always dynamic.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Size MinimumSize
		{
			get { return base.MinimumSize; }
			set { base.MinimumSize = value;}
		}
		//-----------------------------------------------------------------------------

		/// <summary>
		/// Control maximum size. Is always dynamic.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Size MaximumSize
		{
			get { return base.MaximumSize; }
			set { base.MaximumSize = value;}
		}
		//-----------------------------------------------------------------------------

		/// <summary>
		/// Wrap contents. Is always false.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new bool WrapContents
		{
			get { return base.WrapContents; }
			set { base.WrapContents = value;}
		}
		//-----------------------------------------------------------------------------

		/// <summary>
		/// Flow direction. Is always top down.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new FlowDirection FlowDirection
		{
			get { return base.FlowDirection; }
			set { base.FlowDirection = value;}
		}
		//-----------------------------------------------------------------------------

		private IInstantManager RegisteredManager
		{
			get { return mRegisteredManager; }
			set 
			{ 
				// Reassigning the same manager is a no-op. A different manager, or null, is copied
				// to CoManager so TouchState forwarding switches immediately.
				if (mRegisteredManager!=value)
				{
					mRegisteredManager = value;
					if (Manager!=null) Manager.CoManager = value;
				}
			}
		}
		//-----------------------------------------------------------------------------

		/// <summary>
		/// Is all inside neutral
		/// </summary>
		[Browsable(false)]
		public TripleBoolean Neutralized
		{
			get
			{
				// Folds the children's states together. Unknown children are ignored and the first
				// known value is taken. Any later differing value turns the result into Mixed,
				// which then sticks. Two children reporting the same value give that value, two
				// differing values give Mixed, and no keyframe children give Unknown.
				TripleBoolean AllNeutralized = TripleBoolean.Unknown;
				foreach (Control Control in Controls)
				{
					if (Control is IInstantKeyframeElement)
					{
						TripleBoolean Neutralized = ((IInstantKeyframeElement)Control).Neutralized;
						if (Neutralized != TripleBoolean.Unknown)
						{
							if (AllNeutralized != TripleBoolean.Mixed && (AllNeutralized == Neutralized || AllNeutralized == TripleBoolean.Unknown))
							{
								AllNeutralized = Neutralized;
							}
							else
							{
								AllNeutralized = TripleBoolean.Mixed;
							}
						}
					}
				}
				return AllNeutralized;
			}
		}
		//-----------------------------------------------------------------------------

		/// <summary>
		/// Rests all values
		/// </summary>
		public void Reset()
		{
			// Only children implementing IInstantKeyframeElement are reset; other controls are
			// skipped.
			foreach (object child in Controls)
			{
				IInstantKeyframeElement keyChild = child as IInstantKeyframeElement;
				if (keyChild!=null) keyChild.Reset();
			}
		}
		//-----------------------------------------------------------------------------

		/// <summary>
		/// registers th emanager
		/// </summary>
		public void Register(IInstantManager manager)
		{
			RegisteredManager = manager;
		}
		//-----------------------------------------------------------------------------

		/// <summary>
		/// Unregisters the manager
		/// </summary>
		public void Unregister(IInstantManager manager)
		{
			// The argument is not compared with the current manager, so any call clears the
			// registration.
			RegisteredManager = null;
		}
		//-----------------------------------------------------------------------------

		private bool SizeChilds()
		{
			bool Resized = false;
			// Only the client width matters here; the height is zeroed.
			Size ClientSize = this.ClientSize;
			ClientSize.Height = 0;
			if (this.AutoScroll)
			{
				// When scrolling is on and the scroll range is taller than the panel, 8 pixels are
				// taken off the width to leave room for the vertical scroll bar.
				if (this.AutoScrollMinSize.Height > this.Height) ClientSize.Width-= 8;
			}
			foreach (Control Child in Controls)
			{
				// With a client width of 200 and the 1,2,1,2 margin set in OnControlAdded, the
				// child width is 200 - 2 = 198.
				int Width = ClientSize.Width - Child.Margin.Horizontal;
				// Children already at that minimum width are left alone, so the return value
				// reports whether anything changed.
				if (Child.MinimumSize.Width != Width)
				{
					Resized = true;
					Child.MinimumSize = new System.Drawing.Size(Width,0);
					// Size(0,0) removes the maximum limit so the new minimum width can take
					// effect.
					Child.MaximumSize = new System.Drawing.Size(0,0);
					// Height is the preferred height plus the vertical margin: a preferred height
					// of 40 with margins of 2 and 2 gives 44.
					Child.Size = new System.Drawing.Size(Width, Child.PreferredSize.Height + Child.Margin.Vertical);
					// UserControls other than header controls get AutoSize turned off so they keep
					// the width set here.
					if (Child is UserControl && !(Child is InstantParameterHeaderControl)) ((UserControl)Child).AutoSize = false;		
				}
			}
			return Resized;
		}
		//-----------------------------------------------------------------------------

		/// <summary>
		/// Is called when the control should layout
		/// </summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			// Skipped in design mode and in nested layouts. The base.OnLayout call at the end runs
			// in every case.
			if (DisableLayoutCount==0 && !this.DesignMode && !Medulla.IsInDesigner)
			{
				DisableLayoutCount++;

				if (levent.AffectedProperty == "PreferredSize" && this.AutoScroll && this.Controls.Count == 1)
				{
					// With a single child, a scroll range taller than that child is shrunk to the
					// child's height when a preferred size changes.
					if (this.AutoScrollMinSize.Height > this.Controls[0].Height)
					{
						this.AutoScrollMinSize = new System.Drawing.Size(0,this.Controls[0].Height);
					}
				}
			
				// Only bounds, preferred-size and visibility changes trigger resizing. The two
				// SizeChilds calls surround a base layout pass, and then the outer base call below
				// runs once more.
				if (levent.AffectedProperty == "Bounds" || levent.AffectedProperty == "PreferredSize" || levent.AffectedProperty == "Visible")
				{
					SizeChilds();
					//resizing of the childs might have change layouting, rerun it
					base.OnLayout (levent);
					SizeChilds();
					// Mono leaves docked children out of the scroll range, so the range is set to
					// the height the children flow to.
					if (this.AutoScroll) this.AutoScrollMinSize = new System.Drawing.Size(0, this.PreferredSize.Height);
				}
				DisableLayoutCount--;
			}
			
			base.OnLayout (levent);
		}
		//-----------------------------------------------------------------------------

		/// <summary>
		/// Is called when a control is added
		/// </summary>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			// Clears the child's size limits and sets the 1/2 margin that SizeChilds later
			// subtracts from the client width.
			e.Control.Dock = DockStyle.Fill;
			e.Control.MinimumSize = Size.Empty;
			e.Control.MaximumSize = Size.Empty;
			e.Control.Margin = new Padding(1,2,1,2);
			
			IInstantKeyframeElement KeyElement = e.Control as IInstantKeyframeElement;
			// Children register with the internal CManager, not the outer manager, so their
			// changes are counted here before being forwarded.
			if (KeyElement != null) KeyElement.Register(Manager);
			
			base.OnControlAdded (e);
		}
		//-----------------------------------------------------------------------------

		/// <summary>
		/// Is called when a control is removed
		/// </summary>
		protected override void OnControlRemoved(ControlEventArgs e)
		{
			// The base removal runs first. Unregistering is skipped once Manager has been cleared
			// by dispose.
			base.OnControlRemoved (e);
			
			if (Manager != null)
			{
				IInstantKeyframeElement KeyElement = e.Control as IInstantKeyframeElement;
				if (KeyElement != null) KeyElement.Unregister(Manager);
			}
		}
		//-----------------------------------------------------------------------------

		private void UpdateDesign()
		{
            // manage backcolor-------------------------------------------
            Color BackColorNew = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.FormAlternate, PaletteState.Normal);
			
			// manage newbackcolor------------------------------------------
			if (NewBackColor!=Color.Empty) 
			{
				// When NewBackColor is set, the palette color is ignored, and children
				// implementing IInstantKeyframeElementStyle receive the same color as HeadColor.
				this.BackColor = NewBackColor;
				foreach (object childObject in Controls)
				{
					IInstantKeyframeElementStyle childElement = childObject as IInstantKeyframeElementStyle;
					if (childElement != null) childElement.HeadColor = NewBackColor;
				}
			}
			else this.BackColor = BackColorNew;
		}
		//-----------------------------------------------------------------------------

		private void KryptonManager_GlobalPaletteChanged(object sender, EventArgs e)
		{
			// Palette changes between BeginInit and EndInit are ignored, because EndInit updates
			// the colors itself.
			if (Initialized) UpdateDesign();
		}
		//-----------------------------------------------------------------------------

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// PrvDispose runs only when disposing is true, that is, for explicit disposal.
			if (disposing) PrvDispose();
			
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		//-----------------------------------------------------------------------------

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // InstantParameterGroupControl
            // 
            this.Name = "InstantParameterGroupControl";
            this.Margin = new System.Windows.Forms.Padding(0);
            this.AutoSize = true;
            this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Collects change notices from all child elements of one panel. A nested panel implements
		/// IInstantKeyframeElement, so registering it with a parent's CManager chains the counts
		/// upward.
		/// </summary>
		private class CManager : IInstantManager
		{
			/// <summary>
			/// A uint, so after 4294967295 calls it wraps to zero unless checked arithmetic is
			/// enabled.
			/// </summary>
			private uint mModifyCount = 0;
			/// <summary>
			/// Gets the modification count
			/// </summary>
			public uint ModifyCount
			{
				get { return mModifyCount; }
			}
			//-----------------------------------------------------------------------------

			public IInstantManager CoManager = null;
			//-----------------------------------------------------------------------------
			
			/// <summary>
			/// Is called when something changes
			/// </summary>
			public void TouchState()
			{
				mModifyCount++;
				// CoManager is null until a manager is registered on the panel; until then changes
				// are only counted locally.
				if (CoManager!=null) CoManager.TouchState();
			}
			//-----------------------------------------------------------------------------
		}
	}
}
