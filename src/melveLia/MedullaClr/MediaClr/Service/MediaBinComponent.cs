/*
 * Keeps a bin of media clips in step with a selection list, a single caret clip and two linked
 * components: a media service that opens the caret clip, and a property component whose time
 * ranges flow into and out of the caret clip. DisableNotifyCount is a shared counter: most
 * handlers act only while it is zero, so batch operations raise it, along with the collections'
 * DisableModifyEventCount, and then raise one summary event at the end. Each edit opens an undo
 * section, adds UndoMementoClip wrappers and commits or discards the section in a finally block.
 * Bin contents are saved and loaded as ValueSets.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using melveLia.MedullaClr;
using System.ComponentModel;
using melveLia.pSystemClr;
using melveLia.pSystemClr.ContainerClr;
using System.IO;
using melveLia.MedullaClr.MediaClr;
using melveLia.pProject;


namespace melveLia.MedullaClr.MediaClr.Service
{
    /// <summary>
    /// A component that Windows Forms designers can host. While ISupportInitialize is between
    /// BeginInit and EndInit, Initialized is false, and property setters and collection handlers
    /// then skip their side effects. EndInit hooks the idle event that delivers deferred
    /// SelectedClipsChanged notifications; it does not replay events that were suppressed.
    /// </summary>
    [ToolboxItem(true)]
    public partial class MediaBinComponent : Component, ISupportInitialize, IMediaClipBin
    {
        /*
         Bin:
         - Berechne den Inhalt der Property anhand des Binhaltes.
         - Fire Event, wenn sich Bin-Inhalt oder eine Eigenschaft eines Bin-Mitglieds geändert hat.

         SelectedClips:
         - Änderung der Eigenschaften an SelectedClips, die FileName oder Selection betreffen.
            Wird intern wegen nötiger Änderung an Dateinamens-Historie automatisch verwaltet.
         - Fire Event, wenn sich Inhalt (Count, Order) ändert
         */
        #region - Events -

        [Description("Anzahl bzw. Reihenfolge der Clips in \"BinClips\" wurden verändert")]
        public event System.EventHandler BinClipsChanged;
        [Description("Anzahl bzw. Reihenfolge der Clips in \"SelectedClips\" wurden verändert")]
        public event System.EventHandler SelectedClipsChanged;
        [Description("Eigenschaft \"CaretClip\" wurden verändert")]
        public event System.EventHandler CaretClipChanged;
        [Description("Eine Clip-Eigenschaft wurde verändert: z.B.: \"VideoStream\". Die Eigenschaft \"MediaClip.Selected\" wird nicht beachtet.")]
        public event EventHandler<MediaClipEventArgs> ClipPropertyChanged;
        [Description("Ein Clip wurde zu \"BinClips\" hinzugefügt")]
        public event EventHandler<MediaClipEventArgs> BinClipAdded;
        [Description("Ein Clip wurde aus \"BinClips\" entfernt")]
        public event EventHandler<MediaClipEventArgs> BinClipRemoved;


        /// <summary>
        /// Raised by the CaretMediaProperty setter, and only when Initialized is true.
        /// </summary>
        public event EventHandler CaretMediaPropertyChanged;
        public event EventHandler CaretMediaServiceChanged;
        /// <summary>
        /// Raised each time Touch increments TouchCount, whether from a bin modification or from a
        /// clip's own touch counter.
        /// </summary>
        public event EventHandler TouchCountChanged;


        #endregion
        #region - Raise -

        public void OnCaretMediaServiceChanged(EventArgs e)
        {
            if (CaretMediaServiceChanged != null) CaretMediaServiceChanged(this, e);
        }
        public void OnCaretMediaPropertyChanged(EventArgs e)
        {
            if (CaretMediaPropertyChanged != null) CaretMediaPropertyChanged(this, e);
        }
        public void OnBinClipsChanged(EventArgs e)
        {
            if (BinClipsChanged != null) BinClipsChanged(this, e);
        }
        public void OnSelectedClipsChanged(EventArgs e)
        {
            if (SelectedClipsChanged != null) SelectedClipsChanged(this, e);
        }
        public void OnCaretClipChanged(EventArgs e)
        {
            if (CaretClipChanged != null) CaretClipChanged(this, e);
        }
        /// <summary>
        /// Notifies outside listeners first, then forwards the same args to the bin collection's
        /// Modifiled. DisableNotifyCount is raised around the forward so that mBinClips_Modifiled
        /// stays silent: a property change on one clip therefore does not become BinClipsChanged or
        /// a Touch. Other subscribers to the collection's Modifiled still receive it.
        /// </summary>
        public void OnClipPropertyChanged(MediaClipEventArgs e)
        {
            if (ClipPropertyChanged != null) ClipPropertyChanged(this, e);

            if (mBinClips != null)
            try
            {
                this.DisableNotifyCount++;
                mBinClips.OnModifiled(e);
            }
            finally
            {
                this.DisableNotifyCount--;
            }
        }
        /// <summary>
        /// Entry point for the per-clip handlers. The whole event dispatch runs with
        /// DisableNotifyCount raised, so any clip changes made by ClipPropertyChanged subscribers
        /// are not turned into further ClipPropertyChanged events from this component.
        /// </summary>
        public void OnClipPropertyChanged(MediaClip clip, String propertyName)
        {
            try
            {
                this.DisableNotifyCount++;
                OnClipPropertyChanged(new MediaClipEventArgs(clip, propertyName));
            }
            finally
            {
                this.DisableNotifyCount--;
            }
        }
        public void OnBinClipAdded(MediaClipEventArgs e)
        {
            if (BinClipAdded != null) BinClipAdded(this, e);
        }
        public void OnBinClipRemoved(MediaClipEventArgs e)
        {
            if (BinClipRemoved != null) BinClipRemoved(this, e);
        }
        public void OnTouchCountChanged(EventArgs e)
        {
            if (TouchCountChanged != null) TouchCountChanged(this, e);
        }

        
        /// <summary>
        /// Carries one clip and its ValueSet through the serialize hooks. The loops in this class
        /// reuse a single instance and change Clip and Values between clips, so handlers should
        /// read them during the call and not keep the object.
        /// </summary>
        public class SerializeMediaClipEventArgs : EventArgs
        {
            public MediaClip Clip;
            public ValueSet Values;
        }


        /// <summary>
        /// Zusatz-Informationen aus dem ProjectFile auslesen.
        /// </summary>
        public event EventHandler<SerializeMediaClipEventArgs> SerializeMediaClip;
        /// <summary>
        /// Called from InternalSerializeMediaClip only when the current project offers no
        /// IProjectExtensionUnits. Handlers write the clip's extra data into e.Values.
        /// </summary>
        public void OnSerializeMediaClip(SerializeMediaClipEventArgs e)
        {
            if (SerializeMediaClip != null) SerializeMediaClip(this, e);
        }
        /// <summary>
        /// Zusatz-Informationen im ProjectFile speichern.
        /// </summary>
        public event EventHandler<SerializeMediaClipEventArgs> DeserializeMediaClip;
        /// <summary>
        /// Counterpart used on load, paste and duplicate, again only when no project units are
        /// available. Handlers read e.Values and apply the data to e.Clip, which for a duplicate is
        /// the new clip and not the one that was serialized.
        /// </summary>
        public void OnDeserializeMediaClip(SerializeMediaClipEventArgs e)
        {
            if (DeserializeMediaClip != null) DeserializeMediaClip(this, e);
        }
        #endregion
        #region - Class -

        /// <summary>
        /// Selects which capture step and which swap step UndoMementoClip runs. AddClip and RemClip
        /// need no capture, because they only add or remove the clip. Unknown matches no case, so a
        /// memento with Unknown does nothing.
        /// </summary>
        public enum UndoCmd
        {
            Unknown = 0,
            AddClip = 1,
            RemClip = 2,
            CaretClip = 3,
            ClipOrder = 4,
            RenameClip = 5,
            FileNameClip = 6,
            OffsetTimeCodeClip = 7,
            CutInOutClip = 8,
            MarkInOutClip = 9,
            DisplayOrientationClip = 10,
            CameraTypeClip = 11,
            FramePackingClip = 12,
            MediaPropTimeCursor = 13,
            ClipProperty = 14,
        }

        /// <summary>
        /// Undo record that holds the "other" state of one edit. Initialize captures the live
        /// value; Undo and Redo each swap the stored value with the live one. The same call
        /// therefore serves both directions: the first swap restores the old value and keeps the
        /// new one, and the next swap reverses that. Which constructor is used decides which fields
        /// are set: a clip for per-clip commands, a collection for ClipOrder, only the bin for
        /// CaretClip, and a MediaPropertyComponent for MediaPropTimeCursor.
        /// </summary>
        public class UndoMementoClip : IUndoMementoWrapperClr
        {
            private MediaBinComponent Bin;
            private IMediaClipCollection Clips;
            private MediaPropertyComponent MediaProperty;
            private MediaClip Clip;
            /// <summary>
            /// Null until the first ClipOrder call. That call only captures the order; later calls
            /// swap it.
            /// </summary>
            private Guid[] IDs;
            /// <summary>
            /// Does two jobs. It is the property key for ClipProperty, and the stored GUID value
            /// for the display orientation, camera type and frame packing commands.
            /// </summary>
            private Guid Key;
            private String Text0;
            private TimeCode TC0;
            private TimeCode TC1;
            /// <summary>
            /// Stored value of the ClipProperty entry named by Key; it is whatever TryGetValue
            /// reported at capture.
            /// </summary>
            private Object Obj0;
            private UndoCmd Cmd;

            
            public UndoMementoClip(MediaBinComponent bin, MediaClip clip, UndoCmd cmd)
            {
                this.Bin = bin;
                this.Clip = clip;
                this.Cmd = cmd;
            }
            public UndoMementoClip(MediaBinComponent bin, MediaClip clip, Guid key, UndoCmd cmd)
            {
                this.Bin = bin;
                this.Clip = clip;
                this.Cmd = cmd;
                this.Key = key;
            }
            public UndoMementoClip(MediaBinComponent bin, IMediaClipCollection clips, UndoCmd cmd)
            {
                this.Bin = bin;
                this.Clips = clips;
                this.Cmd = cmd;
            }
            public UndoMementoClip(MediaBinComponent bin, UndoCmd cmd)
            {
                this.Bin = bin;
                this.Cmd = cmd;
            }
            public UndoMementoClip(MediaPropertyComponent p, UndoCmd cmd)
            {
                this.MediaProperty = p;
                this.Cmd = cmd;
            }
            /// <summary>
            /// Appends the clip at the end of the bin. Any earlier position is restored by a
            /// ClipOrder memento recorded in the same section. Setting Selected reaches
            /// BinClip_SelectedChanged, which adds the clip to SelectedClips.
            /// </summary>
            private void CmdAdd()
            {
                Bin.BinClips.Add(Clip);
                Clip.Selected = true;
            }
            private void CmdRem()
            {
                Bin.BinClips.Remove(Clip);
            }
            /// <summary>
            /// Example: IDs holds [A,B,C] and the bin now reads [A,C,B]. The call saves [A,C,B] in
            /// temp, reorders the bin to [A,B,C] and keeps [A,C,B] for the next swap.
            /// ApplyClipOrderIDs throws if the clip count differs from the stored count, so the bin
            /// must hold the same clips when a swap runs.
            /// </summary>
            private void CmdSwapClipOrder()
            {
                if (IDs == null)
                {
                    IDs = MediaBinComponent.GetClipOrderIds(Clips);
                }
                else
                {
                    Guid[] temp = MediaBinComponent.GetClipOrderIds(Clips);
                    MediaBinComponent.ApplyClipOrderIDs(Clips, IDs);
                    IDs = temp;
                }
            }
            private void CmdInitCaretClip()
            {
                Clip = Bin.CaretClip;
            }
            /// <summary>
            /// Assigning CaretClip goes through its setter, which loads the clip's media and raises
            /// CaretClipChanged when notifications are enabled.
            /// </summary>
            private void CmdSwapCaretClip()
            {
                MediaClip temp = Bin.CaretClip;
                Bin.CaretClip = Clip;
                Clip = temp;
            }
            private void CmdInitRenameClip()
            {
                Text0 = Clip.OutputFileName;
            }
            private void CmdSwapRenameClip()
            {
                String temp = Clip.OutputFileName;
                Clip.OutputFileName = Text0;
                Text0 = temp;
            }
            private void CmdInitFileNameClip()
            {
                Text0 = Clip.FileName;
            }
            private void CmdSwapFileNameClip()
            {
                String temp = Clip.FileName;
                Clip.FileName = Text0;
                Text0 = temp;
            }
            private void CmdInitOffsetTimeCodeClip()
            {
                TC0 = Clip.OffsetTimeCode;
            }
            private void CmdSwapOffsetTimeCodeClip()
            {
                TimeCode temp = Clip.OffsetTimeCode;
                Clip.OffsetTimeCode = TC0;
                TC0 = temp;
            }
            private void CmdInitCutInOutClip()
            {
                TC0 = Clip.CutInTimeCode;
                TC1 = Clip.CutOutTimeCode;
            }
            private void CmdSwapCutInOutClip()
            {
                TimeCode temp0 = Clip.CutInTimeCode;
                TimeCode temp1 = Clip.CutOutTimeCode;
                Clip.SetCutInOut(TC0, TC1);
                TC0 = temp0;
                TC1 = temp1;
            }
            /// <summary>
            /// When a mark code is disabled or invalid, the capture takes the stream's full length
            /// instead: the in point is Duration with its Value set to 0, and the out point is
            /// Duration. Undo then sets an explicit full range. If VideoStreamInf is null, the
            /// disabled codes are stored as they are.
            /// </summary>
            private void CmdInitMarkInOutClip()
            {
                TC0 = Clip.MarkInTimeCode;
                TC1 = Clip.MarkOutTimeCode;
                if (TimeCode.IsDisabledOrInvalid(TC0))
                {
                    if (Clip.VideoStreamInf != null)
                    {
                        TC0 = Clip.VideoStreamInf.Duration;
                        TC0.Value = 0;
                    }
                }
                if (TimeCode.IsDisabledOrInvalid(TC1))
                {
                    if (Clip.VideoStreamInf != null)
                    {
                        TC1 = Clip.VideoStreamInf.Duration;
                    }
                }
            }
            private void CmdSwapMarkInOutClip()
            {
                TimeCode temp0 = Clip.MarkInTimeCode;
                TimeCode temp1 = Clip.MarkOutTimeCode;
                Clip.SetMarkInOut(TC0, TC1);
                TC0 = temp0;
                TC1 = temp1;
            }
            private void CmdInitDisplayOrientationClip()
            {
                if (!Clip.TryGetDisplayOrientation(out Key))
                    Key = MediaParam.DisplayOrientation_Standard;
            }
            /// <summary>
            /// Reads the live orientation, falling back to Standard when none is set. It writes the
            /// stored Key, keeps the old value for the next swap, and then pushes the change to any
            /// open media.
            /// </summary>
            private void CmdSwapDisplayOrientationClip()
            {
                Guid temp;
                if (!Clip.TryGetDisplayOrientation(out temp))
                    temp = MediaParam.DisplayOrientation_Standard;

                Clip.SetDisplayOrientation(Key, false);

                Key = temp;
                CmdRiseDisplayOrientationClipChangedEvents();
            }
            /// <summary>
            /// Only when the caret media service has this very clip open (its GID equals MediaID)
            /// is the orientation written into the open media, followed by MediaChanged, so that
            /// playback shows the rotation without reopening the file. PropertiesChanged is always
            /// raised on the clip, and BinClip_PropertiesChanged turns it into ClipPropertyChanged.
            /// </summary>
            public void CmdRiseDisplayOrientationClipChangedEvents()
            {
                if (Bin != null)
                {
                    MediaServiceComponent mediaService = Bin.CaretMediaService;
                    if (mediaService != null)
                    {
                        if (mediaService.Media != null)
                        {
                            if (Clip.GID == mediaService.MediaID)
                            {
                                Guid temp;
                                Clip.TryGetDisplayOrientation(out temp);
                                mediaService.Media.UpdateVideoProperty(new ValueItem[] { new ValueItem(MediaParam.DisplayOrientation, temp) });
                                mediaService.OnMediaChanged(EventArgs.Empty);
                            }
                        }
                    }
                }
                Clip.OnPropertiesChanged(EventArgs.Empty);
            }
            private void CmdInitCameraTypeClip()
            {
                if (!Clip.TryGetCameraType(out Key))
                    Key = MediaParam.CameraType_Standard;
            }
            /// <summary>
            /// Same swap pattern as the orientation swap, applied to camera type, with
            /// CameraType_Standard as the fallback.
            /// </summary>
            private void CmdSwapCameraTypeClip()
            {
                Guid temp;
                if (!Clip.TryGetCameraType(out temp))
                    temp = MediaParam.CameraType_Standard;

                Clip.SetCameraType(Key, false);

                Key = temp;
                CmdRiseCameraTypeClipChangedEvents();
            }
            /// <summary>
            /// Pushes the camera type into the open media only when the caret service has this clip
            /// loaded, then always raises the clip's PropertiesChanged.
            /// </summary>
            public void CmdRiseCameraTypeClipChangedEvents()
            {
                if (Bin != null)
                {
                    MediaServiceComponent mediaService = Bin.CaretMediaService;
                    if (mediaService != null)
                    {
                        if (mediaService.Media != null)
                        {
                            if (Clip.GID == mediaService.MediaID)
                            {
                                Guid temp;
                                Clip.TryGetCameraType(out temp);
                                mediaService.Media.UpdateVideoProperty(new ValueItem[] { new ValueItem(MediaParam.ValueType_CameraTypeProperty, temp) });
                                mediaService.OnMediaChanged(EventArgs.Empty);
                            }
                        }
                    }
                }
                Clip.OnPropertiesChanged(EventArgs.Empty);
            }
            private void CmdInitFramePackingClip()
            {
                if (!Clip.TryGetFramePacking(out Key))
                    Key = MediaParam.FramePacking_Standard;
            }
            /// <summary>
            /// Same swap pattern applied to frame packing, with FramePacking_Standard as the
            /// fallback when the clip has no value.
            /// </summary>
            private void CmdSwapFramePackingClip()
            {
                Guid temp;
                if (!Clip.TryGetFramePacking(out temp))
                    temp = MediaParam.FramePacking_Standard;
                
                Clip.SetFramePacking(Key, false);
                
                Key = temp;
                CmdRiseFramePackingClipChangedEvents();
            }
            /// <summary>
            /// Pushes frame packing into the open media when this clip is the one loaded, then
            /// raises the clip's PropertiesChanged.
            /// </summary>
            public void CmdRiseFramePackingClipChangedEvents()
            {
                if (Bin != null)
                {
                    MediaServiceComponent mediaService = Bin.CaretMediaService;
                    if (mediaService != null)
                    {
                        if (mediaService.Media != null)
                        {
                            if (Clip.GID == mediaService.MediaID)
                            {
                                Guid temp;
                                Clip.TryGetFramePacking(out temp);
                                mediaService.Media.UpdateVideoProperty(new ValueItem[] { new ValueItem(MediaParam.ValueType_FramePackingProperty, temp) });
                                mediaService.OnMediaChanged(EventArgs.Empty);
                            }
                        }
                    }
                }
                Clip.OnPropertiesChanged(EventArgs.Empty);
            }
            private void CmdInitMediaPropTimeCursor()
            {
                TC0 = MediaProperty.MediaTimeCode;
            }
            /// <summary>
            /// Swaps the time cursor of the MediaPropertyComponent given at construction. This
            /// memento has no bin and no clip.
            /// </summary>
            private void CmdSwapMediaPropTimeCursor()
            {
                TimeCode temp = MediaProperty.MediaTimeCode;
                MediaProperty.MediaTimeCode = TC0;
                TC0 = temp;
            }
            private void CmdInitClipProperty()
            {
                Clip.Properties.TryGetValue(Key, out Obj0);
            }
            /// <summary>
            /// Writes Obj0 back under Key even when it is null. A key that was absent before the
            /// edit therefore comes back as a key holding null rather than being removed.
            /// </summary>
            private void CmdSwapClipProperty()
            {
                Object temp;
                Clip.Properties.TryGetValue(Key, out temp);
                Clip.Properties[Key] = Obj0;
                Obj0 = temp;
                CmdRiseClipPropertyChangedEvents();
            }
            public void CmdRiseClipPropertyChangedEvents()
            {
                Clip.OnPropertiesChanged(EventArgs.Empty);
            }
            #region - IUndoMementoWrapperClr -

            /// <summary>
            /// Holds no resources, so there is nothing to release.
            /// </summary>
            public void Distroy()
            {
                return;
            }
            /// <summary>
            /// Captures the live value for each command that swaps. ClipOrder calls the swap method
            /// because, while IDs is null, that call only records the order. The method always
            /// returns 0.
            /// </summary>
            public Int32 Initialize()
            {
                switch (Cmd)
                {
                    case UndoCmd.CaretClip: CmdInitCaretClip(); break;
                    case UndoCmd.RenameClip: CmdInitRenameClip(); break;
                    case UndoCmd.ClipOrder: CmdSwapClipOrder(); break;
                    case UndoCmd.FileNameClip: CmdInitFileNameClip(); break;
                    case UndoCmd.OffsetTimeCodeClip: CmdInitOffsetTimeCodeClip(); break;
                    case UndoCmd.CutInOutClip: CmdInitCutInOutClip(); break;
                    case UndoCmd.MarkInOutClip: CmdInitMarkInOutClip(); break;
                    case UndoCmd.DisplayOrientationClip: CmdInitDisplayOrientationClip(); break;
                    case UndoCmd.CameraTypeClip: CmdInitCameraTypeClip(); break;
                    case UndoCmd.FramePackingClip: CmdInitFramePackingClip(); break;
                    case UndoCmd.MediaPropTimeCursor: CmdInitMediaPropTimeCursor(); break;
                    case UndoCmd.ClipProperty: CmdInitClipProperty(); break;
                }
                return 0;
            }
            /// <summary>
            /// Undo and Redo call the same swap for every command except AddClip and RemClip,
            /// because each swap exchanges the stored value with the live one. Only adding and
            /// removing need opposite actions per direction.
            /// </summary>
            public Int32 Redo()
            {
                switch (Cmd)
                {
                    case UndoCmd.AddClip: CmdAdd(); break;
                    case UndoCmd.RemClip: CmdRem(); break;
                    case UndoCmd.ClipOrder: CmdSwapClipOrder(); break;
                    case UndoCmd.CaretClip: CmdSwapCaretClip(); break;
                    case UndoCmd.RenameClip: CmdSwapRenameClip(); break;
                    case UndoCmd.FileNameClip: CmdSwapFileNameClip(); break;
                    case UndoCmd.OffsetTimeCodeClip: CmdSwapOffsetTimeCodeClip(); break;
                    case UndoCmd.CutInOutClip: CmdSwapCutInOutClip(); break;
                    case UndoCmd.MarkInOutClip: CmdSwapMarkInOutClip(); break;
                    case UndoCmd.DisplayOrientationClip: CmdSwapDisplayOrientationClip(); break;
                    case UndoCmd.CameraTypeClip: CmdSwapCameraTypeClip(); break;
                    case UndoCmd.FramePackingClip: CmdSwapFramePackingClip(); break;
                    case UndoCmd.MediaPropTimeCursor: CmdSwapMediaPropTimeCursor(); break;
                    case UndoCmd.ClipProperty: CmdSwapClipProperty(); break;
                }
                return 0;
            }
            public Int32 Undo()
            {
                switch (Cmd)
                {
                    case UndoCmd.AddClip: CmdRem(); break;
                    case UndoCmd.RemClip: CmdAdd(); break;
                    case UndoCmd.ClipOrder: CmdSwapClipOrder(); break;
                    case UndoCmd.CaretClip: CmdSwapCaretClip(); break;
                    case UndoCmd.RenameClip: CmdSwapRenameClip(); break;
                    case UndoCmd.FileNameClip: CmdSwapFileNameClip(); break;
                    case UndoCmd.OffsetTimeCodeClip: CmdSwapOffsetTimeCodeClip(); break;
                    case UndoCmd.CutInOutClip: CmdSwapCutInOutClip(); break;
                    case UndoCmd.MarkInOutClip: CmdSwapMarkInOutClip(); break;
                    case UndoCmd.DisplayOrientationClip: CmdSwapDisplayOrientationClip(); break;
                    case UndoCmd.CameraTypeClip: CmdSwapCameraTypeClip(); break;
                    case UndoCmd.FramePackingClip: CmdSwapFramePackingClip(); break;
                    case UndoCmd.MediaPropTimeCursor: CmdSwapMediaPropTimeCursor(); break;
                    case UndoCmd.ClipProperty: CmdSwapClipProperty(); break;
                }
                return 0;
            }
            /// <summary>
            /// Returns 0 when the other memento targets the same clip with the same command, and 1
            /// otherwise. Example: two CutInOutClip mementos for clip X give 0; for clips X and Y
            /// they give 1. Mementos without a clip, such as CaretClip or ClipOrder, compare equal
            /// to each other when their commands match. Any argument of another type throws an
            /// InvalidCastException.
            /// </summary>
            public Int32 EqualTarget(IUndoMementoWrapperClr v)
            {
                Int32 rv = 1;
                UndoMementoClip vc = (UndoMementoClip)v;
                if (vc.Clip == this.Clip)
                {
                    if (vc.Cmd == Cmd)
                    {
                        switch (Cmd)
                        {
                            default:
                                rv = 0;
                                break;
                        }
                    }
                }
                return rv;
            }
            #endregion
        }
        #endregion
        #region - eCUT, etc. -

        /// <summary>
        /// True by default; false only between BeginInit and EndInit. Event handlers test it before
        /// doing any work.
        /// </summary>
        bool Initialized = true;

        /// <summary>
        /// Set by PrvDispose so that the BinClips and SelectedClips setters skip their refresh
        /// events during teardown.
        /// </summary>
        private Boolean Disposing = false;
        /// <summary>
        /// Shared counter. Handlers and setters act only while it is zero, and AreEventsDisabled
        /// reports it. Every increment here is paired with a decrement in a finally block. A missed
        /// decrement would silence caret loading, BinClipsChanged and clip property events for
        /// good.
        /// </summary>
        private Int32 DisableNotifyCount = 0;
        /// <summary>
        /// While nonzero, removing a clip from SelectedClips leaves its Selected flag unchanged,
        /// because PerformSelectedClipRemoved checks this counter.
        /// </summary>
        private Int32 DisableNotifyCount_SelectedClipProperty = 0;
        /// <summary>
        /// While nonzero, PrivateAddMedia records no undo entries, and ClearBin clears the
        /// collections directly instead of removing clips one at a time through undo.
        /// </summary>
        private Int32 DisableUndoUsingCount = 0;
        /// <summary>
        /// Set by the selection collection's Modifiled handler and consumed on idle. A burst of
        /// selection changes therefore turns into one reordering and one SelectedClipsChanged.
        /// </summary>
        private Boolean NeedOnSelectedClipsModified = false;
        private IContainer components = null;
        
        #endregion
        #region - Properties -

        MediaServiceComponent mCaretMediaService;
        [Category("Linking")]
        [DefaultValue(typeof(MediaServiceComponent), "null")]
        public MediaServiceComponent CaretMediaService
        {
            get { return mCaretMediaService; }
            // Only stores the service. It subscribes to nothing, and raises
            // CaretMediaServiceChanged when Initialized is true.
            set
            {
                if (mCaretMediaService != value)
                {
                    mCaretMediaService = value;
                    if (Initialized) OnCaretMediaServiceChanged(EventArgs.Empty);
                }
            }
        }


        MediaPropertyComponent mCaretMediaProperty;
        [Category("Linking")]
        [DefaultValue(typeof(MediaPropertyComponent), "null")]
        public MediaPropertyComponent CaretMediaProperty
        {
            get { return mCaretMediaProperty; }
            // Moves the MediaRangeChanged and MarkRangeChanged subscriptions from the old
            // component to the new one. A component that has been replaced no longer writes into
            // the caret clip.
            set
            {
                if (mCaretMediaProperty != value)
                {
                    if (mCaretMediaProperty != null)
                    {
                        mCaretMediaProperty.MediaRangeChanged -= new EventHandler(mCaretMediaProperty_MediaRangeChanged);
                        mCaretMediaProperty.MarkRangeChanged -= new EventHandler(mCaretMediaProperty_MarkRangeChanged);
                    }
                    mCaretMediaProperty = value;
                    if (mCaretMediaProperty != null)
                    {
                        mCaretMediaProperty.MediaRangeChanged += new EventHandler(mCaretMediaProperty_MediaRangeChanged);
                        mCaretMediaProperty.MarkRangeChanged += new EventHandler(mCaretMediaProperty_MarkRangeChanged);
                    }
                    if (Initialized) OnCaretMediaPropertyChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Copies the property component's standard mark range into the caret clip through
        /// SetMarkInOut. That call records undo depending on Config_UndoRecord_MarkIO. For a sliced
        /// view, the slice's mark range is also written into the selected time slice. The handler
        /// stays silent while DisableNotifyCount is raised, as it is while PerformUpdateCaretMedia
        /// pushes clip values into the component, so those pushes do not echo back.
        /// </summary>
        private void mCaretMediaProperty_MarkRangeChanged(object sender, EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0 && !DesignMode)
            {
                if (CaretClip != null)
                {
                    MediaPropertyComponent.TimeLevel level = CaretMediaProperty.StdLevel;

                    SetMarkInOut(CaretClip, level.MarkInTimeCode, level.MarkOutTimeCode, false, true);

                    if (CaretMediaProperty.Sliced)
                        CopyMarkTimeRangeToSlice();
                }
            }
        }
        /// <summary>
        /// Writes the component's cut range into the caret clip and, for a sliced view, into the
        /// selected slice. Like the mark handler, it does nothing while notifications are disabled.
        /// </summary>
        private void mCaretMediaProperty_MediaRangeChanged(object sender, EventArgs e)
        {
            if (Initialized)
            {
                if (DisableNotifyCount == 0)
                {
                    if (!DesignMode)
                    {
                        if (CaretClip != null)
                        {
                            MediaPropertyComponent.TimeLevel level = CaretMediaProperty.StdLevel;

                            SetCutInOut(CaretClip, level.CutInTimeCode, level.CutOutTimeCode);

                            if (CaretMediaProperty.Sliced)
                                CopyCutTimeRangeToSlice();

                            if (EditTimeRangeForAllClips)
                            {
                                // headOffs is the distance from media start to cut-in, and
                                // tailOffs the distance from cut-out to media end. Example: caret
                                // media runs 0 to 1000 and is cut 100 to 900, giving headOffs 100
                                // and tailOffs 100. Another selected clip of duration 500 then
                                // gets cut-in 100 and cut-out 400.
                                MediaPropertyComponent.TimeLevel clipped = CaretMediaProperty.ClippedStdLevel;
                                TimeCode headOffs = clipped.CutInTimeCode - clipped.MediaStartTimeCode;
                                TimeCode tailOffs = clipped.MediaEndTimeCode - clipped.CutOutTimeCode;
                                foreach (MediaClip clip in SelectedClips)
                                {
                                    if (clip != CaretClip)
                                    {
                                        // May open the clip's file to read its stream info. Clips
                                        // whose info cannot be obtained are skipped.
                                        if (PerformUpdateClipStreamInfo(clip, false))
                                        {
                                            VideoStreamInfo vsi = clip.VideoStreamInf;
                                            TimeCode oldHead = clip.CutInTimeCode;
                                            TimeCode oldTail = clip.CutOutTimeCode;
                                            TimeCode newHead = headOffs;
                                            TimeCode newTail = vsi.Duration - tailOffs;
                                            // The new range is applied only if it is non-empty.
                                            // Example: with both offsets at 100, a clip of
                                            // duration 150 would get 100 to 50, so it is left
                                            // alone. An offset of zero leaves that end of the
                                            // other clip untouched. These values are written to
                                            // the clip properties directly rather than through
                                            // SetCutInOut.
                                            if (newHead < newTail)
                                            {
                                                if ((headOffs.Value!=0)&&(newHead!=oldHead))
                                                {
                                                    clip.CutInTimeCode = newHead;
                                                }
                                                if ((tailOffs.Value != 0) && (newTail != oldTail))
                                                {
                                                    clip.CutOutTimeCode = newTail;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Source of the current project. Its IProjectExtensionUnits, when present, hold the extra
        /// per-clip data that is copied on serialize, paste and duplicate.
        /// </summary>
        melveLia.pProject.ProjectManagerComponent mProjectManager;
        [Category("Linking")]
        [DefaultValue(typeof(melveLia.pProject.ProjectManagerComponent), "null")]
        public melveLia.pProject.ProjectManagerComponent ProjectManager
        {
            get { return mProjectManager; }
            set
            {
                if (mProjectManager != value)
                {
                    mProjectManager = value;
                }
            }
        }

        /// <summary>
        /// When null, no edit method opens undo sections or records mementos; every undo call in
        /// this class checks it first.
        /// </summary>
        MedullaUndoServiceComponentClr mUndoService;
        [Category("Linking")]
        [DefaultValue(typeof(MedullaUndoServiceComponentClr), "null")]
        public MedullaUndoServiceComponentClr UndoService
        {
            get { return mUndoService; }
            set { mUndoService = value; }
        }


        IMediaClipCollection mBinClips;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMediaClipCollection BinClips
        {
            get { return mBinClips; }
            // Replacing the bin follows this order. Unhook the old collection and its clips. Clear
            // the caret. Detach SelectedClips before clearing it, so the clear reaches no handler
            // and leaves the clips' Selected flags alone. Reattach the same selection object. Hook
            // the new collection and its clips.
            set
            {
                if (mBinClips != value)
                {
                    IMediaClipCollection selectedClips = SelectedClips;
                    try
                    {
                        DisableNotifyCount++;
                        if (mBinClips != null)
                        {
                            mBinClips.Modifiled -= new EventHandler(mBinClips_Modifiled);
                            mBinClips.ItemInserted -= new ContainerCollectionItemHandler<MediaClip>(mBinClips_ItemInserted);
                            mBinClips.ItemRemoved -= new ContainerCollectionItemHandler<MediaClip>(mBinClips_ItemRemoved); 
                            mBinClips.ItemRemoving -= new ContainerCollectionItemHandler<MediaClip>(mBinClips_ItemRemoving);
                            mBinClips.Reordered -= new EventHandler(mBinClips_Reordered);

                            foreach (MediaClip clip in mBinClips)
                            {
                                UninstallBinClipHandler(clip);
                            }
                        }
                        if (CaretClip != null)
                        {
                            // The setter skips PerformUpdateCaretMedia while the counter is
                            // raised, so the call on the next line is what closes the old media.
                            CaretClip = null;
                            PerformUpdateCaretMedia();
                        }
                        SelectedClips = null;
                        if (selectedClips != null) selectedClips.Clear();

                        mBinClips = value;
                        SelectedClips = selectedClips;

                        if (mBinClips != null)
                        {
                            mBinClips.Modifiled += new EventHandler(mBinClips_Modifiled);
                            mBinClips.ItemInserted += new ContainerCollectionItemHandler<MediaClip>(mBinClips_ItemInserted);
                            mBinClips.ItemRemoved += new ContainerCollectionItemHandler<MediaClip>(mBinClips_ItemRemoved);
                            mBinClips.ItemRemoving += new ContainerCollectionItemHandler<MediaClip>(mBinClips_ItemRemoving);
                            mBinClips.Reordered += new EventHandler(mBinClips_Reordered);

                            foreach (MediaClip clip in mBinClips)
                            {
                                InstallBinClipHandler(clip);
                            }
                        }
                    }
                    finally
                    {
                        DisableNotifyCount--;
                    }
                    
                    // After a real swap outside design mode, the selection is rebuilt from the
                    // clips' Selected flags. The caret becomes the first selected clip, or else
                    // the first bin clip. An empty bin only raises CaretClipChanged.
                    if (mBinClips != null && Initialized && !DesignMode && DisableNotifyCount == 0 && !Disposing)
                    {
                        OnBinClipsChanged(EventArgs.Empty);

                        UpdateSelectedClipsBySelectedProperty();

                        if (SelectedClips != null && SelectedClips.Count > 0)
                            CaretClip = SelectedClips[0];
                        else
                        {
                            if (BinClips.Count > 0)
                                CaretClip = BinClips[0];
                            else
                                OnCaretClipChanged(EventArgs.Empty);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs before the clip leaves the bin, while it can still be taken out of the selection
        /// with its Selected flag left unchanged.
        /// </summary>
        private void mBinClips_ItemRemoving(object sender, ContainerCollectionItemEventArgs<MediaClip> e)
        {
            if (Initialized)
                PerformBinClipRemoving(e.Item);
        }
        private void mBinClips_ItemRemoved(object sender, ContainerCollectionItemEventArgs<MediaClip> e)
        {
            if (Initialized)
            {
                PerformBinClipRemoved(e.Item);

                if (BinClipRemoved != null)
                    OnBinClipRemoved(new MediaClipEventArgs(e.Item));
            }
        }
        /// <summary>
        /// BinClipAdded is raised before PerformBinClipAdded installs the clip's handlers and
        /// updates the selection. Listeners therefore see the clip before it takes part in
        /// selection sync.
        /// </summary>
        private void mBinClips_ItemInserted(object sender, ContainerCollectionItemEventArgs<MediaClip> e)
        {
            if (Initialized)
            {
                if (BinClipAdded != null)
                    OnBinClipAdded(new MediaClipEventArgs(e.Item));

                PerformBinClipAdded(e.Item);
            }
        }
        /// <summary>
        /// Every structural bin change not made under DisableNotifyCount raises BinClipsChanged and
        /// increments TouchCount.
        /// </summary>
        private void mBinClips_Modifiled(object sender, EventArgs e)
        {
            if (Initialized)
                if (!DesignMode)
                {
                    if (DisableNotifyCount == 0)
                    {
                        OnBinClipsChanged(e);
                        Touch();
                    }
                }
        }
        /// <summary>
        /// Keeps SelectedClips in the same relative order as the bin after a reorder.
        /// </summary>
        private void mBinClips_Reordered(object sender, EventArgs e)
        {
            if (Initialized)
                if (!DesignMode)
                    if (DisableNotifyCount == 0)
                        CorrectSelectedClipOrder();
        }




        IMediaClipCollection mSelectedClips;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMediaClipCollection SelectedClips
        {
            get { return mSelectedClips; }
            // Moves the Modifiled, ItemInserted and ItemRemoved subscriptions to the new selection
            // collection. Outside initialization and teardown, it fills the new collection from
            // the bin clips' Selected flags.
            set
            {
                if (mSelectedClips != value)
                {
                    if (mSelectedClips != null)
                    {
                        mSelectedClips.Modifiled -= new EventHandler(mSelectedClips_Modifiled);
                        mSelectedClips.ItemInserted -= new ContainerCollectionItemHandler<MediaClip>(mSelectedClips_ItemInserted);
                        mSelectedClips.ItemRemoved -= new ContainerCollectionItemHandler<MediaClip>(mSelectedClips_ItemRemoved);
                    }
                    mSelectedClips = value;
                    if (mSelectedClips != null)
                    {
                        mSelectedClips.Modifiled += new EventHandler(mSelectedClips_Modifiled);
                        mSelectedClips.ItemInserted += new ContainerCollectionItemHandler<MediaClip>(mSelectedClips_ItemInserted);
                        mSelectedClips.ItemRemoved += new ContainerCollectionItemHandler<MediaClip>(mSelectedClips_ItemRemoved);
                    }
                    if (Initialized && !DesignMode && DisableNotifyCount == 0 && !Disposing)
                    {
                        UpdateSelectedClipsBySelectedProperty();
                    }
                }
            }
        }
        private void mSelectedClips_ItemRemoved(object sender, ContainerCollectionItemEventArgs<MediaClip> e)
        {
            if (Initialized)
                PerformSelectedClipRemoved(e.Item);
        }
        private void mSelectedClips_ItemInserted(object sender, ContainerCollectionItemEventArgs<MediaClip> e)
        {
            if (Initialized)
                PerformSelectedClipAdded(e.Item);
        }
        /// <summary>
        /// Only sets a flag. MedullaSingleton_Idle later calls OnSelectedClipsModified, so many
        /// changes within one message cycle produce a single notification.
        /// </summary>
        private void mSelectedClips_Modifiled(object sender, EventArgs e)
        {
            if (Initialized)
            {
                if (!DesignMode)
                {
                    if (DisableNotifyCount == 0)
                    {
                        NeedOnSelectedClipsModified = true;
                    }
                }
            }
        }
        /// <summary>
        /// Reorders the selection to bin order before announcing it, so listeners always see
        /// selected clips in bin order.
        /// </summary>
        private void OnSelectedClipsModified()
        {
            CorrectSelectedClipOrder();
            OnSelectedClipsChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Verweist auf dieselben Clip akt. Selektierung - bei 1 Element auf den Clip der CARET!!!
        /// </summary>
        IMediaClipCollection mBinCaretClips = null;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMediaClipCollection BinCaretClips
        {
            get { return mBinCaretClips; }
            // The counter is raised around the plain assignment, which itself triggers no handlers
            // in this class.
            set
            {
                if (mBinCaretClips != value)
                {
                    DisableNotifyCount++;
                    mBinCaretClips = value;
                    DisableNotifyCount--;
                }
            }
        }

        /// <summary>
        /// Read by SetMarkInOut. When false, mark changes are recorded for undo only when the
        /// caller passes force.
        /// </summary>
        [Category("Config"), DefaultValue(true)] 
        public bool Config_UndoRecord_MarkIO { get; set; }

        MediaClip mCaretClip = null;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MediaClip CaretClip
        {
            get { return mCaretClip; }
            // Keeps BinCaretClips in step. A null caret clears it. A caret not yet in it replaces
            // the whole content with that one clip, while a caret already in it, as part of a
            // multi-clip set, leaves it alone. Media is loaded and CaretClipChanged raised only
            // while notifications are enabled. Callers that change the caret under
            // DisableNotifyCount must call PerformUpdateCaretMedia themselves.
            set
            {
                if (mCaretClip != value)
                {
                    mCaretClip = value;
                    if (this.BinCaretClips != null)
                    {
                        if (value == null) this.BinCaretClips.Clear();
                        else if (!this.BinCaretClips.Contains(value)) this.BinCaretClips.Exchange(new MediaClip[] { value });
                    }
                    if (Initialized && DisableNotifyCount == 0)
                    {
                        PerformUpdateCaretMedia();
                        OnCaretClipChanged(EventArgs.Empty);
                    }
                }
            }
        }
        /// <summary>
        /// When false, AddMedia clears the bin first and InsertMediaRange calls ClearBin, so the
        /// bin holds at most the newly added clips.
        /// </summary>
        Boolean mMultiObjectsEnabled = true;
        [Category("Customize")]
        [Description("Mehrere Media-Objekte können verwaltet werden.")]
        [DefaultValue(typeof(Boolean), "true")]
        public Boolean MultiObjectsEnabled
        {
            get { return mMultiObjectsEnabled; }
            set { mMultiObjectsEnabled = value; }
        }

        /// <summary>
        /// Read by PerformUpdateCaretMedia. A selected caret clip whose status is not Ready after
        /// an open attempt has Selected set to false.
        /// </summary>
        Boolean mDeselectUnloadableMedia = true;
        [Category("Customize")]
        [Description("Nicht ladbare Medien werden deselektiert: Clip.Media = false")]
        [DefaultValue(typeof(Boolean), "true")]
        public Boolean DeselectUnloadableMedia
        {
            get { return mDeselectUnloadableMedia; }
            set { mDeselectUnloadableMedia = value; }
        }

        /// <summary>
        /// Used as the select argument by the overloads of AddMedia, AddMediaRange and
        /// InsertMediaRange that take no explicit selection flag.
        /// </summary>
        Boolean mSelectNewClipDefault = true;
        [Category("Customize")]
        [Description("Neue Clip beim Hinzufügen selektieren festlegen")]
        [DefaultValue(typeof(Boolean), "true")]
        public Boolean SelectNewClipDefault
        {
            get { return mSelectNewClipDefault; }
            set { mSelectNewClipDefault = value; }
        }

        /// <summary>
        /// When true, the first clip added to an empty-caret selection becomes the caret, via
        /// PerformSelectedClipAdded.
        /// </summary>
        Boolean mMultiSelectEnabled = false;
        [Category("Customize")]
        [Description("Festlegen, dass mehrere Clips ausgewählt sein können. Dadurch ändert sich das Verhalten.")]
        [DefaultValue(typeof(Boolean), "false")]
        public Boolean MultiSelectEnabled
        {
            get { return mMultiSelectEnabled; }
            set { mMultiSelectEnabled = value; }
        }

        /// <summary>
        /// When true, adding a file already in the bin creates a second clip with a unique output
        /// name, instead of reusing the existing clip.
        /// </summary>
        bool mAllowIdenticalFileNames = false;
        [Category("Customize")]
        [Description("Festlegen, dass mehrere gleiche Source-Filenames gelistet werden, indem der Output-Path angepasst wird.")]
        [DefaultValue(typeof(Boolean), "false")]
        public bool AllowIdenticalFileNames
        {
            get { return mAllowIdenticalFileNames; }
            set { mAllowIdenticalFileNames = value; }
        }

        /// <summary>
        /// When true, a cut range edit on the caret is applied to every other selected clip,
        /// keeping the same distances from media start and end.
        /// </summary>
        bool mEditTimeRangeForAllClips = false;
        [Category("Customize")]
        [Description("Trim-Range für alle selektieren Clips relativ zum Start/Ende editieren.")]
        [DefaultValue(typeof(Boolean), "false")]
        public bool EditTimeRangeForAllClips
        {
            get { return mEditTimeRangeForAllClips; }
            set { mEditTimeRangeForAllClips = value; }
        }

        /// <summary>
        /// Set only by DeserializeBinClips from the reader's metas, and true when the metas lack
        /// the flag. The setter is private.
        /// </summary>
        Boolean mExportMediaEnabled = true;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Boolean ExportMediaEnabled
        {
            get { return mExportMediaEnabled; }
            private set
            {
                if (mExportMediaEnabled != value)
                {
                    mExportMediaEnabled = value;
                }
            }
        }

        /// <summary>
        /// Increments raise TouchCountChanged. It is never reset here, so it only signals that
        /// something changed and carries no count of edits.
        /// </summary>
        Int32 mTouchCount = 0;
        public Int32 TouchCount
        {
            get { return mTouchCount; }
            private set
            {
                if (mTouchCount != value)
                {
                    mTouchCount = value;
                    OnTouchCountChanged(EventArgs.Empty);
                }
            }
        }

        public Boolean AreEventsDisabled { get { return DisableNotifyCount != 0; } }

        /// <summary>
        /// Null when no ProjectManager is linked.
        /// </summary>
        private IProject CurrentProject
        {
            get
            {
                if (ProjectManager != null) return ProjectManager.CurrentProject;
                return null;
            }
        }
        /// <summary>
        /// Null when there is no project, or when the project offers no IProjectExtensionUnits.
        /// Serialization then falls back to the Serialize and Deserialize events.
        /// </summary>
        private IProjectExtensionUnits CurrentUnits
        {
            get
            {
                IProject cp = CurrentProject;
                if (cp != null)
                {
                    return (IProjectExtensionUnits)cp.GetObject(typeof(IProjectExtensionUnits));
                }
                return null;
            }
        }
        #endregion
        #region - Constructor -

        /// <summary>
        /// Konstruktor. 
        /// </summary>
        public MediaBinComponent() : base()
        {
            // Defaults runs here, before any Site is assigned, so DesignMode is false and the
            // collections' change events fire at once.
            InitializeComponent();
            PrvInit();
        }
        /// <summary>
        /// Konstruktor. 
        /// </summary>
        /// <param name="container"></param>
        public MediaBinComponent(IContainer container)
        {
            // The container is dereferenced directly, so a null container throws before anything
            // else is set up.
            container.Add(this);
            InitializeComponent();
            PrvInit();
        }
        /// <summary>
        /// Initialisiert die Klasseninstanz.
        /// </summary>
        private void PrvInit()
        {
            this.Config_UndoRecord_MarkIO = true;
            this.Defaults();
        }
        /// <summary>
        /// Freigabe.
        /// </summary>
        private void PrvDispose()
        {
            // Event lists are cleared before the properties are reset to null, so the teardown
            // assignments reach no outside listener. BinCaretClips is dropped before CaretClip, so
            // the caret setter does not clear that collection.
            this.Disposing = true;

            this.BinClipsChanged = null;
            this.BinCaretClips = null;
            this.SelectedClipsChanged = null;
            this.CaretClipChanged = null;
            this.ClipPropertyChanged = null;
            this.BinClipAdded = null;
            this.BinClipRemoved = null;
            this.CaretMediaPropertyChanged = null;
            this.CaretMediaServiceChanged = null;
            this.TouchCountChanged = null;
            this.SerializeMediaClip = null;
            this.DeserializeMediaClip = null;
            this.CaretClip = null;
            this.BinClips = null;
            this.SelectedClips = null;
            this.CaretMediaService = null;
            this.ProjectManager = null;
            this.UndoService = null;

        }
        #endregion
        #region - IDisposable, ISupportInitialize -

        /// <summary>
        /// The Idle event is static, so the subscription would keep this component reachable and
        /// keep calling into it. It is removed before teardown.
        /// </summary>
        public void ObjectDispose()
        {
            MedullaSingletonComponentClr.Idle -= new EventHandler(MedullaSingleton_Idle);
            this.PrvDispose();
        }
        /// <summary>
        /// Interface-ISupportInitialize.
        /// </summary>
        public void BeginInit()
        {
            this.Initialized = false;
        }
        /// <summary>
        /// Interface-ISupportInitialize.
        /// </summary>
        public void EndInit()
        {
            // The idle hook is installed only at runtime outside the designer. Without it, the
            // deferred selection notification is never delivered.
            this.Initialized = true;
            if (!DesignMode)
                if (!Medulla.IsInDesigner)
                    MedullaSingletonComponentClr.Idle += new EventHandler(MedullaSingleton_Idle);
        }

        /// <summary>
        /// Delivers a pending selection change only once notifications are enabled again, which
        /// delays it past any batch still in progress.
        /// </summary>
        private void MedullaSingleton_Idle(object sender, EventArgs e)
        {
            if (this.DisableNotifyCount == 0)
            {
                if (this.NeedOnSelectedClipsModified)
                {
                    this.NeedOnSelectedClipsModified = false;
                    this.OnSelectedClipsModified();
                }
            }
        }

        #endregion
        #region - Install Bin Clip -

        /// <summary>
        /// Must stay the exact mirror of UninstallBinClipHandler. Removal works because a new
        /// delegate with the same target and method compares equal, so any handler added here and
        /// not removed there would keep calling into this component for a clip that has left the
        /// bin.
        /// </summary>
        private void InstallBinClipHandler(MediaClip clip)
        {
            clip.SelectedChanged += new EventHandler(BinClip_SelectedChanged);
            clip.FileNameChanged += new EventHandler(BinClip_FileNameChanged);
            clip.TimeRangeChanged += new EventHandler(BinClip_TimeRangeChanged);
            clip.MarkRangeChanged += new EventHandler(BinClip_MarkRangeChanged);
            clip.OffsetTimeCodeChanged += new EventHandler(BinClip_OffsetTimeCodeChanged);
            clip.MediaOrStreamChanged += new EventHandler(BinClip_MediaOrStreamChanged);
            clip.StatusChanged += new EventHandler(BinClip_StatusChanged);
            clip.TouchCountChanged += new EventHandler(BinClip_TouchCountChanged);
            clip.CryptChanged += new EventHandler(BinClip_CryptChanged);
            clip.PropertiesChanged += new EventHandler(BinClip_PropertiesChanged);
            clip.TimeSlices.Modifiled += new EventHandler(BinClipTimeSlices_Modifiled);
            clip.PartsChanged += new EventHandler(BinClip_PartsChanged);
        }
        /// <summary>
        /// Entfernt die Events von einem Clip.
        /// </summary>
        /// <param name="clip">Der freizugebende Clip</param>
        private void UninstallBinClipHandler(MediaClip clip)
        {
            clip.SelectedChanged -= new EventHandler(BinClip_SelectedChanged);
            clip.FileNameChanged -= new EventHandler(BinClip_FileNameChanged);
            clip.TimeRangeChanged -= new EventHandler(BinClip_TimeRangeChanged);
            clip.MarkRangeChanged -= new EventHandler(BinClip_MarkRangeChanged);
            clip.OffsetTimeCodeChanged -= new EventHandler(BinClip_OffsetTimeCodeChanged);
            clip.MediaOrStreamChanged -= new EventHandler(BinClip_MediaOrStreamChanged);
            clip.StatusChanged -= new EventHandler(BinClip_StatusChanged);
            clip.TouchCountChanged -= new EventHandler(BinClip_TouchCountChanged);
            clip.CryptChanged -= new EventHandler(BinClip_CryptChanged);
            clip.PropertiesChanged -= new EventHandler(BinClip_PropertiesChanged);
            clip.TimeSlices.Modifiled -= new EventHandler(BinClipTimeSlices_Modifiled);
            clip.PartsChanged -= new EventHandler(BinClip_PartsChanged);
        }
        /// <summary>
        /// Raises the suppress counters of both collections. It must be paired with
        /// EnableModifyEvents, and callers raise OnModifiled themselves afterwards.
        /// </summary>
        private void DisableModifyEvents()
        {
            BinClips.DisableModifyEventCount++;
            SelectedClips.DisableModifyEventCount++;
        }
        private void EnableModifyEvents()
        {
            BinClips.DisableModifyEventCount--;
            SelectedClips.DisableModifyEventCount--;
        }
        #endregion
        #region - Install BinClip Handler -

        /// <summary>
        /// Not gated by DisableNotifyCount: the Selected flag always drives SelectedClips. Adding
        /// or removing here calls PerformSelectedClipAdded or PerformSelectedClipRemoved, which
        /// find the flag already matching and change nothing, so the two never loop.
        /// </summary>
        private void BinClip_SelectedChanged(object sender, EventArgs e)
        {
            if (Initialized)
            {
                MediaClip clip = (MediaClip)sender;
                if (this.SelectedClips != null)
                {
                    Boolean flag = this.SelectedClips.Contains(clip);
                    if (clip.Selected && !flag) this.SelectedClips.Add(clip);
                    else if (!clip.Selected && flag) this.SelectedClips.Remove(clip);
                }
            }
        }
        private void BinClip_MediaOrStreamChanged(object sender, EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0)
            {
                OnClipPropertyChanged((MediaClip)sender, ClipProperty_MediaOrStream);
            }
        }
        private void BinClip_PropertiesChanged(object sender, EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0)
            {
                OnClipPropertyChanged((MediaClip)sender, ClipProperty_Properties);
            }
        }
        private void BinClip_TimeRangeChanged(object sender, EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0)
            {
                OnClipPropertyChanged((MediaClip)sender, ClipProperty_TimeRange);
            }
        }
        private void BinClip_MarkRangeChanged(object sender, EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0)
            {
                OnClipPropertyChanged((MediaClip)sender, ClipProperty_MarkRange);
            }
        }
        /// <summary>
        /// Offset, file name and encryption changes reload the caret media before the property
        /// event, because each of them can affect how the caret clip is opened.
        /// </summary>
        private void BinClip_OffsetTimeCodeChanged(object sender, EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0)
            {
                MediaClip clip = (MediaClip)sender;
                this.PerformUpdateCaretMedia();
                OnClipPropertyChanged(clip, ClipProperty_OffsetTimeCode);
            }
        }
        private void BinClip_FileNameChanged(object sender, EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0)
            {
                this.PerformUpdateCaretMedia();
                OnClipPropertyChanged((MediaClip)sender, ClipProperty_FileName);
            }
        }
        /// <summary>
        /// Reported under the FileName property name, so listeners treat it like a file name
        /// change.
        /// </summary>
        private void BinClip_CryptChanged(object sender, EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0)
            {
                this.PerformUpdateCaretMedia();
                OnClipPropertyChanged((MediaClip)sender, ClipProperty_FileName);
            }
        }
        private void BinClip_StatusChanged(object sender, EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0)
            {
                OnClipPropertyChanged((MediaClip)sender, ClipProperty_Status);
            }
        }
        /// <summary>
        /// Forwards a clip's own touch counter increase to the bin counter, without raising a clip
        /// property event.
        /// </summary>
        private void BinClip_TouchCountChanged(object sender, EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0)
            {
                Touch();
            }
        }
        /// <summary>
        /// The sender is the slice collection, not the clip, so the owning clip is found by a
        /// linear search of the bin. Slice events from collections that no bin clip owns are
        /// dropped.
        /// </summary>
        private void BinClipTimeSlices_Modifiled(object sender, EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0)
            {
                MediaClip clip = null;
                foreach (MediaClip mc in BinClips)
                {
                    if (mc.TimeSlices==sender)
                    {
                        clip = mc;
                        break;
                    }
                }
                if (clip != null) OnClipPropertyChanged((MediaClip)clip, ClipProperty_TimeSlices);
            }
        }
        private void BinClip_PartsChanged(object sender, EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0)
            {
                OnClipPropertyChanged((MediaClip)sender, ClipProperty_MediaClipPart);
            }
        }
        #endregion
        #region - Property Names Public -

        /// <summary>
        /// Names passed in MediaClipEventArgs, so that ClipPropertyChanged listeners can tell which
        /// kind of change occurred.
        /// </summary>
        public static readonly String ClipProperty_MediaOrStream = "MediaOrStream";
        public static readonly String ClipProperty_Properties = "Properties";
        public static readonly String ClipProperty_TimeRange = "TimeRange";
        public static readonly String ClipProperty_MarkRange = "MarkRange";
        public static readonly String ClipProperty_OffsetTimeCode = "OffsetTimeCode";
        public static readonly String ClipProperty_FileName = "FileName";
        public static readonly String ClipProperty_Status = "Status";
        public static readonly String ClipProperty_TimeSlices = "TimeSlices";
        public static readonly String ClipProperty_MediaClipPart = "MediaClipPart";
        public static readonly String ClipProperty_SelectedSlice = "SelectedSlice";
        #endregion

        #region - Selected Clips Property Management -

        /// <summary>
        /// Rebuilds SelectedClips in bin order from the clips' Selected flags, in a single
        /// Exchange. With no bin, the selection is simply cleared.
        /// </summary>
        private void UpdateSelectedClipsBySelectedProperty()
        {
            if (SelectedClips != null)
            {
                if (BinClips == null) SelectedClips.Clear();
                else
                {
                    List<MediaClip> SClips = new List<MediaClip>();
                    BinClips.ForEach((MediaClip clip) =>
                        {
                            if (clip.Selected) SClips.Add(clip);
                            return;
                        });
                    SelectedClips.Exchange(SClips);
                }
            }
        }
        /// <summary>
        /// Takes a removed clip out of the selection while both counters are raised. Its Selected
        /// flag stays as it was, and no events fire during removal. Afterwards, if the clip was
        /// selected, one SelectedClipsChanged is raised, but only when no outer batch holds
        /// DisableNotifyCount.
        /// </summary>
        private void PerformBinClipRemoving(MediaClip clip)
        {
            DisableNotifyCount++;
            DisableNotifyCount_SelectedClipProperty++;

            if (SelectedClips != null)
            {
                if (clip.Selected)
                {
                    SelectedClips.Remove(clip);
                }
            }
            DisableNotifyCount_SelectedClipProperty--;
            DisableNotifyCount--;
            if (clip.Selected)
            {
                if (Initialized && !DesignMode && DisableNotifyCount == 0)
                    OnSelectedClipsChanged(EventArgs.Empty);
            }
        }
        /// <summary>
        /// Routes through the CaretClip setter, so removing the caret clip closes its media when
        /// notifications are enabled.
        /// </summary>
        private void PerformBinClipRemoved(MediaClip clip)
        {
            UninstallBinClipHandler(clip);
            if (clip == CaretClip) CaretClip = null;
        }
        /// <summary>
        /// A clip that arrives already flagged as selected joins the selection. Its handlers are
        /// installed afterwards, so the Add does not echo back through BinClip_SelectedChanged.
        /// </summary>
        private void PerformBinClipAdded(MediaClip clip)
        {
            if (SelectedClips != null)
            {
                if (clip.Selected)
                {
                    SelectedClips.Add(clip);
                }
            }
            InstallBinClipHandler(clip);
        }
        /// <summary>
        /// Clears the clip's flag when it is removed from the selection directly, unless a bin
        /// removal or ClearBin is in progress.
        /// </summary>
        private void PerformSelectedClipRemoved(MediaClip clip)
        {
            if (DisableNotifyCount_SelectedClipProperty == 0)
            {
                if (clip.Selected)
                {
                    clip.Selected = false;
                }
            }
        }
        /// <summary>
        /// Keeps the flag true for any clip added to the selection.
        /// </summary>
        private void PerformSelectedClipAdded(MediaClip clip)
        {
            if (!clip.Selected)
            {
                clip.Selected = true;
            }
            if (MultiSelectEnabled)
            {
                if (CaretClip == null) CaretClip = clip;
            }
        }
        #endregion
        #region - Further Implementataion -


        /// <summary>
        /// Holt die Eigenschaften von einem Clip.
        /// </summary>
        /// <param name="clip">Ein Clip</param>
        /// <param name="force">Vorhandene Eigenschaften ignorieren.</param>
        /// <returns>false, wenn die Eigeschaften aus irgendeinem Grund nicht besorgt werden können.</returns>
        public static Boolean PerformUpdateClipStreamInfo(MediaClip clip, Boolean force = false)
        {
            // The non-short-circuit OR evaluates both operands. Example: a clip that already has a
            // video stream returns true at once unless force is set. A clip without one is opened
            // through PerformUpdateClipStreamInfos.
            if (!clip.HasVideoStream | force) return PerformUpdateClipStreamInfos(new MediaClip[] { clip }, null, null);
            return clip.HasVideoStream;
        }
        /// <summary>
        /// Holt die Eigenschaften mehrerer Clips. 
        /// </summary>
        /// <param name="clips">Die Clips</param>
        /// <param name="statusControl">Fortschritt-Anzeige.</param>
        /// <param name="mediaFilter">Filter welche Medien geöffnet werden sollen.</param>
        /// <returns>false, wenn die Eigenschaften eines Clips aus irgendeinem Grund nicht besorgt werden können.</returns>
        public static Boolean PerformUpdateClipStreamInfos(ICollection<MediaClip> clips, Control statusControl, Predicate<MediaClip> mediaFilter = null)
        {
            // displayTime starts one unit in the past, so the first clip's progress shows at once.
            // Later updates appear at most once per 0.5 units of Performence.PerformanceTime.
            Boolean rv = true;
            double displayTime = Performence.PerformanceTime() - 1.0;
            if (clips != null)
            if (clips.Count > 0)
            {
                // A temporary media service opens each clip that has no video stream, copies the
                // file, video and audio infos into it, and closes the media. Failures and
                // exceptions set the result to false, and the loop continues. Clips excluded by
                // the filter, or that already have a stream, leave the result unchanged. The
                // status text is restored only if the loop changed it.
                using (MediaServiceComponent ms = new MediaServiceComponent())
                {
                    Int32 i = 0;
                    String oldStatus = statusControl != null ? statusControl.Text : null;
                    Boolean statusModified = false;
                    foreach (MediaClip clip in clips)
                    {
                        i++;
                        if (mediaFilter == null || mediaFilter(clip))
                        {
                            if (!clip.HasVideoStream)
                            {
                                try
                                {
                                    if (ms.CanOpenPathExistsCheck(clip) && ms.OpenFromFileName(clip) == MediaClip.StatusType.Ready && ms.Media != null)
                                    {
                                        clip.SetMediaInfos(ms.Media.MediaFileInf, ms.Media.VideoStreamInf, ms.Media.AudioStreamInf);
                                        ms.Media.Close();
                                    }
                                    if (!clip.HasVideoStream) rv = false;
                                    if (statusControl != null)
                                    {
                                        double perfNow = Performence.PerformanceTime();
                                        if (perfNow - displayTime > 0.5)
                                        {
                                            statusControl.Text = String.Format("{0} / {1} ...", i, clips.Count);
                                            displayTime = perfNow;
                                            statusModified = true;
                                        }
                                    }
                                }
                                catch (Exception) { rv = false; }
                            }
                        }
                    }
                    if (statusControl != null & statusModified) statusControl.Text = oldStatus;
                }
            }
            return rv;
        }

        /// <summary>
        /// With no caret, the service is closed. Otherwise a clip not already loaded is opened. A
        /// missing path marks the clip Offline and clears MediaID, so the memento push checks no
        /// longer match it. If the property component is online, the clip's infos, slice level and
        /// time codes are pushed into it, and it moves to the inner cut range. Both stages run
        /// under DisableNotifyCount so that range events from the component do not write back.
        /// </summary>
        public void PerformUpdateCaretMedia()
        {            
            if (CaretClip == null)
            {
                if (CaretMediaService != null) CaretMediaService.Close();
                return;
            }
            else
            {
                if (CaretMediaService != null)
                {
                    if (!CaretMediaService.IsClipLoaded(CaretClip))
                    {
                        if (!CaretMediaService.CanOpenPathExistsCheck(CaretClip))
                        {
                            Medulla.VerboseWriteLine("File/Dir not exist: " + CaretClip.FileName);
                            CaretClip.Status = MediaClip.StatusType.Offline;
                            CaretMediaService.SetError_MediaOffline(CaretClip.FileName);
                            CaretMediaService.MediaID = Guid.Empty;
                        }
                        else
                        {
                            // The status is preset to Error, so an exception inside
                            // OpenFromFileName still leaves the clip marked as failed. The finally
                            // block then deselects it if DeserializeUnloadableMedia applies.
                            MediaClip.StatusType newStatus = MediaClip.StatusType.Error;
                            if (CaretClip.Status == MediaClip.StatusType.Unknown) CaretClip.Status = MediaClip.StatusType.Pending;
                            try
                            {
                                DisableNotifyCount++;
                                newStatus = CaretMediaService.OpenFromFileName(CaretClip);
                                if (newStatus == MediaClip.StatusType.Ready)
                                    if (UndoService != null)
                                        if (CaretMediaService.Media != null)
                                            AddMediaToUndoProtocol(CaretMediaService.Media, CaretClip);
                            }
                            finally
                            {
                                DisableNotifyCount--;
                                CaretClip.Status = newStatus;
                                if (DeselectUnloadableMedia)
                                    if (CaretClip.Selected)
                                        if (CaretClip.Status != MediaClip.StatusType.Ready)
                                            CaretClip.Selected = false;
                            }
                        }
                    }
                }
            }
            // This stage runs even when no media service is linked, as long as the property
            // component reports Online.
            if (CaretMediaProperty != null)
            if (CaretMediaProperty.Online)
            {
                Boolean infosModified = false;
                try
                {
                    DisableNotifyCount++;
                    infosModified = CaretClip.SetMediaInfos_DontRiseEvent(CaretMediaProperty.MediaFileInf, CaretMediaProperty.VideoStreamInf, CaretMediaProperty.AudioStreamInf);

                    // TimeLevel(0) is the default slice level. It is replaced by the range of the
                    // selected slice only when that slice exists and is not a folder.
                    MediaPropertyComponent.TimeLevel newlevel = new MediaPropertyComponent.TimeLevel(0);
                    if (CaretClip.SelectedSlice != Guid.Empty)
                    {
                        MediaTimeSlice mts = CaretClip.TimeSlices.FindByID(CaretClip.SelectedSlice);
                        if (mts != null)
                        {
                            if (!mts.IsFolder)
                            {
                                newlevel = CaretMediaProperty.SliceLevel;
                                newlevel.MarkRange = mts.MarkTimeRange;
                                newlevel.CutRange = mts.SliceTimeRange;
                            }
                        }
                    }
                    CaretMediaProperty.SliceLevel = newlevel;
                    CaretMediaProperty.CompactSetup(CaretClip.MediaFileInf, CaretClip.VideoStreamInf, CaretClip.AudioStreamInf, CaretClip.OffsetTimeCode, CaretClip.CutInTimeCode, CaretClip.CutOutTimeCode, CaretClip.MarkInTimeCode, CaretClip.MarkOutTimeCode);
                    CaretMediaProperty.GotoInnerCutRange();
                }
                finally
                {
                    DisableNotifyCount--;
                }
                // SetMediaInfos_DontRiseEvent raised no event, so a change to the clip's infos is
                // reported here, after the counter has dropped back.
                if (infosModified)
                    BinClip_MediaOrStreamChanged(CaretClip, EventArgs.Empty);
            }
        }

        #endregion
        #region - Add/Remove -

        /// <summary>
        /// Fügt eine neue Source zur BinClips-Collection hinzu.
        /// </summary>
        /// <param name="fileName">Ein Source Dateiname</param>
        /// <param name="select">Neuen Clip selektieren.</param>
        /// <param name="setCaret">Neue Caret setzen.</param>
        /// <param name="cutInTC">Clip-Cut-In</param>
        /// <param name="cutOutTC">Clip-Cut-Out</param>
        /// <param name="binModified">Bin modified flag (String)</param>
        /// <param name="selectedModified">SelectedClips modified flag (String)</param>
        /// <param name="caretModified">CaretClip modified flag (String)</param>
        /// <returns>false wenn Fehler</returns>
        private MediaClip PrivateAddMedia(Dictionary<String, MediaClip> pathMap, Int32 insertIndex, String fileName, Boolean select, Boolean setCaret, TimeCode cutInTC, TimeCode cutOutTC, ref Boolean binModified, ref Boolean selectedModified, ref Boolean caretModified)
        {
            // An existing clip is found by path, from pathMap during a batch or by searching the
            // bin. With AllowIdenticalFileNames, a match becomes a new clip with a unique output
            // name. Otherwise the match is reused and only its selection and caret are updated.
            // The ref flags are only ever set to true, so during a batch they accumulate over all
            // files. Undo is recorded only for new clips, and only when DisableUndoUsingCount is
            // zero.
            MediaClip clip = null;
            MediaClip oldCaretClip = CaretClip;
            String forcedOutputFileName = null;
            {
                if (pathMap == null)
                    clip = BinClips.FindByFileName(fileName);
                else if (pathMap.ContainsKey(fileName))
                    clip = pathMap[fileName];

                if (clip != null)
                {
                    if (AllowIdenticalFileNames)
                    {
                        forcedOutputFileName = MediaClipCollection.FindUniqueOutputFileName(this.BinClips, fileName);
                        clip = null;
                    }
                }

                Boolean added = false;
                Boolean undoWrapped = false;
                Boolean index_inserted = false;
                try
                {
                    if (clip == null)
                    {
                        clip = new MediaClip(fileName, forcedOutputFileName);
                        clip.Selected = select;
                        if (cutInTC != TimeCode.Disabled) clip.CutInTimeCode = cutInTC;
                        if (cutOutTC != TimeCode.Disabled) clip.CutOutTimeCode = cutOutTC;
                        // A negative or past-the-end index appends the clip.
                        if (insertIndex < 0 || insertIndex >= BinClips.Count)
                            BinClips.Add(clip); else
                        {
                            BinClips.Insert(insertIndex, clip);
                            index_inserted = true;
                        }
                        clip.Selected = select;
                        binModified = true;
                        // Registering the new clip lets a later duplicate name in the same batch
                        // find it without searching the bin.
                        if (pathMap != null) 
                            pathMap[fileName] = clip;
                        if (select) selectedModified = true;
                        if (UndoService != null)
                        if (DisableUndoUsingCount == 0)
                        {
                            UndoService.BeginSection("Add Media");
                            undoWrapped = true;
                            // The undo text depends on whether the service already knows this
                            // file: it reads "import" when a history exists and "add" otherwise.
                            Boolean hadHistory = UndoService.HasMediaHistory(clip.FileName);
                            UndoService.AddTextCmd(hadHistory ? MediaParam.UndoText_ImportMedia : MediaParam.UndoText_AddMedia, Path.GetFileName(clip.OutputFileName));
                            UndoService.AddMementoWrapper(new UndoMementoClip(this, clip, UndoCmd.AddClip));
                            if (index_inserted)
                                UndoService.AddMementoWrapper(new UndoMementoClip(this, BinClips, UndoCmd.ClipOrder));
                            if (setCaret) 
                                UndoService.AddMementoWrapper(new UndoMementoClip(this, UndoCmd.CaretClip));
                            added = true;
                            if (hadHistory)
                                UndoService.AddMediaHistory(clip.FileName);

                        }
                    }
                    else
                    {
                        // A reused clip that has already failed to load, meaning its status is
                        // neither Ready nor Unknown, is never selected.
                        if (clip.Status != MediaClip.StatusType.Ready)
                            if (clip.Status != MediaClip.StatusType.Unknown)
                                select = false;
                        if (clip.Selected != select) selectedModified = true;
                        clip.Selected = select;
                    }
                    if (setCaret)
                    {
                        if (oldCaretClip != clip) caretModified = true;
                        CaretClip = clip;
                    }
                    // Only when the caret actually moved to a selected clip does the time cursor
                    // jump to that clip's cut-in.
                    if (caretModified)
                        if (setCaret)
                            if (select)
                                if (CaretMediaProperty != null) 
                                    if (CaretClip != null) 
                                        CaretMediaProperty.SetMediaTimeCode(CaretClip.CutInTimeCode, true, true);
                }
                finally
                {
                    if (UndoService != null)
                    if (undoWrapped)
                    {
                        if (added)
                            UndoService.CommitSection();
                        else UndoService.DiscardSection();
                    }
                }
            }
            return clip;
        }
        /// <summary>
        /// Records the stream description as an undo comment only on the first successful open,
        /// while the clip has no MediaFileInf yet. Any exception is logged and swallowed, so a
        /// failing comment never breaks media loading.
        /// </summary>
        private void AddMediaToUndoProtocol(ISuperMedia media, MediaClip clip)
        {
            try
            {
                if (clip.MediaFileInf == null)
                {
                    StringBuilder sb = new StringBuilder();
                    MediaPropertyComponent.TextAppendMediaFileInfo(sb, media.MediaFileInf);
                    MediaPropertyComponent.TextAppendVideoStreamInfo(sb, media.VideoStreamInf);
                    MediaPropertyComponent.TextAppendAudioStreamInfo(sb, media.AudioStreamInf);
                    UndoService.AddCommentCmd(Medulla.UndoText_Comment, sb.ToString());
                }
            }
            catch (Exception ex) { Medulla.DebugException(ex); }
        }
        /// <summary>
        /// Entfernt einen Clip
        /// </summary>
        private void PrivateRemMedia(MediaClip clip)
        {
            // The order and caret mementos are captured before the removal and the RemClip memento
            // after it. If Remove throws, the flag stays false and the section is discarded.
            // ClearBin and RemoveMediaRange call this once per clip, so each clip gets its own
            // undo section.
            Boolean undoWrapped = false;
            if (UndoService != null) UndoService.BeginSection("Remove Media");
            try
            {
                if (UndoService != null)
                {
                    UndoService.AddTextCmd(MediaParam.UndoText_RemMedia, clip.OutputFileName);
                    UndoService.AddMementoWrapper(new UndoMementoClip(this, BinClips, UndoCmd.ClipOrder));
                    UndoService.AddMementoWrapper(new UndoMementoClip(this, UndoCmd.CaretClip));
                }

                BinClips.Remove(clip);

                if (UndoService != null)
                {
                    UndoService.AddMementoWrapper(new UndoMementoClip(this, clip, UndoCmd.RemClip));
                    undoWrapped = true;
                }
            }
            finally
            {
                if (UndoService != null)
                {
                    if (undoWrapped) UndoService.CommitSection();
                    else UndoService.DiscardSection();
                }
            }
        }
        /// <summary>
        /// Reordnet eine Collection.
        /// </summary>
        /// <param name="clips">Eine Clip-Collection, die im Bin vorhanden ist.</param>
        private void CorrectClipOrder(IMediaClipCollection clips)
        {
            // Example: bin [A,B,C] and clips [C,A] give bin indexes 2 and 0, which the sorted list
            // turns into [A,C]. A clip not in the bin throws. A GID that appears twice, in the bin
            // or in clips, throws from the dictionary or the sorted list Add. Passing BinClips
            // itself changes nothing.
            if (clips == null) throw new NullReferenceException("clips");
            if (BinClips == null) throw new NullReferenceException("BinClips");
            if (clips != BinClips)
            {
                Dictionary<Guid, int> allGidIndex = new Dictionary<Guid, int>();
                {
                    int i = 0;
                    foreach (MediaClip clip in BinClips)
                    {
                        allGidIndex.Add(clip.GID, i);
                        i++;
                    }
                }
                SortedList<int, MediaClip> clipslist = new SortedList<int, MediaClip>();
                {
                    int i = 0;
                    foreach (MediaClip clip in clips)
                    {
                        Int32 index;
                        if (allGidIndex.TryGetValue(clip.GID, out index)) clipslist.Add(index, clip);
                        else throw new Exception("clip not member of BinClips");
                        i++;
                    }
                    clips.OrderedExchange(clipslist.Values);
                }
            }
        }
        #endregion
        #region - Internal Serializer -

        /// <summary>
        /// ruft die Zusatzinformationen des MediaClip ab.
        /// </summary>
        /// <param name="e"></param>
        private void InternalSerializeMediaClip(SerializeMediaClipEventArgs e)
        {
            // With project units, the unit stored for the clip's GID is saved under ValueKey_Data.
            // A clip that has no unit adds nothing, and the event is not raised. Only a project
            // without units falls back to SerializeMediaClip.
            IProjectExtensionUnits units = CurrentUnits;
            if (units != null)
            {
                Object unit = units.GetUnit(e.Clip.GID, false);
                if (unit != null)
                {
                    ComObject comUnit = ComObject.FromIValue(unit);
                    comUnit = MedullaSerialization.AutoSaveObject(comUnit);
                    e.Values.SetValue(Medulla.ValueKey_Data, comUnit);
                }
            }
            else OnSerializeMediaClip(e);
        }
        /// <summary>
        /// Schreibt die Zusatzinformationen des MediaClip.
        /// </summary>
        /// <param name="e"></param>
        private void InternalDeserializeMediaClip(SerializeMediaClipEventArgs e)
        {
            // Stores the loaded data under the target clip's GID. This is how a duplicate or
            // pasted clip receives a copy of the source clip's unit.
            IProjectExtensionUnits units = CurrentUnits;
            if (units != null)
            {
                if (e.Values.Contains(Medulla.ValueKey_Data, Guid.Empty))
                {
                    ComObject ov = e.Values.GetValue(Medulla.ValueKey_Data);
                    ov = MedullaSerialization.AutoLoadObject(ov);
                    units.SetUnit(e.Clip.GID, ov);
                }
            }
            else OnDeserializeMediaClip(e);
        }
        /// <summary>
        /// Per-item modify events are suppressed during loading. One Modifiled is raised on each
        /// collection after a successful load. If loading throws, the counters are still restored,
        /// but no Modifiled is raised.
        /// </summary>
        public void InternalDeserializeClips(MedullaSerialization sr, ImportMediaClipCollectionInfo inf)
        {
            try
            {
                this.DisableModifyEvents();
                this.BinClips.DeserializeValue(sr, inf);
            }
            finally
            {
                this.EnableModifyEvents();
            }
            this.BinClips.OnModifiled(EventArgs.Empty);
            this.SelectedClips.OnModifiled(EventArgs.Empty);
        }
        private void InternalDeserializeClips(ValueSet vs, ImportMediaClipCollectionInfo inf)
        {
            try
            {
                this.DisableModifyEvents();
                this.BinClips.DeserializeCollection(vs, inf);
            }
            finally
            {
                this.EnableModifyEvents();
            }
            this.BinClips.OnModifiled(EventArgs.Empty);
            this.SelectedClips.OnModifiled(EventArgs.Empty);
        }
        #endregion
        #region - Serialize Helper -

        /// <summary>
        /// One ValueSet carries the data. It is serialized from the source clip, then the same args
        /// are pointed at the target clip and deserialized, so the extra data ends up under the
        /// target's GID.
        /// </summary>
        private void CopyExternalClipDataBySerializer(MediaClip fromClip, MediaClip toClip, Boolean moveExtraData)
        {
            SerializeMediaClipEventArgs e = new SerializeMediaClipEventArgs();
            using (ValueSet vs = fromClip.CreateAsValueSet(null))
            {
                e.Clip = fromClip;
                e.Values = vs;
                InternalSerializeMediaClip(e);

                e.Clip = toClip;
                InternalDeserializeMediaClip(e);
            }
        }
        /// <summary>
        /// Writes only into a selected slice that exists and is not a folder. With no slice
        /// selected, nothing happens.
        /// </summary>
        private void CopyMarkTimeRangeToSlice()
        {
            if (CaretMediaProperty != null)
            if (CaretClip != null)
            if (CaretClip.SelectedSlice != Guid.Empty)
            {
                MediaTimeSlice mts = CaretClip.TimeSlices.FindByID(CaretClip.SelectedSlice);
                if (mts != null)
                {
                    if (!mts.IsFolder)
                    {
                        MediaPropertyComponent.TimeLevel level = CaretMediaProperty.SliceLevel;
                        CaretClip.TimeSlices.SetMarkTimeRange(CaretClip.SelectedSlice, level.MarkRange);
                    }
                }
            }
        }
        /// <summary>
        /// Cut counterpart of the mark copy: the selected non-folder slice gets the property
        /// component's slice cut range.
        /// </summary>
        private void CopyCutTimeRangeToSlice()
        {
            if (CaretMediaProperty != null)
            if (CaretClip != null)
            if (CaretClip.SelectedSlice != Guid.Empty)
            {
                MediaTimeSlice mts = CaretClip.TimeSlices.FindByID(CaretClip.SelectedSlice);
                if (mts != null)
                {
                    if (!mts.IsFolder)
                    {
                        MediaPropertyComponent.TimeLevel level = CaretMediaProperty.SliceLevel;
                        CaretClip.TimeSlices.SetSliceTimeRange(CaretClip.SelectedSlice, level.CutRange);
                    }
                }
            }
        }
        #endregion
        #region - ID-Collection Helper -

        /// <summary>
        /// extracts the GUIDs of all clips of the collection in their current order
        /// </summary>
        /// <param name="clips">The clip collection</param>
        /// <returns>The clip IDs in order</returns>
        private static Guid[] GetClipOrderIds(IMediaClipCollection clips)
        {
            // Snapshot used by the ClipOrder memento. It holds GIDs, not clip references, and is
            // matched again by FindByGID.
            Guid[] ids = new Guid[clips.Count];
            for (int i = 0; i < ids.Length; i++)
            {
                ids[i] = clips[i].GID;
            }
            return ids;
        }
        /// <summary>
        /// restores the order of the clip collection according to the given IDs
        /// </summary>
        /// <param name="clips">The clip collection</param>
        /// <param name="ids">The clip IDs in order</param>
        private static void ApplyClipOrderIDs(IMediaClipCollection clips, Guid[] ids)
        {
            // Throws when the count differs or a GID is unknown. The collection is reordered in
            // one OrderedExchange call.
            if (clips.Count != ids.Length) throw new Exception(String.Format("clips.Count != ids.Length : {0} != {1} ", clips.Count, ids.Length));
            List<MediaClip> list = new List<MediaClip>();
            foreach (Guid gid in ids)
            {
                MediaClip clip = clips.FindByGID(gid);
                if (clip == null) throw new Exception("unk. ID");
                list.Add(clip);
            }
            clips.OrderedExchange(list);
        }
        /// <summary>
        /// Does nothing when no selection collection is attached.
        /// </summary>
        private void CorrectSelectedClipOrder()
        {
            if (SelectedClips != null)
                CorrectClipOrder(SelectedClips);
        }
        #endregion
        #region - External Serializer -

        /// <summary>
        /// Serializes to the container.
        /// </summary>
        /// <param name="writer">MedullaSerialization.</param>
        public void SerializeBinClips(MedullaSerialization writer, ExportMediaClipCollectionInfo info)
        {
            // An empty bin writes nothing at all. On load, OpenIfExist then fails and
            // DeserializeBinClips clears the bin. The caret's GID and, when the info sets it, the
            // export flag go into the writer's metas, next to the bin entry.
            if (BinClips.Count > 0)
            {
                using (MedullaSerialization su = new MedullaSerialization())
                {
                    su.CreateEnum(writer, MediaParam.ID_BinClips);
                    BinClips.SerializeValue(su, info);
                    if (CaretClip != null)
                    {
                        ValueSetObject metas = writer.ObtainMetas();
                        if (metas != null)
                        {
                            metas.SetGuid(MediaParam.ID_ClipID, CaretClip.GID);
                            if (info != null)
                                if (info.ExportMediaEnabled.HasValue)
                                    metas.SetBool(MediaParam.ID_ExportMediaEnabled, info.ExportMediaEnabled.Value);
                        }
                    }
                    su.CommitFinished();
                }
            }
        }
        public void SerializeBinClips(MedullaSerialization writer)
        {
            SerializeBinClips(writer, null);
        }
        /// <summary>
        /// Deserializes from the container.
        /// </summary>
        /// <param name="reader">MedullaSerialization.</param>
        public void DeserializeBinClips(MedullaSerialization reader, ImportMediaClipCollectionInfo inf)
        {
            // The caret and ExportMediaEnabled are restored only when inf is given and asks for
            // SetCaretClip. A stored caret GID no longer in the bin is ignored. A missing export
            // flag counts as true.
            using (MedullaSerialization su = new MedullaSerialization())
            {
                if (su.OpenIfExist(reader, MediaParam.ID_BinClips))
                {
                    this.InternalDeserializeClips(su, inf);
                    if (inf != null)
                        if (inf.SetCaretClip)
                        {
                            ValueSetObject metas = reader.ObtainMetas();
                            if (metas != null)
                            {
                                if (metas.ContainsGuid(MediaParam.ID_ClipID))
                                {
                                    Guid gid = metas.GetGuid(MediaParam.ID_ClipID);
                                    MediaClip clip = BinClips.FindByGID(gid);
                                    if (clip != null) CaretClip=clip;
                                }
                                if (!metas.ContainsBool(MediaParam.ID_ExportMediaEnabled))
                                {
                                    ExportMediaEnabled = true;
                                }
                                else ExportMediaEnabled = metas.GetBool(MediaParam.ID_ExportMediaEnabled);
                            }
                        }
                }
                else BinClips.Clear();
            }
        }
        /// <summary>
        /// Deserialize from given ValueSet.
        /// </summary>
        public void DeserializeBinClips(ValueSet vs, ImportMediaClipCollectionInfo inf)
        {
            // inf is required; its ClipInfos are read after loading. Each imported clip is looked
            // up by CurrentGID, its GID after import, and its extra data is read from the entry
            // under ContainerItemKey. A missing clip or entry throws.
            SerializeMediaClipEventArgs e = new SerializeMediaClipEventArgs();

            if (vs == null) throw new NullReferenceException("vs");

            this.InternalDeserializeClips(vs, inf);

            foreach (ImportMediaClipInfo info in inf.ClipInfos)
            {
                MediaClip clip = BinClips.FindByGID(info.CurrentGID);
                if (clip == null) throw new Exception("Couldn't find the Clip");
                ValueSet vcps = vs.GetValueSet(info.ContainerItemKey);
                if (vcps == null) throw new Exception("Fatal - couldn't find ClipVS");
                e.Clip = clip;
                e.Values = vcps;
                InternalDeserializeMediaClip(e);
            }
        }
        /// <summary>
        /// Deserialize from given bytes.
        /// </summary>
        /// <param name="data"></param>
        public void DeserializeBinClips(Byte[] data, ImportMediaClipCollectionInfo inf)
        {
            // The ValueSet built from the bytes is disposed once loading and the extra-data pass
            // have finished.
            using (ValueSet vs = MedullaSerialization.LoadValueSet(data))
            {
                DeserializeBinClips(vs, inf);
            }
        }
        #endregion
        #region - Clipboard -

        /// <summary>
        /// Fügt die Clips aus der Zwischenablage mit Undo-Aufzeichnung ein.
        /// </summary>
        public void DeserializeBinClipFromClipboard(Byte[] data, ImportMediaClipCollectionInfo inf)
        {
            // Without an undo service the data is loaded plainly, and the caret is left as it was.
            // With one, order and caret mementos are captured before loading, an AddClip memento
            // is added for each pasted clip, and the first pasted clip becomes the caret. An
            // exception discards the whole section.
            ImportMediaClipCollectionInfo info = inf == null ? new ImportMediaClipCollectionInfo() : inf;
            Boolean undoWrapped = false;
            if (UndoService != null) UndoService.BeginSection("Clipboard Paste");
            try
            {
                if (UndoService == null)
                {
                    DeserializeBinClips(data, info);
                    return;
                }
                UndoService.AddTextCmd(MediaParam.UndoText_AddMedia);
                UndoService.AddMementoWrapper(new UndoMementoClip(this, BinClips, UndoCmd.ClipOrder));
                UndoService.AddMementoWrapper(new UndoMementoClip(this, UndoCmd.CaretClip));
                DeserializeBinClips(data, info);
                foreach (ImportMediaClipInfo clipInfo in info.ClipInfos)
                {
                    MediaClip clip = BinClips.FindByGID(clipInfo.CurrentGID);
                    UndoService.AddMementoWrapper(new UndoMementoClip(this, clip, UndoCmd.AddClip));
                }
                undoWrapped = true;
                if (info.ClipInfos.Length != 0)
                    CaretClip = BinClips.FindByGID(info.ClipInfos[0].CurrentGID);
            }
            finally
            {
                if (UndoService != null)
                {
                    if (undoWrapped) UndoService.CommitSection();
                    else UndoService.DiscardSection();
                }
            }
        }

        /// <summary>
        /// Zu einem evtl. Schreiben in die Zwischenablage wird alles vorher eingepackt.
        /// </summary>
        /// <param name="keys">Eine Liste mit den Media-IDs</param>
        /// <returns></returns>
        public ClipboardValueSetData CreateClipboardValueSetData(Guid[] keys, Boolean cut)
        {
            // Returns null for an empty key list. Each clip is stored with its extra data under
            // its own GID, and every type entry is marked as a clip. An unknown GID throws. The
            // cut flag is only recorded in the result; this method removes nothing from the bin.
            ClipboardValueSetData rv = null;
            if (keys.Length != 0)
            {
                SerializeMediaClipEventArgs e = new SerializeMediaClipEventArgs();
                rv = new ClipboardValueSetData(keys.Length);
                rv.Cutting = cut;
                using (ValueSetObject vs = new ValueSetObject())
                {
                    vs.Create();
                    for (Int32 i = 0; i < keys.Length; i++)
                    {
                        MediaClip mc = BinClips.FindByGID(keys[i]);
                        if (mc == null) throw new Exception("Couldn't find the Clip");
                        ValueSet mvs = mc.CreateAsValueSet(null);
                        if (mvs == null) throw new Exception("CreateAsValueSet failed");

                        rv.Keys[i] = keys[i];
                        rv.Types[i] = MediaParam.MediaObjectValue_Clip;
                        e.Clip = mc;
                        e.Values = mvs;

                        InternalSerializeMediaClip(e);
                        vs.SetValueSet(keys[i], mvs);
                    }
                    rv.Stream = MedullaSerialization.SaveValueSetAsBytes(vs);
                }
            }
            return rv;
        }
        #endregion

        #region - Utility Functions -

        /// <summary>
        /// Schaltet Notify aus.
        /// </summary>
        public void DisableNotify()
        {
            // Must be paired with EnableNotify. Until the count returns to zero, caret loading,
            // BinClipsChanged and clip property events are suppressed.
            DisableNotifyCount++;
        }
        /// <summary>
        /// Schaltet Notify ein.
        /// </summary>
        public void EnableNotify()
        {
            DisableNotifyCount--;
        }
        /// <summary>
        /// After DisableNotify and a number of PerformUpdateClipStreamInfo can the Events be rised, if binclips was changed..
        /// </summary>
        public void RaiseEventsAfterDeserializeClips()
        {
            // Intended after a DisableNotify batch. It raises nothing while any DisableNotify is
            // still outstanding.
            if (DisableNotifyCount == 0)
            {
                OnBinClipsChanged(EventArgs.Empty);
                PerformUpdateCaretMedia();
                OnCaretClipChanged(EventArgs.Empty);
            }
        }
        /// <summary>
        /// Ist für alle Operationen zuständig, die auf diese Eigenschafts-Objekt angewendet werden.
        /// TouchCounter-Wert wird oft für Projekt-Management-Dirty-Hack gebraucht.
        /// </summary>
        public void Touch()
        {
            // TouchCountChanged is raised on every increment, because the setter always sees a new
            // value.
            TouchCount = TouchCount+1;
        }

        /// <summary>
        /// Initiert die Komponentenstruktur.
        /// </summary>
        public void Defaults()
        {
            // The setters run under the counter, so they skip their own refreshes. A single change
            // event for each collection follows, when initialized and not in design mode.
            try
            {
                DisableNotifyCount++;
                this.BinClips = new MediaClipCollection();
                this.SelectedClips = new MediaClipCollection();
                this.BinCaretClips = new MediaClipCollection();
            }
            finally
            {
                DisableNotifyCount--;
            }

            if (Initialized && !DesignMode)
            {
                OnBinClipsChanged(EventArgs.Empty);
                OnSelectedClipsChanged(EventArgs.Empty);
            }
        }
        /// <summary>
        /// Bin ausräumen.
        /// </summary>
        /// <param name="usedUndo">Der Undo-Service soll verwendet werden.</param>
        public void ClearBin(Boolean usedUndo=true)
        {
            // Modify counts are recorded first, so Modifiled fires afterwards only if something
            // changed. The Selected flags of removed clips are kept. With undo available and
            // allowed, clips are removed one at a time through PrivateRemMedia; otherwise both
            // collections are cleared directly. The caret is set again after notifications return,
            // and PerformUpdateCaretMedia then closes the media and the caret's listeners are told,
            // since the earlier assignment ran silently.
            if (BinClips != null)
            {
                Int32 bac = BinClips.ModifyCount;
                Int32 sac = SelectedClips.ModifyCount;

                try
                {
                    BinClips.DisableModifyEventCount++;
                    SelectedClips.DisableModifyEventCount++;
                    DisableNotifyCount_SelectedClipProperty++;
                    if (!usedUndo) DisableUndoUsingCount++;
                    DisableNotify();
                    CaretClip = null;
                    if (UndoService != null && DisableUndoUsingCount == 0)
                    {
                        while (BinClips.Count > 0) PrivateRemMedia(BinClips[0]);
                    }
                    else
                    {
                        SelectedClips.Clear();
                        BinClips.Clear();
                    }
                    SelectedClips.Clear();
                }
                finally
                {
                    if (!usedUndo) DisableUndoUsingCount--;
                    EnableNotify();
                    DisableNotifyCount_SelectedClipProperty--;
                    SelectedClips.DisableModifyEventCount--;
                    BinClips.DisableModifyEventCount--;
                }
                if (bac != BinClips.ModifyCount) BinClips.OnModifiled(EventArgs.Empty);
                if (sac != SelectedClips.ModifyCount) SelectedClips.OnModifiled(EventArgs.Empty);
                CaretClip = null;
                PerformUpdateCaretMedia();
                OnCaretClipChanged(EventArgs.Empty);
            }
        }
        #endregion

        #region - List Manipulation -

        /// <summary>
        /// An empty name throws. clearFirst uses BinClips.Clear rather than ClearBin, so the clear
        /// is not recorded for undo. The change flags that PrivateAddMedia reports are not used
        /// here; the add's own events come from the collection handlers.
        /// </summary>
        public MediaClip AddMedia(String fileName, Boolean selectClip, Boolean setCaret, Boolean clearFirst, TimeCode cutInTC, TimeCode cutOutTC)
        {
            if (String.IsNullOrEmpty(fileName)) throw new Exception("fileName is empty");
            if (BinClips == null) throw new NullReferenceException("BinClips");
            if (clearFirst || !MultiObjectsEnabled) BinClips.Clear();
            Boolean bm, sm, cm;
            bm = false;
            sm = false;
            cm = false;
            return PrivateAddMedia(null, -1, fileName, selectClip, setCaret, cutInTC, cutOutTC, ref bm, ref sm, ref cm);
        }

        public MediaClip AddMedia(String fileName, Boolean selectClip, Boolean setCaret, Boolean clearFirst)
        {
            return AddMedia(fileName, selectClip, setCaret, clearFirst, TimeCode.Disabled, TimeCode.Disabled);
        }

        public MediaClip AddMedia(String fileName)
        {
            return AddMedia(fileName, SelectNewClipDefault, true, false);
        }

        /// <summary>
        /// Example for progress: 250 names give factor 1 + 250/100 = 3, so progress is reported at
        /// i = 0, 3, 6 and so on. Over 500 names, undo is switched off for the whole batch. pathMap
        /// is seeded with the bin's file names, keeping the first clip for each name. Only the
        /// first file may take the caret. Events are suppressed during the loop and summarised
        /// afterwards.
        /// </summary>
        public void InsertMediaRange(Int32 insertIndex, IEnumerable<String> fileNames, Boolean selectClip, Boolean setCaret, Boolean clearFirst)
        {
            if (BinClips == null) throw new NullReferenceException("BinClips");
            if (clearFirst || !MultiObjectsEnabled) ClearBin();
            Boolean bm, sm, cm;
            bm = false;
            sm = false;
            cm = false;

            Int32 bac = BinClips.ModifyCount;
            Int32 sac = SelectedClips.ModifyCount;
            Boolean disableUndoForBigOps = false;
            AsyncTaskProgress progress = SuperMedia.OpenMediaProgress;

            List<String> fns = new List<string>();
            Dictionary<String, MediaClip> pathMap = new Dictionary<string, MediaClip>();
            
            {
                foreach (String fn in fileNames) fns.Add(fn);
            }

            Int32 count = fns.Count;
            Int32 factor = 1 + count / 100;

            // This return comes after a possible ClearBin, so an empty list with clearFirst still
            // empties the bin.
            if (count == 0) return;
            if (count > 500)
            {
                disableUndoForBigOps = true;
            }
            try
            {
                DisableNotifyCount++;
                this.BinClips.DisableModifyEventCount++;
                this.SelectedClips.DisableModifyEventCount++;
                if (disableUndoForBigOps)
                    DisableUndoUsingCount++;
                foreach (MediaClip clip in BinClips)
                {
                    if (!pathMap.ContainsKey(clip.FileName))
                        pathMap.Add(clip.FileName, clip);
                }

                
                for (Int32 i=0; i<count; i++)
                {
                    Int32 countBefore = BinClips.Count;
                    PrivateAddMedia(pathMap, insertIndex, fns[i], selectClip, setCaret, TimeCode.Disabled, TimeCode.Disabled, ref bm, ref sm, ref cm);
                    if (insertIndex >= 0 && BinClips.Count > countBefore) insertIndex++;
                    setCaret = false;
                    if (progress != null)
                        if ((i % factor) == 0)
                            progress.SetProgress(i + 1, count);
                }
                
            }
            finally
            {
                if (disableUndoForBigOps)
                    DisableUndoUsingCount--;
                SelectedClips.DisableModifyEventCount--;
                this.BinClips.DisableModifyEventCount--;
                DisableNotifyCount--;
            }
            if (progress != null)
                progress.SetProgress(0, 0);
            if (bac != BinClips.ModifyCount) BinClips.OnModifiled(EventArgs.Empty);
            if (sac != SelectedClips.ModifyCount) SelectedClips.OnModifiled(EventArgs.Empty);
            if (bm) OnBinClipsChanged(EventArgs.Empty);
            if (sm) OnSelectedClipsChanged(EventArgs.Empty);
            // The caret setter ran under the counter, so media loading and CaretClipChanged are
            // done here.
            if (cm)
            {
                this.PerformUpdateCaretMedia();
                this.OnCaretClipChanged(EventArgs.Empty);
            }
        }

        public void AddMediaRange(IEnumerable<String> fileNames, Boolean selectClip, Boolean setCaret, Boolean clearFirst)
        {
            InsertMediaRange(-1, fileNames, selectClip, setCaret, clearFirst);
        }
        public void InsertMediaRange(Int32 insertIndex, IEnumerable<String> fileNames)
        {
            InsertMediaRange(insertIndex, fileNames, SelectNewClipDefault, true, false);
        }
        public void AddMediaRange(IEnumerable<String> fileNames)
        {
            AddMediaRange(fileNames, SelectNewClipDefault, true, false);
        }
        /// <summary>
        /// With more than one clip selected, all of them are removed. Otherwise only the caret is
        /// removed, whether or not it is selected. If the bin still has clips afterwards, the first
        /// becomes the caret.
        /// </summary>
        public void RemoveSelectedClips()
        {
            if (SelectedClips.Count > 1)
            {
                RemoveMediaRange(SelectedClips.ToArray());
            }
            else if (CaretClip != null)
            {
                RemoveMedia(CaretClip);
            }

            if (CaretClip == null)
            {
                if (BinClips.Count > 0)
                    CaretClip=BinClips[0];
            }
        }
        /// <summary>
        /// A null clip, or a clip not in the bin, is ignored without error.
        /// </summary>
        public void RemoveMedia(MediaClip clip)
        {
            if (clip != null)
            {
                if (BinClips.Contains(clip))
                {
                    PrivateRemMedia(clip);
                }
            }
        }
        /// <summary>
        /// Each clip gets its own undo section through PrivateRemMedia. Collection Modifiled events
        /// are held back and raised once, only if the modify counts changed.
        /// </summary>
        public void RemoveMediaRange(IEnumerable<MediaClip> clips)
        {
            int bac = this.BinClips.ModifyCount;
            int sac = this.SelectedClips.ModifyCount;
            try
            {
                this.BinClips.DisableModifyEventCount++;
                this.SelectedClips.DisableModifyEventCount++;
                foreach (MediaClip clip in clips)
                {
                    if (this.BinClips.Contains(clip)) PrivateRemMedia(clip);
                }
            }
            finally
            {
                this.SelectedClips.DisableModifyEventCount--;
                this.BinClips.DisableModifyEventCount--;
            }
            if (bac != BinClips.ModifyCount) this.BinClips.OnModifiled(EventArgs.Empty);
            if (sac != SelectedClips.ModifyCount) this.SelectedClips.OnModifiled(EventArgs.Empty);
        }
        /// <summary>
        /// Example: bin [A,B,C]. No caret, or a caret not in the bin, gives A. Caret A gives B.
        /// Caret C gives null. An empty bin gives null.
        /// </summary>
        public MediaClip GetNextOrFirstClip()
        {
            if (this.BinClips == null || this.BinClips.Count == 0) return null;
            if (this.CaretClip == null) return this.BinClips[0];

            Int32 idx = this.BinClips.IndexOf(this.CaretClip);
            if (idx < 0) return this.BinClips[0];
            idx++;
            if (idx < this.BinClips.Count) return this.BinClips[idx];
            return null;
        }
        /// <summary>
        /// Mirror of GetNextOrFirstClip. No caret gives the last clip, and the first clip gives
        /// null.
        /// </summary>
        public MediaClip GetPredOrLastClip()
        {
            if (this.BinClips == null || this.BinClips.Count == 0) return null;
            if (this.CaretClip == null) return this.BinClips[this.BinClips.Count - 1];

            Int32 idx = this.BinClips.IndexOf(this.CaretClip);
            if (idx < 0) return this.BinClips[this.BinClips.Count - 1];
            idx--;
            if (idx >= 0) return this.BinClips[idx];
            return null;
        }

        /// <summary>
        /// Accepts an existing slice, or Guid.Empty to clear the selected slice. In the Guid.Empty
        /// case SetTimeLevel receives null. The event is raised only when the selection actually
        /// changes.
        /// </summary>
        public void SelectTimeSlice(MediaClip clip, Guid sliceID)
        {
            if (clip != null)
            {
                MediaTimeSlice slice = clip.TimeSlices.FindByID(sliceID);
                if (slice != null || sliceID == Guid.Empty)
                {
                    if (clip.SelectedSlice != sliceID)
                    {
                        clip.SelectedSlice = sliceID;
                        if (CaretMediaProperty != null) CaretMediaProperty.SetTimeLevel(slice);
                        OnClipPropertyChanged(clip, MediaBinComponent.ClipProperty_SelectedSlice);
                    }
                }
            }
        }
        public void SelectCaretClipTimeSlice(Guid sliceID)
        {
            SelectTimeSlice(CaretClip, sliceID);
        }
        /// <summary>
        /// Does nothing when there is no caret, or when the slice collection reports no
        /// predecessor.
        /// </summary>
        public void SelectPredTimeSlice()
        {
            if (CaretClip != null)
            {
                MediaTimeSlice mts = CaretClip.TimeSlices.PredSlice(CaretClip.SelectedSlice);
                if (mts != null) SelectCaretClipTimeSlice(mts.ID);
            }
        }
        public void SelectNextTimeSlice()
        {
            if (CaretClip != null)
            {
                MediaTimeSlice mts = CaretClip.TimeSlices.SuccSlice(CaretClip.SelectedSlice);
                if (mts != null) SelectCaretClipTimeSlice(mts.ID);
            }
        }

        /// <summary>
        /// Returns false and leaves the caret alone when no neighbouring clip exists.
        /// </summary>
        public Boolean SelectPredOrFirstClip()
        {
            MediaClip clip = GetPredOrLastClip();
            if (clip != null) this.CaretClip = clip;
            return clip != null;
        }
        public Boolean SelectNextOrFirstClip()
        {
            MediaClip clip = GetNextOrFirstClip();
            if (clip != null) this.CaretClip = clip;
            return clip != null;
        }
        #endregion
        #region - Utility -

        /// <summary>
        /// Auto repair given property wenn notwendig.
        /// </summary>
        public void AutoChooseCaretClip()
        {
            // Fills in a missing caret with the first clip, and leaves an existing caret
            // unchanged.
            if (BinClips.Count > 0)
                if (CaretClip == null)
                    CaretClip = BinClips[0];
        }

        
        /// <summary>
        /// The clone gets a unique output name and, when valid bounds are given, a new cut range.
        /// It receives a copy of the source's extra data, is added directly after the original, and
        /// is optionally selected and made the caret. The clip joins the bin before the mementos
        /// are added, so the order snapshot holds it. Modify events stay suppressed until the end,
        /// and one Modifiled follows. Nothing
        /// happens when there is no caret.
        /// </summary>
        public MediaClip DuplicateCaretClip(Boolean selectNewClip, Boolean moveExtraData, TimeBounds timeBounds)
        {
            MediaClip oldClip = CaretClip;
            MediaClip newClip = null;
            if (oldClip != null)
            {
                Boolean undoWrapped = false;
                if (UndoService != null) UndoService.BeginSection("Duplicate Media");

                try
                {
                    DisableModifyEvents();
                    newClip = oldClip.Clone();
                    newClip.OutputFileName = MediaClipCollection.FindUniqueOutputFileName(this.BinClips, newClip.FileName);
                    if (!TimeBounds.IsDisabledOrInvalid(timeBounds))
                    {
                        newClip.CutInTimeCode = timeBounds.Start;
                        newClip.CutOutTimeCode = timeBounds.End;
                    }
                    CopyExternalClipDataBySerializer(oldClip, newClip, moveExtraData);
                    BinClips.Add(newClip);
                    if (UndoService != null)
                    {
                        UndoService.AddMementoWrapper(new UndoMementoClip(this, newClip, UndoCmd.AddClip));
                        UndoService.AddMementoWrapper(new UndoMementoClip(this, BinClips, UndoCmd.ClipOrder));
                        UndoService.AddMementoWrapper(new UndoMementoClip(this, UndoCmd.CaretClip));
                        undoWrapped = true;
                    }
                    BinClips.MoveAfter(newClip, oldClip);
                    if (selectNewClip)
                    {
                        SelectedClips.Add(newClip);
                        CaretClip = newClip;
                    }
                }
                finally
                {
                    if (UndoService != null)
                    {
                        if (undoWrapped) UndoService.CommitSection();
                        else UndoService.DiscardSection();
                    }
                    EnableModifyEvents();
                }
                BinClips.OnModifiled(EventArgs.Empty);
                if (selectNewClip) SelectedClips.OnModifiled(EventArgs.Empty);
            }
            return newClip;
        }
        public MediaClip DuplicateCaretClip(Boolean selectNewClip)
        {
            return DuplicateCaretClip(selectNewClip, false, TimeBounds.Disabled);
        }
        #endregion
        #region - IMediaClipBin Move -

        /// <summary>
        /// The order and caret mementos are captured before the move, so undo restores the earlier
        /// order. Without an undo service the move is done plainly.
        /// </summary>
        public void MoveBefore(MediaClip source, MediaClip target)
        {
            Boolean flag = false;
            if (UndoService != null) UndoService.BeginSection("Move Media Before");
            try
            {
                if (UndoService != null)
                {
                    UndoService.AddTextCmd(MediaParam.UndoText_OrderMedia, target.OutputFileName);
                    UndoService.AddMementoWrapper(new UndoMementoClip(this, BinClips, UndoCmd.ClipOrder));
                    UndoService.AddMementoWrapper(new UndoMementoClip(this, UndoCmd.CaretClip));
                    flag = true;
                }
                BinClips.MoveBefore(source, target);
                
            }
            finally
            {
                if (this.UndoService != null)
                {
                    if (flag) UndoService.CommitSection();
                    else UndoService.DiscardSection();
                }
            }
        }
        /// <summary>
        /// Same pattern as MoveBefore, using the collection's MoveAfter.
        /// </summary>
        public void MoveAfter(MediaClip source, MediaClip target)
        {
            Boolean flag = false;
            if (UndoService != null) UndoService.BeginSection("Move Media After");
            try
            {
                if (UndoService != null)
                {
                    UndoService.AddTextCmd(MediaParam.UndoText_OrderMedia, target.OutputFileName);
                    UndoService.AddMementoWrapper(new UndoMementoClip(this, BinClips, UndoCmd.ClipOrder));
                    UndoService.AddMementoWrapper(new UndoMementoClip(this, UndoCmd.CaretClip));
                    flag = true;
                }
                BinClips.MoveAfter(source, target);

            }
            finally
            {
                if (this.UndoService != null)
                {
                    if (flag) UndoService.CommitSection();
                    else UndoService.DiscardSection();
                }
            }
        }
        #endregion
        #region - Clip Property Accessor -


        /// <summary>
        /// Returns false for an empty name or for a name already used as an output name in the bin.
        /// The name is checked exactly as given, without the folder or extension that
        /// RenameOutputFileName adds.
        /// </summary>
        public Boolean CanRenameOutputFileName(MediaClip clip, String newFileName)
        {
            if (clip == null) throw new NullReferenceException("clip");
            if (BinClips == null) throw new NullReferenceException("BinClips");
            if (String.IsNullOrEmpty(newFileName)) return false;
            return !BinClips.ContainsOutputFileName(newFileName, true);
        }


        /// <summary>
        /// The new name is placed in the folder of the current output name and given the source
        /// file's extension. Example: source a.mov and new name b give b.mov in that folder. If the
        /// result equals the source path, OutputFileName is set to null instead.
        /// </summary>
        public Boolean RenameOutputFileName(MediaClip clip, String newFileName)
        {
            if (clip == null) throw new NullReferenceException("clip");
            if (BinClips == null) throw new NullReferenceException("BinClips");
            if (String.IsNullOrEmpty(newFileName)) return false;
            if (BinClips.ContainsOutputFileName(newFileName, true)) return false;
            
            String foldName = Path.GetDirectoryName(clip.OutputFileName);
            String finalName = Path.Combine(foldName, newFileName);
            String finalExt = Path.GetExtension(clip.FileName);
            if (!String.IsNullOrEmpty(finalExt)) 
            {
                finalName = Path.ChangeExtension(finalName, finalExt);
            }

            Boolean undorap = false;
            if (UndoService != null) UndoService.BeginSection("Rename Media");
            try
            {
                if (UndoService != null)
                {
                    UndoService.AddTextCmd(MediaParam.UndoText_RenameMedia, newFileName);
                    UndoService.AddMementoWrapper(new UndoMementoClip(this, clip, UndoCmd.RenameClip));
                    undorap = true;
                }

                if (clip.FileName == finalName)
                    clip.OutputFileName = null;
                else clip.OutputFileName = finalName;
            }
            finally
            {
                if (UndoService != null)
                {
                    if (undorap) UndoService.CommitSection();
                    else UndoService.DiscardSection();
                }
            }
            return true;
        }


        /// <summary>
        /// An empty name returns false. An unchanged name returns true without recording undo.
        /// </summary>
        public Boolean SetFileName(MediaClip clip, String newFileName)
        {
            if (clip == null) throw new NullReferenceException("clip");
            if (String.IsNullOrEmpty(newFileName)) return false;
            if (clip.FileName != newFileName)
            {
                Boolean undorap = false;
                if (UndoService != null) UndoService.BeginSection("Media FileName");
                try
                {
                    if (UndoService != null)
                    {
                        UndoService.AddTextCmd(MediaParam.UndoText_FileNameMedia, newFileName);
                        UndoService.AddMementoWrapper(new UndoMementoClip(this, clip, UndoCmd.FileNameClip));
                        undorap = true;
                    }
                    clip.FileName = newFileName;
                }
                finally
                {
                    if (UndoService != null)
                    {
                        if (undorap) UndoService.CommitSection();
                        else UndoService.DiscardSection();
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Records undo only when the offset actually changes. The clip's OffsetTimeCodeChanged
        /// then reloads the caret media through its handler.
        /// </summary>
        public Boolean SetOffsetTimeCode(MediaClip clip, TimeCode tc)
        {
            if (clip == null) throw new NullReferenceException("clip");
            if (clip.OffsetTimeCode != tc)
            {
                Boolean undorap = false;
                if (UndoService != null) UndoService.BeginSection("Media OffsetTimeCode");
                try
                {
                    if (UndoService != null)
                    {
                        UndoService.SetSectionActionID(MediaParam.UndoText_OffsetTimeCode);
                        UndoService.AddTextCmd(MediaParam.UndoText_OffsetTimeCode, MedullaMedia.SmpteTimeCodeTextFrom(tc) + "  \"" + Path.GetFileName(clip.FileName) + "\"");
                        UndoService.AddMementoWrapper(new UndoMementoClip(this, clip, UndoCmd.OffsetTimeCodeClip));
                        undorap = true;
                    }
                    clip.OffsetTimeCode = tc;
                }
                finally
                {
                    if (UndoService != null)
                    {
                        if (undorap) UndoService.CommitSection();
                        else UndoService.DiscardSection();
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// The undo text shows the new in and out codes and the file name. EnableFusionSection and
        /// the action id are set for every cut change, and the memento carries a label.
        /// </summary>
        public Boolean SetCutInOut(MediaClip clip, TimeCode inTC, TimeCode outTC)
        {
            if (clip == null) throw new NullReferenceException("clip");
            if ((clip.CutInTimeCode != inTC) || (clip.CutOutTimeCode != outTC))
            {
                Boolean undorap = false;
                if (UndoService != null) UndoService.BeginSection("Media Cut In/Out");
                try
                {
                    if (UndoService != null)
                    {
                        String undoText = MedullaMedia.SmpteTimeCodeTextFrom(inTC) + " => " + MedullaMedia.SmpteTimeCodeTextFrom(outTC) + "  \"" + Path.GetFileName(clip.FileName) + "\"";
                        UndoService.EnableFusionSection = true;
                        UndoService.SetSectionActionID(MediaParam.UndoText_CutInOutTimeCode);
                        UndoService.AddTextCmd(MediaParam.UndoText_CutInOutTimeCode, undoText);
                        UndoService.AddMementoWrapper(new UndoMementoClip(this, clip, UndoCmd.CutInOutClip), "SetCutInOut " + undoText);
                        undorap = true;
                    }
                    clip.SetCutInOut(inTC, outTC);
                }
                finally
                {
                    if (UndoService != null)
                    {
                        if (undorap) UndoService.CommitSection();
                        else UndoService.DiscardSection();
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Undo is recorded when Config_UndoRecord_MarkIO or force is set and a service exists.
        /// force also records and applies values that are unchanged. With newSection false, only
        /// the memento is added, into a section the caller must already have open; no text is
        /// added, and nothing is begun or committed here.
        /// </summary>
        public Boolean SetMarkInOut(MediaClip clip, TimeCode inTC, TimeCode outTC, Boolean force = false, Boolean newSection = true)
        {
            if (clip == null) throw new NullReferenceException("clip");
            Boolean recordUndo = (Config_UndoRecord_MarkIO || force) && UndoService != null;
            if (force || clip.MarkInTimeCode != inTC || clip.MarkOutTimeCode != outTC)
            {
                Boolean undorap = false;
                if (recordUndo && newSection)
                    UndoService.BeginSection("Media Mark In/Out");
                try
                {
                    if (recordUndo)
                    {
                        String undoText = MedullaMedia.SmpteTimeCodeTextFrom(inTC) + " => " + MedullaMedia.SmpteTimeCodeTextFrom(outTC) + "  \"" + Path.GetFileName(clip.FileName) + "\"";
                        if (newSection)
                        {
                            UndoService.EnableFusionSection = true;
                            UndoService.SetSectionActionID(MediaParam.UndoText_MarkInOutTimeCode);
                            UndoService.AddTextCmd(MediaParam.UndoText_MarkInOutTimeCode, undoText);
                        }
                        UndoService.AddMementoWrapper(new UndoMementoClip(this, clip, UndoCmd.MarkInOutClip), "SetMarkInOut " + undoText);
                        undorap = true;
                    }
                    clip.SetMarkInOut(inTC, outTC);
                }
                finally
                {
                    if (recordUndo && newSection)
                    {
                        if (undorap) UndoService.CommitSection();
                        else UndoService.DiscardSection();
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// A clip with no orientation compares as Guid.Empty. The undo text is read from the caret
        /// media after the events have pushed the new value, and it stays null when no media is
        /// open. Without an undo service the value is still set and PropertiesChanged is raised.
        /// </summary>
        public Boolean SetDisplayOrientation(MediaClip clip, Guid value)
        {
            if (clip == null) throw new NullReferenceException("clip");
            Guid oldValue;
            if (!clip.TryGetDisplayOrientation(out oldValue))
                oldValue = Guid.Empty;
            if (oldValue != value)
            {
                Boolean undorap = false;
                if (UndoService != null) UndoService.BeginSection("Display Orientation");
                try
                {
                    UndoMementoClip memento = null;
                    if (UndoService != null)
                    {
                        memento = new UndoMementoClip(this, clip, UndoCmd.DisplayOrientationClip);
                        UndoService.AddMementoWrapper(memento);
                        undorap = true;
                    }
                    clip.SetDisplayOrientation(value, true);
                    if (memento != null)
                    {
                        String undoText = null;
                        memento.CmdRiseDisplayOrientationClipChangedEvents();
                        if (CaretMediaService != null)
                            if (CaretMediaService.Media != null)
                                if (CaretMediaService.Media.VideoStreamInf != null)
                                    undoText = CaretMediaService.Media.VideoStreamInf.DisplayOrientationText;
                        UndoService.AddTextCmd(MediaParam.UndoText_DisplayOrientation, undoText);
                    }
                    clip.OnPropertiesChanged(EventArgs.Empty);
                }
                finally
                {
                    if (UndoService != null)
                    {
                        if (undorap) UndoService.CommitSection();
                        else UndoService.DiscardSection();
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Example: R270 turned clockwise gives 360, which wraps to 0 and maps to Standard.
        /// Standard turned counter-clockwise gives -90, which wraps to 270. Any unrecognised
        /// orientation counts as 0 degrees.
        /// </summary>
        public Boolean SetNextDisplayOrientation(MediaClip clip, Boolean cw)
        {
            if (clip == null) throw new NullReferenceException("clip");
            Guid oldValue;
            Int32 deg = 0;
            if (!clip.TryGetDisplayOrientation(out oldValue))
                oldValue = Guid.Empty;
            if (oldValue == MediaParam.DisplayOrientation_R90) deg = 90;
            else if (oldValue == MediaParam.DisplayOrientation_R180) deg = 180;
            else if (oldValue == MediaParam.DisplayOrientation_R270) deg = 270;
            if (cw)
            {
                deg += 90;
                if (deg >= 360) deg = 0;
            }
            else
            {
                deg -= 90;
                if (deg < 0) deg = 270;
            }
            switch (deg)
            {
                case 0: oldValue = MediaParam.DisplayOrientation_Standard; break;
                case 90: oldValue = MediaParam.DisplayOrientation_R90; break;
                case 180: oldValue = MediaParam.DisplayOrientation_R180; break;
                case 270: oldValue = MediaParam.DisplayOrientation_R270; break;
                default: oldValue = MediaParam.DisplayOrientation_Standard; break;
            }
            return SetDisplayOrientation(clip, oldValue);
        }


        /// <summary>
        /// Same flow as SetDisplayOrientation, for camera type; the undo text comes from the caret
        /// media's CameraTypeText.
        /// </summary>
        public Boolean SetCameraType(MediaClip clip, Guid value)
        {
            if (clip == null) throw new NullReferenceException("clip");
            Guid oldValue;
            if (!clip.TryGetCameraType(out oldValue))
                oldValue = Guid.Empty;
            if (oldValue != value)
            {
                Boolean undorap = false;
                if (UndoService != null) UndoService.BeginSection("Camera Type");
                try
                {
                    UndoMementoClip memento = null;
                    if (UndoService != null)
                    {
                        memento = new UndoMementoClip(this, clip, UndoCmd.CameraTypeClip);
                        UndoService.AddMementoWrapper(memento);
                        undorap = true;
                    }
                    clip.SetCameraType(value, true);
                    if (memento != null)
                    {
                        String undoText = null;
                        memento.CmdRiseCameraTypeClipChangedEvents();
                        if (CaretMediaService != null)
                            if (CaretMediaService.Media != null)
                                if (CaretMediaService.Media.VideoStreamInf != null)
                                    undoText = CaretMediaService.Media.VideoStreamInf.CameraTypeText;
                        UndoService.AddTextCmd(MediaParam.UndoText_CameraOptics, undoText);
                    }
                    clip.OnPropertiesChanged(EventArgs.Empty);
                }
                finally
                {
                    if (UndoService != null)
                    {
                        if (undorap) UndoService.CommitSection();
                        else UndoService.DiscardSection();
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Same flow as SetDisplayOrientation, for frame packing; the undo text comes from the
        /// caret media's FramePackingText.
        /// </summary>
        public Boolean SetFramePacking(MediaClip clip, Guid value)
        {
            if (clip == null) throw new NullReferenceException("clip");
            Guid oldValue;
            if (!clip.TryGetFramePacking(out oldValue))
                oldValue = Guid.Empty;
            if (oldValue != value)
            {
                Boolean undorap = false;
                if (UndoService != null) UndoService.BeginSection("Frame Packing");
                try
                {
                    UndoMementoClip memento = null;
                    if (UndoService != null)
                    {
                        memento = new UndoMementoClip(this, clip, UndoCmd.FramePackingClip);
                        UndoService.AddMementoWrapper(memento);
                        undorap = true;
                    }
                    clip.SetFramePacking(value, true);

                    if (memento != null)
                    {
                        String undoText = null;
                        memento.CmdRiseFramePackingClipChangedEvents();
                        if (CaretMediaService != null)
                            if (CaretMediaService.Media != null)
                                if (CaretMediaService.Media.VideoStreamInf != null)
                                    undoText = CaretMediaService.Media.VideoStreamInf.FramePackingText;
                        UndoService.AddTextCmd(MediaParam.UndoText_FramePacking, undoText);
                    }

                    clip.OnPropertiesChanged(EventArgs.Empty);
                }
                finally
                {
                    if (UndoService != null)
                    {
                        if (undorap) UndoService.CommitSection();
                        else UndoService.DiscardSection();
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// One undo section is opened lazily, at the first clip whose value differs, and then
        /// shared by all clips. Values are compared as Object references, so two separately boxed
        /// equal numbers count as a change. After an exception, the section is committed if any
        /// memento was added and otherwise discarded. An empty collection returns true without
        /// opening a section.
        /// </summary>
        public Boolean SetProperty(ICollection<MediaClip> clips, Guid propertyKey, Object value, Boolean useUndo = true, Boolean riseEvent = true)
        {
            Boolean undorap = false;
            Boolean useUndoSection = false;
            if (clips == null) throw new NullReferenceException("clips");
            if (clips.Count == 0) return true;
            try
            {
                foreach (MediaClip clip in clips)
                {
                    Object oldValue;
                    clip.Properties.TryGetValue(propertyKey, out oldValue);
                    if (oldValue != value)
                    {
                        UndoMementoClip memento = null;
                        if (UndoService != null && useUndo && !useUndoSection)
                        {
                            UndoService.BeginSection(String.Format("Property {0}", propertyKey));
                            useUndoSection = true;
                        }
                        if (UndoService != null && useUndo)
                        {
                            memento = new UndoMementoClip(this, clip, propertyKey, UndoCmd.ClipProperty);
                            UndoService.AddMementoWrapper(memento);
                            undorap = true;
                        }

                        clip.Properties[propertyKey] = value;
                        if (riseEvent)
                        {
                            if (memento != null)
                            {
                                memento.CmdRiseClipPropertyChangedEvents();
                            }

                            clip.OnPropertiesChanged(EventArgs.Empty);
                        }
                    }
                }
            }
            finally
            {
                if (UndoService != null && useUndo)
                {
                    if (undorap) UndoService.CommitSection();
                    else
                        if (useUndoSection) UndoService.DiscardSection();
                }
            }
            return true;
        }


        public Boolean SetProperty(MediaClip clip, Guid propertyKey, Object value, Boolean useUndo = true, Boolean riseEvent = true)
        {
            if (clip == null) throw new NullReferenceException("clip");
            return SetProperty(new MediaClip[] { clip }, propertyKey, value, useUndo, riseEvent);
        }


        #endregion
        #region - Undo Time Cursor -

        public void UndoRecordTimeCursor()
        {
            UndoRecordTimeCursor(this.CaretMediaProperty);
        }
        /// <summary>
        /// Captures the current time cursor in its own fusion-enabled section, with no text. It
        /// does nothing without an undo service or a property component.
        /// </summary>
        public void UndoRecordTimeCursor(MediaPropertyComponent mediaProperty)
        {
            if (UndoService != null)
                if (mediaProperty != null)
                {
                    Boolean undoWrapped = false;

                    if (UndoService != null) UndoService.BeginSection("Time Cursor");
                    try
                    {
                        if (UndoService != null)
                        {
                            UndoService.EnableFusionSection = true;
                            UndoService.AddMementoWrapper(new UndoMementoClip(mediaProperty, UndoCmd.MediaPropTimeCursor), "TimeCursor");
                            undoWrapped = true;
                        }
                    }
                    finally
                    {
                        if (UndoService != null)
                        {
                            if (undoWrapped) UndoService.CommitSection();
                            else UndoService.DiscardSection();
                        }
                    }
                }
        }
        #endregion

        #region - Component InitializeComponent -

        /// <summary>
        /// Releases through PrvDispose, which unhooks collections and clips and clears listeners,
        /// before the base class releases the container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                MedullaSingletonComponentClr.Idle -= new EventHandler(MedullaSingleton_Idle);
                this.PrvDispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
