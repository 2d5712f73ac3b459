/*
 * Holds the state fields and disposal for the component that ties a project manager, a media bin
 * and a stabilization media service together. The container constructor first registers the
 * component with the container. Both constructors then build the designer container and call Init;
 * if any step throws, the base component is disposed before the exception leaves. Dispose calls
 * PrvDispose on the finalizer path, and on the explicit path when the designer container exists.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using melveLia.Medulla;
using melveLia.Medulla.pProductActivation;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pProject;

using static melveLia.Medulla.pProductActivation.ProductActivationNative;

namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr
{
    /// <summary>
    /// Project media handling component.
    /// </summary>
    public partial class MercalliProjectServiceComponent
        : Component
        , ISupportInitialize
        , IProjectManager
    {
        /// <summary>
        /// Set by EndInit. Until then, changing the caret clip or the media bin skips unit updates
        /// and change notifications.
        /// </summary>
        private bool Initialized;
        private unsafe CProductActivation* mPA;
        private bool Disposing;
        /// <summary>
        /// Nesting counter that is nonzero while UpdateMercalliUnit runs, so any
        /// MercalliUnitChanged raised during that update is ignored rather than starting another
        /// update.
        /// </summary>
        private int OnMercalliUnitChanged_DisableCount;
        private MercalliProject mCurrentProject;

        /// <summary>
        /// Constructor.
        /// </summary>
        public unsafe MercalliProjectServiceComponent(System.ComponentModel.IContainer container)
        {
            bool throwing = true;
            try
            {
                this.mPA = null;
                // Adding to the container first lets the container dispose this component together
                // with its siblings.
                container.Add(this);
                this.InitializeComponent();
                this.Init();
                throwing = false;
            }
            finally
            {
                if (throwing == true)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public unsafe MercalliProjectServiceComponent()
        {
            bool throwing = true;
            try
            {
                this.mPA = null;
                this.InitializeComponent();
                this.Init();
                throwing = false;
            }
            finally
            {
                if (throwing == true)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary> 
        /// Do not use.
        /// </summary>
        public virtual void BeginInit()
        {
            // Between BeginInit and EndInit, property setters that designer code assigns skip the
            // updates that depend on other properties.
            Initialized = false;
        }

        /// <summary> 
        /// Do not use.
        /// </summary>
        public virtual void EndInit()
        {
            Initialized = true;
        }

        /// <summary> 
        /// IDisposable protected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (true == disposing)
            {
                try
                {
                    // dispose managed
                    if (components != null)
                    {
                        // PrvDispose runs before the designer container is disposed.
                        this.PrvDispose();
                        components.Dispose();
                    }
                }
                finally
                {
                    // call base
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    // dispose unmanaged
                    this.PrvDispose();
                }
                finally
                {
                    // call base
                    base.Dispose(false);
                }
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        private System.ComponentModel.Container components;

        private unsafe void Init()
        {
            // The activation object is held for the component's lifetime; it answers "not
            // licensed".
            this.mPA = CProductActivation_Create();
        }

        /// <summary>
        /// Marks the component as disposing, so property changes no longer install anything, and
        /// releases the activation object once.
        /// </summary>
        private unsafe void PrvDispose()
        {
            this.Disposing = true;
            CProductActivation* pa = this.mPA;
            this.mPA = null;
            if (pa != null)
            {
                CProductActivation_Release(pa);
            }
        }
    }
}
