/*
 * The conversion of a Defishr camera profile (resolution, focal lengths F1/F2, principal point
 * PX/PY, distortion terms K1 to K5) into the editor's own CameraIntrinsicInfo. The stand-in model:
 * size, focal lengths and principal point map across as they are; a profile without distortion
 * terms is the rectilinear form of Neutral (Projection 1, K0 0), any other the fisheye form of
 * GenericWide (Projection 2) with the first radial term K1 as its single coefficient K0.
 */
namespace melveLia.Medulla.SDK.Mercalli.MercalliServiceClr;

public partial class MercalliMediaServiceComponent
{
	/// <summary>The profile as intrinsic; null for a profile without size.</summary>
	public CameraIntrinsicInfo CameraIntrinsicInfoFromDefishr(int width, int height, double f1, double f2, double px, double py,
		double k1, double k2, double k3, double k4, double k5)
	{
		if (width <= 0 || height <= 0)
			return null;
		bool rectilinear = k1 == 0.0 && k2 == 0.0 && k3 == 0.0 && k4 == 0.0 && k5 == 0.0;
		CameraIntrinsicInfo result = rectilinear ? CameraIntrinsicInfo.Neutral() : CameraIntrinsicInfo.GenericWide();
		result.Width = width;
		result.Height = height;
		result.Fx = (float)f1;
		result.Fy = (float)f2;
		result.Px = (float)px;
		result.Py = (float)py;
		result.K0 = rectilinear ? 0.0 : k1;
		return result;
	}
}
