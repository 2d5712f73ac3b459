/*
 * Builds the timeline's anchor model. Point and range anchors keep a visibility flag in a value
 * set. Keyed collections hold them, and a container holds one collection of each kind. Each
 * factory creates an anchor on a modified service and then writes its defaults; the collection
 * factories pass themselves in as that service. The standard container gets a ClipTrim range
 * collection and a Needle point collection on one service, which it creates when none is given.
 * The range implementation keeps start and duration together in one TimeBounds and computes the
 * end each time it is read.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Diagnostics;

namespace melveLia.MedullaClr.MediaClr.TimelineClr {
    // ------------------------------
    // ● Timeline のポイント型アンカー用 ValueSet
    // ------------------------------
    public class TlValueSet : ValueSetObject {

        /// <summary>
        /// Create is called before the defaults are written, the same order every anchor factory in
        /// this file uses; with overwrite on, the visible flag ends up true whatever was there.
        /// </summary>
        public static TlValueSet CreateDefaults01() {
            TlValueSet result = new TlValueSet();
            result.Create();
            result.SetDefaults01(true);
            return result;
        }

        /// <summary>
        /// Visibility flag kept in the value set under MetaID_Visibled; the U1 marshaling makes the
        /// bool cross the interop boundary as one byte.
        /// </summary>
        public bool Visibled {
            [System.Diagnostics.DebuggerStepThrough]
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return base.GetBool(TlParam.MetaID_Visibled);
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                base.SetBool(TlParam.MetaID_Visibled, value);
            }
        }

        /// <summary>
        /// With overwrite false, an existing visible value is kept and only a missing one gets the
        /// default.
        /// </summary>
        public void SetDefaults01([MarshalAs(UnmanagedType.U1)] bool overwrite) {
            this.SetBool_Overwrite(TlParam.MetaID_Visibled, /* default */ true, overwrite);
        }

        /// <summary>
        /// Sets value when overwrite is true or when no bool is stored under id yet.
        /// </summary>
        public void SetBool_Overwrite(Guid id, [MarshalAs(UnmanagedType.U1)] bool value, [MarshalAs(UnmanagedType.U1)] bool overwrite) {
            // Presence is tested with ContainsSINT8 for this id. Example: overwrite false with
            // false already stored keeps false, while overwrite true stores value in every case.
            if(overwrite || !this.ContainsSINT8(id)) {
                this.SetBool(id, value);
            }
        }
    }

    /// <summary>
    /// Range anchor contract: settable start and duration, a read-only end, and the combined
    /// bounds, plus the visibility flag inherited from the value set.
    /// </summary>
    public abstract class TlRangeAnchor : TlValueSet {
        public TlRangeAnchor() {
        }

        public abstract TimeCode Start {
            [System.Diagnostics.DebuggerStepThrough]
            get;
            set;
        }

        public abstract TimeCode Duration {
            [System.Diagnostics.DebuggerStepThrough]
            get;
            set;
        }

        public abstract TimeCode End {
            [System.Diagnostics.DebuggerStepThrough]
            get;
        }

        public abstract TimeBounds Bounds {
            [System.Diagnostics.DebuggerStepThrough]
            get;
            set;
        }

        /// <summary>
        /// The anchor reports its changes through the given modified service.
        /// </summary>
        public static TlRangeAnchor CreateDefaults01(IModifiedServiceClr modifiedService) {
            // The anchor is bound to the given service by Create before SetDefaults01 runs; its
            // bounds start at zero from the constructor and its visible flag is set true.
            TlRangeAnchorImpl result = new TlRangeAnchorImpl();
            result.Create(modifiedService);
            result.SetDefaults01(true);
            return result;
        }

        /// <summary>
        /// A clip trim range is at present a default range anchor.
        /// </summary>
        public static TlRangeAnchor CreateClipTrim(IModifiedServiceClr modifiedService) {
            return TlRangeAnchor.CreateDefaults01(modifiedService);
        }
    }

    /// <summary>
    /// Keyed set of range anchors looked up by Guid through Contains, Obtain and ToArray; it also
    /// serves as the modified service for the anchors it holds.
    /// </summary>
    public abstract class TlRangeAnchorCollection : IModifiedServiceClr {

        public TlRangeAnchorCollection() {
        }

        #region IModifiedServiceClr
        public abstract uint ModifiedCounter {
            [System.Diagnostics.DebuggerStepThrough]
            get;
        }

        public abstract void TouchModified();
        #endregion

        public abstract Guid[] IDs {
            [System.Diagnostics.DebuggerStepThrough]
            get;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        }
        /// <summary>
        /// The base Dispose(bool) does nothing, so subclasses release their resources by overriding
        /// it; finalization is suppressed after it returns.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Contains(Guid id);

        public abstract TlRangeAnchor Obtain(Guid id);

        public abstract TlRangeAnchor[] ToArray(Guid[] ids);

        /// <summary>
        /// Child anchors get the collection itself as their modified service, so a change to any
        /// anchor touches the collection. ids must not be null.
        /// </summary>
        public static TlRangeAnchorCollection Create(IModifiedServiceClr ms, params Guid[] ids) {
            // The collection is built on ms before any child exists, because each child is handed
            // the collection as its service.
            TlRangeAnchorCollectionImpl result = new TlRangeAnchorCollectionImpl(ms);
            for(int i = 0; i < ids.Length; ++i) {
                Guid id = ids[i];
                // Since CreateClipTrim forwards to CreateDefaults01, both branches build anchors
                // the same way and the test only picks the factory; an empty ids array yields an
                // empty collection.
                if(id == TlParam.AnchorID_ClipTrim) {
                    result.Add(id, TlRangeAnchor.CreateClipTrim(result));
                    continue;
                }
                result.Add(id, TlRangeAnchor.CreateDefaults01(result));
            }
            return result;
        }

        /// <summary>
        /// Null or a failure if the collection was built without the ClipTrim ID; that depends on
        /// Obtain.
        /// </summary>
        public TlRangeAnchor ClipTrim {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return this.Obtain(TlParam.AnchorID_ClipTrim);
            }
        }
    }

    /// <summary>
    /// Point anchor contract: one settable TimeCode location plus the inherited visibility flag.
    /// </summary>
    public abstract class TlPointAnchor : TlValueSet {
        public TlPointAnchor() {
        }

        public abstract TimeCode Location {
            [System.Diagnostics.DebuggerStepThrough]
            get;
            set;
        }

        public static TlPointAnchor CreateDefaults01(IModifiedServiceClr modifiedService) {
            // Same sequence as the range factory: create on the service, then write defaults with
            // overwrite on.
            TlPointAnchorImpl result = new TlPointAnchorImpl();
            result.Create(modifiedService);
            result.SetDefaults01(true);
            return result;
        }

        public static TlPointAnchor CreateNeedle(IModifiedServiceClr modifiedService) {
            // A needle is built exactly like a default point anchor.
            return TlPointAnchor.CreateDefaults01(modifiedService);
        }
    }

    /// <summary>
    /// Point counterpart of the range collection; it is also the modified service for its children.
    /// </summary>
    public abstract class TlPointAnchorCollection : IModifiedServiceClr {
        public TlPointAnchorCollection() {
        }

        #region IModifiedServiceClr
        public abstract uint ModifiedCounter {
            [System.Diagnostics.DebuggerStepThrough]
            get;
        }

        public abstract void TouchModified();
        #endregion

        public abstract Guid[] IDs {
            [System.Diagnostics.DebuggerStepThrough]
            get;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        }
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Contains(Guid id);

        public abstract TlPointAnchor Obtain(Guid id);

        public abstract TlPointAnchor[] ToArray(Guid[] ids);

        /// <summary>
        /// Same pattern as the range collection: children report to this collection.
        /// </summary>
        public static TlPointAnchorCollection Create(IModifiedServiceClr ms, params Guid[] ids) {
            TlPointAnchorCollectionImpl result = new TlPointAnchorCollectionImpl(ms);
            for(int i = 0; i < ids.Length; ++i) {
                Guid id = ids[i];
                // IDs are added in the order given; the Needle ID goes through the needle factory
                // and every other ID gets a default point anchor.
                if(id == TlParam.AnchorID_Needle) {
                    result.Add(id, TlPointAnchor.CreateNeedle(result));
                    continue;
                }
                result.Add(id, TlPointAnchor.CreateDefaults01(result));
            }
            return result;
        }

        public TlPointAnchor Needle {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return this.Obtain(TlParam.AnchorID_Needle);
            }
        }
    }

    /// <summary>
    /// Holds one range collection and one point collection, acts as a modified service itself, and
    /// gives shortcuts to the two standard anchors.
    /// </summary>
    public abstract class TlAnchors : IModifiedServiceClr {

        public TlAnchors() {
        }

        #region IModifiedServiceClr
        public abstract uint ModifiedCounter {
            [System.Diagnostics.DebuggerStepThrough]
            get;
        }

        public abstract void TouchModified();
        #endregion

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        }
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Here a null ms is not replaced, yet it is still flagged as owned.
        /// </summary>
        public static TlAnchors Create(IModifiedServiceClr ms, TlRangeAnchorCollection ranges, TlPointAnchorCollection points) {
            bool deleteMS = (ms == null);
            return new TlAnchorsImpl(deleteMS, ms, ranges, points);
        }

        public static TlAnchors CreateStandard() {
            // Passing null makes the overload create a new modified service and mark it as owned.
            return TlAnchors.CreateStandard(null);
        }

        /// <summary>
        /// The standard set is one ClipTrim range and one Needle point, both on the same modified
        /// service.
        /// </summary>
        public static TlAnchors CreateStandard(IModifiedServiceClr ms) {
            // When ms is supplied, deleteMS stays false, so the container is told it does not own
            // that service.
            bool deleteMS = (ms == null);
            if(deleteMS) {
                ms = ModifiedService.Create();
            }

            Guid[] ids;
            ids = new Guid[]{
                TlParam.AnchorID_ClipTrim
            };
            TlRangeAnchorCollection rangeAnchors;
            // The ids local is reused for the second call, so each collection gets its own
            // one-element array.
            rangeAnchors = TlRangeAnchorCollection.Create(ms, ids);
            ids = new Guid[]{
                TlParam.AnchorID_Needle
            };
            TlPointAnchorCollection pointAnchors;
            pointAnchors = TlPointAnchorCollection.Create(ms, ids);
            return new TlAnchorsImpl(deleteMS, ms, rangeAnchors, pointAnchors);
        }

        // ------------------------------
        // ● ニードル / Needle  (※ 全トラックで共通)
        // ------------------------------
        public TlPointAnchor Needle {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                TlPointAnchor result;
                // The needle is found only if Points holds the Needle ID, as the standard set
                // does; GC.KeepAlive keeps this instance reachable until the lookup returns.
                result = this.Points.Obtain(TlParam.AnchorID_Needle);
                GC.KeepAlive(this);
                return result;
            }
        }

        // ------------------------------
        // ● ClipTrim
        // ------------------------------
        public TlRangeAnchor ClipTrim {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                TlRangeAnchor result;
                // Same lookup on the range collection, using the ClipTrim ID.
                result = this.Ranges.Obtain(TlParam.AnchorID_ClipTrim);
                GC.KeepAlive(this);
                return result;
            }
        }

        public abstract TlPointAnchorCollection Points {
            [System.Diagnostics.DebuggerStepThrough]
            get;
        }

        public abstract TlRangeAnchorCollection Ranges {
            [System.Diagnostics.DebuggerStepThrough]
            get;
        }
    }


    /// <summary>
    /// Range anchor stored as start plus duration; every setter touches the modified counter only
    /// on a real value change, which avoids spurious redraws.
    /// </summary>
    internal class TlRangeAnchorImpl : TlRangeAnchor {

        /// <summary>
        /// Single storage for start and duration; End is not stored but worked out from these on
        /// each read.
        /// </summary>
        private TimeBounds mRange;

        /// <summary>
        /// The try/finally disposes the half-built object if setup throws.
        /// </summary>
        public TlRangeAnchorImpl() {
            bool succeeded = false;
            try {
                // A new range starts as zero bounds.
                mRange = TimeBounds.Zero;

                succeeded = true;
            }
            finally {
                if(!succeeded) {
                    this.Dispose(true);
                }
            }
        }

        // ------------------------------
        // ● 範囲の最初のタイムコード
        // ------------------------------
        public override TimeCode Start {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                TimeCode result;
                result = mRange.Start;
                GC.KeepAlive(this);
                return result;
            }
            set {
                // ValueEquals compares time values, so a different TimeCode with the same time is
                // not counted as a change.
                if(TimeCode.ValueEquals(mRange.Start, value) == false) {
                    // Only the start changes and the duration is kept, so the end shifts by the
                    // same amount: moving start from 1 s to 2 s with a 3 s duration moves the end
                    // from 4 s to 5 s.
                    mRange.Start = value;
                    base.TouchModified();
                }
            }
        }

        // ------------------------------
        // ● 範囲の時間量タイムコード
        // ------------------------------
        public override TimeCode Duration {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                TimeCode result;
                result = mRange.Duration;
                GC.KeepAlive(this);
                return result;
            }
            set {
                // The start is kept, so only the end moves; setting an equal duration leaves the
                // counter untouched.
                if(TimeCode.ValueEquals(mRange.Duration, value) == false) {
                    mRange.Duration = value;
                    base.TouchModified();
                }
            }
        }

        // ------------------------------
        // ● 範囲の終了タイムコード
        // ------------------------------
        public override TimeCode End {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                TimeBounds tb;
                tb = mRange;
                TimeCode duration = tb.Duration;
                // The end is derived, never stored: start 2 s plus duration 3 s gives 5 s, through
                // AddAdjust.
                TimeCode result = TimeCode.AddAdjust(tb.Start, duration);
                GC.KeepAlive(this);
                return result;
            }
        }


        public override TimeBounds Bounds {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mRange; }
            set {
                TimeCode val = value.Start;
                // The whole range is replaced if either part differs, with a single touch for
                // both.
                if(!TimeCode.ValueEquals(mRange.Start, val) || !TimeCode.ValueEquals(mRange.Duration, value.Duration)) {
                    // Example: stored 2 s plus 3 s against new 2 s plus 4 s differ in duration, so
                    // the whole value is stored and the counter advances once.
                    mRange = value;
                    base.TouchModified();
                }
            }
        }
    }
}
