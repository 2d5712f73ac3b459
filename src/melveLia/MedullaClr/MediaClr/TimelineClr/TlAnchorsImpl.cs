/*
 * Holds one point-anchor collection and one range-anchor collection, both supplied at
 * construction, and forwards modification tracking to a shared modified service. Both Dispose
 * paths go through Clear, which disposes each collection and then drops all three references.
 * After that, Points and Ranges return null, and ModifiedCounter and TouchModified dereference a
 * null service.
 */
using System;
using System.Diagnostics;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.TimelineClr;

namespace melveLia.MedullaClr.MediaClr.TimelineClr {
	//-------------------------------------------------------------------------

	internal class TlAnchorsImpl : TlAnchors {
		private TlPointAnchorCollection mPoints;
		private TlRangeAnchorCollection mRanges;
		private IModifiedServiceClr mModifiedService;
		private Boolean mDisboseModifiedService;

		public TlAnchorsImpl(Boolean deleteMS, IModifiedServiceClr ms, TlRangeAnchorCollection ranges, TlPointAnchorCollection points) {
			mDisboseModifiedService = deleteMS;
			mModifiedService = ms;
			mRanges = ranges;
			mPoints = points;}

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
				TlRangeAnchorCollection ranges;
				TlPointAnchorCollection points;
				// Each collection is read into a local, disposed, then its field is nulled, so a
				// second Clear finds null and skips disposing it again.
				points = mPoints;
				if (points != null) {
					((IDisposable)points).Dispose();
					mPoints = null;}
				ranges = mRanges;
				if (ranges != null) {
					((IDisposable)ranges).Dispose();
					mRanges = null;}
				// The service is only released here, not disposed.
				if (mModifiedService != null)
					mModifiedService = null;}
		}

		override public TlPointAnchorCollection Points {
			[DebuggerStepThrough]
			get {
				return mPoints;}}

		override public TlRangeAnchorCollection Ranges {
			[DebuggerStepThrough]
			get {
				return mRanges;}}

		override public uint ModifiedCounter {
			[DebuggerStepThrough]
			get {
				uint counter;
				counter = mModifiedService.ModifiedCounter;
				// Keeps this instance reachable until the service call has returned.
				GC.KeepAlive(this);
				return counter;}}

		override public void TouchModified() {
			mModifiedService.TouchModified();
			GC.KeepAlive(this);}

	}

	//-------------------------------------------------------------------------

}
