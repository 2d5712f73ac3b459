/*
 * A keyframe editor row for a text value: a title label, a reset button, a keyframe gadget, and a
 * text box whose text is pushed to the base class through ApplyString when focus leaves the box, a
 * file is picked or dropped, or Reset runs. TextType switches between a multiline box, a
 * single-line box, and a single-line box with a folder button that opens a file dialog. Paths
 * under the current directory are shortened to relative form. After every change the shown text is
 * compared with NeutralValue to set Neutralized, which drives the reset button, label and box
 * styling. A TextType change only rebuilds the layout once Initialized is set; before that,
 * OnInitControl applies the stored type.
 */
using System;
using System.Windows.Forms;
using melveLia.pSystemClr;
using melveLia.MedullaClr.MediaClr.Krypton;

namespace melveLia.MedullaClr.MediaClr.KryptonEx
{
  public class InstantKeyframeTextControl : InstantKeyframeBaseControl
  {
    public enum TextTypeEnum
    {
      Normal,
      String,
      FileName,
    };

    /// <summary>
    /// The setter turns null into an empty string, so the comparison in UpdateNeutralState never
    /// sees a null neutral value.
    /// </summary>
    private string mNeutralValue = "";
    private TextTypeEnum mTextType;

    private System.ComponentModel.IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private InstantKeyframeGadgetControl instantKeyframeGadget;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel titleLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonButton resetButton;
    private ComponentFactory.Krypton.Toolkit.KryptonTextBox textBox;
    private ComponentFactory.Krypton.Toolkit.KryptonButton editButton;
    private OpenFileDialog openFileDialog;
    private Panel panel1;


    public InstantKeyframeTextControl()
    {
      InitializeComponent();
    }


