/*
 * Shows the time code of a linked MediaPropertyComponent as SMPTE text in one docked text box, and
 * writes edited text back as the new time code. Assigning MediaProperty moves the MediaTimeChanged
 * and MediaChanged subscriptions to the new component and refreshes the box, and both events
 * refresh it again. DisableNotifyCount keeps UpdateTextBox and textBox_TextChanged from acting
 * while the other one is running. Without a linked, online component, the box shows a fixed time
 * code and is disabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
	#region TCViewControl

	public class TCViewControl : UserControl
	{
		/// <summary>
		/// Nonzero while UpdateTextBox or textBox_TextChanged is running; both skip their work
		/// then, so text set by UpdateTextBox is not parsed back into the component.
		/// </summary>
		private int									DisableNotifyCount;
		private MediaPropertyComponent				mMediaProperty;
		private IContainer							components;
		private TextBox								textBox;

		public									TCViewControl()
		{
			InitializeComponent();

			// Starts disabled, matching the unlinked branch of UpdateTextBox, until an online
			// MediaProperty is assigned.
			textBox.Enabled							= false;
		}

		private void							PrvDispose()
		{
			// Goes through the setter so both event handlers are removed from the linked
			// component.
			MediaProperty							= null;
		}

		[Category("Linking")]
		public MediaPropertyComponent			MediaProperty
		{
			get
			{
				return mMediaProperty;
			}
			set
			{
				// Assigning the same instance does nothing, so handlers are never attached twice.
				if(mMediaProperty	!=	value)
				{
					if(mMediaProperty != null)
					{
						mMediaProperty.MediaTimeChanged	-=new EventHandler(MediaProperty_MediaTimeCodeChanged);
						mMediaProperty.MediaChanged		-=new EventHandler(MediaProperty_MediaChanged);
					}
					mMediaProperty						=value;
					if(mMediaProperty != null)
					{
						mMediaProperty.MediaTimeChanged	+=new EventHandler(MediaProperty_MediaTimeCodeChanged);
						mMediaProperty.MediaChanged		+=new EventHandler(MediaProperty_MediaChanged);
					}

					// One refresh so the text and enabled state match the new link, or the lack of
					// one.
					UpdateTextBox();
				}
			}
		}

		private void MediaProperty_MediaChanged(object sender,	EventArgs e)
		{
			UpdateTextBox();
		}

		private void MediaProperty_MediaTimeCodeChanged(object sender, EventArgs e)
		{
			UpdateTextBox();
		}

		private void UpdateTextBox()
		{
			if(DisableNotifyCount == 0)
			{
				DisableNotifyCount++;
				if(MediaProperty==null || MediaProperty.Online==false)
				{
					// Unlinked or offline: shows the text of a fixed TimeCode.From(0L, 1L, 1L)
					// value and blocks editing.
					textBox.Text					= MedullaMedia.SmpteTimeCodeTextFrom(TimeCode.From(0L, 1L, 1L));
					textBox.Enabled					= false;
				}
				else
				{
					textBox.Text					= MedullaMedia.SmpteTimeCodeTextFrom(MediaProperty.MediaTimeCode);
					textBox.Enabled					= true;
				}
				DisableNotifyCount--;
			}
		}

		#region IMPLEMENTS: TimeCodeTextBox
		private void textBox_TextChanged(object sender, EventArgs e)
		{
			if(DisableNotifyCount == 0)
			{
				DisableNotifyCount++;
				TimeCode	tc;
				if(MediaProperty!=null && MediaProperty.Online)
				{
					// Text that does not parse at the media frame rate is ignored, so half-typed
					// input leaves the time code unchanged.
					if(MedullaMedia.TryParseSmpteTimeCode(out tc, textBox.Text, MediaProperty.FrameRate))
					{
						MediaProperty.MediaTimeCode		= tc;
					}
				}
				DisableNotifyCount--;
			}
		}
		#endregion // IMPLEMENTS: TimeCodeTextBox

		#region PROTECTED
		protected override void Dispose(bool disposing)
		{
			// PrvDispose unlinks from MediaProperty before the designer components are disposed.
			if(disposing)
			{
				PrvDispose();
			}
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region DESIGNER
		private void InitializeComponent()
		{
			textBox									= new TextBox();
			SuspendLayout();

			textBox.BackColor						= Color.LightBlue;
			textBox.BorderStyle						= BorderStyle.None;
			textBox.Dock							= DockStyle.Fill;
			textBox.Font							= new Font("Courier New", 15F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			textBox.Location						= new Point(0, 0);
			textBox.Name							= "textBox";
			textBox.Size							= new Size(160, 24);
			textBox.TabIndex						= 0;
			textBox.Text							= "00:00:00:00";
			textBox.TextAlign						= HorizontalAlignment.Center;
			textBox.TextChanged						+= new EventHandler(textBox_TextChanged);

			AutoScaleMode							= AutoScaleMode.None;
			AutoSize								= true;
			BackColor								= Color.Transparent;
			Controls.Add(textBox);
			MinimumSize								= new Size(160, 26);
			Name									= "TCViewControl";
			Size									= new Size(160, 26);
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion // DESIGNER
	} // class TCViewControl
	#endregion // TCViewControl
}
