/*
 * Walks a list of GUID keys through an engine enumerator kept in mEnum: the constructor creates
 * it, MoveNext, Reset and GetCurrent pass each call on to it, and disposal releases it.
 */
using System;

namespace melveLia.MedullaClr
{
    /// <summary>The native half of MedullaEnumeratorGuidClr over an engine GUID enumerator.</summary>
    public unsafe partial class MedullaEnumeratorGuidClr
    {
        internal MedullaEnumeratorGuidClr(Guid[] keys)
        {
            mEnum = Module1.CreateGuidEnumerator(keys);
        }

        private Guid GetCurrent()
        {
            return Module1.GuidEnumeratorCurrent(mEnum);
        }

        public bool MoveNext()
        {
            return Module1.GuidEnumeratorMoveNext(mEnum);
        }

        public void Reset()
        {
            Module1.GuidEnumeratorReset(mEnum);
        }

        private void DisposeManaged()
        {
            ReleaseNative();
        }

        private void ReleaseNative()
        {
            Module1.ReleaseNativeObject(mEnum);
            // Cleared after the release so the field no longer points at the released enumerator.
            mEnum = null;
        }
    }
}
