/*
 * Links a source media bin to a target media bin for export and hands per-clip bookkeeping to a
 * MediaExportBinSummary. Setting SourceMediaBin or SourceClipsLinkedTo resolves SourceClips and
 * RootSourceClips from the source bin. Setting TargetMediaBin resolves TargetClips, and each
 * collection change raises its own event. Edits in the source bin only set a flag, and the Idle
 * handler turns that flag into one relink. Modifications of the source bin's full clip collection
 * and every identity change raise TranscodeRequiredChanged. Between BeginInit and EndInit the
 * setters store values without linking, and EndInit then links both sides and registers the Idle
 * handler.
 */
using System;
using melveLia;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using System.ComponentModel;
using melveLia.pSystemClr.ContainerClr;
using melveLia.MedullaClr.MediaClr.Service;
using System.Text;

namespace melveLia.MedullaClr.MediaClr.Service
	{
	public class MediaExportBinServiceComponent : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize, IMediaExportClipRequest
		{
		private	int				DisableNotityCount = 0;
		/// <summary>
		/// Starts true, so an instance built in code links as soon as a bin is assigned. BeginInit
		/// clears it, so designer-style initialization defers all linking to EndInit.
		/// </summary>
		private	bool			Initialized = true;
		/// <summary>
		/// Set at the start of PrvDispose, so the property setters it calls skip relinking and
		/// change events while the component is torn down.
		/// </summary>
		private	bool			PrvDisposing = false;
		private	System.ComponentModel.IContainer	components = null;

		public MediaExportBinServiceComponent()
			{
			InitializeComponent();
			}

		/// <summary>
		/// Adding to the container lets the container dispose this component together with its
		/// other members.
		/// </summary>
		public MediaExportBinServiceComponent(System.ComponentModel.IContainer container)
			{
			container.Add(this);
			InitializeComponent();
			}

		// ------------------------ Stuff ---------------------------
		#region --------------- Helper methods  --------------
		private	void			PrvDispose()
			{
			PrvDisposing = true;

			SourceClipsChanged = null;
			TargetClipsChanged = null;
			TranscodeRequiredChanged = null;

			// Clearing RootSourceClips and SourceMediaBin through their setters also removes the
			// Modifiled and BinClipsChanged handlers from the source bin.
			RootSourceClips = null;
			SourceMediaBin = null;
			TargetMediaBin = null;

			SourceClips = null;
			TargetClips = null;
			}
		/// <summary>
		/// Removes the Idle handler registered by EndInit, then drops all links and event
		/// subscribers the same way Dispose does.
		/// </summary>
		public	void			ObjectDispose()
			{
			MedullaSingletonComponentClr.Idle -= new EventHandler(this.MedullaSingleton_Idle);
			PrvDispose();
			}
		public	void			BeginInit() {Initialized = false;}
		public	void			EndInit() 
			{
			Initialized = true;
			// Linking and Idle registration happen only at run time. In the designer the assigned
			// bins are just stored.
			if (!DesignMode && !Medulla.IsInDesigner)
				{
				UpdateSourceClipsLinking();
				UpdateTargetClipsLinking();
				// Register For idle To ensure that clip acception of the source bin
				// have been completed
				MedullaSingletonComponentClr.Idle += new EventHandler(this.MedullaSingleton_Idle);
				}
			}
		/// <summary>
		/// Starts true, so the first Idle event after EndInit relinks once. After that, only
		/// BinClipsChanged sets it again.
		/// </summary>
		private bool NeedUpdateSourceClipsLinking = true;
		private	void			MedullaSingleton_Idle(object sender, EventArgs e)
			{
			if (NeedUpdateSourceClipsLinking)
				{
				// The flag is cleared before relinking, so a burst of BinClipsChanged events
				// between two Idle events costs a single relink.
				NeedUpdateSourceClipsLinking = false;
				UpdateSourceClipsLinking();
				}
			}
		// ---------------- Notify Events -----------------
		[Description("Property 'SourceClips' changed")]
		public	event EventHandler					SourceClipsChanged = null;
		[Description("Property 'TargetClips' changed")]
		public	event EventHandler					TargetClipsChanged = null;
		[Description("The method result TranscodeRequired() has changed. U.U. müssen Clips jetzt neu berechnet werden.")]
		public	event EventHandler					TranscodeRequiredChanged = null;
		public	void		OnTranscodeRequiredChanged(EventArgs e)
			{
			if (this.TranscodeRequiredChanged != null) TranscodeRequiredChanged(this, e);
			}

		public	void		OnTargetClipsChanged(EventArgs e)
			{
			if (this.TargetClipsChanged != null) TargetClipsChanged(this, e);
			}
		public	void		OnSourceClipsChanged(EventArgs e)
			{
			if (this.SourceClipsChanged != null) SourceClipsChanged(this, e);
			}
		#endregion ------------ Helper methods  --------------
		// ------------------------ Designer support ---------------------------
		#region --------------- Designer support methodes  --------------
		// ---------------- Linking ------------------
		private	MediaBinComponent		mSourceMediaBin = null;
		[Category("Linking")]
		[Description("")]
		[DefaultValue(typeof(MediaBinComponent), "null")]
		public	MediaBinComponent		SourceMediaBin
			{
			get {return mSourceMediaBin;}
			set 
				{
				if (mSourceMediaBin != value)
					{
					// The handler moves from the old bin to the new one, so only the currently
					// assigned bin can mark the link as stale.
					if (mSourceMediaBin != null) mSourceMediaBin.BinClipsChanged -= new EventHandler(mSourceMediaBin_BinClipsChanged);
					this.mSourceMediaBin = value;
					if (mSourceMediaBin != null) mSourceMediaBin.BinClipsChanged += new EventHandler(mSourceMediaBin_BinClipsChanged);
					if (Initialized)
						{
						if (!PrvDisposing && !DesignMode) UpdateSourceClipsLinking();
						}
					}
				}
			}

		/// <summary>
		/// Only marks the link as stale. The actual relink waits for the next Idle event.
		/// </summary>
		private void mSourceMediaBin_BinClipsChanged(object sender, EventArgs e)
			{
			if (Initialized)
				{
				if (!PrvDisposing && !DesignMode) NeedUpdateSourceClipsLinking = true;
				}
			}

		private	MediaBinComponent		mTargetMediaBin = null;
		[Category("Linking")]
		[Description("")]
		[DefaultValue(typeof(MediaBinComponent), "null")]
		public	MediaBinComponent		TargetMediaBin
			{
			get {return mTargetMediaBin;}
			set 
				{
				if (mTargetMediaBin != value)
					{
					this.mTargetMediaBin = value;
					if (Initialized)
						{
						if (!PrvDisposing && !DesignMode) UpdateTargetClipsLinking();
						}
					}
				}
			}
		/// <summary>
		/// Chooses which collection of the source bin becomes SourceClips. None leaves it null,
		/// while BinClips, SelectedClips and CaretClip map to the bin's BinClips, SelectedClips and
		/// BinCaretClips.
		/// </summary>
		public	enum	BinClipsLinking {None, BinClips, SelectedClips, CaretClip};
		private	BinClipsLinking		mSourceClipsLinkedTo = BinClipsLinking.SelectedClips;
		[Category("Linking")]
		[DefaultValue(typeof(BinClipsLinking), "SelectedClips")]
		public	BinClipsLinking		SourceClipsLinkedTo
			{
			get {return mSourceClipsLinkedTo;}
			set 
				{
				if (this.mSourceClipsLinkedTo != value)
					{
					this.mSourceClipsLinkedTo = value;
					if (Initialized)
						{
						if (!PrvDisposing && !DesignMode) UpdateSourceClipsLinking();
						}
					}
				}
			}

		// --------------------- Properties -----------------------
		private	IMediaClipCollection	mSourceClips = null;
		[Category("Clips")]
		[DefaultValue(typeof(IMediaClipCollection), "null")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public	IMediaClipCollection	SourceClips
			{
			get {return mSourceClips;}
			set 
				{
				// Reference comparison, so assigning the same collection again raises no
				// SourceClipsChanged.
				if (this.mSourceClips != value)
					{
					this.mSourceClips = value;
					if (Initialized)
						{
						if (!PrvDisposing && !DesignMode) OnSourceClipsChanged(EventArgs.Empty);
						}
					}
				}
			}
		private	IMediaClipCollection	mTargetClips = null;
		[Category("Clips")]
		[DefaultValue(typeof(IMediaClipCollection), "null")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public	IMediaClipCollection	TargetClips
			{
			get {return mTargetClips;}
			set 
				{
				if (this.mTargetClips != value)
					{
					this.mTargetClips = value;
					if (Initialized)
						{
						if (!PrvDisposing && !DesignMode) OnTargetClipsChanged(EventArgs.Empty);
						}
					}
				}
			}
		private	IMediaClipCollection		mRootSourceClips = null;
		/// <summary>
		/// Always the source bin's full BinClips, or null. Its setter moves the Modifiled handler,
		/// so only the current collection can raise TranscodeRequiredChanged.
		/// </summary>
		private	IMediaClipCollection		RootSourceClips
			{
			get {return mRootSourceClips;}
			set 
				{
				if (mRootSourceClips != value)
					{
					if (mRootSourceClips != null) mRootSourceClips.Modifiled -= mRootSourceClips_Modifiled;
					this.mRootSourceClips = value;
					if (mRootSourceClips != null) mRootSourceClips.Modifiled += mRootSourceClips_Modifiled;
					}
				}
			}

		private void mRootSourceClips_Modifiled(object sender, EventArgs e)
			{
			// Raised only after initialization has ended and while DisableNotityCount is zero.
			if (Initialized && DisableNotityCount ==0) OnTranscodeRequiredChanged(e);
			}
		/// <summary>
		/// In every mode except None, RootSourceClips is the bin's full BinClips while SourceClips
		/// may be a subset. A change to any clip in the bin therefore signals a possible transcode,
		/// not only changes inside the selection or caret clip.
		/// </summary>
		private	void			UpdateSourceClipsLinking()
			{
			if (SourceMediaBin == null || SourceClipsLinkedTo == BinClipsLinking.None)
				{
				this.RootSourceClips = null;
				this.SourceClips = null;
				return;
				}
			switch(SourceClipsLinkedTo)
				{
				case BinClipsLinking.BinClips :
					this.RootSourceClips = SourceMediaBin.BinClips;
					this.SourceClips = SourceMediaBin.BinClips;
					break;
				case BinClipsLinking.SelectedClips :
					this.RootSourceClips = SourceMediaBin.BinClips;
					this.SourceClips = SourceMediaBin.SelectedClips;
					break;
				case BinClipsLinking.CaretClip :
					this.RootSourceClips = SourceMediaBin.BinClips;
					this.SourceClips = SourceMediaBin.BinCaretClips;
					break;
				default :
					this.SourceClips = null;
					this.RootSourceClips = null;
					break;
				}
			}
		private	void			UpdateTargetClipsLinking()
			{
			if (TargetMediaBin == null)
				{
				this.TargetClips= null;
				return;
				}
			// The target side has no linking mode, so TargetClips is always the whole target bin
			// or null.
			this.TargetClips = TargetMediaBin.BinClips;
			}
		#endregion ------------ Designer support methodes  --------------
		// ----------------------- Identities and Summary for repetitive transcode performance --------------------
		MediaExportBinSummary		Summary = new MediaExportBinSummary();

		/// <summary>
		/// Stores per-source-clip identity data under key in the summary. The event fires on every
		/// call, even when the new value equals the old one.
		/// </summary>
		public	void			SetTargetFileIdentity(MediaClip sourceClip, Guid key, MediaExportBinSummary.Identity id)
			{
			Summary.SetTargetFileIdentity(sourceClip, key, id);
			if (Initialized) this.OnTranscodeRequiredChanged(EventArgs.Empty);
			}

		public	void			SetTargetFileIdentity(MediaClip sourceClip, Guid key, byte[] id, string comment)
			{
			MediaExportBinSummary.Identity ident = null;
			if (id != null)
				{
				// A null id leaves ident null, which removes the key from the clip's identity set
				// instead of storing an empty value.
				ident = new MediaExportBinSummary.BinIdentity(comment, id);
				}
			this.SetTargetFileIdentity(sourceClip, key, ident);
			}

		public	void			SetTargetFileIdentity(MediaClip sourceClip, Guid key, string id, string comment)
            {
			// Text ids become UTF-16 bytes and are appended to the comment. For example, id "h264"
			// with comment "Codec" stores the comment "Codec (h264)".
			SetTargetFileIdentity(sourceClip, key, Encoding.Unicode.GetBytes(id), comment + " (" + id + ")");
			}
		public	bool			TranscodeRequired(MediaClip sourceClip, MediaClip targetClip)
			{
			return Summary.TranscodeRequired(sourceClip, targetClip);
			}
		public	void			TranscodeFinished(MediaClip sourceClip, MediaClip targetClip)
			{
			Summary.TranscodeFinished(sourceClip, targetClip);
			}
		/// <summary>
		/// Reuses the target clip id recorded by an earlier TranscodeFinished for this source clip,
		/// so a re-export keeps the same target clip identity. Otherwise the one-argument MediaClip
		/// constructor is used.
		/// </summary>
		public	MediaClip		NewTranscodeTargetClipFrom(MediaClip sourceClip, string targetFileName)
			{
			Guid targetClipID;
			MediaClip targetClip;
			if (Summary.TryTargetClipIDFromSource(sourceClip, targetFileName, out targetClipID))
				{
				targetClip = new MediaClip(targetFileName, targetClipID);
				}
			else
				{
				targetClip = new MediaClip(targetFileName);
				}
			// Runs for both the reused and the fresh id, so every returned target clip starts with
			// the source clip's properties.
			sourceClip.CopyPropertiesTo(targetClip.Properties);
			return targetClip;
			}
		/// <summary>
		/// Sets global export settings that apply to every clip. Unlike SetTargetFileIdentity, it
		/// is ignored while disposing or in design mode.
		/// </summary>
		public	void			SetExportIdentity(Guid key, byte[] identityData, string comment)
			{
			if (!PrvDisposing && !DesignMode)
				{
				Summary.SetGlobalIdentity(key, identityData, comment);
				if (Initialized) this.OnTranscodeRequiredChanged(EventArgs.Empty);
				}
			}
		public	void			SetExportIdentity(Guid key, string id, string comment)
            {
			SetExportIdentity(key, Encoding.Unicode.GetBytes(id), comment + " (" + id + ")");
			}
		/// <summary>
		/// Only managed cleanup runs: PrvDispose drops links and subscribers, then the designer
		/// container is disposed.
		/// </summary>
		protected override void Dispose( bool disposing )
			{
			if( disposing )
				{
				MedullaSingletonComponentClr.Idle -= new EventHandler(this.MedullaSingleton_Idle);
				PrvDispose();
				}
			if( disposing )
				{
				if (components != null) 
					{
					components.Dispose();
					}
				}
			base.Dispose( disposing );
			}
 
		#region Component Designer generated code
		private void InitializeComponent()
			{
			components = new System.ComponentModel.Container();
			}
		#endregion
		}
	}
