/*
 * Declares the manager that elements register with, exposing a read-only unsigned ModifyCount and
 * a parameterless TouchState call.
 */
using System;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.MediaClr.FormControls;

namespace melveLia.MedullaClr.MediaClr.KryptonEx
{
		public interface IInstantManager
		{        
				UInt32 ModifyCount { get; }
				void TouchState(); 
		}//IInstantManager
}//melveLia.MedullaClr.MediaClr.KryptonEx
