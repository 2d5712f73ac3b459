/*
 * Holds an unmanaged value tree behind a component with designer-settable FileID, RootName and
 * event options. Construction runs PrvInit, which clears the tree pointer and lock, zeroes the
 * preset revision and names the root "Root". EndInit calls PrvSetup outside the designer. Per-node
 * data and data filters are read and written through the generic item-object accessors, each under
 * its own fixed value key. AutoSave and AutoLoad share one per-user file named after FileID.
 */
namespace melveLia.MedullaClr
{
    #region Namespace Items

    using System;
    using System. ComponentModel;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    
    #endregion

    #region Declaration : MedullaValueTreeComponentClr

    public partial class MedullaValueTreeComponentClr : global::System.ComponentModel.Component, global::System.ComponentModel.ISupportInitialize
    {
        #region Declares

        /// <summary>
        /// The values are explicit in the comments because they are stored as int; Add is 0 and is
        /// also the mode the two-argument LoadFromFile uses.
        /// </summary>
        public enum CombineMode : int
        {
            Add,              // 0
            Replace,          // 1
            Merge,            // 2
            ReplaceMasterIfNewer,    // 3
            ReplaceMaster           // 4
        } // CombineMode

        private global::System.ComponentModel.IContainer components;
        
        private bool Initialized;
        
        /// <summary>
        /// Cleared in PrvInit.
        /// </summary>
        private bool TreeLocked;
        
        unsafe private melveLia.Medulla.IValueTree* mTree;
        
        /// <summary>
        /// Starts at zero in PrvInit and goes up by one on each TouchMasterPresetRevision call.
        /// </summary>
        private int MasterPresetRevision;

        /// <summary>
        /// Guid.Empty until set, which matches the DefaultValue below and yields the all-zero auto
        /// file name.
        /// </summary>
        private Guid mFileID;

        private String mRootName;

        private bool mRaiseTreeStructureModifiedEvent;
        
        #endregion
        
        #region PrvInit(), PrvDispose()

        /// <summary>
        /// If adding to the container or initializing throws, the flag stays false and the base
        /// component is disposed before the exception propagates.
        /// </summary>
        public MedullaValueTreeComponentClr(global::System.ComponentModel.IContainer container)
        {
            bool disposesContainer = false;
            try
            {
                container.Add(this);
                
                this.InitializeComponent();
                this.PrvInit();
                
                disposesContainer = true;
            }
            finally
            { if (!disposesContainer) { base.Dispose(true); } }
        }

        public MedullaValueTreeComponentClr()
        {
            bool disposesContainer = false;
            try
            {
                this.InitializeComponent();
                this.PrvInit();
                
                disposesContainer = true;
            }
            finally
            { if (!disposesContainer) { base.Dispose(true); } }
        }

        unsafe private void PrvInit()
        {
            this.Initialized = false; // not initialized yet

            this.TreeLocked = false;
            this.mTree = null;
            this.MasterPresetRevision = 0;
            
            // Set through the property to the same value as its DefaultValue, so the designer does
            // not serialize an unchanged name.
            this.RootName = "Root";
        }

        private void PrvDispose()
        {
            this.Initialized = false; // not initialized anymore
        }

        #endregion

        #region BeginInit(), EndInit()

        // Implements BeginInit() of the ISupportInitialize Interface
        virtual public void BeginInit()
        {
            this.Initialized = false; // not initialized
        }

        // Implements EndInit() of the ISupportInitialize Interface
        virtual public void EndInit()
        {
            this.Initialized = true; // is now properly initialized
            
            // Setup is skipped at design time, so the tree is only prepared in a running program.
            if (!this.DesignMode && !Medulla.IsInDesigner)
                this.PrvSetup();
        }

        #endregion

        #region Exports : TreeStructureModified Event

        public event EventHandler TreeStructureModified;
        
        protected void raise_TreeStructureModified(Object value0, EventArgs value1)
        {
            // Copying the delegate first keeps a handler removed between check and call from
            // causing a null invocation.
            EventHandler tmp = this.TreeStructureModified;
            if (tmp != null)
                tmp(value0, value1);
        }

        public void OnTreeStructureModified()
        {
            this.OnTreeStructureModified(EventArgs.Empty);
        }

        /// <summary>
        /// Virtual, so a subclass can intercept before the event is raised; the sender is always
        /// this component.
        /// </summary>
        public virtual void OnTreeStructureModified(EventArgs e)
        {
            this.raise_TreeStructureModified(this, e);
        }
        
        #endregion

        #region Property Specification : MC_FileID

        /// <summary>
        /// The string is Guid.Empty written out, matching the field's initial value.
        /// </summary>
        [Category("Config")]
        [DefaultValue(typeof(Guid), "00000000-0000-0000-0000-000000000000")]
        public Guid FileID
        {
            get
            {
                return this.mFileID;
            }
            set
            {
                this.mFileID = value;
            }
        }
        
        #endregion

        #region Property Specification : MC_RootName

        [Category("Config")]
        [DefaultValue("Root")]
        public String RootName
        {
            get
            {
                return this.mRootName;
            }
            set
            {
                this.mRootName = value;
            }
        }

