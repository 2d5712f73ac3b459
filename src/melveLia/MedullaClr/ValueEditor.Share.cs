using System;

namespace melveLia.MedullaClr
{
    /// <summary>
    /// Sharing and rebinding the engine editor of a ValueEditor (used by derived editors such as
    /// MediaParameterSelectionEditor).
    /// </summary>
    public unsafe partial class ValueEditor
    {
        /// <summary>Edits the same engine editor as other, with references of its own.</summary>
        public ValueEditor(ValueEditor other)
        {
            if (other != null && other.Object != null)
                SetObject(new IntPtr(other.Object));
        }

        /// <summary>Binds the engine editor p (null unbinds), releasing the one held before.</summary>
        public void SetObject(IntPtr p)
        {
            ReleaseNative();
            if (p == IntPtr.Zero)
                return;
            Object = (melveLia.Medulla.IValueEditor*)p.ToPointer();
            Module1.AddRefNativeObject(Object);
            Module1.AddRefNativeObject(Object);
            ModifiedCounter = (melveLia.Medulla.IModifiedCounter*)Object;
        }

        /// <summary>Releases the engine editor; the editor is unbound afterwards.</summary>
        public void Release()
        {
            ReleaseNative();
        }
    }
}
