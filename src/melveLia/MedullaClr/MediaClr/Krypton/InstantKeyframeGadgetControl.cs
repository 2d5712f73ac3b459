namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using ComponentFactory.Krypton.Toolkit;
	using melveLia.MedullaClr.MediaClr.Service;

	/// <summary>
	/// The keyframe buttons beside an instant parameter control: jump to the previous keyframe,
	/// set or remove the keyframe at the current time, jump to the next keyframe, and switch the
	/// parameter between one value for the whole clip and keyframed values.
	/// </summary>
	public class InstantKeyframeGadgetControl : UserControl, ISupportInitialize
	{
		IMediaKeyframeInstantEditorService mInstantEditorService;
		bool mKeyframeAtTime;

		KryptonCheckButton animateButton;
		KryptonButton previousButton;
		KryptonButton keyframeButton;
		KryptonButton nextButton;

		public InstantKeyframeGadgetControl()
		{
			InitializeComponent();
			Update();
		}

		/// <summary>
		/// Designer code brackets its settings with BeginInit/EndInit; the buttons show the
		/// keyframe state once it is done.
		/// </summary>
		public void BeginInit()
		{
		}

		public void EndInit()
		{
			Update();
		}

		[Category("Linking")]
		[DefaultValue(typeof(IMediaKeyframeInstantEditorService), "null")]
		public IMediaKeyframeInstantEditorService InstantEditorService
		{
			get { return mInstantEditorService; }
			set
			{
				mInstantEditorService = value;
				Update();
			}
		}

		/// <summary>
		/// Whose media time the previous/next buttons move.
		/// </summary>
		[Category("Linking")]
		[DefaultValue(typeof(MediaPropertyComponent), "null")]
		public MediaPropertyComponent MediaProperty { get; set; }

		/// <summary>
		/// Reads the keyframe state around the current time and shows it on the buttons.
		/// </summary>
		public new void Update()
		{
			IMediaKeyframeInstantEditorService service = mInstantEditorService;
			bool usable = service != null && Enabled && service.TimeVariantAllowed;
			bool timeVariant = usable && !service.TimeInvariant;

			bool current = false, previous = false, next = false;
			if (timeVariant)
				service.GetNearKeyframeInfo(out current, out previous, out next);

			mKeyframeAtTime = current;
			animateButton.Enabled = usable;
			animateButton.Checked = timeVariant;
			previousButton.Enabled = timeVariant && previous;
			nextButton.Enabled = timeVariant && next;
			keyframeButton.Enabled = timeVariant;
			keyframeButton.Values.Text = current ? "\u25C6" : "\u25C7";

			base.Update();
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			Update();
		}

		void AnimateButton_Click(object sender, EventArgs e)
		{
			if (mInstantEditorService != null)
			{
				try
				{
					// Checked means keyframed: the value then varies in time.
					mInstantEditorService.TimeInvariant = !animateButton.Checked;
				}
				catch (Exception ex)
				{
					// An engine that refuses keyframes leaves the parameter as it was.
					Medulla.VerboseException(ex);
				}
				Update();
			}
		}

		void KeyframeButton_Click(object sender, EventArgs e)
		{
			if (mInstantEditorService == null)
				return;
			try
			{
				if (mKeyframeAtTime)
					mInstantEditorService.DeleteKeyframe();
				else
					mInstantEditorService.AddKeyframe();
			}
			catch (Exception ex)
			{
				Medulla.VerboseException(ex);
			}
			Update();
		}

		void PreviousButton_Click(object sender, EventArgs e)
		{
			GoToKeyframe(-1);
		}

		void NextButton_Click(object sender, EventArgs e)
		{
			GoToKeyframe(1);
		}

		void GoToKeyframe(int direction)
		{
			if (mInstantEditorService == null || MediaProperty == null)
				return;
			TimeCode tc;
			mInstantEditorService.GetNearKeyframeTime(direction, out tc);
			MediaProperty.MediaTimeCode = tc;
			Update();
		}

		void InitializeComponent()
		{
			this.animateButton = new KryptonCheckButton();
			this.previousButton = new KryptonButton();
			this.keyframeButton = new KryptonButton();
			this.nextButton = new KryptonButton();
			this.SuspendLayout();
			//
			// animateButton
			//
			this.animateButton.Location = new Point(0, 4);
			this.animateButton.Name = "animateButton";
			this.animateButton.Size = new Size(22, 22);
			this.animateButton.Values.Text = "\u23F1";
			this.animateButton.Click += new EventHandler(this.AnimateButton_Click);
			//
			// previousButton
			//
			this.previousButton.ButtonStyle = ButtonStyle.LowProfile;
			this.previousButton.Location = new Point(24, 4);
			this.previousButton.Name = "previousButton";
			this.previousButton.Size = new Size(20, 22);
			this.previousButton.Values.Text = "\u25C0";
			this.previousButton.Click += new EventHandler(this.PreviousButton_Click);
			//
			// keyframeButton
			//
			this.keyframeButton.ButtonStyle = ButtonStyle.LowProfile;
			this.keyframeButton.Location = new Point(44, 4);
			this.keyframeButton.Name = "keyframeButton";
			this.keyframeButton.Size = new Size(22, 22);
			this.keyframeButton.Click += new EventHandler(this.KeyframeButton_Click);
			//
			// nextButton
			//
			this.nextButton.ButtonStyle = ButtonStyle.LowProfile;
			this.nextButton.Location = new Point(66, 4);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new Size(20, 22);
			this.nextButton.Values.Text = "\u25B6";
			this.nextButton.Click += new EventHandler(this.NextButton_Click);
			//
			// InstantKeyframeGadgetControl
			//
			this.Controls.Add(this.animateButton);
			this.Controls.Add(this.previousButton);
			this.Controls.Add(this.keyframeButton);
			this.Controls.Add(this.nextButton);
			this.MinimumSize = new Size(86, 28);
			this.Name = "InstantKeyframeGadgetControl";
			this.Size = new Size(90, 31);
			this.ResumeLayout(false);
		}
	}
}
