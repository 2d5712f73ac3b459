/*
 * A component that can be placed on a designer surface and serves an IApplication through
 * IApplicationService. Each constructor creates a DefaultApplication and makes it the current
 * Application. RegisterInterface always adds objects to that default instance, whatever
 * Application currently is. ExchangeApplication swaps in another application and disposes the one
 * it replaces. GetApplicationObject passes lookups to the current one, and Dispose tears down both
 * the default instance and the current application.
 */
using System;
using System.ComponentModel;

namespace melveLia.pApplication
{
  public class ApplicationServiceComponent: System.ComponentModel.Component, ISupportInitialize, IApplicationService
  {
    /// <summary>
    /// Starts true, so registrations made outside a BeginInit/EndInit bracket raise
    /// ApplicationChanged at once.
    /// </summary>
    private bool Initialized = true;

    private DefaultApplication mDefaultApplication = new DefaultApplication();
    private IApplication mApplication;
    private System.ComponentModel.IContainer components;

    public ApplicationServiceComponent()
    {
      InitializeComponent();
      PrvInit();
    }
    public ApplicationServiceComponent(System.ComponentModel.IContainer container)
    {
      ///
      /// Required for Windows.Forms Class Composition Designer support
      ///
      container.Add(this);

      InitializeComponent();
      PrvInit();
    }
    private void PrvInit()
    {
      Application = mDefaultApplication;
    }
    /// <summary>
    /// When Application is still the default instance, it gets disposed twice here; the second
    /// DefaultApplication.Dispose finds its dictionary already null and does nothing.
    /// </summary>
    private void PrvDispose()
    {
      if (mDefaultApplication != null)
      {
        mDefaultApplication.Dispose();
        mDefaultApplication = null;
      }
      if (Application != null)
      {
        Application.Dispose();
        Application = null;
      }
      Application = null;
    }

    /// <summary>
    /// While false, RegisterInterface stores objects without raising ApplicationChanged; EndInit
    /// does not raise any notice that was held back.
    /// </summary>
    public void BeginInit()
    {
      Initialized = false;
    }

    public void EndInit()
    {
      Initialized = true;
    }

    public event EventHandler ApplicationChanged;
    public void OnApplicationChanged(EventArgs e)
    {
      if (ApplicationChanged != null)
      {
        ApplicationChanged(this, e);
      }
    }

    [Category("Application")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IApplication Application
    {
      [System.Diagnostics.DebuggerStepThrough]
      get
      {
        return (mApplication);
      }
      private set
      {
        if (mApplication != value)
        {
          mApplication = value;
        }
      }
    }

    public void RegisterInterface(Type type, object ifc)
    {
      mDefaultApplication.AddInterface(type, ifc);

      if (Initialized && (!this.DesignMode))
        OnApplicationChanged(EventArgs.Empty);
    }

    /// <summary>
    /// Passing the current instance does nothing; otherwise the previous application, possibly the
    /// default one, is disposed before the swap.
    /// </summary>
    public void ExchangeApplication(IApplication app)
    {
      if (Application != app)
      {
        if (Application != null) Application.Dispose();
        Application = app;
      }
    }

    /// <summary>
    /// After disposal PrvDispose has set Application to null, so lookups then throw here.
    /// </summary>
    public object GetApplicationObject(Type objectType)
    {
      if (Application == null)
        throw new NullReferenceException("Application");
      return (Application.GetObject(objectType));
    }

    #region Component Designer generated code
    
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Managed teardown runs only on explicit disposal, never from a finalizer pass.
      if (disposing)
        PrvDispose();
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
      // 
      // Main
      // 
      components = new System.ComponentModel.Container();
    }
    #endregion
  }
}
