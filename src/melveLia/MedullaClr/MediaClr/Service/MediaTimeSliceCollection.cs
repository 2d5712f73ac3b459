/*
 * Holds media time slices, some of them folders, identified by Guid, and offers lookup by ID or
 * text, nearest-slice navigation by time, per-field setters, removal with child cleanup, and two
 * serialization forms. FindNear does the time search behind SuccSlice and PredSlice. The setters
 * and AddSlice report changes through TouchModifies, and the setters do so only when a value
 * actually differs. Deserialization appends through base.Add, so it skips the duplicate-ID check
 * that the overridden Add performs.
 */
using System;
using System.Collections.Generic;
using melveLia.MedullaClr;
using melveLia.pSystemClr.ContainerClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Service
{
	public class MediaTimeSliceCollection : ContainerCollection<MediaTimeSlice>
	{
		public bool ContainsID(Guid id)
		{
			return Find(delegate (MediaTimeSlice s) { return s.ID == id; }) != null;
		}

		public MediaTimeSlice FindByID(Guid id)
		{
			return Find(delegate (MediaTimeSlice s) { return s.ID == id; });
		}

		public MediaTimeSlice FindByText(string txt)
		{
			return Find(delegate (MediaTimeSlice s) { return s.Text == txt; });
		}

		/// <summary>
		/// A positive mode searches successors by slice Start, and a negative mode searches
		/// predecessors by slice End; folders are skipped. With mode 0 nothing matches and the
		/// result is null. Example: slices [0,5) and [5,10); time 3 with mode 2 gives start
		/// distances -3 and 2, so [5,10) wins. Time 7 with mode -2 gives end distances -2 and 3, so
		/// [0,5) wins.
		/// </summary>
		public MediaTimeSlice FindNear(double time, int mode)
		{
			MediaTimeSlice res = null;
			double minDistance = double.MaxValue;
			// Modes 1 and -1 accept only a boundary within 1e-9 of time and return the first such
			// slice, or null if none is found. Any other mode looks for the nearest boundary
			// strictly before or after time.
			bool exact = mode == 1 || mode == -1;
			foreach (MediaTimeSlice t in this)
			{
				if (t.IsFolder)
					continue;

				//caution mode>0 means succ and mode<0 means pred:
				//caution time.Start and time.End are like in standard set inclusion a<=x<b
				//-> we need this semantic to get elregant successor algorithms
				double distance = ((mode > 0) ? t.SliceTimeRange.Start.Time : t.SliceTimeRange.End.Time) - time;

				//exact match always wins:
				if (exact && Math.Abs(distance) < 1e-9)
				{ res = t; break; }

				//fuzzy match forbidden if exact match is demanded
				if (exact)
					continue;

				//distance has to match
				if ((mode < 0) && (distance < 0))
				{
					//distance must be negated if pred
					distance = -distance;

					//try to find min over all predecessors
					if (distance < minDistance)
					{ minDistance = distance; res = t; }
				}
				else if ((mode > 0) && (distance > 0))
				{
					//try to find min over all successors
					if (distance < minDistance)
					{ minDistance = distance; res = t; }
				}
			}
			return res;
		}

		/// <summary>
		/// Returns the latest End over non-folder slices, or Disabled when there are none. The
		/// first end replaces the disabled seed, and later ends are combined with TimeCode.Max.
		/// </summary>
		public TimeCode MaxTimeCode()
		{
			TimeCode max = TimeCode.Disabled;
			foreach (MediaTimeSlice slice in this)
				if (!slice.IsFolder)
				{
					if (TimeCode.IsDisabledOrInvalid(max))
						max = slice.SliceTimeRange.End;
					else
						max = TimeCode.Max(max, slice.SliceTimeRange.End);
				}
			return max;
		}

		/// <summary>
		/// Lists the IDs in index order, folders included.
		/// </summary>
		public Guid[] SliceIDs()
		{
			Guid[] ids = new Guid[Count];
			for (int i = 0; i < Count; i++)
				ids[i] = this[i].ID;
			return ids;
		}

		public MediaTimeSliceCollection Clone()
		{
			MediaTimeSliceCollection clone = new MediaTimeSliceCollection();
			foreach (MediaTimeSlice slice in this)
				clone.Add(slice.Clone());
			return clone;
		}

		/// <summary>
		/// Mode 2 is not exact, so a slice starting exactly at time is not returned.
		/// </summary>
		public MediaTimeSlice SuccSlice(double time)
		{
			return FindNear(time, 2);
		}

		/// <summary>
		/// Searching from the slice's own Start excludes the slice itself, since its distance is 0.
		/// An unknown ID falls back to the first entry, or null if the collection is empty.
		/// </summary>
		public MediaTimeSlice SuccSlice(Guid id)
		{
			MediaTimeSlice slice = FindByID(id);
			if (slice == null)
				return (Count > 0) ? this[0] : null;
			return SuccSlice(slice.SliceTimeRange.Start.Time);
		}

		public MediaTimeSlice PredSlice(double time)
		{
			return FindNear(time, -2);
		}

		/// <summary>
		/// Searching from the slice's own End excludes the slice itself. An unknown ID falls back
		/// to the last entry, or null if the collection is empty.
		/// </summary>
		public MediaTimeSlice PredSlice(Guid id)
		{
			MediaTimeSlice slice = FindByID(id);
			if (slice == null)
				return (Count > 0) ? this[Count - 1] : null;
			return PredSlice(slice.SliceTimeRange.End.Time);
		}

		/// <summary>
		/// This setter and those below throw when the ID is unknown and call TouchModifies only
		/// when the new value differs from the stored one.
		/// </summary>
		public void SetSliceTimeRange(Guid sliceID, TimeBounds v)
		{
			MediaTimeSlice slice = FindByID(sliceID);
			if (slice == null)
				throw new System.Exception("No Slice with this ID available");
			if (slice.SliceTimeRange != v)
			{
				slice.SliceTimeRange = v;
				TouchModifies(true);
			}
		}

		public void SetMarkTimeRange(Guid sliceID, TimeBounds v)
		{
			MediaTimeSlice slice = FindByID(sliceID);
			if (slice == null)
				throw new System.Exception("No Slice with this ID available");
			if (slice.MarkTimeRange != v)
			{
				slice.MarkTimeRange = v;
				TouchModifies(true);
			}
		}

		public void SetText(Guid sliceID, string v)
		{
			MediaTimeSlice slice = FindByID(sliceID);
			if (slice == null)
				throw new System.Exception("No Slice with this ID available");
			if (slice.Text != v)
			{
				slice.Text = v;
				TouchModifies(true);
			}
		}

		public void SetExpaned(Guid sliceID, bool v)
		{
			MediaTimeSlice slice = FindByID(sliceID);
			if (slice == null)
				throw new System.Exception("No Slice with this ID available");
			if (slice.Expaned != v)
			{
				slice.Expaned = v;
				TouchModifies(true);
			}
		}

		public void SetParentID(Guid sliceID, Guid v)
		{
			MediaTimeSlice slice = FindByID(sliceID);
			if (slice == null)
				throw new System.Exception("No Slice with this ID available");
			if (slice.ParentID != v)
			{
				slice.ParentID = v;
				TouchModifies(true);
			}
		}

		/// <summary>
		/// Modify events stay suppressed while the slice is built and added. The finally block
		/// restores the counter and calls TouchModifies once, even if Add throws over a duplicate
		/// ID.
		/// </summary>
		public Guid AddSlice(Guid parentID, TimeBounds sliceTimeRange, TimeBounds markTimeRange, string text)
		{
			Guid sliceID = Guid.NewGuid();
			try
			{
				DisableModifyEventCount++;
				MediaTimeSlice slice = new MediaTimeSlice();
				slice.ParentID = parentID;
				slice.ID = sliceID;
				slice.SliceTimeRange = sliceTimeRange;
				slice.MarkTimeRange = markTimeRange;
				slice.Text = text;
				Add(slice);
			}
			finally
			{
				DisableModifyEventCount--;
				TouchModifies(true);
			}
			return sliceID;
		}

		/// <summary>
		/// Rejects a second slice with the same ID using a linear search, so each add costs O(n).
		/// </summary>
		public override void Add(MediaTimeSlice item)
		{
			if (FindByID(item.ID) != null)
				throw new System.Exception("Already exist");
			base.Add(item);
		}

		/// <summary>
		/// Matches by ID rather than by instance, and also removes the slice's direct children.
		/// </summary>
		public override bool Remove(MediaTimeSlice item)
		{
			return RemoveID(item.ID);
		}

		public bool RemoveID(Guid sliceID)
		{
			MediaTimeSlice data = FindByID(sliceID);
			if (data != null)
			{
				base.Remove(data);
				//get rid of subslices
				int index;
				// Iterating backwards keeps RemoveAt from shifting entries that have not been
				// checked yet. Only direct children are removed; grandchildren keep their
				// ParentID.
				for (index = Count; --index >= 0; )
				{
					if (this[index].ParentID == sliceID)
						RemoveAt(index);
				}
			}
			return data != null;
		}

		public void RemoveRange(IEnumerable<MediaTimeSlice> items)
		{
			foreach (MediaTimeSlice item in items)
				RemoveID(item.ID);
		}

		/// <summary>
		/// Every slice is followed by CommitContinue, and CommitFinished runs once even when the
		/// collection is empty.
		/// </summary>
		public void SerializeValue(MedullaSerialization writer)
		{
			foreach (MediaTimeSlice s in this)
			{
				s.SerializeValue(writer);
				writer.CommitContinue();
			}
			writer.CommitFinished();
		}

		/// <summary>
		/// Writes each slice as its own value set, keyed by the slice ID.
		/// </summary>
		public void SerializeValue(ValueSet elements)
		{
			foreach (MediaTimeSlice s in this)
				using (ValueSetObject create = new ValueSetObject())
				{
					create.Create();
					s.SerializeValue(create);
					elements.SetValueSet(s.ID, create);
				}
		}

		/// <summary>
		/// Appends to the existing content rather than replacing it, and reads entries by index
		/// from 0 to count-1.
		/// </summary>
		public void DeserializeValue(MedullaSerialization reader)
		{
			int count = reader.GetCount();
			for (int i = 0; i < count; i++)
			{
				MediaTimeSlice s = new MediaTimeSlice();
				reader.Select(i);
				s.DeserializeValue(reader);
				base.Add(s);
			}
		}

		/// <summary>
		/// Creates one slice per Guid entry and appends it, keeping a list of the new slices for
		/// the write-back below.
		/// </summary>
		public void DeserializeValue(ValueSet elements)
		{
			List<MediaTimeSlice> loaded = new List<MediaTimeSlice>();
			using (MedullaEnumeratorGuidClr guids = elements.GetEnumeratorGuid())
				while (guids.MoveNext())
					using (ValueSet element = elements.GetValueSet(guids.Current))
					{
						MediaTimeSlice s = new MediaTimeSlice();
						s.DeserializeValue(element);
						base.Add(s);
						loaded.Add(s);
					}

			// Writes the slices read in this load back into elements; slices that were already
			// in the collection before the load are not written.
			foreach (MediaTimeSlice s in loaded)
				using (ValueSetObject create = new ValueSetObject())
				{
					create.Create();
					s.SerializeValue(create);
					elements.SetValueSet(s.ID, create);
				}
		}
	}
}
