using System;
using System.Collections.Generic;
using melveLia.MedullaClr;
using melveLia.pSystemClr.ContainerClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
	/// <summary>
	/// The source files of a clip in order; Main is the first one and is created when the
	/// collection is empty. Each part is stored as a nested set with its place in the order, and
	/// loading replaces the parts held.
	/// </summary>
	public class MediaClipPartCollection : ContainerCollection<MediaClipPart>
	{
		public MediaClipPart Main
		{
			get
			{
				if (Count == 0)
					Add(new MediaClipPart());
				return this[0];
			}
		}

		public MediaClipPartCollection Clone()
		{
			MediaClipPartCollection clone = new MediaClipPartCollection();
			foreach (MediaClipPart part in this)
				clone.Add(part.Clone());
			return clone;
		}

		public void SerializeValue(ValueSet elements)
		{
			for (int i = 0; i < Count; i++)
				using (ValueSetObject create = new ValueSetObject())
				{
					create.Create();
					create.SetSINT32(Medulla.ValueKey_Priority, i);
					this[i].SerializeValue(create);
					elements.SetValueSet(Guid.NewGuid(), create);
				}
		}

		public void DeserializeValue(ValueSet elements)
		{
			SortedList<int, MediaClipPart> parts = new SortedList<int, MediaClipPart>();
			using (MedullaEnumeratorGuidClr guids = elements.GetEnumeratorGuid())
				while (guids.MoveNext())
					using (ValueSet element = elements.GetValueSet(guids.Current))
					{
						if (element == null)
							continue;
						MediaClipPart part = new MediaClipPart();
						part.DeserializeValue(element);
						parts.Add(element.GetSINT32(Medulla.ValueKey_Priority), part);
					}
			ClearAddRange(parts.Values);
		}

		public void SerializeValue(MedullaSerialization writer)
		{
			SerializeValue(writer.ObtainElements());
		}

		public void DeserializeValue(MedullaSerialization reader)
		{
			DeserializeValue(reader.ObtainElements());
		}
	}
}
