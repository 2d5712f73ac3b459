namespace melveLia.MedullaClr.MediaClr.KryptonEx
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;
	using melveLia.MedullaClr;

	/// <summary>
	/// The title bar above a group of instant parameter controls. Clicking it collapses or expands
	/// the group named by CollapseControlA; the state is kept in the session's Envarc under
	/// EnvCollapsedKey and, when an undo service is linked, recorded as an undoable step. Its reset
	/// button resets the whole group.
	/// </summary>
	public class InstantParameterHeaderControl : UserControl, ISupportInitialize
	{
		/// <summary>
		/// When the reset button is shown.
		/// </summary>
		public enum ButtonVisible
		{
			Never,
			Always,
			/// <summary>Only while the group is collapsed and its own reset buttons are hidden.</summary>
			Collapsed
		}

		/// <summary>
		/// The shared palette of header colours, so related groups can be told apart.
		/// </summary>
		public static class HeadStyle
		{
			public static readonly Color[] Colors = new Color[]
			{
				Color.FromArgb(70, 96, 130),
				Color.FromArgb(64, 110, 90),
				Color.FromArgb(120, 84, 60),
				Color.FromArgb(96, 76, 122),
				Color.FromArgb(118, 64, 74),
				Color.FromArgb(60, 108, 116),
				Color.FromArgb(110, 104, 56),
				Color.FromArgb(84, 84, 92),
				Color.FromArgb(58, 80, 118),
				Color.FromArgb(104, 70, 106),
				Color.FromArgb(74, 112, 70),
				Color.FromArgb(122, 96, 52),
			};
		}

		bool Initialized = true;
		bool mCollapsed;
		bool mDefaultCollapse;
		bool mMainHeader = true;
		Control mCollapseControlA;
		ButtonVisible mResetButtonVisible = ButtonVisible.Never;

		Label glyphLabel;
		Label titleLabel;
		KryptonButton resetButton;

		public InstantParameterHeaderControl()
		{
			InitializeComponent();
			UpdateView();
		}

		//-----------------------------------------------------------------------------

		public void BeginInit()
		{
			Initialized = false;
		}

		/// <summary>
		/// Takes the collapse state stored for EnvCollapsedKey, or DefaultCollapse when none is
		/// stored yet, and applies it to the linked group.
		/// </summary>
		public void EndInit()
		{
			bool collapsed = mDefaultCollapse;
			if (EnvCollapsedKey != Guid.Empty && !Medulla.IsInDesigner)
				Medulla.EnvarcGetBool(EnvCollapsedKey, out collapsed, mDefaultCollapse);
			mCollapsed = collapsed;
			Initialized = true;
			UpdateView();
		}

		//-----------------------------------------------------------------------------

		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			// The base constructor may ask before the title label exists.
			get { return titleLabel != null ? titleLabel.Text : base.Text; }
			set { if (titleLabel != null) titleLabel.Text = value; else base.Text = value; }
		}

		/// <summary>
		/// The control shown or hidden by collapsing.
		/// </summary>
		[Category("Linking")]
		[DefaultValue(null)]
		public Control CollapseControlA
		{
			get { return mCollapseControlA; }
			set
			{
				if (mCollapseControlA != value)
				{
					mCollapseControlA = value;
					UpdateView();
				}
			}
		}

		/// <summary>
		/// The collapse state used while none is stored for EnvCollapsedKey.
		/// </summary>
		[Category("Config")]
		[DefaultValue(false)]
		public bool DefaultCollapse
		{
			get { return mDefaultCollapse; }
			set { mDefaultCollapse = value; }
		}

		/// <summary>
		/// The Envarc key the collapse state is stored under; Guid.Empty stores nothing.
		/// </summary>
		[Category("Config")]
		public Guid EnvCollapsedKey { get; set; }

		/// <summary>
		/// A main header shows its title in bold; sub headers within a group do not.
		/// </summary>
		[Category("Config")]
		[DefaultValue(true)]
		public bool MainHeader
		{
			get { return mMainHeader; }
			set
			{
				if (mMainHeader != value)
				{
					mMainHeader = value;
					UpdateView();
				}
			}
		}

		[Category("Config")]
		[DefaultValue(typeof(ButtonVisible), "Never")]
		public ButtonVisible ResetButtonVisible
		{
			get { return mResetButtonVisible; }
			set
			{
				if (mResetButtonVisible != value)
				{
					mResetButtonVisible = value;
					UpdateView();
				}
			}
		}

		/// <summary>
		/// Where collapsing and expanding are recorded; null records nothing.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public MedullaUndoServiceComponentClr UndoService { get; set; }

		//-----------------------------------------------------------------------------

		void SetCollapsed(bool collapsed)
		{
			if (mCollapsed == collapsed)
				return;

			mCollapsed = collapsed;
			if (EnvCollapsedKey != Guid.Empty)
				Medulla.EnvarcSetBool(EnvCollapsedKey, collapsed);
			UpdateView();
		}

		/// <summary>
		/// A click by the user toggles the state; with an undo service the toggle is one step.
		/// </summary>
		void ToggleByUser()
		{
			MedullaUndoServiceComponentClr undo = UndoService;
			if (undo == null)
			{
				SetCollapsed(!mCollapsed);
				return;
			}

			undo.BeginSection(Text);
			undo.AddMementoWrapper(new CollapseMemento(this));
			SetCollapsed(!mCollapsed);
			undo.CommitSection();
		}

		void UpdateView()
		{
			if (!Initialized)
				return;

			if (mCollapseControlA != null)
				mCollapseControlA.Visible = !mCollapsed;

			glyphLabel.Text = mCollapsed ? "\u25B8" : "\u25BE";
			if (titleLabel.Font.Bold != mMainHeader)
				titleLabel.Font = new Font(Font, mMainHeader ? FontStyle.Bold : FontStyle.Regular);

			bool resetVisible = mResetButtonVisible == ButtonVisible.Always
				|| (mResetButtonVisible == ButtonVisible.Collapsed && mCollapsed);
			resetButton.Visible = resetVisible && mCollapseControlA is IInstantKeyframeElement;
		}

		/// <summary>
		/// As high as its title text needs, and never lower than its reset button.
		/// </summary>
		public override Size GetPreferredSize(Size proposedSize)
		{
			return new Size(Width, Math.Max(titleLabel.PreferredHeight, resetButton.Height));
		}

		/// <summary>
		/// The title reads light on a dark header and dark on a light one.
		/// </summary>
		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			ForeColor = BackColor.GetBrightness() < 0.5f ? Color.White : Color.Black;
		}

		void Header_Click(object sender, EventArgs e)
		{
			ToggleByUser();
		}

		void ResetButton_Click(object sender, EventArgs e)
		{
			IInstantKeyframeElement element = mCollapseControlA as IInstantKeyframeElement;
			if (element != null)
				element.Reset();
		}

		//-----------------------------------------------------------------------------

		void InitializeComponent()
		{
			this.glyphLabel = new Label();
			this.titleLabel = new Label();
			this.resetButton = new KryptonButton();
			this.SuspendLayout();
			//
			// glyphLabel
			//
			this.glyphLabel.Dock = DockStyle.Left;
			this.glyphLabel.Name = "glyphLabel";
			this.glyphLabel.Size = new Size(16, 20);
			this.glyphLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.glyphLabel.Click += new EventHandler(this.Header_Click);
			//
			// titleLabel
			//
			this.titleLabel.Dock = DockStyle.Fill;
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;
			this.titleLabel.Click += new EventHandler(this.Header_Click);
			//
			// resetButton
			//
			this.resetButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
			this.resetButton.Dock = DockStyle.Right;
			this.resetButton.Name = "resetButton";
			this.resetButton.Size = new Size(20, 20);
			this.resetButton.Values.Image = Properties.Resources.Flat_Clear_s12;
			this.resetButton.Click += new EventHandler(this.ResetButton_Click);
			//
			// InstantParameterHeaderControl
			//
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.glyphLabel);
			this.Controls.Add(this.resetButton);
			this.Name = "InstantParameterHeaderControl";
			this.Size = new Size(200, 20);
			this.Click += new EventHandler(this.Header_Click);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Swaps the header's collapse state with the one recorded when the step began.
		/// </summary>
		class CollapseMemento : IUndoMementoWrapperClr
		{
			readonly InstantParameterHeaderControl Header;
			bool Stored;

			public CollapseMemento(InstantParameterHeaderControl header)
			{
				Header = header;
			}

			public void Distroy()
			{
			}

			public Int32 Initialize()
			{
				Stored = Header.mCollapsed;
				return 0;
			}

			public Int32 Undo()
			{
				return Swap();
			}

			public Int32 Redo()
			{
				return Swap();
			}

			/// <summary>
			/// 0 for a memento of the same header, 1 otherwise.
			/// </summary>
			public Int32 EqualTarget(IUndoMementoWrapperClr v)
			{
				CollapseMemento other = v as CollapseMemento;
				return (other != null && other.Header == Header) ? 0 : 1;
			}

			Int32 Swap()
			{
				bool live = Header.mCollapsed;
				Header.SetCollapsed(Stored);
				Stored = live;
				return 0;
			}
		}
	}
}
