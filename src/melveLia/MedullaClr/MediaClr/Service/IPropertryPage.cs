/*
 * Contract for a property page: setup, apply, undo, and modified or undoable state.
 */
namespace melveLia.MedullaClr.MediaClr.Service
{
	public interface IPropertryPage
	{
		bool Modified { get; }
		bool UndoAble { get; }

		void Setup();
		bool Apply();		
		void Undo();
	}
}
