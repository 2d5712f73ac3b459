/*
 * Holds two kinds of data: a set of image-size and lens-style parameters with two preset
 * factories, copying, ordering, hashing and equality, and a store of time codes and frame records
 * that can be searched by time. CameraIntrinsicInfo ignores Text and ID in comparisons, so two
 * instances with different labels can still be equal. MercalliPathology starts with empty arrays,
 * takes replacement arrays through Set, and maps a time to an index with a halving search.
 * GetTimeCodeForTime builds on that search and can change the result's timebase to a given frame
 * rate.
 */
using System;
using System.Runtime.InteropServices;

using melveLia.MedullaClr.MediaClr;

namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr {
	public class CameraIntrinsicInfo: IComparable {
		private String mText;
		private Guid mID;
		private int mWidth;
		private int mHeight;
		private float mFx;
		private float mFy;
		private float mPx;
		private float mPy;
		private int mProjection;
		private double mK0;

		public String Text {
			get {
				return mText;
			}
			set {
				mText = value;
			}
		}

		public Guid ID {
			get {
				return mID;
			}
			set {
				mID = value;
			}
		}

		public int Width {
			get {
				return mWidth;
			}
			set {
				mWidth = value;
			}
		}

		public int Height {
			get {
				return mHeight;
			}
			set {
				mHeight = value;
			}
		}

		public float Fx {
			get {
				return mFx;
			}
			set {
				mFx = value;
			}
		}

		public float Fy {
			get {
				return mFy;
			}
			set {
				mFy = value;

			}
		}

		public float Px {
			get {
				return mPx;
			}
			set {
				mPx = value;
			}
		}

		public float Py {
			get {
				return mPy;
			}
			set {
				mPy = value;
			}
		}

		public int Projection {
			get {
				return mProjection;
			}
			set {
				mProjection = value;
			}
		}

		public double K0 {
			get {
				return mK0;
			}
			set {
				mK0 = value;
			}
		}

		/// <summary>
		/// Returns true for null or when either width or height is zero; other fields are not
		/// checked.
		/// </summary>
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public static Boolean DisabledOrNull(CameraIntrinsicInfo v) {
			if (v != null && v.mWidth != 0 && v.mHeight != 0) {
				return false;
			} else {
				return true;
			}
		}

		/// <summary>
		/// Px and Py are half the size here (1920 / 2 = 960, 1080 / 2 = 540). Text and ID keep
		/// their defaults.
		/// </summary>
		public static CameraIntrinsicInfo Neutral() {
			CameraIntrinsicInfo result = new CameraIntrinsicInfo();
			result.mWidth = 1920;
			result.mHeight = 1080;
			result.mFx = 800.0f;
			result.mFy = 800.0f;
			result.mPx = 960.0f;
			result.mPy = 540.0f;
			result.mProjection = 1;
			result.mK0 = 0.0;
			return result;
		}

		/// <summary>
		/// Same size and centre as Neutral, but with projection 2 and a nonzero K0.
		/// </summary>
		public static CameraIntrinsicInfo GenericWide() {
			CameraIntrinsicInfo result = new CameraIntrinsicInfo();
			result.mWidth = 1920;
			result.mHeight = 1080;
			result.mFx = 1033.66f;
			result.mFy = 1033.66f;
			result.mPx = 960.0f;
			result.mPy = 540.0f;
			result.mProjection = 2;
			result.mK0 = 0.889966;

			return result;
		}

		/// <summary>
		/// Copies every field, Text and ID included, so Equal(x, x.Clone()) is true.
		/// </summary>
		public CameraIntrinsicInfo Clone() {
			CameraIntrinsicInfo result = new CameraIntrinsicInfo();
			result.mText = mText;
			Guid id = mID;
			result.mID = id;
			result.mWidth = mWidth;
			result.mHeight = mHeight;
			float fx = mFx;
			result.mFx = fx;
			float fy = mFy;
			result.mFy = fy;
			float px = mPx;
			result.mPx = px;
			float py = mPy;
			result.mPy = py;
			result.mProjection = mProjection;
			result.mK0 = mK0;
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// True when DisabledOrNull holds, or when K0 is at most 1E-06 and the size is exactly
		/// 1920x1080. Fx, Fy, Px, Py and Projection are not checked, so GenericWide with K0 set to
		/// 0 also counts as a no-op.
		/// </summary>
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public Boolean IsNop() {
			if (!DisabledOrNull(this)) {
				CameraIntrinsicInfo v = Neutral();
				if (mK0 > 1E-06 || mWidth != v.mWidth || mHeight != v.mHeight) {
					GC.KeepAlive(this);
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// An argument of another type throws InvalidCastException. A null argument reaches the
		/// typed overload and throws when it reads value.mWidth.
		/// </summary>
		public virtual Int32 CompareTo(Object value) {
			return this.CompareTo((CameraIntrinsicInfo)value);
		}

		/// <summary>
		/// Orders by width, then height, Fx, Fy, Px, Py and K0, and returns the first nonzero
		/// result. Projection is not compared, so a 0 result does not mean Equal is true.
		/// </summary>
		public Int32 CompareTo(CameraIntrinsicInfo value) {
			Int32 result;
			Int32 width = mWidth;
			Int32 otherWidth = value.mWidth;
			result = width.CompareTo(otherWidth);
			if (result != 0) {
				GC.KeepAlive(this);
				return result;
			}

			Int32 height = mHeight;
			Int32 otherHeight = value.mHeight;
			result = height.CompareTo(otherHeight);
			if (result != 0) {
				GC.KeepAlive(this);
				return result;
			}

			Single fx = mFx;
			Single otherFx = value.mFx;
			result = fx.CompareTo(otherFx);
			if (result != 0) {
				GC.KeepAlive(this);
				return result;
			}

			Single fy = mFy;
			Single otherFy = value.mFy;
			result = fy.CompareTo(otherFy);
			if (result != 0) {
				GC.KeepAlive(this);
				return result;
			}

			Single px = mPx;
			Single otherPx = value.mPx;
			result = px.CompareTo(otherPx);
			if (result != 0) {
				GC.KeepAlive(this);
				return result;
			}

			Single py = mPy;
			Single otherPy = value.mPy;
			result = py.CompareTo(otherPy);
			if (result != 0) {
				GC.KeepAlive(this);
				return result;
			}

			Double k0 = mK0;
			Double otherK0 = value.mK0;
			result = k0.CompareTo(otherK0);
			if (result != 0) {
				GC.KeepAlive(this);
				return result;
			}

			return 0;
		}

		/// <summary>
		/// Adds the hashes of the same fields that CompareTo reads. Any pair that Equal accepts
		/// therefore gets the same hash.
		/// </summary>
		public override Int32 GetHashCode() {
			Int32 result;
			Int32 width = mWidth;
			result = width.GetHashCode();
			Int32 height = mHeight;
			result = result + height.GetHashCode();
			Single fx = mFx;
			result = result + fx.GetHashCode();
			Single fy = mFy;
			result = result + fy.GetHashCode();
			Single px = mPx;
			result = result + px.GetHashCode();
			Single py = mPy;
			result = result + py.GetHashCode();
			Double k0 = mK0;
			result = result + k0.GetHashCode();
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Passing a non-CameraIntrinsicInfo throws InvalidCastException; passing null returns
		/// false.
		/// </summary>
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public override Boolean Equals(Object value) {
			return Equal(this, (CameraIntrinsicInfo)value);
		}
		/// <summary>
		/// Same reference, or both null, gives true; exactly one null gives false. Otherwise every
		/// field except Text and ID must match, Projection included.
		/// </summary>
		[return: MarshalAsAttribute(UnmanagedType.U1)]
		public static Boolean Equal(CameraIntrinsicInfo a, CameraIntrinsicInfo b) {
			if ((Object)a == (Object)b) {
				return true;
			}

			if (a != null && b != null) {
				Int32 equal = 1;
				if (a.mWidth != b.mWidth || a.mHeight != b.mHeight) {
					equal = 0;
				} else {
					Single fxA = a.mFx;
					Single fxB = b.mFx;
					if (fxA != fxB) {
						equal = 0;
					} else {
						Single fyA = a.mFy;
						Single fyB = b.mFy;
						if (fyA != fyB) {
							equal = 0;
						} else {
							Single pxA = a.mPx;
							Single pxB = b.mPx;
							if (pxA != pxB) {
								equal = 0;
							} else {
								Single pyA = a.mPy;
								Single pyB = b.mPy;
								if (pyA != pyB) {
									equal = 0;
								} else {
									Int32 projectionA = a.mProjection;
									Int32 projectionB = b.mProjection;
									if (projectionA != projectionB) {
										equal = 0;
									} else {
										Double k0A = a.mK0;
										if (k0A != b.mK0) {
											equal = 0;
										}
									}
								}
							}
						}
					}
				}

				return equal != 0;
			}

			return false;
		}
	}

	/// <summary>
	/// Each array is indexed on its own, and no check ties their lengths together.
	/// </summary>
	public class MercalliPathology {
		private DeshakeFrameInfo[] mFrameInfos;
		private melveLia.MedullaClr.MediaClr.TimeCode[] mTimeCodes;

		/// <summary>
		/// Clear runs first so both arrays start empty and non-null.
		/// </summary>
		public MercalliPathology()
		{
			Clear();
		}

		/// <summary>
		/// Counts time codes only; a null array from Set is reported as 0.
		/// </summary>
		public Int32 Count {
			get {
				melveLia.MedullaClr.MediaClr.TimeCode[] timeCodes = mTimeCodes;
				Int32 result;
				if (timeCodes == null) {
					result = 0;
				} else {
					result = timeCodes.Length;
				}

				return result;
			}
		}

		public melveLia.MedullaClr.MediaClr.TimeCode[] TimeCodes {
			get {
				return mTimeCodes;
			}
		}

		public DeshakeFrameInfo[] FrameInfos {
			get {
				return mFrameInfos;
			}
		}

		public void Clear() {
			mFrameInfos = new DeshakeFrameInfo[0];
			mTimeCodes = new melveLia.MedullaClr.MediaClr.TimeCode[0];
		}

		/// <summary>
		/// Keeps the given arrays as they are, without copying them.
		/// </summary>
		public void Set(melveLia.MedullaClr.MediaClr.TimeCode[] tcs, DeshakeFrameInfo[] fis) {
			mFrameInfos = fis;
			mTimeCodes = tcs;
		}

		public Int32 IndexNearTime(melveLia.MedullaClr.MediaClr.TimeCode tc)
		{
			Int32 result = IndexNearTime(tc.Time);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// With fewer than two entries the loop never runs and -1 is returned. For times 0,1,2,3,4
		/// and time 2.5: mid 2 is not greater, so start becomes 3 and length 2. Then index 4 is
		/// greater, so the result is 3. For time 10 the result is 5, one past the end.
		/// </summary>
		public Int32 IndexNearTime(Double time) {
			Int32 result = -1;
			Int32 start = 0;
			Int32 length = mTimeCodes.Length;
			if (length > 1) {
				do {
					Int32 mid = length / 2;
					result = mid + start;
					if (mTimeCodes[result].Time > time) {
						result = result + -1;
						length = mid;
						// In a do-while, continue jumps to the length test, so a later-half step
						// never runs after a move back.
						continue;
					}
	
					result = result + 1;
					start = result;
					length = (length - 1) / 2;
				} while (length > 1);
			}

			return result;
		}

		/// <summary>
		/// Out-of-range indexes from the search, such as -1 or Length, give TimeCode.Disabled. A
		/// disabled or invalid rate returns the stored entry unchanged.
		/// </summary>
		public melveLia.MedullaClr.MediaClr.TimeCode GetTimeCodeForTime(Double time, melveLia.MedullaClr.MediaClr.Rational frameRate) {
			Int32 index = IndexNearTime(time);
			if (index >= 0 && index < mTimeCodes.Length) {
				if (Rational.IsDisabledOrInvalid(frameRate)) {
					return mTimeCodes[index];
				}

				// A rate of 25/1 gives the timebase 1/25, and the stored time code is rounded to
				// the closest step of it.
				Rational inverse = frameRate.Inverse;
				melveLia.MedullaClr.MediaClr.TimeCode result = TimeCode.ChangeTimebase(mTimeCodes[index], inverse, TimeCode.TimeCodeRound.Closest);
				GC.KeepAlive(this);
				return result;
			}

			return TimeCode.Disabled;
		}

		/// <summary>
		/// The array itself does the bounds check, so a bad index throws IndexOutOfRangeException.
		/// </summary>
		public melveLia.MedullaClr.MediaClr.TimeCode GetTimeCodeAt(Int32 index) {
			return mTimeCodes[index];
		}

		public DeshakeFrameInfo GetFrameInfoAt(Int32 index) {
			return mFrameInfos[index];
		}
	}

}
