/*
 * Describes a clip bin: collections of all and of selected clips, a settable caret clip, and
 * events for collection changes and for clip additions, removals and property edits.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.Service
{
	public interface IMediaClipBin
	{
		IMediaClipCollection BinClips { get; }			
		IMediaClipCollection SelectedClips { get; }
		
		MediaClip CaretClip { get; set; }
				
		event EventHandler BinClipsChanged;		
		event EventHandler SelectedClipsChanged;
		event EventHandler CaretClipChanged;
				
		event EventHandler<MediaClipEventArgs> ClipPropertyChanged;
		event EventHandler<MediaClipEventArgs> BinClipAdded;
		event EventHandler<MediaClipEventArgs> BinClipRemoved;
	}
}
