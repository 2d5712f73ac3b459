/*
 * Wraps a native processing task as a designer component, holding unmanaged interface pointers for
 * settings, an interface dictionary, a target stack and the task itself, alongside configuration
 * properties edited at design time. Both constructors run InitializeComponent and then PrvInit,
 * which sets the defaults and marks the instance initialized. BeginInit and EndInit clear and
 * restore that flag around designer-driven property loading. While the flag is clear, Settings
 * returns null and changing PerformerClsid does not call ExchangePerformer.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr
{

    public partial class MedullaProcessingWorkerComponentClr : Component, ISupportInitialize
    {
        private IContainer components = null;

        private MedullaCommandComponentClr mFinishCommand;

        private System.Guid mPerformerClsid;

        private bool Initialized;

        private bool mStarted;

        private unsafe melveLia.Medulla.IValueSet* mSettings;

        private unsafe melveLia.Medulla.IDictionaryGUID* mItfDic;

        private unsafe melveLia.Medulla.IStack* mTargetStack;

        private unsafe melveLia.Medulla.ISTProcessingTask* mSTPTask;

        private InstanceType mType;

        public enum InstanceType
        {
            STProcessingTask = 0
        }

        /// <summary>
        /// If any step after Add fails, base.Dispose(true) runs Component's own disposal, which
        /// takes the half-built instance back out of the container without reaching PrvDispose, and
        /// the exception still propagates.
        /// </summary>
        public MedullaProcessingWorkerComponentClr(IContainer container)
        {
            bool succeeded = false;
            try
            {
                container.Add((IComponent)this);
                InitializeComponent();
                PrvInit();
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                    base.Dispose(true);
            }
        }

        public MedullaProcessingWorkerComponentClr()
        {
            bool succeeded = false;
            try
            {
                InitializeComponent();
                PrvInit();
                succeeded = true;
            }
            finally
            {
                if (!succeeded)
                    base.Dispose(true);
            }
        }

        /// <summary>
        /// Of the pointer fields only mSTPTask is reset here; Initialized is set true, so an
        /// instance built in code without a BeginInit/EndInit pair counts as initialized at once.
        /// </summary>
        unsafe private void PrvInit()
        {
            Initialized = true;
            mStarted = false;
            mSTPTask = null;

            FinishCommand = null;
            Type = InstanceType.STProcessingTask;
            MaxPendings = -1;
        }
        protected unsafe override void Dispose(
             [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // On explicit disposal PrvDispose runs first and then the child container. The finally
            // makes sure Component's disposal still happens if either throws, and GC.KeepAlive
            // keeps the instance reachable until that cleanup has finished.
            if (disposing)
            {
                try
                {
                    PrvDispose();
                    if (components != null)
                        components.Dispose();
                    GC.KeepAlive(this);
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
                base.Dispose(disposing);
        }
        public virtual void BeginInit()
        {
            Initialized = false;
        }

        public virtual void EndInit()
        {
            Initialized = true;
        }

        [Category("Config")]
        [DefaultValue(typeof(MedullaCommandComponentClr), "Null")]
        public MedullaCommandComponentClr FinishCommand { get; set; }

        [Category("Config")]
        [DefaultValue(typeof(InstanceType), "STProcessingTask")]
        public InstanceType Type
        {
            get
            {
                return mType;
            }
            set
            {
                mType = value;
            }
        }

        [Category("Config")]
        [DefaultValue(typeof(System.Guid), "00000000-0000-0000-0000-000000000000")]
        public System.Guid PerformerClsid
        {
            get
            {
                return mPerformerClsid;
            }

            set
            {
                // Assigning the same GUID again does nothing. A new value calls ExchangePerformer
                // only when the component is both initialized and started; otherwise it is just
                // stored.
                if (mPerformerClsid != value)
                {
                    mPerformerClsid = value;
                    if (Initialized && Started)
                        ExchangePerformer();
                }
            }
        }

        [Category("Config")]
        [DefaultValue(-1)]
        public int MaxPendings { get; set; }

        [Browsable(false)]
        unsafe public ComObject Settings
        {
            get
            {
                ComObject tempComObject;
                // Outside a BeginInit/EndInit pair the native settings pointer is passed to
                // Module1.ali; inside one, null is returned.
                if (Initialized)
                    tempComObject = Module1.ali((IUnknown*)mSettings);
                else
                    tempComObject = null;
                GC.KeepAlive(this);
                return tempComObject;
            }
        }

        [Browsable(false)]
        public bool Started
        {
            get
            {
                return mStarted;
            }
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }

}
