using melveLia;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Resources;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;

namespace melveLia.MedullaClr.MediaClr
{
    /// <summary>
    /// Provides simplified instanceing of MedullaProcessingWorkerComponentClr class
    /// with global MediaCLSID.SplitscreenRenderVideoCpuFrameOperator's clsid  for performing
    /// </summary>
    public class MediaFrameWorkerComponentClr : Component, ISupportInitialize
    {
        private IContainer components;
        private bool Initialized = false;
        private MedullaProcessingWorkerComponentClr mProcessingWorker;

        /// <summary>
        /// Creates a new MediaFrameWorkerComponent instance for passed container, and sets clsid for perform
        /// </summary>
        /// <param name="container"></param>
        public MediaFrameWorkerComponentClr(IContainer container)
        {
            bool flag = false;
            try
            {
                container.Add(this);
                this.InitializeComponent();
                this.PrvInit();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Creates a new MediaFrameWorkerComponent instance, and sets clsid for perform
        /// </summary>
        public MediaFrameWorkerComponentClr()
        {
            bool flag = false;
            try
            {
                this.InitializeComponent();
                this.PrvInit();
                flag = true;
            }
            finally
            {
                if (!flag)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Runs after InitializeComponent has created the worker. Reordering the constructor steps
        /// makes this throw on a null worker.
        /// </summary>
        private void PrvInit()
        {
            this.Initialized = false;
            // Sets the performer right at construction, so the worker runs this operator unless
            // PerformerClsid is changed later.
            this.mProcessingWorker.PerformerClsid = MediaCLSID.SplitscreenRenderVideoCpuFrameOperator;
        }

        /// <summary>
        /// Stops the worker before disposing the container, so running work is interrupted before
        /// the worker itself is disposed.
        /// </summary>
        private void DisposeComponents()
        {
            this.PrvDispose();
            IContainer components = this.components;
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// called from environment's ISupportInitialize Interface, should not be used usually
        /// </summary>
        public virtual void BeginInit()
        {
            this.Initialized = false;
        }

        /// <summary>
        /// called from environment's ISupportInitialize Interface, should not be used usually
        /// 
        /// </summary>
        public virtual void EndInit()
        {
            this.Initialized = true;
        }

        /// <summary>
        /// provided to simplify implementation of derived components only  - melveLia internal use
        /// </summary>
        protected virtual void PrvDispose()
        {
            // Overrides must call this base method, or the worker is never stopped during dispose.
            this.Stop();
        }

        /// <summary>
        /// Gets or sets the command that should be fired on work finished with the processing instance itself command-data
        /// </summary>
        [DefaultValue(typeof(MedullaCommandComponentClr), "Null"), Category("Config")]
        public MedullaCommandComponentClr FinishCommand
        {
            get
            {
                MedullaProcessingWorkerComponentClr worker = this.mProcessingWorker;
                return (worker == null) ? null : worker.FinishCommand;
            }
            set
            {
                MedullaProcessingWorkerComponentClr worker = this.mProcessingWorker;
                if (worker != null)
                {
                    worker.FinishCommand = value;
                }
            }
        }

        /// <summary>
        /// [Default=STProcessingTask]
        /// set the threading type synchronous or asynchronous
        /// </summary>
        [DefaultValue(typeof(MedullaProcessingWorkerComponentClr.InstanceType), "STProcessingTask"), Category("Config")]
        public MedullaProcessingWorkerComponentClr.InstanceType Type
        {
            // Write-only: there is no getter. With no worker the value is silently dropped.
            set
            {
                MedullaProcessingWorkerComponentClr worker = this.mProcessingWorker;
                if (worker != null)
                {
                    worker.Type = value;
                }
            }
        }

        /// <summary>
        /// sets the perform's class ID (clsid that is instantiate for processing )
        /// </summary>
        [Category("Config"), DefaultValue(typeof(Guid), "476088FA-9E63-4627-A60B-93426AAC4B95")]
        public Guid PerformerClsid
        {
            get
            {
                MedullaProcessingWorkerComponentClr worker = this.mProcessingWorker;
                // Without a worker this reads Guid.Empty, not the performer set at construction.
                return (worker == null) ? Guid.Empty : worker.PerformerClsid;
            }
            set
            {
                MedullaProcessingWorkerComponentClr worker = this.mProcessingWorker;
                if (worker != null)
                {
                    worker.PerformerClsid = value;
                }
            }
        }

        /// <summary>
        /// [Default=-1]
        /// Set the maximum amount of simultaneously working performer instances 
        /// -1 usually means one per virutal cpu core.
        /// </summary>
        [Category("Config"), DefaultValue(-1)]
        public int MaxPendings
        {
            get
            {
                MedullaProcessingWorkerComponentClr worker = this.mProcessingWorker;
                // Without a worker this reads -1, the same as the declared default.
                return (worker == null) ? -1 : worker.MaxPendings;
            }
            set
            {
                MedullaProcessingWorkerComponentClr worker = this.mProcessingWorker;
                if (worker != null)
                {
                    worker.MaxPendings = value;
                }
            }
        }

        /// <summary>
        /// returns the foreign settings object
        /// </summary>
        [Browsable(false)]
        public ComObject Settings
        {
            get
            {
                MedullaProcessingWorkerComponentClr worker = this.mProcessingWorker;
                return (worker == null) ? null : worker.Settings;
            }
        }

        /// <summary>
        /// Whether it has started
        /// </summary>
        [Browsable(false)]
        public bool Started
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                MedullaProcessingWorkerComponentClr worker = this.mProcessingWorker;
                // Reports false when there is no worker.
                return worker != null && worker.Started;
            }
        }

        /// <summary>
        /// Stop and ends the execution (if execution in progress if will be interrupted), 
        /// and releases all allocated resources
        /// </summary>
        public void Stop()
        {
            MedullaProcessingWorkerComponentClr worker = this.mProcessingWorker;
            if (worker != null)
            {
                worker.Stop();
            }
        }

        /// <summary>
        /// Initialize the plugin/tool and/or start the execution of the plugin/tool.
        /// </summary>
        public void Start()
        {
            // Unlike Stop, this does not check for a null worker and throws once the worker is
            // missing.
            this.mProcessingWorker.Start();
        }

        /// <summary>
        /// Hands a frame to the started performer for processing; FinishCommand is fired when the
        /// processed frame is ready
        /// </summary>
        public void PushSource(ISuperVidFrame frame)
        {
            using (ComObject source = ComObject.FromIUnknown(frame.Frame, Guid.Empty))
                this.mProcessingWorker.PushSource(source);
        }

        /// <summary>
        /// Returns the last processed frame and drops older ones; null when no processed frame is ready
        /// </summary>
        public ISuperVidFrame TryPopLastSuperVidFrame()
        {
            MedullaProcessingWorkerComponentClr worker = this.mProcessingWorker;
            ComObject target = (worker == null) ? null : worker.TryPopLastTarget();
            if (target == null)
                return null;
            using (target)
                return new SuperVidFrame(target);
        }

        private void InitializeComponent()
        {
            Container container = new Container();
            this.components = container;
            this.mProcessingWorker = new MedullaProcessingWorkerComponentClr(container);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
