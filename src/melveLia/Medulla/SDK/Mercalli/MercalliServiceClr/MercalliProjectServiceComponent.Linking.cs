/*
 * Keeps a stabilization media service pointed at the unit of whichever clip is selected in the
 * current project. Property setters wire three inputs, unsubscribing the old source and
 * subscribing the new one. The project manager's CurrentProjectChanged leads to Install, which
 * fetches the project's extensions and feeds its clips to the media bin. The bin's
 * CaretClipChanged copies the bin's selection into CaretClip. CaretClip changes, Install and
 * unit-change events all end in UpdateMercalliUnit, which finds or creates the clip's unit and
 * hands it to the service. DesignMode, Disposing and Initialized gate these reactions.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

using melveLia.Medulla;
using melveLia.Medulla.pProductActivation;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pProject;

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
        // methodes

        /// <summary>
        /// Event on new Project selected.
        /// </summary>
        public virtual event EventHandler CurrentProjectChanged;

        /// <summary>
        /// CurrentProjectChanged event caller.
        /// </summary>
        protected virtual void raise_CurrentProjectChanged(
            object sender,
            EventArgs e)
        {
            if(CurrentProjectChanged!=null)
                CurrentProjectChanged(sender,e);
        }

        /// <summary>
        /// CurrentProjectChanged event caller.
        /// </summary>
        public void OnCurrentProjectChanged(
            EventArgs e)
        {
            raise_CurrentProjectChanged(this, e);
        }


        /// <summary>
        /// Event on object changed.
        /// </summary>
        public event EventHandler CaretClipChanged;

        /// <summary>
        /// CaretClipChanged event caller.
        /// </summary>
        protected void raise_CaretClipChanged(
            object sender,
            EventArgs e)
        {
            if (CaretClipChanged!=null)
                CaretClipChanged(sender,e);
        }

        /// <summary>
        /// CaretClipChanged event caller.
        /// </summary>
        public void OnCaretClipChanged(
            EventArgs e)
        {
            raise_CaretClipChanged(this, e);
        }

        /// <summary>
        /// Handle project manager events.
        /// </summary>
        private void OnCurrentProjectChanged(
            Object sender,
            EventArgs e)
        {
            // Reacts only at run time and not during disposal; a project switch reinstalls
            // everything for the new project.
            if (DesignMode == false && Disposing == false)
            {
                OnCurrentProjectExchanged();
            }
        }

        /// <summary>
        /// Sets the current project.
        /// </summary>
        public ProjectManagerComponent ProjectManager
        {
            get { return this.mProjectManager; }
            set
            {
                // Assigning the same manager again does nothing. A new manager is subscribed
                // before OnCurrentProjectExchanged runs, so the reinstall reads CurrentProject
                // from the new manager.
                if (this.mProjectManager != value)
                {
                    if (this.mProjectManager != null)
                    {
                        this.mProjectManager.CurrentProjectChanged -= OnCurrentProjectChanged;
                    }

                    this.mProjectManager = value;

                    if (value != null)
                    {
                        value.CurrentProjectChanged += OnCurrentProjectChanged;
                    }

                    if (DesignMode == false && Disposing == false)
                    {
                        OnCurrentProjectExchanged();
                    }
                }
            }
        }
        private ProjectManagerComponent mProjectManager = null;

        /// <summary>
        /// Returns the caret object.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MediaClip CaretClip
        {
            get { return this.mCaretClip; }
            set
            {
                // The reference comparison means setting the same clip raises no event. The update
                // and CaretClipChanged run only after EndInit, outside design mode and not during
                // disposal, and the unit is switched before listeners are told.
                if (this.mCaretClip != value)
                {
                    this.mCaretClip = value;

                    if (Initialized == true && DesignMode == false && Disposing == false)
                    {
                        UpdateMercalliUnit();
                        OnCaretClipChanged(EventArgs.Empty);
                    }
                }
            }
        }
        private MediaClip mCaretClip = null;

        /// <summary>
        /// Returns or sets the media bin component.
        /// </summary>
        public MediaBinComponent MediaBinService
        {
            get { return this.mMediaBinService; }
            set
            {
                if (this.mMediaBinService != value)
                {
                    // Switching bins follows a fixed order. Uninstall detaches the service's unit
                    // and the old bin's clips, even during disposal. The events then move to the
                    // new bin, Install rebuilds from the current project, and finally the caret
                    // clip is read again from the new bin.
                    if (DesignMode == false)
                    {
                        Uninstall();
                    }

                    if (this.mMediaBinService != null)
                    {
                        this.mMediaBinService.CaretClipChanged -= OnBinCaretClipChanged;
                        this.mMediaBinService.BinClipRemoved -= OnBinClipRemoved;
                    }

                    this.mMediaBinService = value;

                    if (value != null)
                    {
                        value.CaretClipChanged += OnBinCaretClipChanged;
                        value.BinClipRemoved += OnBinClipRemoved;
                    }

                    if (DesignMode == false && Disposing == false)
                    {
                        Install();
                    }

                    if (Initialized == true && DesignMode == false && Disposing == false)
                    {
                        // Requires Initialized, so a bin assigned during designer initialization
                        // leaves CaretClip as it was.
                        OnCaretClipExchanged();
                    }
                }
            }
        }
        private MediaBinComponent mMediaBinService = null;
        private MercalliMediaServiceComponent mMercalliMediaService = null;

        /// <summary>
        /// Handle bin collection events.
        /// </summary>
        private void OnBinCaretClipChanged(
            Object sender,
            EventArgs e)
        {
            // The bin's selection is copied into CaretClip, whose setter decides whether anything
            // actually changed.
            if (DesignMode == false && Disposing == false)
            {
                OnCaretClipExchanged();
            }
        }
        
        /// <summary>
        /// Handle bin collection events.
        /// </summary>
        private void OnBinClipRemoved(
            Object sender,
            MediaClipEventArgs e)
        {
            if (DesignMode == false && Disposing == false)
            {
                IMercalliProjectExt ext = this.CurrentMercalliProject;
            }
        }

        /// <summary>
        /// Returns or sets the mercalli media component.
        /// </summary>
        public MercalliMediaServiceComponent MercalliMediaService
        {
            get { return this.mMercalliMediaService; }
            set
            {
                if (this.mMercalliMediaService != value)
                {
                    // The old service's handler is removed first so that service no longer drives
                    // updates. The new service then immediately gets the unit of the current caret
                    // clip.
                    if (this.mMercalliMediaService != null)
                    {
                        this.mMercalliMediaService.MercalliUnitChanged -= OnMercalliUnitChanged;
                    }

                    this.mMercalliMediaService = value;

                    if (value != null)
                    {
                        value.MercalliUnitChanged += OnMercalliUnitChanged;
                    }

                    if (DesignMode == false && Disposing == false)
                    {
                        OnMercalliMediaServiceExchanged();
                    }
                }
            }
        }

        /// <summary>
        /// Handle mercalli media events.
        /// </summary>
        private void OnMercalliUnitChanged(
            Object sender,
            EventArgs e)
        {
            // A nonzero count means UpdateMercalliUnit is already on the stack, so the event is
            // ignored to avoid re-entering it.
            if (OnMercalliUnitChanged_DisableCount == 0)
            {
                if (DesignMode == false && Disposing == false)
                {
                    UpdateMercalliUnit();
                }
            }
        }

        /// <summary>
        /// Interface object for current mercalli project.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IMercalliProjectExt CurrentMercalliProject
        {
            get { return this.mCurrentMercalliProject; }
            // Private setters, so only Install and Uninstall change these, keeping them in step
            // with the installed project.
            private set { this.mCurrentMercalliProject = value; }
        }
        private IMercalliProjectExt mCurrentMercalliProject = null;

        /// <summary>
        /// Interface object for current media project.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IMediaProjectExt CurrentMediaProject
        {
            get { return this.mCurrentMediaProject; }
            private set { this.mCurrentMediaProject = value; }
        }
        private IMediaProjectExt mCurrentMediaProject = null;

        private void Uninstall()
        {
            // The service's unit is cleared first, before the bin's clip list and the cached
            // extensions are dropped.
            if (MercalliMediaService != null)
            {
                MercalliMediaService.SetMercalliUnit(null);
            }

            MediaBinComponent media = this.mMediaBinService;
            if (media != null)
            {
                media.BinClips = null;
            }
            CurrentMercalliProject = null;
            CurrentMediaProject = null;
        }

        private void Install()
        {
            // The project's extensions are fetched only when a media bin is set. With a bin but no
            // project, the bin's clips and both cached extensions are cleared.
            if (this.mMediaBinService != null)
            {
                if (CurrentProject == null)
                {
                    this.mMediaBinService.BinClips = null;
                    CurrentMercalliProject = null;
                    CurrentMediaProject = null;
                }
                else
                {
                    // Both extensions must exist; a null from GetObject throws before the bin
                    // receives any clips.
                    CurrentMercalliProject = (IMercalliProjectExt)CurrentProject.GetObject(typeof(IMercalliProjectExt));
                    CurrentMediaProject = (IMediaProjectExt)CurrentProject.GetObject(typeof(IMediaProjectExt));

                    if (CurrentMercalliProject == null)
                    {
                        throw new NullReferenceException("CurrentMercalliProject");
                    }

                    if (CurrentMediaProject == null)
                    {
                        throw new NullReferenceException("CurrentMediaProject");
                    }

                    this.mMediaBinService.BinClips = CurrentMediaProject.Clips;
                }
            }
            // Runs in every case, so the service gets null when there is no project or caret clip,
            // and the caret clip's unit otherwise.
            UpdateMercalliUnit();
        }

        private void UpdateMercalliUnit()
        {
            if (MercalliMediaService != null)
            {
                try
                {
                    // Incremented before any SetMercalliUnit call and decremented in finally, so
                    // the guard is restored even when a lookup throws.
                    OnMercalliUnitChanged_DisableCount++;

                    // Requires a project with an installed mercalli extension and a selected clip;
                    // otherwise the service is given null.
                    if (CurrentProject != null && CaretClip != null && CurrentMercalliProject != null)
                    {
                        IMercalliProjectExt mUnit = CurrentMercalliProject;

                        // An existing unit for the clip's GID is reused; only a missing or cleared
                        // entry leads to NewUnit.
                        object unit = mUnit.GetMercalliUnitFor(CaretClip.GID);
                        if (unit != null)
                        {
                            MercalliMediaService.SetMercalliUnit(unit);
                        }
                        else
                        {
                            // not found - create new mercalli unit
                            object newUnit = MercalliMediaServiceComponent.NewUnit();
                            // The new unit is stored in the project before the service sees it, so
                            // the project extension owns it and disposes it when it is later
                            // replaced. If NewUnit returns null, nothing is stored and the service
                            // keeps whatever unit it had.
                            if (newUnit != null)
                            {
                                // set new unit
                                CurrentMercalliProject.SetMercalliUnitFor(CaretClip.GID, newUnit);

                                // set current unit on service
                                MercalliMediaService.SetMercalliUnit(newUnit);
                            }
                        }
                    }
                    else
                    {
                        MercalliMediaService.SetMercalliUnit(null);
                    }
                }
                finally
                {
                    OnMercalliUnitChanged_DisableCount--;
                }
            }
        }

        private void OnCurrentProjectExchanged()
        {
            Install();
        }

        private void OnCaretClipExchanged()
        {
            if (MediaBinService == null)
            {
                // Assigns through the CaretClip property rather than the field, so the usual unit
                // update and event apply.
                CaretClip = null;
            }
            else
            {
                CaretClip = MediaBinService.CaretClip;
            }
            GC.KeepAlive(this);
        }
        private void OnMercalliMediaServiceExchanged()
        {
            UpdateMercalliUnit();
        }

        /// <summary>
        /// Return unit of mercalli device.
        /// </summary>
        /// <param name="clip">Clip object.</param>
        /// <returns>Mercalli control unit.</returns>
        public object MercalliUnitFor(MediaClip clip)
        {
            // Throws on null before calling the Guid overload, which needs an installed project.
            if (clip == null)
            {
                throw new NullReferenceException("clip");
            }

            object unit = MercalliUnitFor(clip.GID);
            GC.KeepAlive(this);
            return unit;
        }

        /// <summary>
        /// Return unit of mercalli device.
        /// </summary>
        /// <param name="id">Clip ID.</param>
        /// <returns>Mercalli control unit.</returns>
        public object MercalliUnitFor(Guid id)
        {
            // This is an explicit lookup: it throws when no mercalli project is installed, and it
            // creates and stores a unit for an unknown id. For example, an id never seen before
            // gets a NewUnit result stored under it, and a second call returns that same object.
            if (CurrentMercalliProject == null)
            {
                throw new NullReferenceException("CurrentMercalliProject");
            }

            // find unit of mercalli device
            object unit = CurrentMercalliProject.GetMercalliUnitFor(id);
            if (unit == null)
            {
                // create new mercalli unit
                unit = MercalliMediaServiceComponent.NewUnit();

                // A null from NewUnit is returned as is, without anything being stored.
                if (unit != null)
                {
                    // set new unit
                    CurrentMercalliProject.SetMercalliUnitFor(id, unit);
                }
            }
            GC.KeepAlive(this);
            return unit;
        }

        /// <summary>
        /// Whether the clip's unit still needs an analysis before the clip is rendered: it holds
        /// none, or (one frame's tolerance) it does not cover what the range mode analyses: the
        /// clip's cut range in ClipRange mode (while both cut points are set), the file from its
        /// start in Process mode.
        /// </summary>
        /// <param name="clip">Clip object.</param>
        /// <param name="analyzeRangeMode">Range an analysis covers.</param>
        public bool AnalysisRequired(MediaClip clip, MercalliAnalyzeRangeMode analyzeRangeMode)
        {
            object unit = MercalliUnitFor(clip);
            double start, frameRate;
            int count = CDeshakerNative.CDeshaker_GetUnitAnalysis(unit, out start, out frameRate);
            GC.KeepAlive(this);
            if (count == 0 || frameRate <= 0.0)
            {
                return true;
            }
            double frame = 1.0 / frameRate;
            if (analyzeRangeMode == MercalliAnalyzeRangeMode.ClipRange
                && clip.CutInTimeCode != TimeCode.Disabled
                && clip.CutOutTimeCode != TimeCode.Disabled)
            {
                double end = start + count * frame;
                return clip.CutInTimeCode.Time < start - frame || clip.CutOutTimeCode.Time > end + frame;
            }
            return start > frame;
        }


        /// <summary>
        /// Invoke TouchProject() on the current project if applicable.
        /// </summary>
        public void TouchProject()
        {
            // Without a project this does nothing; otherwise the project's Touch records the edit
            // and raises TouchChanged.
            if (CurrentProject != null)
            {
                CurrentProject.Touch();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Clears all mercalli units of the current project.
        /// </summary>
        public void Clear()
        {
            // Each id's unit is replaced with null, so SetMercalliUnitFor disposes every stored
            // unit while the keys stay. The id array is a copy, so writing entries does not
            // disturb the loop.
            if (DesignMode == false && Disposing == false)
            {
                IMercalliProjectExt devices = CurrentMercalliProject;
                if (devices != null)
                {
                    // clear all units
                    Guid[] ids = devices.CurrentMercalliUnitIDs();
                    for (int idx = 0; idx < ids.Length; idx++)
                    {
                        devices.SetMercalliUnitFor(ids[idx], null);
                    }
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns current project.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IProject CurrentProject
        {
            get
            {
                // Null when no project manager is set; otherwise whatever the manager currently
                // reports.
                IProject project = (ProjectManager == null)
                    ? null
                    : ProjectManager.CurrentProject;
                GC.KeepAlive(this);
                return project;
            }
        }

        /// <summary>
        /// Return object of project.
        /// </summary>
        /// <returns>Object of type.</returns>
        /// <param name="objectType">Type of object.</param>
        public virtual object GetProjectObject(Type objectType)
        {
            // Requires ProjectManager to be set; the call is forwarded unchanged.
            object obj = ProjectManager.GetProjectObject(objectType);
            GC.KeepAlive(this);
            return obj;
        }
    }
}
