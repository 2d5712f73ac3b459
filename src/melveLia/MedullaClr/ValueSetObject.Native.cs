/*
 * ValueSet implementation that either forwards each call to an inherited managed ValueSet or, when
 * none is set, calls the engine value set in mValueSet and its counter and touch interfaces. A set
 * has to be bound, by a constructor or a Create overload, before use; Target throws otherwise and,
 * through its result, picks the route for each call. Writes on the engine route also touch the
 * optional inherited modified service. CopyEntry moves entries between sets and also carries
 * serialization through the element set.
 */
using System;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr
{
    /// <summary>
    /// The native half of ValueSetObject: every call goes to the engine's value set behind
    /// mValueSet; the counter and touch interfaces are the same object.
    /// </summary>
    public unsafe partial class ValueSetObject
    {
        /// <summary>
        /// Leaves the set unbound; a Create overload must run before any other member is used.
        /// </summary>
        public ValueSetObject()
        {
        }

        /// <summary>Takes over one reference of an engine value set.</summary>
        internal ValueSetObject(melveLia.Medulla.IValueSet* valueSet)
        {
            Attach(valueSet);
        }

        /// <summary>Wraps the value set that obj holds; obj keeps its own reference.</summary>
        public ValueSetObject(ComObject obj)
        {
            if (obj == null)
                throw new NullReferenceException("obj");
            // The extra reference taken here is the one this wrapper owns, so obj and the wrapper
            // each release their own.
            melveLia.Medulla.IValueSet* p = (melveLia.Medulla.IValueSet*)obj.NativePointer;
            Module1.AddRefNativeObject(p);
            Attach(p);
        }

        private void Attach(melveLia.Medulla.IValueSet* valueSet)
        {
            // The counter and touch pointers come from the same value set and are released
            // together with it in InternalRelease.
            mValueSet = valueSet;
            mModifiedCounter = Module1.ValueSetInterface<melveLia.Medulla.IModifiedCounter>(valueSet);
            mTouchModified = Module1.ValueSetInterface<melveLia.Medulla.ITouchModified>(valueSet);
        }

        public void Create(IModifiedServiceClr inheritModified)
        {
            // Calling Create on a set that already has an engine set or an inherited set fails
            // with access denied rather than replacing it.
            if (mInheritValues != null || mValueSet != null)
                throw Medulla.NewExceptionHR(unchecked((int)0x80070005), "Already created"); // E_ACCESSDENIED
            mInheritModifiedService = inheritModified;
            Attach(Module1.ValueSetCreate());
        }

        /// <summary>Builds the set from bytes written by MedullaSerialization.SaveValueSetAsBytes.</summary>
        public void Create(byte[] data)
        {
            if (mInheritValues != null || mValueSet != null)
                throw Medulla.NewExceptionHR(unchecked((int)0x80070005), "Already created");
            // The loaded set is disposed at the end of the block, after its entries have been
            // copied key by key into a fresh engine set.
            using (ValueSet loaded = MedullaSerialization.LoadValueSet(data))
            {
                Attach(Module1.ValueSetCreate());
                foreach (Guid key in loaded.GetKeys())
                    CopyEntry(loaded, key);
            }
        }

        private void CopyEntry(ValueSet source, Guid key)
        {
            // A nested set is taken whole; otherwise only the first listed type the source holds
            // under key is copied as raw bytes, and a key holding none of these types is skipped.
            ValueSet child = source.GetValueSet(key);
            if (child != null)
            {
                SetValueSet(key, child);
                return;
            }
            foreach (Guid type in new[] { MedullaValueType.SINT8, MedullaValueType.SINT16, MedullaValueType.SINT32, MedullaValueType.SINT64, MedullaValueType.FLOAT32, MedullaValueType.FLOAT64, MedullaValueType.GUID, MedullaValueType.UniString, MedullaValueType.CharString, MedullaValueType.ValueType_Rectangle_SINT32, MedullaValueType.ValueType_Rectangle_FLOAT32, MedullaValueType.ValueType_Range_SINT64 })
            {
                if (!source.Contains(key, type))
                    continue;
                // The first call, with no buffer, returns the byte size used both for the real
                // read and for the write.
                int size = source.GetData(key, type, IntPtr.Zero, 0);
                byte[] bytes = new byte[size];
                fixed (byte* p = bytes)
                {
                    source.GetData(key, type, new IntPtr(p), size);
                    SetData(key, type, new IntPtr(p), size);
                }
                return;
            }
        }

        private ValueSet Target
        {
            get
            {
                // Only a fully unbound set throws; a null result means the engine set is used,
                // which is why callers follow it with ?? or a null check.
                if (mValueSet == null && mInheritValues == null)
                    throw Medulla.NewExceptionHR(unchecked((int)0x80070005), "not created");
                return mInheritValues;
            }
        }

        private void InternalRelease()
        {
            // Releases the three native pointers and clears all four fields, leaving the set
            // unbound so Target throws again.
            Module1.ReleaseNativeObject(mTouchModified);
            Module1.ReleaseNativeObject(mModifiedCounter);
            Module1.ReleaseNativeObject(mValueSet);
            mTouchModified = null;
            mModifiedCounter = null;
            mValueSet = null;
            mInheritValues = null;
        }

        public override uint ModifiedCounter
        {
            get
            {
                ValueSet inherit = Target;
                // An inherited set reports its own counter; the engine counter is read only when
                // nothing is inherited.
                return inherit != null ? inherit.ModifiedCounter : Module1.ValueSetModifiedCounter(mModifiedCounter);
            }
        }

        public override void TouchModified()
        {
            ValueSet inherit = Target;
            if (inherit != null)
                inherit.TouchModified();
            else
                Module1.ValueSetTouchModified(mTouchModified);
            // The inherited modified service is told on both routes, after the set itself has been
            // touched.
            mInheritModifiedService?.TouchModified();
        }

        public override Guid Type
        {
            get { return Target?.Type ?? Module1.ValueSetType(mValueSet); }
        }

        public override int Count
        {
            get { return Target?.Count ?? Module1.ValueSetCount(mValueSet); }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Contains(Guid id, Guid dataType)
        {
            return Target?.Contains(id, dataType) ?? Module1.ValueSetContains(mValueSet, id, dataType);
        }

        public override void Remove(Guid id)
        {
            // On the inherited route the modified service is not touched here; only the engine
            // route touches it after removing.
            if (Target != null)
                mInheritValues.Remove(id);
            else
            {
                Module1.ValueSetRemove(mValueSet, id);
                mInheritModifiedService?.TouchModified();
            }
        }

        public override int GetData(Guid id, Guid dataType, IntPtr data, int size)
        {
            return Target?.GetData(id, dataType, data, size) ?? Module1.ValueSetGetData(mValueSet, id, dataType, data, size);
        }

        public override void SetData(Guid id, Guid dataType, IntPtr data, int size)
        {
            if (Target != null)
                mInheritValues.SetData(id, dataType, data, size);
            else
            {
                Module1.ValueSetSetData(mValueSet, id, dataType, data, size);
                mInheritModifiedService?.TouchModified();
            }
        }

        /// <summary>Keeps vs itself under id (shared with the caller, not copied).</summary>
        public override void SetValueSet(Guid id, ValueSet vs)
        {
            if (Target != null)
            {
                mInheritValues.SetValueSet(id, vs);
                return;
            }
            // An engine-backed ValueSetObject is linked as it is; any other set, or one without an
            // engine set, is first rebuilt entry by entry.
            ValueSetObject obj = vs as ValueSetObject;
            if (obj == null || obj.mValueSet == null)
            {
                // Another kind of set is copied into a new engine set.
                obj = new ValueSetObject();
                obj.Create();
                foreach (Guid key in vs.GetKeys())
                    obj.CopyEntry(vs, key);
            }
            Module1.ValueSetSetChild(mValueSet, id, obj.mValueSet);
            mInheritModifiedService?.TouchModified();
        }

        public override ValueSet GetValueSet(Guid id)
        {
            if (Target != null)
                return mInheritValues.GetValueSet(id);
            melveLia.Medulla.IValueSet* child = Module1.ValueSetGetChild(mValueSet, id);
            // The child pointer goes to the internal constructor, which takes over its reference
            // rather than adding one.
            return child == null ? null : new ValueSetObject(child);
        }

        public override void SetValue(Guid id, ComObject vs)
        {
            if (Target != null)
                mInheritValues.SetValue(id, vs);
            else
            {
                Module1.ValueSetSetObject(mValueSet, id, vs.NativePointer);
                mInheritModifiedService?.TouchModified();
            }
        }

        public override ComObject GetValue(Guid id)
        {
            if (Target != null)
                return mInheritValues.GetValue(id);
            IUnknown* obj = Module1.ValueSetGetObject(mValueSet, id);
            if (obj == null)
                return null;
            // Releases the reference that ValueSetGetObject handed out once WrapComObject has
            // produced the managed wrapper.
            ComObject result = Module1.WrapComObject(obj);
            Module1.ReleaseNativeObject(obj);
            return result;
        }

        public override Guid[] GetKeys()
        {
            return Target != null ? mInheritValues.GetKeys() : Module1.ValueSetKeys(mValueSet);
        }

        public override MedullaEnumeratorGuidClr GetEnumeratorGuid()
        {
            return new MedullaEnumeratorGuidClr(GetKeys());
        }

        /// <summary>Writes all entries into the writer's element set.</summary>
        public override void SerializeValue(MedullaSerialization writer)
        {
            // Serialization copies this set's entries into the writer's element set and
            // deserialization copies the reader's element set back, both through CopyEntry,
            // disposing the element set afterwards.
            using (ValueSetObject elements = writer.ObtainElements())
                foreach (Guid key in GetKeys())
                    elements.CopyEntry(this, key);
        }

        public override void DeserializeValue(MedullaSerialization reader)
        {
            using (ValueSetObject elements = reader.ObtainElements())
                foreach (Guid key in elements.GetKeys())
                    CopyEntry(elements, key);
        }
    }

    public partial class ClipboardValueSetData
    {
        public void DebugPrint(int indent, bool withStream)
        {
            // Two spaces per indent level, so indent 2 puts four spaces before each key and type,
            // printed in braced GUID form.
            string pad = new string(' ', indent * 2);
            for (int i = 0; i < mKeys.Length; i++)
                System.Diagnostics.Trace.WriteLine(pad + mKeys[i].ToString("B") + " " + mTypes[i].ToString("B"));
            // With withStream, the stored stream is turned into a ValueSet and printed one level
            // deeper.
            if (withStream && mStream != null)
                using (ValueSet vs = ToValueSet())
                    vs.DebugPrint(indent + 1);
        }
    }
}
