// Stand-in for the native media engine's keyframe editors (IMediaKeyframeInstantEditor,
// IMediaKeyframeTimeBoundsEditor) of a parameter. The stand-in engine animates nothing: each
// parameter keeps one value for the whole clip (time invariant) and holds no keyframes, so the
// keyframe commands answer E_NOTIMPL and the searches find nothing.
using System;
using melveLia.Medulla.Media;

internal unsafe partial class Module1
{
    private const int KeyframeNotImplemented = unchecked((int)0x80004001);

    /// <summary>The keyframe side of the engine editor obj: the same object, one more reference.</summary>
    internal static void* ObtainKeyframeEditor(IntPtr obj)
    {
        NativeObjects.AddRef((void*)obj);
        return (void*)obj;
    }

    internal static Guid KeyframeEditorTimeInvariantStat(IMediaKeyframeInstantEditor* e)
    {
        return Guid.Empty;
    }

    internal static bool KeyframeEditorIsTimeInvariant(IMediaKeyframeInstantEditor* e)
    {
        return true;
    }

    /// <summary>Time invariance is the only state; asking for keyframes is not implemented.</summary>
    internal static int KeyframeEditorSetTimeInvariant(IMediaKeyframeInstantEditor* e, bool timeInvariant)
    {
        return timeInvariant ? 0 : KeyframeNotImplemented;
    }

    internal static int KeyframeEditorAdd(IMediaKeyframeInstantEditor* e)
    {
        return KeyframeNotImplemented;
    }

    internal static int KeyframeEditorDelete(IMediaKeyframeInstantEditor* e)
    {
        return KeyframeNotImplemented;
    }

    internal static void KeyframeEditorNearInfo(IMediaKeyframeInstantEditor* e, out bool current, out bool before, out bool after)
    {
        current = before = after = false;
    }

    internal static bool KeyframeEditorNearTime(IMediaKeyframeInstantEditor* e, int direction, TimeCode_Type* tc)
    {
        return false;
    }
}
