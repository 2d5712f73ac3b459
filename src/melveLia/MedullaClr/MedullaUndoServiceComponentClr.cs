/*
 * Wraps an unmanaged undo service, reached through interface pointers, in a WinForms component. It
 * exposes undo and redo, mementos, branches and history files, and uses an external tool for PDF
 * output. Construction runs InitializeComponent and then PrvInit, which nulls every pointer and
 * creates the FlatMementoCollection with a back-reference to this component. EndInit marks the
 * component initialized and calls PrvSetup only outside the designer. Parenthese groups recorded
 * steps into a branch that the caller later merges or discards. Most public helpers here forward
 * to overloads with a default argument, and warning 108 (a member hiding an inherited one) is
 * silenced for the whole file.
 */
#pragma warning disable 108

using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace melveLia.MedullaClr
{
public partial class MedullaUndoServiceComponentClr : Component,
 ISupportInitialize
{
    #region Declares
    
    // Component

    private IContainer components;
    
    // States

    private int DisableNotifyCount;
    /// <summary>
    /// False after PrvInit, BeginInit and PrvDispose; only EndInit sets it to true.
    /// </summary>
    private bool Initialized;
    private uint NavLastMC, MementosLastMC;
    
    // Unmanaged Items: ptr definitions

    unsafe private melveLia.Medulla.IValueUndoService* mService;
    /// <summary>
    /// PrvInit sets each unmanaged pointer to null, so code that reads them before setup sees null.
    /// </summary>
    unsafe private melveLia.Medulla.IModifiedCounter* mNavigationModifiedCounter, mMementosModifiedCounter;
    unsafe private melveLia.Medulla.IUndoSuperSectionRecorder* mSectionRecorder;
    unsafe private melveLia.Medulla.ICollection* mSectionTextWriterTextList;
    unsafe private melveLia.Medulla.IList* mMementos;
    unsafe private melveLia.Medulla.IList* mFlatMementos;
    unsafe private melveLia.Medulla.IListGUID* mFlatMementoGUID;
    
    unsafe private melveLia.Medulla.IValueSet* mLocalizeDict;
    
    /// <summary>
    /// Backing fields for UndoEnabled and RedoEnabled, which only this class can write through
    /// private setters.
    /// </summary>
    private bool mUndoEnabled;
    private bool mRedoEnabled;
    private bool mEnableFusionSection;
    
    /// <summary>
    /// Created once in PrvInit and never replaced, so FlatMementos returns the same instance for
    /// the component's lifetime.
    /// </summary>
    private FlatMementoCollection mFlatMementoCollection;
    
    /// <summary>
    /// Reset to zero in PrvInit.
    /// </summary>
    private int mOpenSectionCount;

    #endregion

    #region Inner Class : Memento
    
    public partial class Memento : IDisposable
    {
        #region Declares

        // Unmanaged Items: ptr definitions

        unsafe private melveLia.Medulla.IUndoMemento* mMemento;
        unsafe private melveLia.Medulla.IValueSet* mOptions;
        
        #endregion

        /// <summary>
        /// Routes through the public Dispose, so it ends in Dispose(true), PrvRelease and
        /// SuppressFinalize.
        /// </summary>
        private void PrvFinalize()
        {
            ((IDisposable)this).Dispose();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // The disposing path releases the memento directly; the other path goes through
            // PrvFinalize, which re-enters with disposing set to true.
            if (disposing)
                this.PrvRelease();
            else
                this.PrvFinalize();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            // Keeps the object reachable until SuppressFinalize has run.
            GC.KeepAlive(this);
        }
    }

    #endregion

    #region Inner Class : FlatMementoCollection
    
    public partial class FlatMementoCollection
    {
        /// <summary>
        /// Set by PrvInit to the owning component right after construction.
        /// </summary>
        internal MedullaUndoServiceComponentClr Base;

        public FlatMementoCollection()
        {
        }
    }

    #endregion

    #region Inner Class : Branch
    
    public partial class Branch : IDisposable
    {
        #region Declares

        // Unmanaged Items: ptr definitions

        unsafe private melveLia.Medulla.IUndoBranch* mBranch;
        
        #endregion

        private void PrvFinalize()
        {
            ((IDisposable)this).Dispose();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                this.PrvRelease();
            else
                this.PrvFinalize();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    #endregion

    #region Inner Class : Parenthese
    
    /// <summary>
    /// Brackets a set of recorded steps in a branch of the owning service. Open starts a branch and
    /// may add an open comment, Close adds the close comment and merges, and Abort or Dispose
    /// discards.
    /// </summary>
    public class Parenthese : IDisposable
    {
        #region Declares

        private MedullaUndoServiceComponentClr Service; // Backref to the service it operates on
        
        /// <summary>
        /// Null whenever no branch is open; Abort, Close and Dispose test this before acting.
        /// </summary>
        private Branch Branch;
        private Guid mOpenComment; // open text
        private Guid mCloseComment; // close text
        private String mCommentText; // comment text
        
        #endregion

        /// <summary>
        /// Internal, so callers get instances through NewParenthese or OpenDialogParenthese.
        /// </summary>
        internal Parenthese(MedullaUndoServiceComponentClr service)
        {
            this.Service = service;
            this.Branch = null;
        }

        private void PrvFinalize()
        {
            ((IDisposable)this).Dispose();
        }

        public Guid OpenComment
        {
            get
            {
                return this.mOpenComment;
            }
            set
            {
                this.mOpenComment = value;
            }
        }

        public Guid CloseComment
        {
            get
            {
                return this.mCloseComment;
            }
            set
            {
                this.mCloseComment = value;
            }
        }

        public String CommentText
        {
            get
            {
                return this.mCommentText;
            }
            set
            {
                this.mCommentText = value;
            }
        }

        /// <summary>
        /// Discards the open branch's steps, disposes the branch and clears the field. With no open
        /// branch it does nothing.
        /// </summary>
        public void Abort()
        {
            Branch current = this.Branch;
            if (current != null)
            {
                current.Discard();
                Branch closing = this.Branch;
                if (closing != null)
                    closing.Dispose();
                this.Branch = null;
            }
        }

        /// <summary>
        /// The close comment is added before Merge, so it lands inside the branch being merged.
        /// With no open branch, nothing is added or merged.
        /// </summary>
        public void Close()
        {
            if (this.Branch != null)
            {
                if (this.mCloseComment != Guid.Empty)
                    this.Service.AddCommentCmd(this.mCloseComment, this.mCommentText);
                this.Branch.Merge();
                Branch closing = this.Branch;
                if (closing != null)
                    closing.Dispose();
                this.Branch = null;
            }
        }

        /// <summary>
        /// Aborts first, so an earlier branch that was opened but never closed loses its steps. The
        /// open comment is added after opened.Open(), so it is recorded inside the new branch.
        /// </summary>
        public void Open()
        {
            this.Abort();
            Branch opened = this.Service.NewBranch();
            opened.Open();
            if (this.mOpenComment != Guid.Empty)
                this.Service.AddCommentCmd(this.mOpenComment, this.mCommentText);
            this.Branch = opened;
        }

        /// <summary>
        /// Same as Open: any branch still open is discarded and a fresh one is started.
        /// </summary>
        public void ReOpen()
        {
            this.Open();
        }

        /// <summary>
        /// Overwrites any earlier comment settings with the dialog open and close texts, then
        /// opens.
        /// </summary>
        public void OpenDialog(String dialogText)
        {
            this.mOpenComment = Medulla.UndoText_OpenDialog;
            this.mCloseComment = Medulla.UndoText_CloseDialog;
            this.mCommentText = dialogText;
            this.Open();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Disposing an open parenthese discards its branch, so a parenthese left unclosed in a
            // using block drops its steps.
            if (disposing)
                this.Abort();
            else
                this.PrvFinalize();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    #endregion
    
    #region PrvInit(), PrvDispose()

    /// <summary>
    /// If container.Add, InitializeComponent or PrvInit throws, the flag stays false and the base
    /// component is disposed before the exception propagates.
    /// </summary>
    public MedullaUndoServiceComponentClr(IContainer container)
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
        { if (!flag) base.Dispose(true); }
    }

    public MedullaUndoServiceComponentClr()
    {
        bool flag = false;
        try
        {
            this.InitializeComponent();
            this.PrvInit();
            flag = true;
        }
        finally
        { if (!flag) base.Dispose(true); }
    }

    /// <summary>
    /// Runs from both constructors before EndInit, so the pointers and counters start in a known
    /// empty state.
    /// </summary>
    unsafe private void PrvInit()
    {
        this.DisableNotifyCount = 0; // 
        this.mOpenSectionCount = 0; // 
        this.Initialized = false; // not initialized yet

        this.mService = null;
        this.mMementos = null;
        this.mFlatMementos = null;
        this.mFlatMementoGUID = null;
        this.mSectionRecorder = null;
        this.mSectionTextWriterTextList = null;
        this.mNavigationModifiedCounter = null;
        this.mMementosModifiedCounter = null;
        this.mLocalizeDict = null;

        FlatMementoCollection fm = new FlatMementoCollection();
        this.mFlatMementoCollection = fm;
        fm.Base = this;
    } // PrvInit()

    /// <summary>
    /// Only marks the component uninitialized; it releases no unmanaged pointer.
    /// </summary>
    private void PrvDispose()
    {
        this.Initialized = false; // not initialized anymore
    } // PrvDispose()

    #endregion

    #region BeginInit(), EndInit()

    // Implements BeginInit() of the ISupportInitialize Interface
    virtual public void BeginInit()
    {
        this.Initialized = false; // not initialized
    } // BeginInit()

    // Implements EndInit() of the ISupportInitialize Interface
    virtual public void EndInit()
    {
        this.Initialized = true; // is now properly initialized

        // PrvSetup runs only outside design time, which the check tests two ways.
        if (!this.DesignMode && !Medulla.IsInDesigner)
            this.PrvSetup();
    } // EndInit()

    #endregion

    #region Events

    public event EventHandler NavigationChanged;
    protected void raise_NavigationChanged(Object value0, EventArgs value1)
    {
        // Copying the delegate before the null check keeps a handler removed between check and
        // call from causing a null invocation.
        EventHandler tmp = this.NavigationChanged;
        if (tmp != null)
            tmp(value0, value1);
    }

    public event EventHandler MementosChanged;
    protected void raise_MementosChanged(Object value0, EventArgs value1)
    {
        EventHandler tmp = this.MementosChanged;
        if (tmp != null)
            tmp(value0, value1);
    }
    #endregion

    #region Methods & Properties

    /// <summary>
    /// Public so callers can raise the event themselves; the sender is always this component.
    /// </summary>
    public void OnNavigationChanged(EventArgs e)
    {
        this.raise_NavigationChanged(this, e);
    }
    
    public void OnMementosChanged(EventArgs e)
    {
        this.raise_MementosChanged(this, e);
    }
    
    #endregion

    #region Property Specification : MC_UndoEnabled

    [Browsable(false)]
    public bool UndoEnabled
    {
        get
        {
            return this.mUndoEnabled;
        }
        private set
        {
            this.mUndoEnabled = value;
        }
    }

    #endregion

    #region Property Specification : MC_RedoEnabled

    [Browsable(false)]
    public bool RedoEnabled
    {
        get
        {
            return this.mRedoEnabled;
        }
        private set
        {
            this.mRedoEnabled = value;
        }
    }

    #endregion

    #region Property Specification : MC_UndoService

    [Browsable(false)]
    unsafe public ComObject UndoService
    {
        get
        {
            // Wraps the raw service pointer; KeepAlive holds this component until the wrap is
            // done.
            ComObject rvs = Module1.WrapObject((IUnknown*)this.mService);
            GC.KeepAlive(this);
            return rvs;
        }
    }

    #endregion

    #region Property Specification : MC_FlatMementos

    [Browsable(false)]
    public FlatMementoCollection FlatMementos
    {
        get
        {
            return this.mFlatMementoCollection;
        }
    }

    #endregion

    #region Property Specification : MC_EnableFusionSection

    [Browsable(false)]
    public bool EnableFusionSection
    {
        get
        {
            return this.mEnableFusionSection;
        }
        set
        {
            this.mEnableFusionSection = value;
        }
    }

    #endregion

    #region Property Specification : MC_PdfSaveable

    [Browsable(false)]
    public bool PdfSaveable
    {
        get
        {
            // True only when ToolHP2PDF.exe sits in the same folder as the running executable.
            bool rvs = File.Exists(PdfToolPath());
            GC.KeepAlive(this);
            return rvs;
        }
    }

    #endregion

    #region Self-Extensions

    // Modify Service

    public void Undo()
    {
        // Undoes one step.
        this.Undo(1);
    }

    public void Redo()
    {
        this.Redo(1);
    }

    // Memento

    public void AddMementoWrapper(IUndoMementoWrapperClr m)
    {
        this.AddMementoWrapper(m, String.Empty);
    }

    // Parenthese support

    public Parenthese NewParenthese()
    {
        return new Parenthese(this);
    }

    /// <summary>
    /// The returned parenthese is already open; the caller must Close it, or Abort or Dispose it to
    /// discard.
    /// </summary>
    public Parenthese OpenDialogParenthese(String dialogText)
    {
        Parenthese p = this.NewParenthese();
        p.OpenDialog(dialogText);
        GC.KeepAlive(this);
        return p;
    }

    // Branch pass throughs

    public void AddTextCmd(Guid cmdID)
    {
        this.AddTextCmd(cmdID, String.Empty);
    }

    // History operation

    public bool LoadProjectHistory(String projectFileName)
    {
        // The history file sits beside the project: C:\p\show.proj maps to
        // C:\p\show.prodadhistory.
        bool rvs = this.LoadHistory(HistoryFileName(projectFileName));
        GC.KeepAlive(this);
        return rvs;
    }

    public void SaveProjectHistory(String projectFileName)
    {
        this.SaveHistory(HistoryFileName(projectFileName));
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Only checks that the derived history file exists; it does not load it.
    /// </summary>
    public bool HasMediaHistory(String mediaFileName)
    {
        bool rvs = File.Exists(HistoryFileName(mediaFileName));
        GC.KeepAlive(this);
        return rvs;
    }

    /// <summary>
    /// Loads the media file's history the same way LoadProjectHistory loads a project's.
    /// </summary>
    public bool AddMediaHistory(String mediaFileName)
    {
        bool rvs = this.LoadHistory(HistoryFileName(mediaFileName));
        GC.KeepAlive(this);
        return rvs;
    }

    /// <summary>
    /// Returns the path written so the caller can keep it with the media file.
    /// </summary>
    public String SaveMediaHistory(String mediaFileName)
    {
        String historyFileName = HistoryFileName(mediaFileName);
        this.SaveHistory(historyFileName);
        return historyFileName;
    }

    // PDF Export

    public void SavePDF(String fileName)
    {
        // The second argument selects the action: empty to only save, "print" or "show" otherwise.
        this.SavePDF(fileName, "");
    }

    /// <summary>
    /// Passes an empty file name on to PrintPDF(String).
    /// </summary>
    public void PrintPDF()
    {
        this.PrintPDF("");
    }

    public void PrintPDF(String fileName)
    {
        this.SavePDF(fileName, "print");
    }

    public void ShowPDF()
    {
        this.ShowPDF("");
    }

    public void ShowPDF(String fileName)
    {
        this.SavePDF(fileName, "show");
    }

    // Force recomputation of flat mementos
    public void UpdateMementos()
    {
        try
        {
            // The counter is raised for the whole update, and the finally block lowers it even
            // when validation throws, so it stays balanced. Exceptions are reported through
            // Medulla.DebugException and not rethrown.
            ++this.DisableNotifyCount;
            this.ValidateFlatMementos();
            this.OnMementosChanged(EventArgs.Empty);
        }
        catch (Exception e) { Medulla.DebugException(e); }
        finally
        { --this.DisableNotifyCount; }
    }

    static private String HistoryFileName(String fileName)
    {
        // Replaces any existing extension: a.wav becomes a.prodadhistory; a name with no extension
        // just gets one.
        return Path.ChangeExtension(fileName, ".prodadhistory");
    }

    static private String PdfToolPath()
    {
        return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "ToolHP2PDF.exe");
    }
    #endregion

    #region InitializeComponent()
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
    }
    #endregion

    #region Dispose(bool disposing)

    /// <summary>
    /// The disposing path clears state and disposes the components container, with
    /// base.Dispose(true) in finally so it runs even if those steps throw.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing)
    {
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
}
