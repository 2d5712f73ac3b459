// Stand-in for the C++ runtime's std::exception_ptr copy and release: the first 8 bytes hold
// the pointer of the captured exception's block in NativeObjects, shared by reference count.
internal unsafe partial class Module1
{
    internal static void apq(std.exception_ptr* target, std.exception_ptr* source)
    {
        void* captured = source == null ? null : (void*)*(long*)source;
        NativeObjects.AddRef(captured);
        app(target);
        *(long*)target = (long)captured;
    }

    internal static void app(std.exception_ptr* target)
    {
        NativeObjects.Free((void*)*(long*)target);
        *(long*)target = 0;
    }
}
