/*
 * Maps timeline time to pixel positions and back, and snaps time codes to nearby marks. TlParam
 * only carries three fixed GUID identifiers, set by its static constructor. In TlDisplayMetrics a
 * derived class supplies the scale, the anchor pair of start time code and start pixel offset, a
 * rate and a modified counter. The conversion, rounding, distance and snap methods are built on
 * those members, and CreateStandard returns a TlDisplayMetricsImpl tied to a modified service that
 * it either receives or creates.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Diagnostics;

namespace melveLia.MedullaClr.MediaClr.TimelineClr {
    /// <summary>
    /// The private constructor and all-static members mean the identifiers are read as
    /// TlParam.AnchorID_Needle and so on, without an instance.
    /// </summary>
    public class TlParam {
        private TlParam() {
        }

        static TlParam() {
            TlParam.AnchorID_Needle   = new Guid(909732399u, 45150, 17202, 138, 124, 239, 176, 80, 180, 95, 98);
            TlParam.AnchorID_ClipTrim = new Guid(232229756u, 30135, 18453, 158,  51,  89, 105, 151, 127, 169, 12);
            TlParam.MetaID_Visibled   = new Guid(2563295631u, 52775, 16753, 163, 151, 191, 72, 4, 95, 99, 205);
        }

        public static Guid AnchorID_Needle;
        public static Guid AnchorID_ClipTrim;
        public static Guid MetaID_Visibled;
    }

    public abstract class TlDisplayMetrics : IModifiedServiceClr {

        public TlDisplayMetrics() {
        }

        #region IModifiedServiceClr
        public abstract uint ModifiedCounter {
            [System.Diagnostics.DebuggerStepThrough]
            get;
        }

        public abstract void TouchModified();
        #endregion

        /// <summary>
        /// Empty in the base class, so disposing a metrics object does nothing unless a derived
        /// class overrides this.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
        }
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public static TlDisplayMetrics CreateStandard() {
            return TlDisplayMetrics.CreateStandard(null);
        }

        /// <summary>
        /// When ms is null, a new service comes from ModifiedService.Create and deleteMS is true,
        /// telling TlDisplayMetricsImpl the service was made here. A caller-supplied service is
        /// passed on with deleteMS false.
        /// </summary>
        public static TlDisplayMetrics CreateStandard(IModifiedServiceClr ms) {
            bool deleteMS = (ms == null);
            if(deleteMS) {
                ms = ModifiedService.Create();
            }

            return new TlDisplayMetricsImpl(deleteMS, ms);
        }

        // ------------------------------
        // ● Display ズーム倍率
        // ------------------------------
        public abstract double PixelPerSecond {
            // Every time-to-pixel conversion below multiplies by this value, while the reverse
            // conversions and snap limits divide by it, so a value of zero makes those results
            // infinite or NaN.
            [System.Diagnostics.DebuggerStepThrough]
            get;
            set;
        }

        public abstract double MaximumPixelSnapDistance {
            [System.Diagnostics.DebuggerStepThrough]
            get;
            set;
        }

        /// <summary>
        /// Converts the pixel snap radius into seconds: 10 px at 100 px per second gives 0.1 s.
        /// AutoTimeCodeSnap repeats the same division inline.
        /// </summary>
        public double MaximumSnapTimeDistance {
            [System.Diagnostics.DebuggerStepThrough]
            get { return this.MaximumPixelSnapDistance / this.PixelPerSecond; }
        }

        // ------------------------------
        // ● Display 開始タイムコード (Seconds value)
        // ------------------------------
        public double DisplayStartTime {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                // Reads the seconds value of DisplayStartTimeCode; KeepAlive keeps this instance
                // reachable until the virtual getter has returned.
                double result;
                result = this.DisplayStartTimeCode.Time;
                GC.KeepAlive(this);
                return result;
            }
            set {
                this.DisplayStartTimeCode = TimeCode.FromSeconds(value);
            }
        }


        // ------------------------------
        // ● Display 開始タイムコード
        // ------------------------------
        public abstract TimeCode DisplayStartTimeCode {
            [System.Diagnostics.DebuggerStepThrough]
            get;
            set;
        }

        // ------------------------------
        // ● Display 時間領域
        // ------------------------------
        public abstract TimeBounds DisplayTimeRange {
            [System.Diagnostics.DebuggerStepThrough]
            get;
            set;
        }

        // ------------------------------
        // ● Display 開始タイムコードの位置 (ピクセル値で保有)
        // ------------------------------
        public abstract double DisplayStartPixelOffset {
            [System.Diagnostics.DebuggerStepThrough]
            get;
            set;
        }

        // ------------------------------
        // ● 既定のレート値
        // ------------------------------
        public abstract Rational Rate {
            [System.Diagnostics.DebuggerStepThrough]
            get;
            set;
        }

        // ------------------------------
        // ● 時間 tc での既定のレート値
        // ------------------------------
        public virtual Rational RateAt(TimeCode tc) {
            // The base ignores tc. A derived class with changing rates can override this, and
            // ToRateFloorFrame will then use the rate at each time.
            return this.Rate;
        }

        // ------------------------------
        // ● タイムコードを指定したレートの開始フレームの位置に合わせる
        // ------------------------------
        public virtual TimeCode ToRateFloorFrame(TimeCode tc) {
            TimeCode        result;
            Rational        reciprocal;
            // The rate's reciprocal is one frame's duration, e.g. 1/30 s for a 30/1 rate, and
            // FloorFrame rounding is applied with that frame length.
            reciprocal = this.RateAt(tc).Reciprocal;
            result     = TimeCode.FromRound(tc, reciprocal,
                                            TimeCode.TimeCodeRound.FloorFrame);
            GC.KeepAlive(this);
            return result;
        }

        // ------------------------------
        // ● 時間 tc の絶対ピクセル位置
        // ------------------------------
        public virtual double AbsPixelPositionAt(TimeCode tc) {
            double result;
            TimeCode        startOfset;
            double          toPixel;
            startOfset = this.DisplayStartTimeCode;
            // Worked case: start 10 s at offset 50 px and 100 px per second; tc 12.5 s gives 50 +
            // 100 × 2.5 = 300 px. Times before the start land below 50.
            toPixel    = this.PixelPerSecond * (tc - startOfset).Time;
            result     = this.DisplayStartPixelOffset + toPixel;
            return result;
        }

        /// 絶対ピクセル位置を時間に変換
        public virtual TimeCode AbsPixelPositionToTimeCode(double pixelPosition) {
            TimeCode result;
            {
                // Inverse of AbsPixelPositionAt: 300 px with the same settings gives (300 − 50) /
                // 100 = 2.5 s, plus the 10 s start, so 12.5 s.
                double t = pixelPosition - DisplayStartPixelOffset;
                result = TimeCode.FromSeconds(t / PixelPerSecond);
                result += DisplayStartTimeCode;
            }
            return result;
        }

        // ------------------------------
        // ● 絶対ピクセル位置を時間に変換
        // ※ タイムコードをレート開始フレームに揃える処理も行う
        // ------------------------------
        public TimeCode AbsPixelPositionToRateFloorFrameTimeCode(double pixelPosition) {
            TimeCode        _result1;

            // Floors after converting, so the rate used is the one at the converted time, not at
            // the start of the display.
            _result1 = AbsPixelPositionToTimeCode(pixelPosition);
            return ToRateFloorFrame(_result1);
        }


        // ------------------------------
        // ● start と end の時間差のピクセル距離
        // ------------------------------
        public double PixelDistanceOf(TimeCode start, TimeCode end) {
            double result;
            TimeBounds tmpTb;
            // Forwards to the virtual TimeBounds overload, so an override there applies to both
            // forms; KeepAlive holds this instance until the call returns.
            tmpTb  = TimeBounds.FromFromAbsValue(start, end);
            result = this.PixelDistanceOf(tmpTb);
            GC.KeepAlive(this);
            return result;
        }

        // ------------------------------
        // ● TimeBounds の時が tb の時間領域としたときのピクセル距離 ( TimeBounds.Duration )
        // ------------------------------
        public virtual double PixelDistanceOf(TimeBounds tb) {
            // Scales only the duration: a 2 s range at 100 px per second is 200 px, wherever the
            // range lies.
            return this.PixelPerSecond*tb.Duration.Time;
        }

        // ------------------------------
        // ● スナップ機能
        // ------------------------------
        public TimeCode TimeCodeSnap(TimeCode refTC, double maximumSnapTimeDistance, params TimeCode[] snapCandidates) {
            // refTC is also the fallback, so with no candidate in range the reference comes back
            // unchanged.
            TimeCode tc = TimeCodeSnap(refTC, refTC, maximumSnapTimeDistance, snapCandidates);
            return tc;
        }

        public virtual TimeCode TimeCodeSnap(TimeCode refTC, TimeCode defaultTC,
                                     double maximumSnapTimeDistance,
                                     params TimeCode[] snapCandidates) {
            // Picks the candidate nearest refTC whose distance is strictly below the limit. A
            // limit of 0 or less removes the limit, so the nearest candidate always wins. A null
            // or empty array returns defaultTC.
            TimeCode result = defaultTC;
            if(snapCandidates != null && snapCandidates.Length > 0) {
                double distance;
                double baseValue = refTC.Time; // (double)refTC
                double backupDistance = Double.MaxValue;
                // Scanning from the last index with a strict comparison sends ties to the later
                // array entry. Example: refTC 5.0, candidates [4.8, 5.3, 5.2], limit 0.25. 5.2 is
                // taken first at 0.2, then 5.3 fails at 0.3, and 4.8 only ties at 0.2, so 5.2
                // stays.
                for(int i = snapCandidates.Length - 1; i >= 0; i--) {
                    distance = Math.Abs(baseValue - snapCandidates[i].Time); // snapCandidates[i].operator double()
                    if(distance < maximumSnapTimeDistance || maximumSnapTimeDistance <= 0.0) {
                        if(distance < backupDistance) {
                            backupDistance = distance;
                            result = snapCandidates[i];
                        }
                    }
                }
            }
            return result;
        }

        // ------------------------------
        // ● スナップ機能
        // ------------------------------
        public TimeCode AutoTimeCodeSnap(TimeCode tc, params TimeCode[] snapCandidates) {
            double maximumSnapTimeDistance;
            TimeCode result;
            {
                // Uses the same limit as MaximumSnapTimeDistance. With a positive scale, a pixel
                // snap distance of 0 or less gives a limit of 0 or less, which makes TimeCodeSnap
                // return the nearest candidate at any distance.
                maximumSnapTimeDistance = MaximumPixelSnapDistance / PixelPerSecond;
                result = TimeCodeSnap(tc, tc, maximumSnapTimeDistance, snapCandidates);
            }
            return result;
        }

        // ------------------------------
        // ● 近傍へのスナップ機能
        // ------------------------------
        public TimeCode TimeCodeSnapNearNeighbor(TimeCode refTC, [MarshalAs(UnmanagedType.U1)] bool seekForward,
                                                 params TimeCode[] neighbors) {
            TimeCode tc = TimeCodeSnapNearNeighbor(refTC, refTC, seekForward, neighbors);
            return tc;
        }

        public virtual TimeCode TimeCodeSnapNearNeighbor(TimeCode refTC, TimeCode defaultTC,
                                                 [MarshalAs(UnmanagedType.U1)] bool seekForward,
                                                 params TimeCode[] neighbors) {
            // Unlike TimeCodeSnap there is no distance limit: the nearest mark is found first,
            // then the search steps to the requested side of refTC. Example: refTC 5 and neighbors
            // [3, 5, 5, 8] become [3, 5, 8]. The nearest is 5 at index 1; forward moves on to 8
            // and backward to 3, since 5 is neither strictly after nor before.
            TimeCode result = defaultTC;
            if(neighbors != null && neighbors.Length > 0) {
                double distance;
                double baseValue = refTC.Time; // (double)refTC
                double backupDistance = Double.MaxValue;
                int hitIndex = -1;

                // Duplicates are dropped with Contains, using TimeCode equality and a linear scan
                // per entry, before sorting puts later marks at higher indices.
                System.Collections.Generic.List<TimeCode> candidates = new System.Collections.Generic.List<TimeCode>();

                int i = neighbors.Length - 1;
                if(i >= 0) {
                    do {
                        if(!candidates.Contains(neighbors[i])) {
                            candidates.Add(neighbors[i]);
                        }
                    }
                    while(--i >= 0);
                }

                candidates.Sort();

                // The strict comparison from the top index again sends ties to the later mark;
                // e.g. refTC 6 between 5 and 7 starts at 7.
                i = candidates.Count - 1;
                if(i >= 0) {
                    do {
                        TimeCode it = candidates[i];
                        distance = Math.Abs(baseValue - it.Time);
                        if(distance < backupDistance) {

                            hitIndex = i;
                            backupDistance = distance;
                        }
                    }
                    while(--i >= 0);
                }

                if(hitIndex >= 0) {
                    TimeCode cur;
                    if(seekForward == true) {
                        // Moves toward higher indices, the later marks, until a mark lies
                        // strictly after refTC, and gives up at the end of the list.
                        for(; ; ) {
                            cur = candidates[hitIndex];
                            if(refTC < cur) {
                                break;
                            }
                            if(++hitIndex >= candidates.Count) {
                                return result;
                            }
                        }
                        result = cur;
                    }
                    else {
                        // Moves toward lower indices, the earlier marks, until a mark lies
                        // strictly before refTC, and gives up at the start of the list.
                        for(; ; ) {
                            cur = candidates[hitIndex];
                            if(refTC > cur) {
                                break;
                            }
                            if(--hitIndex < 0) {
                                return result;
                            }
                        }
                        result = cur;
                    }
                }

            }
            return result;
        }
    }
}
