/*
 * Extends the generic clip container with lookups by file name, output file name and identifier,
 * and with serialization through readers, writers and value sets.
 */
using System;

using melveLia.MedullaClr;
using melveLia.pSystemClr.ContainerClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
	public interface IMediaClipCollection : IContainerCollection<MediaClip>
	{
		bool ContainsFileName(string fileName);
		bool ContainsOutputFileName(string fileName, bool plainFileName);
		bool ContainsGID(Guid gid);

		MediaClip FindByFileName(string fileName);
		MediaClip FindByOutputFileName(string fileName);
		MediaClip FindByGID(Guid gid);
		
		void SerializeValue(melveLia.MedullaClr.MedullaSerialization writer, ExportMediaClipCollectionInfo info);
		void DeserializeValue(melveLia.MedullaClr.MedullaSerialization reader, ImportMediaClipCollectionInfo info);
	
		void CollectClips(melveLia.MedullaClr.ValueSet collection);
		void DeserializeCollection(melveLia.MedullaClr.ValueSet collection, ImportMediaClipCollectionInfo inf);

		/// <summary>
		/// Redeclared with new, so callers of this interface get a typed clip indexer and count
		/// without casting to the base container.
		/// </summary>
		new MediaClip this[int index] { get; }
		new int Count { get; }
	}
}
