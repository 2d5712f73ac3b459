/*
 * Stores the settings of a timeline view: pixels per second, snap distance in pixels, view start
 * time, visible time range, frame rate and start pixel offset. Each setter compares the new value
 * with the stored one. It calls TouchModified on the shared modified service only when the value
 * actually changed and DisableEventCount is zero. Clear runs from both Dispose paths and only
 * drops the service reference. After that, ModifiedCounter, TouchModified and any setter that
 * changes a value reach a null service.
 */
using System;
using System.Diagnostics;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.TimelineClr;

namespace melveLia.MedullaClr.MediaClr.TimelineClr {
	//-------------------------------------------------------------------------

	internal class TlDisplayMetricsImpl : TlDisplayMetrics {
		private IModifiedServiceClr mModifiedService;
		private Boolean mDisboseModifiedService;
		private Int32 DisableEventCount;
		private double mPixelPerSecond;
		private double mMaximumPixelSnapDistance;
		/// <summary>
		/// The constructor never sets this, so it starts at 0.0.
		/// </summary>
		private double mDisplayStartPixelOffset;
		private TimeCode mViewStart;
		private TimeBounds mViewTimeRange;
		private Rational mRate;

		/// <summary>
		/// Starts at 100 pixels per second with a 10 pixel snap distance, at time zero and the NTSC
		/// rate.
		/// </summary>
		public TlDisplayMetricsImpl(Boolean deleteMS, IModifiedServiceClr ms) {
			mDisboseModifiedService = deleteMS;
			mModifiedService = ms;
			mPixelPerSecond = 100.0;
			mMaximumPixelSnapDistance = 10.0;
			mViewStart = TimeCode.Zero;
			mViewTimeRange = TimeBounds.Zero;
			mRate = Rational.RateNtsc2997;}

		protected override void Dispose(Boolean disposing) {
			try {
				if (disposing) {
                    { { Clear(); } }
                    ;
				}
				else {
                    { { Clear(); } }
                    ;
				}
			}
			finally {
				base.Dispose(disposing);
			}
		}

		public void Clear() {
            {
                if (mModifiedService != null)
                    mModifiedService = null;
            }
		}

		override public uint ModifiedCounter {
			[DebuggerStepThrough]
			get {
				uint counter;
				counter = mModifiedService.ModifiedCounter;
				GC.KeepAlive(this);
				return counter;}}

		override public double PixelPerSecond {
			[DebuggerStepThrough]
			get {
				return mPixelPerSecond;}
			set {
				double pixelPerSecond;
				pixelPerSecond = value;
				// Anything below 1e-06 throws before state changes, so 0, -5 and 1e-07 are
				// rejected while 1e-06 is accepted.
				if (pixelPerSecond < 1e-06) {
					throw new ArgumentOutOfRangeException("PixelPerSecond");}
				// Assigning the current value is a no-op: setting 100.0 on a fresh instance stores
				// nothing and raises no modification.
				if (mPixelPerSecond != pixelPerSecond) {
					mPixelPerSecond = pixelPerSecond;
					if (DisableEventCount == 0) {
						TouchModified();}}}}

		override public TimeCode DisplayStartTimeCode {
			[DebuggerStepThrough]
			get {
				return mViewStart;}
			set {
				TimeCode viewStart;
				viewStart = value;
				// Change detection uses the TimeCode != operator, unlike the point anchor, which
				// uses TimeCode.ValueEquals.
				if (mViewStart != viewStart) {
					mViewStart = viewStart;
					if (DisableEventCount == 0) {
						TouchModified();}}}}

		override public TimeBounds DisplayTimeRange {
			[DebuggerStepThrough]
			get {
				return mViewTimeRange;}
			set {
				TimeBounds viewTimeRange;
				viewTimeRange = value;
				if (viewTimeRange != mViewTimeRange) {
					mViewTimeRange = viewTimeRange;
					if (DisableEventCount == 0) {
						TouchModified();}}}}

		override public double MaximumPixelSnapDistance {
			[DebuggerStepThrough]
			get {
				return mMaximumPixelSnapDistance;}
			set {
				double snapDistance;
				snapDistance = value;
				// There is no range check here, unlike PixelPerSecond, so zero or negative snap
				// distances are stored as given.
				if (snapDistance != mMaximumPixelSnapDistance) {
					mMaximumPixelSnapDistance = snapDistance;
					if (DisableEventCount == 0) {
						TouchModified();}}}}

		override public Rational Rate {
			[DebuggerStepThrough]
			get {
				return mRate;}
			set {
				Rational rate;
				rate = value;
				if (rate != mRate) {
					mRate = rate;
					if (DisableEventCount == 0) {
						TouchModified();}}}}

		override public double DisplayStartPixelOffset {
			[DebuggerStepThrough]
			get {
				return mDisplayStartPixelOffset;}
			set {
				double pixelOffset;
				pixelOffset = value;
				if (pixelOffset != mDisplayStartPixelOffset) {
					mDisplayStartPixelOffset = pixelOffset;
					if (DisableEventCount == 0) {
						TouchModified();}}}}

		/// <summary>
		/// Unlike the setters, this ignores DisableEventCount and always forwards to the service.
		/// </summary>
		override public void TouchModified() {
			mModifiedService.TouchModified();
			GC.KeepAlive(this);}

	}

	//-------------------------------------------------------------------------

}
