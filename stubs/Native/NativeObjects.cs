// Stand-in for the native engine's object lifetime (COM-style reference counting). A native
// object is a small block from Marshal.AllocHGlobal, registered in this one table against the
// managed object that does its work.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal static unsafe class NativeObjects
{
    private sealed class Entry
    {
        public object Target;
        public int RefCount;
        // The target belongs to a managed holder (it was handed around as a plain object): the
        // block's last release leaves it to that holder.
        public bool Borrowed;
    }

    private static readonly Dictionary<IntPtr, Entry> Table = new Dictionary<IntPtr, Entry>();

    /// <summary>Allocates a block for target and returns it as a pointer with one reference.</summary>
    public static T* Create<T>(object target) where T : unmanaged
    {
        if (target == null)
            throw new ArgumentNullException(nameof(target));
        IntPtr block = Marshal.AllocHGlobal(IntPtr.Size * 2);
        lock (Table)
            Table[block] = new Entry { Target = target, RefCount = 1 };
        return (T*)block;
    }

    /// <summary>The managed object behind p, or null for a null or unknown pointer.</summary>
    public static object Get(void* p)
    {
        if (p == null)
            return null;
        lock (Table)
            return Table.TryGetValue((IntPtr)p, out Entry e) ? e.Target : null;
    }

    public static TObj Get<TObj>(void* p) where TObj : class
    {
        return Get(p) as TObj;
    }

    /// <summary>Like Get, but a null or foreign pointer throws E_POINTER as the engine does.</summary>
    public static TObj Require<TObj>(void* p) where TObj : class
    {
        TObj target = Get<TObj>(p);
        if (target == null)
            throw new COMException("Invalid native object", unchecked((int)0x80004003));
        return target;
    }

    /// <summary>The pointer already registered for target, or null.</summary>
    public static T* Find<T>(object target) where T : unmanaged
    {
        lock (Table)
            foreach (var pair in Table)
                if (ReferenceEquals(pair.Value.Target, target))
                    return (T*)pair.Key;
        return null;
    }

    /// <summary>The registered pointer for target with one more reference, or a new one.</summary>
    public static T* Obtain<T>(object target) where T : unmanaged
    {
        T* p = Find<T>(target);
        if (p == null)
            return Create<T>(target);
        AddRef(p);
        return p;
    }

    /// <summary>
    /// Like Obtain, for an object that a managed holder keeps (an engine object handed around
    /// as a plain object): the object outlives the block until its holder lets go (Disown).
    /// </summary>
    public static T* Borrow<T>(object target) where T : unmanaged
    {
        lock (Table)
        {
            T* p = Find<T>(target);
            if (p != null)
            {
                AddRef(p);
                return p;
            }
            p = Create<T>(target);
            Table[(IntPtr)p].Borrowed = true;
            return p;
        }
    }

    /// <summary>
    /// The managed holder lets go of target: it is disposed now, or by the last release of the
    /// block that still references it.
    /// </summary>
    public static void Disown(object target)
    {
        lock (Table)
            foreach (Entry e in Table.Values)
                if (ReferenceEquals(e.Target, target) && e.Borrowed)
                {
                    e.Borrowed = false;
                    return;
                }
        (target as IDisposable)?.Dispose();
    }

    public static void AddRef(void* p)
    {
        if (p == null)
            return;
        lock (Table)
            if (Table.TryGetValue((IntPtr)p, out Entry e))
                e.RefCount++;
    }

    /// <summary>Drops one reference; the last one frees the block and disposes the target.</summary>
    public static void Free(void* p)
    {
        if (p == null)
            return;
        Entry gone = null;
        lock (Table)
        {
            if (Table.TryGetValue((IntPtr)p, out Entry e) && --e.RefCount <= 0)
            {
                Table.Remove((IntPtr)p);
                gone = e;
            }
        }
        if (gone != null)
        {
            Marshal.FreeHGlobal((IntPtr)p);
            if (!gone.Borrowed)
                (gone.Target as IDisposable)?.Dispose();
        }
    }
}
