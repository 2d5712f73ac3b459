// Stand-in for the native engine's value editor (IValueEditor): edits one entry, by id, of a
// value set; its modified counter is the set's.
using System;
using NativeEngine;
using melveLia.Medulla;

internal unsafe partial class Module1
{
    internal static uint ValueEditorModifiedCounter(IModifiedCounter* mc)
    {
        return NativeObjects.Require<ValueEditorTarget>(mc).Store.ModifiedCounter;
    }

    internal static bool ValueEditorContains(IValueEditor* e, Guid type)
    {
        var t = NativeObjects.Require<ValueEditorTarget>(e);
        return t.Store.Contains(t.Id, type);
    }

    internal static int ValueEditorGetData(IValueEditor* e, Guid type, IntPtr data, int size)
    {
        var t = NativeObjects.Require<ValueEditorTarget>(e);
        IValueSet* vs = NativeObjects.Obtain<IValueSet>(t.Store);
        try
        {
            return ValueSetGetData(vs, t.Id, type, data, size);
        }
        finally
        {
            NativeObjects.Free(vs);
        }
    }

    internal static void ValueEditorSetData(IValueEditor* e, Guid type, IntPtr data, int size)
    {
        var t = NativeObjects.Require<ValueEditorTarget>(e);
        IValueSet* vs = NativeObjects.Obtain<IValueSet>(t.Store);
        try
        {
            ValueSetSetData(vs, t.Id, type, data, size);
        }
        finally
        {
            NativeObjects.Free(vs);
        }
    }
}

/// <summary>Stand-in for the engine's GUID conversion helpers.</summary>
internal static unsafe class NativeGlobals
{
    internal static Guid ToGuid(_GUID* g)
    {
        return *(Guid*)g;
    }

    internal static melveLia.MedullaClr.ComObject ToComObject(IUnknown* p)
    {
        return p == null ? null : new melveLia.MedullaClr.ComObject(p);
    }
}

namespace NativeEngine
{
    internal sealed class ValueEditorTarget
    {
        public ValueStore Store;
        public Guid Id;
    }
}
