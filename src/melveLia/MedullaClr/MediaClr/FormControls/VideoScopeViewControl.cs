/*
 * Wraps a FrameWorkerViewControl as a scope view. It forwards trigger and inner frame views to the
 * hosted worker and pushes a performer class id to it. The id is pushed only from EndInit or a
 * runtime Type change, never in the designer, and setting HistogramPerformerClsid alone pushes
 * nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
  /// <summary>
  /// Hosts a FrameWorkerViewControl. The performer is applied at runtime on EndInit and whenever
  /// Type changes.
  /// </summary>
  public class VideoScopeViewControl : UserControl, ISupportInitialize
  {
    public enum ScopeType { None, Histogram, Spectrum }

    private IContainer components;
    private FrameWorkerViewControl frameWorkerView;

    private ScopeType mType = ScopeType.None;

    /// <summary>
    /// Starts true, so outside a BeginInit/EndInit pair a runtime Type change reaches the worker at
    /// once.
    /// </summary>
    private bool Initialized = true;

    /// <summary>
    /// The same value is given in the HistogramPerformerClsid DefaultValue and in
    /// InitializeComponent, so all three must be kept in step.
    /// </summary>
    private static readonly Guid DefaultHistogramPerformerClsid = new Guid("8BBE836F-A402-4caf-BABA-FA8CBE7F5C38");

    private Guid mHistogramPerformerClsid = DefaultHistogramPerformerClsid;

    public VideoScopeViewControl()
    {
      InitializeComponent();
    }

    private void PrvDispose()
    {
    }

    void ISupportInitialize.BeginInit()
    {
      Initialized = false;
    }

    void ISupportInitialize.EndInit()
    {
      Initialized = true;
      // The performer is not applied in the designer.
      if (!DesignMode && !Medulla.IsInDesigner)
      {
        ApplyPerformer();
      }
    }

    [Category("Linking")]
    [DefaultValue(typeof(FrameViewControl), "null")]
    public FrameViewControl TriggerFrameView
    {
      get
      {
        // Passes straight through to the hosted worker view.
        return frameWorkerView.TriggerFrameView;
      }
      set
      {
        frameWorkerView.TriggerFrameView = value;
      }
    }

    [Category("Linking")]
    [DefaultValue(typeof(FrameViewControl), "null")]
    public FrameViewControl InnerFrameView
    {
      // Read-only pass-through: the inner view belongs to the hosted worker and cannot be replaced
      // from here.
      get
      {
        return frameWorkerView.InnerFrameView;
      }
    }

    [Category("Performer Config")]
    [DefaultValue(typeof(Guid), "8BBE836F-A402-4caf-BABA-FA8CBE7F5C38")]
    public Guid HistogramPerformerClsid
    {
      get
      {
        return mHistogramPerformerClsid;
      }
      // Only stored here; the worker sees the new id on the next EndInit or Type change, because
      // ApplyPerformer reads this field.
      set
      {
        mHistogramPerformerClsid = value;
      }
    }


    [Category("Config")]
    [DefaultValue(typeof(ScopeType), "None")]
    public ScopeType Type
    {
      get
      {
        return mType;
      }
      set
      {
        // Assigning the current value does nothing, so it cannot be used to reapply the performer.
        if (mType != value)
        {
          mType = value;
          // Between BeginInit and EndInit, the change is only stored, and EndInit applies it.
          if (Initialized && !DesignMode && !Medulla.IsInDesigner)
          {
            ApplyPerformer();
          }
        }
      }
    }

    private void ApplyPerformer()
    {
      // For every Type value, None included, the id handed to the worker is
      // HistogramPerformerClsid.
      Guid clsid = mHistogramPerformerClsid;
      switch (Type)
      {
        case ScopeType.None: break;
      }
      frameWorkerView.PerformerClsid = clsid;
    }

    protected override void Dispose(bool disposing)
    {
      // PrvDispose runs only on explicit disposal, before the designer components are released.
      if (disposing)
      {
        PrvDispose();
      }

      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      frameWorkerView = new FrameWorkerViewControl();
      ((ISupportInitialize)frameWorkerView).BeginInit();
      SuspendLayout();
      // 
      // frameWorkerView
      // 
      frameWorkerView.BackColor = System.Drawing.Color.Transparent;
      frameWorkerView.Dock = DockStyle.Fill;
      frameWorkerView.Location = new System.Drawing.Point(0, 0);
      frameWorkerView.Name = "frameWorkerView";
      frameWorkerView.PerformerClsid = new Guid("8bbe836f-a402-4caf-baba-fa8cbe7f5c38");
      frameWorkerView.Size = new System.Drawing.Size(150, 150);
      frameWorkerView.TabIndex = 0;
      // 
      // VideoScopeViewControl
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(frameWorkerView);
      Name = "VideoScopeViewControl";
      ((ISupportInitialize)frameWorkerView).EndInit();
      ResumeLayout(false);
    }
  }
}
