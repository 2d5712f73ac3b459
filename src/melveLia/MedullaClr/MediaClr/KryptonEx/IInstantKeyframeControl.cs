/*
 * Declares a keyframe control: it is a keyframe element that also holds an editor service, a media
 * property and an enabled flag, and exposes a parameterless Update call.
 */
using System;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.MediaClr.FormControls;
namespace melveLia.MedullaClr.MediaClr.KryptonEx
{
    public interface IInstantKeyframeControl : IInstantKeyframeElement
    {
        IMediaKeyframeInstantEditorService InstantEditorService { get; set; }
        MediaPropertyComponent MediaProperty { get; set; }
        Boolean Enabled { get; set; }
        void Update();
    }//IInstantKeyframeControl   
}//melveLia.MedullaClr.MediaClr.KryptonEx
