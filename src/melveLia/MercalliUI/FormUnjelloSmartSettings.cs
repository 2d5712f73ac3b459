/*
 * Shows a modal dialog that hosts a settings menu control for a Mercalli media service, with OK
 * and Cancel buttons in a bottom panel. The static ShowDialog opens an undo group under the
 * localized title and passes the service to the form. It then shows the form and closes the group
 * only when the user confirms. The form fills in default settings when OK is clicked, and on Load
 * it styles itself and refreshes the hosted control.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;
using static melveLia.MedullaClr.MedullaUndoServiceComponentClr;
using melveLia.MedullaClr.MediaClr.Krypton;

namespace melveLia.MercalliUI
{
	public class FormUnjelloSmartSettings : KryptonForm
	{
		private IContainer components;

		private KryptonPanel kryptonPanel;

		private UnjelloSmartSettingsMenuControl unjelloSmartSettings;

		private KryptonButton okButton;

		private KryptonButton cancelButton;

		/// <summary>
		/// Holds no state of its own: it reads and writes the hosted control's Service, so it works
		/// only after InitializeComponent has created that control.
		/// </summary>
		[DefaultValue(typeof(MercalliMediaServiceComponent), "null")]
		[Category("Linking")]
		public MercalliMediaServiceComponent Service
		{
			[DebuggerStepThrough]
			get
			{
				return unjelloSmartSettings.Service;
			}
			set
			{
				unjelloSmartSettings.Service = value;
			}
		}

		public FormUnjelloSmartSettings()
		{
			// The localized captions must be set after this call, which assigns fixed English
			// text.
			InitializeComponent();
			((Control)okButton).Text = Localize.Button_OK_86600CEF9A984B30BC1B0126BE826387;
			((Control)cancelButton).Text = Localize.Button_Cancel_689B830B3168400789A26FCD30F786E5;
		}

		public static void ShowDialog(Control parent, MercalliMediaServiceComponent svr)
		{
			string title = Localize.Title_EditIntensiveRepair_D52DDC4E3DD6458DAE7CA74BE18FB9B1;
			// UndoService may be null, which leaves parenthese null; a using block accepts a null
			// resource.
			using (Parenthese parenthese = svr.UndoService?.OpenDialogParenthese(title))
			{
				using (FormUnjelloSmartSettings formUnjelloSmartSettings = new FormUnjelloSmartSettings())
				{
					formUnjelloSmartSettings.Text = title;
					// Assigned before ShowDialog because Load, which runs during ShowDialog,
					// updates the control states from this service.
					formUnjelloSmartSettings.Service = svr;
					// Close runs only when the user confirms and an undo service exists; on
					// Cancel, or with no undo service, the group is only disposed by the using
					// block.
					if (formUnjelloSmartSettings.ShowDialog(parent) == DialogResult.OK && parenthese != null)
					{
						parenthese.Close();
					}
				}
			}
		}

		private void FormUnjelloSmartSettings_Load(object sender, EventArgs e)
		{
			// Skipped in the designer so that styling and control updates run only at run time.
			if (!base.DesignMode)
			{
				FormUtils.SubFormStyle((KryptonForm)this);
				unjelloSmartSettings.UpdateControlStates(true);
				unjelloSmartSettings.RelayoutForm();
			}
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			// Wired to the OK button only, so defaults are filled in before the form closes and
			// confirming an empty setup still leaves settings.
			unjelloSmartSettings.ApplyDefaultSettingsIfEmpty();
			((Form)this).Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			kryptonPanel = new KryptonPanel();
			cancelButton = new KryptonButton();
			okButton = new KryptonButton();
			unjelloSmartSettings = new UnjelloSmartSettingsMenuControl();
			((ISupportInitialize)kryptonPanel).BeginInit();
			((Control)kryptonPanel).SuspendLayout();
			((Control)this).SuspendLayout();
			((Control)kryptonPanel).Controls.Add(cancelButton);
			((Control)kryptonPanel).Controls.Add(okButton);
			((Control)kryptonPanel).Dock = DockStyle.Bottom;
			((Control)kryptonPanel).Location = new Point(0, 495);
			((Control)kryptonPanel).Name = "kryptonPanel";
			((Control)kryptonPanel).Size = new Size(408, 41);
			((Control)kryptonPanel).TabIndex = 0;
			((Control)cancelButton).Anchor = (AnchorStyles.Right | AnchorStyles.Top);
			cancelButton.CanFocus = false;
			cancelButton.DialogResult = DialogResult.Cancel;
			((Control)cancelButton).Location = new Point(292, 9);
			((Control)cancelButton).Name = "cancelButton";
			((Control)cancelButton).Size = new Size(104, 26);
			((Control)cancelButton).TabIndex = 1;
			cancelButton.Values.Text = "Cancel";
			((Control)okButton).Anchor = (AnchorStyles.Right | AnchorStyles.Top);
			okButton.CanFocus = false;
			okButton.DialogResult = DialogResult.OK;
			((Control)okButton).Location = new Point(173, 9);
			((Control)okButton).Name = "okButton";
			((Control)okButton).Size = new Size(104, 26);
			((Control)okButton).TabIndex = 0;
			okButton.Values.Text = "OK";
			((Control)okButton).Click += closeButton_Click;
			((Control)unjelloSmartSettings).Dock = DockStyle.Fill;
			((Control)unjelloSmartSettings).Location = new Point(0, 0);
			((Control)unjelloSmartSettings).Name = "unjelloSmartSettings";
			((Control)unjelloSmartSettings).Size = new Size(408, 495);
			((Control)unjelloSmartSettings).TabIndex = 1;
			base.AcceptButton = okButton;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = cancelButton;
			((Control)this).ClientSize = new Size(408, 536);
			((Control)this).Controls.Add(unjelloSmartSettings);
			((Control)this).Controls.Add(kryptonPanel);
			((Form)this).FormBorderStyle = FormBorderStyle.FixedDialog;
			base.GroupBackStyle = (PaletteBackStyle)75;
			base.GroupBorderStyle = (PaletteBorderStyle)68;
			((Form)this).MaximizeBox = false;
			((Form)this).MinimizeBox = false;
			((Control)this).Name = "FormUnjelloSmartSettings";
			((Form)this).ShowIcon = false;
			((Form)this).ShowInTaskbar = false;
			((Form)this).StartPosition = FormStartPosition.CenterParent;
			((Control)this).Text = "Settings";
			((Form)this).Load += FormUnjelloSmartSettings_Load;
			((ISupportInitialize)kryptonPanel).EndInit();
			((Control)kryptonPanel).ResumeLayout(false);
			((Control)this).ResumeLayout(false);
		}
	}
}
