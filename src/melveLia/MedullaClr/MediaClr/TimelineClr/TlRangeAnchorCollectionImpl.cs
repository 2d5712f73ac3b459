/*
 * Keeps range anchors in a dictionary keyed by Guid and resolves them by id, singly or as an array
 * aligned with a given id list. Add is the only way in, and the collection owns what it holds:
 * Clear disposes each anchor, then empties the dictionary and releases the modified service given
 * to the constructor. Counter reads and touches are passed straight to that service.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.TimelineClr;

namespace melveLia.MedullaClr.MediaClr.TimelineClr {
	//-------------------------------------------------------------------------

	internal class TlRangeAnchorCollectionImpl : TlRangeAnchorCollection {
		private Dictionary<Guid, TlRangeAnchor> mList;
		private IModifiedServiceClr mModifiedService;
		private Boolean mDisboseModifiedService;

		public TlRangeAnchorCollectionImpl(IModifiedServiceClr ms) {
			mList = new Dictionary<Guid, TlRangeAnchor>();
			mModifiedService = ms;}

		protected override void Dispose(Boolean disposing) {
			try {
				if (disposing) {
                    { { Clear(); } }
                    ;
				}
				else {
                    { { Clear(); } }
                    ;
				}
			}
			finally {
				base.Dispose(disposing);
			}
		}

		public void Clear() {
            {
                {
                    // Anchor disposal leaves the dictionary unchanged, so enumerating while
                    // disposing is valid. An exception from one Dispose stops the loop, so the
                    // remaining anchors are not disposed and the dictionary is not cleared.
                    Dictionary<Guid,TlRangeAnchor>.ValueCollection.Enumerator enumerator = mList.Values.GetEnumerator();
                    if (enumerator.MoveNext()) {
                        do
                        { ((IDisposable)enumerator.Current).Dispose(); }
                        while (enumerator.MoveNext());
                    }
                }
                mList.Clear();
                if (mModifiedService != null)
                    mModifiedService = null;
            }
		}

		public void Add(Guid id, TlRangeAnchor obj) {
			// Adding an id that is already present throws ArgumentException, and the earlier
			// anchor is kept.
			mList.Add(id, obj);
			GC.KeepAlive(this);}

		override public Guid[] IDs {
			[DebuggerStepThrough]
			get {
				Guid[] ids;
				// Each read copies the keys into a new array, ordered as the dictionary enumerates
				// them.
				ids = new Guid[mList.Keys.Count];
				mList.Keys.CopyTo(ids, 0);
				Guid[] result;
				result = ids;
				GC.KeepAlive(this);
				return result;}}

		override public uint ModifiedCounter {
			[DebuggerStepThrough]
			get {
				uint counter;
				counter = mModifiedService.ModifiedCounter;
				GC.KeepAlive(this);
				return counter;}}

		override public void TouchModified() {
			mModifiedService.TouchModified();
			GC.KeepAlive(this);}

		override public Boolean Contains(Guid id) {
			Boolean found;
			found = mList.ContainsKey(id);
			Boolean result;
			result = found;
			GC.KeepAlive(this);
			return result;}

		override public TlRangeAnchor Obtain(Guid id) {
			// A missing id raises a general Exception carrying the id in its message.
			if (!mList.ContainsKey(id)) {
				throw new Exception("Obtain: id not found [" + id.ToString() + "]");}
			TlRangeAnchor anchor;
			anchor = mList[id];
			TlRangeAnchor result;
			result = anchor;
			GC.KeepAlive(this);
			return result;}

		override public TlRangeAnchor[] ToArray(Guid[] ids) {
			TlRangeAnchor[] anchors;
			int count;
			count = ids.Length;
			anchors = new TlRangeAnchor[count];
			int index;
			// Walks the ids backwards, writing each anchor to the same index as its id, so the
			// result lines up with the input. Duplicate ids return the same anchor at each
			// position, and an empty list gives an empty array. The first missing id met from the
			// end throws, and the partly filled array is discarded.
			index = count - 1;
			while (index >= 0)
			{
				if (!mList.ContainsKey(ids[index])) {
					throw new Exception("ToArray: id not found [" + ids[index].ToString() + "]");}
				TlRangeAnchor anchor;
				anchor = mList[ids[index]];
				anchors[index] = anchor;
				index = index - 1;
			}
			TlRangeAnchor[] result;
			result = anchors;
			GC.KeepAlive(this);
			return result;}

	}

	//-------------------------------------------------------------------------

}
