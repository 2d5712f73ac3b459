/*
 * Declares a style contract with one member, a read-write HeadColor of type System.Drawing.Color.
 */
using System.Drawing;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.MediaClr.FormControls;

namespace melveLia.MedullaClr.MediaClr.KryptonEx
{
	public interface IInstantKeyframeElementStyle
	{
		Color HeadColor { get; set; }
	}//IInstantKeyframeElementStyle
}//melveLia.MedullaClr.MediaClr.KryptonEx