    [System.ComponentModel.Category("Config")]
    [System.ComponentModel.DefaultValue("Text")]
    public string LabelText
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return titleLabel.Text; }
      set { titleLabel.Text = value; }
    }

    [System.ComponentModel.Category("Config")]
    [System.ComponentModel.DefaultValue(typeof(System.Drawing.Image), "null")]
    public System.Drawing.Image LabelImage
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return titleLabel.Values.Image; }
      set { titleLabel.Values.Image = value; }
    }

    [System.ComponentModel.Category("Config")]
    [System.ComponentModel.DefaultValue("")]
    public string NeutralValue
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return mNeutralValue; }
      set { mNeutralValue = (value == null ? "" : value); }
    }


    [System.ComponentModel.Category("Config")]
    public TextTypeEnum TextType
    {
      [System.Diagnostics.DebuggerStepThrough]
      get { return mTextType; }

      set
      {
        // Setting the same type again does nothing, so the layout is not rebuilt needlessly.
        if (mTextType != value)
        {
          mTextType = value;

          if (Initialized)
          {
            SetupType(mTextType);
          }
        }
      }
    }


    /// <summary>
    /// string.Equals is ordinal and case-sensitive, so "abc" against a neutral "ABC" gives No.
    /// </summary>
    private void UpdateNeutralState(string displayValue)
    {
      Neutralized = !string.Equals(displayValue, NeutralValue)
        ? TripleBoolean.No
        : TripleBoolean.Yes;
    }

    private void ApplyValue(string value)
    {
      ApplyString(value);
    }

    /// <summary>
    /// DisableNotifyCount stays raised while ApplyString runs, and the finally block lowers it
    /// again even if applying throws.
    /// </summary>
    private void ApplyValue()
    {
      string displayValue = textBox.Text;

      try
      {
        DisableNotifyCount++;

        ApplyValue(displayValue);

        UpdateNeutralState(displayValue);
      }
      finally
      {
        DisableNotifyCount--;
      }
    }

    private void SetupType(TextTypeEnum type)
    {
      switch (type)
      {
        default:
        case TextTypeEnum.Normal:
          {
            editButton.Values.Image = Properties.Resources.OkSmall16;
            editButton.Visible = false;

            textBox.Multiline = true;
            textBox.AcceptsReturn = true;

            // The minimum height is four font lines plus one preferred box height: a font height
            // of 15 and a preferred height of 25 give 85 pixels.
            panel1.MinimumSize = new System.Drawing.Size(0, textBox.Font.Height * 4 + textBox.PreferredSize.Height);
            textBox.ScrollBars = ScrollBars.Vertical;
          }
          break;

        case TextTypeEnum.String:
          {
            editButton.Values.Image = Properties.Resources.OkSmall16;
            editButton.Visible = false;

            textBox.Multiline = false;
            textBox.AcceptsReturn = true;

            // A single-line row is as tall as the taller of the edit button and the box.
            panel1.MinimumSize = new System.Drawing.Size(0, Math.Max(editButton.PreferredSize.Height, textBox.Height));
            textBox.ScrollBars = ScrollBars.None;
          }
          break;

        case TextTypeEnum.FileName:
          {
            editButton.Values.Image = Properties.Resources.Flat_folder_open_s16;
            editButton.Values.Text = "";
            textBox.Multiline = false;
            textBox.AcceptsReturn = true;
            editButton.Visible = true;

            panel1.MinimumSize = new System.Drawing.Size(0, Math.Max(editButton.PreferredSize.Height, textBox.Height));
            textBox.ScrollBars = ScrollBars.None;
          }
          break;
      }
    }

    /// <summary>
    /// Switching the focused box off and back on makes WinForms move focus away from it, which
    /// raises Leave and so applies the value.
    /// </summary>
    private void FocusNextControl()
    {
      switch (TextType)
      {
        default:
        case TextTypeEnum.Normal:
        case TextTypeEnum.String:
          {
            textBox.Enabled = false;
            textBox.Enabled = true;
          }
          break;

        case TextTypeEnum.FileName:
          {
            editButton.Focus();
          }
          break;
      }
    }

    /// <summary>
    /// With the current directory C:\work, the path C:\work\a\b.png becomes a\b.png. The prefix
    /// test is case-sensitive, and the path must be longer than the directory plus separator, so
    /// paths elsewhere stay absolute.
    /// </summary>
    private string CookPath(string path)
    {
      string currentDirectory = System.Environment.CurrentDirectory;

      currentDirectory += System.IO.Path.DirectorySeparatorChar;

      if (path.Length > currentDirectory.Length && path.Substring(0, currentDirectory.Length) == currentDirectory)
      {
        path = path.Substring(currentDirectory.Length);
      }

      return path;
    }

    private void FileDialog()
    {
      try
      {
        // These calls may throw for text that is not a valid path. The empty catch then opens the
        // dialog with whichever setting was already assigned.
        openFileDialog.FileName = System.IO.Path.GetFileName(textBox.Text);
        openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(textBox.Text);
      }
      catch (System.Exception)
      {
      }

      // A cancelled dialog leaves both the text and the applied value untouched.
      if (openFileDialog.ShowDialog() == DialogResult.OK)
      {
        textBox.Text = CookPath(openFileDialog.FileName);
        ApplyValue();
      }
    }

    /// <summary>
    /// Pins the height to the current preferred height and leaves the width unlimited, because a
    /// size component of 0 means no limit. AutoSize is then turned off.
    /// </summary>
    private void ReplaceAutoSize()
    {
      System.Drawing.Size preferredSize = PreferredSize;
      System.Drawing.Size maximaSize = new System.Drawing.Size(0, preferredSize.Height);
      MaximumSize = maximaSize;
      MinimumSize = maximaSize;
      AutoSize = false;
    }


    /// <summary>
    /// SetupType runs before ReplaceAutoSize because the panel's minimum height feeds into the
    /// PreferredSize that gets pinned.
    /// </summary>
    public override void OnInitControl()
    {
      SetInstantKeyframeGadget(instantKeyframeGadget);

      SetupType(mTextType);
      UpdateNeutralState(NeutralValue);

      ReplaceAutoSize();
    }

    public override void OnUpdate()
    {
      string displayValue;

      // The box and neutral state change only when the base class yields a string; otherwise the
      // old text stays.
      if (TryReadString(out displayValue))
      {
        textBox.Text = displayValue;
        UpdateNeutralState(displayValue);
      }
    }

    public override void OnReset()
    {
      string value = NeutralValue;

      // The box shows the neutral value before it is applied, so the next Leave does not reapply
      // stale text.
      textBox.Text = value;
      ApplyValue(value);

      UpdateNeutralState(value);
    }

    public override void OnNeutralizedChanged()
    {
      UpdateResetButtonNeutralizedStyle(resetButton);
      UpdateControlNeutralizedStyle(titleLabel);
      UpdateControlNeutralizedStyle(textBox);
    }

    public override void OnStyleChanged()
    {
      SetupControlStyle(textBox);
    }

    public override void OnNeutralizeSupportedChanged()
    {
      resetButton.Visible = NeutralizeSupported;
    }

    public override void OnControlEnabledChanged()
    {
      UpdateResetButtonEnabledStyle(resetButton);
      UpdateControlEnabledStyle(textBox);
    }


    private void resetButton_Click(object sender, System.EventArgs e)
    {
      Reset();
    }

    private void textBox_TextChanged(object sender, System.EventArgs e)
    {
      // Typing only restyles the neutral state; the value itself is applied on Leave.
      if (Initialized && DisableNotifyCount == 0 && !DesignMode)
      {
        UpdateNeutralState(textBox.Text);
      }
    }

    private void textBox_KeyDown(object sender, KeyEventArgs e)
    {
      // In Normal mode Return inserts a line break. In the other modes the key is swallowed, so it
      // types nothing, and focus moves on instead.
      if (e.KeyCode == Keys.Return && TextType != TextTypeEnum.Normal)
      {
        e.Handled = true;
        e.SuppressKeyPress = true;

        FocusNextControl();
      }
    }

    /// <summary>
    /// The button is visible only in FileName mode, so the other branches only run if it is shown
    /// some other way.
    /// </summary>
    private void editButton_Click(object sender, System.EventArgs e)
    {
      switch (TextType)
      {
        default:
        case TextTypeEnum.Normal:
          {
            FocusNextControl();
          }
          break;

        case TextTypeEnum.String:
          {
            FocusNextControl();
          }
          break;

        case TextTypeEnum.FileName:
          {
            FileDialog();
          }
          break;
      }
    }


    private void textBox_Enter(object sender, System.EventArgs e)
    {
    }

    private void textBox_Leave(object sender, System.EventArgs e)
    {
      ApplyValue();
    }

    private void textBox_DragDrop(object sender, DragEventArgs e)
    {
      // Only the first dropped file is used, and only when the drop list is not empty.
      if (e.Data is System.Windows.Forms.DataObject dataObject && dataObject.ContainsFileDropList())
      {
        var files = dataObject.GetFileDropList();

        if (files.Count > 0)
        {
          textBox.Text = CookPath(files[0]);
          ApplyValue();
        }
      }
    }
    private void textBox_DragOver(object sender, DragEventArgs e)
    {
      // Offering Copy only for file lists makes other drag data show the no-drop cursor.
      if (e.Data is System.Windows.Forms.DataObject dataObject && dataObject.ContainsFileDropList())
      {
        e.Effect = DragDropEffects.Copy;
      }
      else
      {
        e.Effect = DragDropEffects.None;
      }
    }


    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The first table row holds the reset button, the label and the gadget. The second row holds a
    /// panel spanning all three columns, with the box filling it and the edit button docked right.
    /// </summary>
    private void InitializeComponent()
    {
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.resetButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.titleLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.instantKeyframeGadget = new melveLia.MedullaClr.MediaClr.Krypton.InstantKeyframeGadgetControl();
      this.panel1 = new System.Windows.Forms.Panel();
      this.textBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
      this.editButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
      this.tableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.instantKeyframeGadget)).BeginInit();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
      //
      // tableLayoutPanel1
      //
      this.tableLayoutPanel1.AutoSize = true;
      this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel1.ColumnCount = 3;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.Controls.Add(this.resetButton, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.titleLabel, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.instantKeyframeGadget, 2, 0);
      this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(1);
      this.tableLayoutPanel1.RowCount = 2;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tableLayoutPanel1.Size = new System.Drawing.Size(229, 66);
      this.tableLayoutPanel1.TabIndex = 0;
      //
      // resetButton
      //
      this.resetButton.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.resetButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
      this.resetButton.CanFocus = false;
      this.resetButton.Location = new System.Drawing.Point(1, 6);
      this.resetButton.Margin = new System.Windows.Forms.Padding(0);
      this.resetButton.Name = "resetButton";
      this.resetButton.Size = new System.Drawing.Size(22, 26);
      this.resetButton.TabIndex = 4;
      this.resetButton.Values.Text = "";
      this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
      //
      // titleLabel
      //
      this.titleLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.titleLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
      this.titleLabel.Location = new System.Drawing.Point(26, 9);
      this.titleLabel.Name = "titleLabel";
      this.titleLabel.Size = new System.Drawing.Size(36, 21);
      this.titleLabel.TabIndex = 1;
      this.titleLabel.Values.Text = "Text";
      //
      // instantKeyframeGadget
      //
      this.instantKeyframeGadget.AutoSize = true;
      this.instantKeyframeGadget.Dock = System.Windows.Forms.DockStyle.Top;
      this.instantKeyframeGadget.Location = new System.Drawing.Point(129, 4);
      this.instantKeyframeGadget.MinimumSize = new System.Drawing.Size(96, 31);
      this.instantKeyframeGadget.Name = "instantKeyframeGadget";
      this.instantKeyframeGadget.Size = new System.Drawing.Size(96, 31);
      this.instantKeyframeGadget.TabIndex = 0;
      //
      // panel1
      //
      this.panel1.AutoSize = true;
      this.tableLayoutPanel1.SetColumnSpan(this.panel1, 3);
      this.panel1.Controls.Add(this.textBox);
      this.panel1.Controls.Add(this.editButton);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(4, 41);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(221, 21);
      this.panel1.TabIndex = 7;
      //
      // textBox
      //
      this.textBox.AllowDrop = true;
      this.textBox.AlwaysActive = false;
      this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textBox.Location = new System.Drawing.Point(0, 0);
      this.textBox.Name = "textBox";
      this.textBox.Size = new System.Drawing.Size(199, 25);
      this.textBox.TabIndex = 5;
      this.textBox.Text = "text";
      this.textBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
      this.textBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.textBox_DragDrop);
      this.textBox.DragOver += new System.Windows.Forms.DragEventHandler(this.textBox_DragOver);
      this.textBox.Enter += new System.EventHandler(this.textBox_Enter);
      this.textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
      this.textBox.Leave += new System.EventHandler(this.textBox_Leave);
      //
      // editButton
      //
      this.editButton.AutoSize = true;
      this.editButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
      this.editButton.CanFocus = false;
      this.editButton.Dock = System.Windows.Forms.DockStyle.Right;
      this.editButton.Location = new System.Drawing.Point(199, 0);
      this.editButton.Name = "editButton";
      this.editButton.Size = new System.Drawing.Size(22, 21);
      this.editButton.TabIndex = 6;
      this.editButton.Values.Image = Properties.Resources.Flat_folder_open_s16;
      this.editButton.Values.Text = "";
      this.editButton.Click += new System.EventHandler(this.editButton_Click);
      //
      // InstantKeyframeTextControl
      //
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Controls.Add(this.tableLayoutPanel1);
      this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
      this.Name = "InstantKeyframeTextControl";
      this.Size = new System.Drawing.Size(229, 66);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.instantKeyframeGadget)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
