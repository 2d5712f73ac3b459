/*
 * A point anchor holding one time location, starting at zero. It raises a modification only when a
 * new location is not equal to the stored one under TimeCode.ValueEquals.
 */
using System;
using System.Diagnostics;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.TimelineClr;

namespace melveLia.MedullaClr.MediaClr.TimelineClr {
	//-------------------------------------------------------------------------

	internal class TlPointAnchorImpl : TlPointAnchor {
		private TimeCode mLocation;

		public TlPointAnchorImpl() {
			Boolean constructed;
			constructed = false;
			try {
				mLocation = TimeCode.Zero;
				constructed = true;
			}
			finally {
				// Runs only if the field initialisation threw, so the base is disposed before the
				// exception leaves the constructor.
				if (!constructed) {
					base.Dispose(true);}}
		}

		override public TimeCode Location {
			[DebuggerStepThrough]
			get {
				return mLocation;}
			set {
				TimeCode location;
				location = value;
				// Assigning an equal location stores nothing and raises no modification.
				if (!TimeCode.ValueEquals(mLocation, location)) {
					mLocation = location;
					TouchModified();}}}

	}

	//-------------------------------------------------------------------------

}