        #endregion

        #region Property Specification : MC_RaiseTreeStructureModifiedEvent

        /// <summary>
        /// With the default false, RaiseModifiedEvent raises nothing.
        /// </summary>
        [DefaultValue(false)]
        [Category("Config")]
        public bool RaiseTreeStructureModifiedEvent
        {
            get
            {
                return this.mRaiseTreeStructureModifiedEvent;
            }
            set
            {
                this.mRaiseTreeStructureModifiedEvent = value;
            }
        }

        #endregion
        
        #region Self-Extensions

        // Modified event

        public void RaiseModifiedEvent()
        {
            // Callers report modifications here; the event fires only when the option is on.
            if (this.RaiseTreeStructureModifiedEvent)
                this.OnTreeStructureModified();
        }

        // Revisions

        public void TouchMasterPresetRevision()
        {
            this.MasterPresetRevision++;
        }

        // MediaPresetTrees

        public Guid[] LoadFromFile(String fileName, Guid targetParentKey)
        {
            // Loads with CombineMode.Add and returns whatever keys that overload returns.
            return this.LoadFromFile(fileName, targetParentKey, CombineMode.Add);
        }

        public void AutoSave()
        {
            // AutoSave and AutoLoad use the same name, so a tree only finds its saved state again
            // while FileID is unchanged.
            this.SaveToFile(this.GetAutoFileName());
        }

        public void AutoLoad()
        {
            this.LoadFromFile(this.GetAutoFileName());
        }

        /// <summary>
        /// The path is per user and per FileID. For example, FileID
        /// 1b4e28ba-2fa1-11d2-883f-0800200c9a66 gives
        /// ...\melveLia\Presets\1b4e28ba-2fa1-11d2-883f-0800200c9a66.valuetree. An unset FileID
        /// gives a name made of zeros, shared by every tree that leaves it unset.
        /// </summary>
        public String GetAutoFileName()
        {
            String appPath = null;
            try
            {
                // Creates the Presets folder on first use.
                appPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "melveLia", "Presets");
                if (!Directory.Exists(appPath))
                    Directory.CreateDirectory(appPath);
            }
            catch (Exception e)
            {
                Medulla.DebugException(e);
                // If resolving or creating the folder fails, the error is reported and the file
                // goes to the application's user data path.
                appPath = System.Windows.Forms.Application.UserAppDataPath;
            }
            String rvs = Path.Combine(appPath, this.FileID.ToString() + ".valuetree");
            GC.KeepAlive(this);
            return rvs;
        }

        public void VerbosePrint(String txt)
        {
            // Output happens only when the value 4 bit is set in Module1.GetCounter(). Empty text
            // skips the line but DebugPrint still runs.
            if ((Module1.GetCounter() & 4u) != 0)
            {
                if (!String.IsNullOrEmpty(txt))
                    Medulla.VerboseWriteLine(txt);
                this.DebugPrint();
            }
        }
        
        #endregion

        #region Values
        /// <summary>
        /// The three Data accessors use the same node addressing as the generic object accessors,
        /// with the key fixed to Medulla.ValueKey_Data.
        /// </summary>
        public void SetItemData(Guid parentKey, Guid nodeKey, ComObject data)
        {
            this.SetItemObject(parentKey, nodeKey, Medulla.ValueKey_Data, data);
        }
        
        
        public ComObject GetItemData(Guid parentKey, Guid nodeKey)
        {
            return this.GetItemObject(parentKey, nodeKey, Medulla.ValueKey_Data);
        }

        
        public bool HasItemData(Guid parentKey, Guid nodeKey)
        {
            return this.HasItemObject(parentKey, nodeKey, Medulla.ValueKey_Data);
        }
        
        /// <summary>grants access to the DataFilter</summary>
        public void SetItemDataFilter(Guid parentKey, Guid nodeKey, ComObject data)
        {
            // The same pattern under Medulla.ValueKey_DataFilter, kept apart from the node's data
            // value.
            this.SetItemObject(parentKey, nodeKey, Medulla.ValueKey_DataFilter, data);
        }

        /// <summary>grants access to the DataFilter</summary>
        public ComObject GetItemDataFilter(Guid parentKey, Guid nodeKey)
        {
            return this.GetItemObject(parentKey, nodeKey, Medulla.ValueKey_DataFilter);
        }

        /// <summary>grants access to the DataFilter</summary>
        public bool HasItemDataFilter(Guid parentKey, Guid nodeKey)
        {
            return this.HasItemObject(parentKey, nodeKey, Medulla.ValueKey_DataFilter);
        }
        #endregion

        #region InitializeComponent()
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        #region Dispose(bool disposing)

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // The disposing path clears state and disposes the components container, with
            // base.Dispose(true) in finally so it runs even if those steps throw.
            if (disposing)
            {
                try
                {
                    this.PrvDispose();
                    
                    if (this.components != null)
                        this.components.Dispose();
                    
                    GC.KeepAlive(this);
                }
                finally
                { base.Dispose(true); }
            }
            else
                base.Dispose(false);
        }
        #endregion
    }

    #endregion
}
