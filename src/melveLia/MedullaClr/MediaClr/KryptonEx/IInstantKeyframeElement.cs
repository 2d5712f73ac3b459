/*
 * Declares what each keyframe element exposes: a read-only TripleBoolean Neutralized state, a
 * Reset call, and a Register and Unregister pair, both taking an IInstantManager.
 */
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.pSystemClr;

namespace melveLia.MedullaClr.MediaClr.KryptonEx
{
		public interface IInstantKeyframeElement
		{       
        TripleBoolean Neutralized { get; }
        void Reset();
				void Register(IInstantManager manager);
				void Unregister(IInstantManager manager);
		}//IInstantKeyframeElement
}//melveLia.MedullaClr.MediaClr.KryptonEx
