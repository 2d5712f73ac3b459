// Stand-in for the native engine's value set calls (IValueSet, IModifiedCounter, ITouchModified,
// IEnumeratorGUID): each works on the ValueStore registered for the pointer.
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using NativeEngine;
using melveLia.Medulla;

internal unsafe partial class Module1
{
    internal static IValueSet* ValueSetCreate()
    {
        return NativeObjects.Create<IValueSet>(new ValueStore());
    }

    /// <summary>The same object seen through another of its interfaces, with one more reference.</summary>
    internal static T* ValueSetInterface<T>(IValueSet* vs) where T : unmanaged
    {
        NativeObjects.AddRef(vs);
        return (T*)vs;
    }

    internal static void ReleaseNativeObject(void* p)
    {
        NativeObjects.Free(p);
    }

    internal static void AddRefNativeObject(void* p)
    {
        NativeObjects.AddRef(p);
    }

    internal static uint ValueSetModifiedCounter(IModifiedCounter* mc)
    {
        return NativeObjects.Require<ValueStore>(mc).ModifiedCounter;
    }

    internal static void ValueSetTouchModified(ITouchModified* tm)
    {
        NativeObjects.Require<ValueStore>(tm).Touch();
    }

    internal static Guid ValueSetType(IValueSet* vs)
    {
        return NativeObjects.Require<ValueStore>(vs).SetType;
    }

    internal static int ValueSetCount(IValueSet* vs)
    {
        return NativeObjects.Require<ValueStore>(vs).Count;
    }

    internal static bool ValueSetContains(IValueSet* vs, Guid id, Guid type)
    {
        return NativeObjects.Require<ValueStore>(vs).Contains(id, type);
    }

    internal static void ValueSetRemove(IValueSet* vs, Guid id)
    {
        NativeObjects.Require<ValueStore>(vs).Remove(id);
    }

    /// <summary>
    /// Copies at most size bytes to data and returns the count copied; with no buffer it returns
    /// the stored size. A missing entry gives 0.
    /// </summary>
    internal static int ValueSetGetData(IValueSet* vs, Guid id, Guid type, IntPtr data, int size)
    {
        byte[] stored = NativeObjects.Require<ValueStore>(vs).GetData(id, type);
        if (stored == null)
            return 0;
        if (data == IntPtr.Zero)
            return stored.Length;
        int n = Math.Min(size, stored.Length);
        Marshal.Copy(stored, 0, data, n);
        return n;
    }

    internal static void ValueSetSetData(IValueSet* vs, Guid id, Guid type, IntPtr data, int size)
    {
        byte[] bytes = new byte[size];
        if (size > 0)
            Marshal.Copy(data, bytes, 0, size);
        NativeObjects.Require<ValueStore>(vs).SetData(id, type, bytes);
    }

    /// <summary>The nested value set under id, with one reference for the caller, or null.</summary>
    internal static IValueSet* ValueSetGetChild(IValueSet* vs, Guid id)
    {
        ValueStore child = NativeObjects.Require<ValueStore>(vs).GetChild(id) as ValueStore;
        return child == null ? null : NativeObjects.Obtain<IValueSet>(child);
    }

    /// <summary>Stores the child set itself (shared, not copied) under id.</summary>
    internal static void ValueSetSetChild(IValueSet* vs, Guid id, IValueSet* child)
    {
        NativeObjects.Require<ValueStore>(vs).SetChild(id, ValueStore.ContainerType, NativeObjects.Require<ValueStore>(child));
    }

    internal static IUnknown* ValueSetGetObject(IValueSet* vs, Guid id)
    {
        object child = NativeObjects.Require<ValueStore>(vs).GetChild(id);
        return child == null ? null : NativeObjects.Obtain<IUnknown>(child);
    }

    internal static void ValueSetSetObject(IValueSet* vs, Guid id, IUnknown* obj)
    {
        object target = NativeObjects.Require<object>(obj);
        Guid type = target is ValueStore ? ValueStore.ContainerType : Guid.Empty;
        NativeObjects.Require<ValueStore>(vs).SetChild(id, type, target);
    }

    internal static Guid[] ValueSetKeys(IValueSet* vs)
    {
        var keys = NativeObjects.Require<ValueStore>(vs).Keys;
        var result = new Guid[keys.Count];
        keys.CopyTo(result, 0);
        return result;
    }

    internal static void DebugPrintValueSet(IValueSet* vs, int level, int indent)
    {
        ValueStore store = NativeObjects.Get<ValueStore>(vs);
        if (store == null)
            return;
        string pad = new string(' ', indent * 2);
        foreach (Guid id in store.Keys)
        {
            Trace.WriteLine(pad + id.ToString("B") + " " + store.TypeOf(id).ToString("B"));
            if (store.GetChild(id) is ValueStore child)
            {
                IValueSet* p = NativeObjects.Obtain<IValueSet>(child);
                DebugPrintValueSet(p, level + 1, indent + 1);
                NativeObjects.Free(p);
            }
        }
    }

    internal static IEnumeratorGUID* CreateGuidEnumerator(Guid[] keys)
    {
        return NativeObjects.Create<IEnumeratorGUID>(new GuidEnumerator(keys));
    }

    internal static bool GuidEnumeratorMoveNext(IEnumeratorGUID* e)
    {
        return NativeObjects.Require<GuidEnumerator>(e).MoveNext();
    }

    internal static void GuidEnumeratorReset(IEnumeratorGUID* e)
    {
        NativeObjects.Require<GuidEnumerator>(e).Index = -1;
    }

    internal static Guid GuidEnumeratorCurrent(IEnumeratorGUID* e)
    {
        return NativeObjects.Require<GuidEnumerator>(e).Current;
    }
}

namespace NativeEngine
{
    internal sealed class GuidEnumerator
    {
        private readonly Guid[] keys;
        public int Index = -1;

        public GuidEnumerator(Guid[] keys)
        {
            this.keys = keys;
        }

        public bool MoveNext()
        {
            if (Index < keys.Length)
                Index++;
            return Index < keys.Length;
        }

        public Guid Current
        {
            get
            {
                if (Index < 0 || Index >= keys.Length)
                    throw new InvalidOperationException();
                return keys[Index];
            }
        }
    }
}
