using System;
using System.IO;
using System.Collections.Generic;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.pSystemClr.ContainerClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
	//
	// MediaClipCollection
	//

	/// <summary>Sammlung der Videoclips mit Record / Umschalt Trigger</summary>
	public class MediaClipCollection : ContainerCollection<MediaClip>, IMediaClipCollection
	{
		#region Search

		/// <summary>
		/// Gibt "true wenn ein Clip mit diesem Dateinamen vorhanden ist
		/// </summary>
		/// <param name="fileName">Dateiname (volle Angabe)</param>
		public bool ContainsFileName(string fileName)
		{
			// Compares full names exactly and case-sensitively, so paths that differ only in case
			// or form count as different clips.
			return Find(
				delegate(MediaClip clip)
				{
					return clip.FileName == fileName;
				}) != null;
		}


		/// <summary>Gibt true wenn ein Clip mit diesem OutputFileNamevorhanden ist</summary>
		/// <param name="fileName">Dateiname (volle Angabe)</param>
		public bool ContainsOutputFileName(string fileName, bool plainFileName)
		{
			return Find(
				delegate(MediaClip clip)
				{ 
					// With plainFileName false the whole path must match exactly, so the same name
					// in another folder is no conflict.
					if (plainFileName == false)
						return clip.OutputFileName == fileName;

					// Folder and extension are ignored here, so "a\Movie.mp4" and "b\Movie.avi"
					// count as the same name.
					string cn = System.IO.Path.GetFileNameWithoutExtension(clip.OutputFileName);
					string fn = System.IO.Path.GetFileNameWithoutExtension(fileName);
					return cn == fn;
				}) != null;
		}


		/// <summary>
		/// Gibt "true" wenn ein Clip mit dieser GID vorhanden ist
		/// </summary>
		/// <param name="gid">Eindeutige Clip ID (auch über alle Server Sessions)</param>
		public bool ContainsGID(Guid gid)
		{
			// Constant-time lookup through GID_Map, which only stays correct while the insert,
			// remove and clear overrides keep it in step with the list.
			return GID_Map.ContainsKey(gid);
		}

				
		/// <summary>
		/// Sucht einen Clip mit diesem Dateinamen
		/// </summary>
		/// <param name="fileName">Dateiname (volle Angabe)</param>
		/// <returns>Clip oder null</returns>
		public MediaClip FindByFileName(string fileName)
		{
			return Find(
				delegate(MediaClip clip)
				{
					return clip.FileName == fileName;
				});
		}


		/// <summary>Sucht einen Clip mit diesem OutputFileName</summary>
		/// <param name="fileName">Dateiname (volle Angabe)</param>
		/// <returns>Clip oder null</returns>
		public MediaClip FindByOutputFileName(string fileName)
		{
			return Find(
				delegate(MediaClip clip)
				{
					return clip.OutputFileName == fileName;
				});
		}


		/// <summary>
		/// Sucht einen Clip mit dieser GID
		/// </summary>
		/// <param name="gid">GID</param>
		/// <returns>Clip oder null</returns>
		public MediaClip FindByGID(Guid gid)
		{
			MediaClip clip;
			// TryGetValue leaves the out value at its default on a miss, and the explicit null
			// keeps the "clip or null" contract visible.
			if (GID_Map.TryGetValue(gid, out clip) == false)
				clip = null;
			return clip;
		}
		#endregion


		#region Public Methods

		/// <summary>Erzeugt einen eindeutigen Namen zu diesem OutputFileNamevorhanden ist</summary>
		/// <param name="fileName">Dateiname (volle Angabe)</param>
		public static string FindUniqueOutputFileName(IMediaClipCollection list, string fileName)
		{
			// A null list is rejected here instead of failing later inside ContainsOutputFileName.
			if (list == null)
				throw new NullReferenceException("list");

			// Names that are free by plain file name come back unchanged, so the caller may
			// receive the very same string.
			if (list.ContainsOutputFileName(fileName, true) == false)
				return fileName;

			string pn = Path.GetDirectoryName(fileName);
			string fn = Path.GetFileNameWithoutExtension(fileName);
			string fe = Path.GetExtension(fileName);

			// test for MovieXnnnn (n)
			if (fn.Length > 3)
			{
				// A trailing "(n)" from an earlier run is removed so that "Movie (2)" becomes
				// "Movie (3)" and not "Movie (2) (2)".
				int o = fn.LastIndexOf('(');
				int c = fn.LastIndexOf(')');
				// The "(" must not be the first character, ")" must be last, and c-o <= 6 allows
				// at most five characters inside, as in "Movie (12345)".
				if (0 < o && c == fn.Length - 1 && (c-o <= 6))
					fn = fn.Substring(0, o).TrimEnd(); //remove (n)
			}

			// Numbering starts at 2, so a clash on "C:\x\Movie.mp4" first tries "C:\x\Movie
			// (2).mp4", then "(3)" and so on up to 9999.
			for (int i = 2; i < 10000; i++)
			{
				string nfe = Path.Combine(pn, fn);
				nfe = String.Format("{0} ({1})", nfe, i);
				nfe += fe;
				// The test uses plain file names, so the new name must also be free with any
				// extension and in any folder.
				if (list.ContainsOutputFileName(nfe, true) == false)
					return nfe;
			}

			// Reached only once 2 to 9999 are all taken.
			throw new Exception("Could not find unique output filename");
		}
		#endregion


		#region Indexer Override - Nicht verwendete Routings durch Default null sind ok
		public new MediaClip this[int index]
		{
			get
			{
				return base[index];
			}
			set
			{
				base[index] = value;
			}
		}
		#endregion


		#region Property Readonly

		/// <summary>
		/// Gibt die Anzahl der Items
		/// </summary>
		public new int Count
		{
			get
			{
				return base.Count;
			}
		}
		#endregion


		#region ContainerCollection Overrides

		/// <summary>Properties, die bei einem Clear auf 0 gesetzt werden sollen</summary>
		protected override void OnCleared(EventArgs e)
		{
			// GID_Map must be emptied together with the list, or ContainsGID would still report
			// clips that were cleared.
			GID_Map.Clear();
			base.OnCleared(e);
		}


		/// <summary>
		/// Item wurde entfernt
		/// </summary>
		protected override void OnItemRemoved(ContainerCollectionItemEventArgs<MediaClip> e)
		{
			// Removes by the clip's current GID, so a GID changed while the clip is in the list
			// would leave a stale map entry.
			GID_Map.Remove(e.Item.GID);
			base.OnItemRemoved(e);
		}


		/// <summary>
		/// Item wurde eingefügt
		/// </summary>
		protected override void OnItemInserted(ContainerCollectionItemEventArgs<MediaClip> e)
		{
			// Dictionary.Add throws on a duplicate GID, which makes the GID unique across the
			// collection.
			GID_Map.Add(e.Item.GID, e.Item);
			base.OnItemInserted(e);
		}
		#endregion


		//
		// (De)Serialize
		//

		/// <summary>
		/// Sichert eine Collection von Clips in ein medulla Object
		/// </summary>
		public void SerializeValue(MedullaClr.MedullaSerialization writer, ExportMediaClipCollectionInfo info)
		{
			foreach (MediaClip clip in this)
			{
				clip.SerializeValue(writer, info);
				// Every clip is committed on its own so the writer moves on to a fresh entry for
				// the next one.
				writer.CommitContinue();
			}
		}

		
		//
		// DeserializeValue
		//

		/// <summary>Wird nach dem Deserialisieren eines Clips aufgerufen und fügt ihn der Collection hinzu</summary>
		private void FinishDeserializedClip(
			MediaClip Clip, 
			ImportMediaClipInfo MI, 
			ImportMediaClipCollectionInfo inf, 
			Dictionary<string, int> uniqueFileNames)
		{
			// OriginalGID keeps the imported ID even if a GID clash forces a new one further down.
			MI.OriginalGID = Clip.GID;
			MI.CurrentGID = Clip.GID;

			if (ContainsGID(Clip.GID))
			{
				// With no import info, or with IgnoreExistClips set, a clip whose GID already
				// exists is dropped and MI keeps the old GID.
				if (inf == null || inf.IgnoreExistClips)
					return;
				// Otherwise the duplicate is imported as a copy with a new GID, because GID_Map
				// would reject the old one on insert.
				Clip.GID = Guid.NewGuid();
			}
			else
			{
				if (inf != null && inf.IgnoreNewClips)
				{
					// Guid.Empty in CurrentGID tells the caller that this new clip was not
					// imported.
					MI.CurrentGID = Guid.Empty;
					inf.AddMeta_IgnoredNewClip(MI.OriginalGID);
					return;
				}
				else if (inf != null)
					inf.AddMeta_NewClip(MI.OriginalGID);
			}

			string fn = Clip.OutputFileName;
			string ofn = fn;
			// The lookup uses the lowercase set of the bin's names, which each clip of this import
			// joins; FindUniqueOutputFileName checks the live list.
			if (uniqueFileNames.ContainsKey(fn.ToLower()))
				ofn = FindUniqueOutputFileName(this, fn);

			if (fn != ofn)
				Clip.OutputFileName = ofn;
			uniqueFileNames[ofn.ToLower()] = 0;

			// Set again because the GID may have been replaced above.
			MI.CurrentGID = Clip.GID;

			// A valid InsertIndex puts the clips in at that spot and advances it so they keep
			// their source order; any other value appends.
			if (inf != null && inf.InsertIndex >= 0 && inf.InsertIndex <= Count)
			{
				Insert(inf.InsertIndex, Clip);
				inf.InsertIndex++;
			}
			else
				Add(Clip);
		}


		/// <summary>
		/// Lädt eine Collection von Clips aus einem medulla Object
		/// </summary>
		public void DeserializeValue(MedullaClr.MedullaSerialization reader, ImportMediaClipCollectionInfo inf)
		{
			List<ImportMediaClipInfo> ll = new List<ImportMediaClipInfo>();

			int co = reader.GetCount();

			Dictionary<string, int> uniqueFileNames = new Dictionary<string, int>();
			// Two existing clips may share an output name that differs only in case.
			foreach (MediaClip mclip in this)
				uniqueFileNames[mclip.OutputFileName.ToLower()] = 0;
			
			try
			{
				// Modify events are held back during the loop, and the finally below restores the
				// count even if a clip fails to deserialize.
				DisableModifyEventCount++;

				for (int i = 0; i < co; i++)
				{
					ImportMediaClipInfo mclipInfo = new ImportMediaClipInfo();
					MediaClip mclip = new MediaClip();
					reader.Select(i);

					mclip.DeserializeValue(reader);
				
					FinishDeserializedClip(mclip, mclipInfo, inf, uniqueFileNames);
					ll.Add(mclipInfo);
				}
			}
			finally
			{
				DisableModifyEventCount--;
			}

			// One modified event covers the whole batch, and it is raised only after the count is
			// restored.
			OnModifiled(EventArgs.Empty);
			if (inf != null)
				inf.ClipInfos = ll.ToArray();
		}


		
		//
		// DeserializeCollection (new)
		//
		public void DeserializeCollection(ValueSet collection, ImportMediaClipCollectionInfo inf)
		{
			List<ImportMediaClipInfo> ll = new List<ImportMediaClipInfo>();

			Dictionary<string, int> uniqueFileNames = new Dictionary<string, int>();
			foreach (MediaClip mclip in this)
				uniqueFileNames[mclip.OutputFileName.ToLower()] = 0;

			using (MedullaEnumeratorGuidClr ge = collection.GetEnumeratorGuid())
			{
				while (ge.MoveNext())
				{
					Guid key = ge.Current;
					// An empty GID is refused because it cannot act as a valid clip key.
					if (key == Guid.Empty)
						throw new Exception("Key == Guid.Empty not allowed");

					ValueSet	clipVS = collection.GetValueSet(key);
					if (clipVS == null)
						throw new NullReferenceException("ClipVS"); // muss bereits vorher validiert sein

					ImportMediaClipInfo mclipInfo = new ImportMediaClipInfo();
					MediaClip mclip = new MediaClip();
					mclip.DeserializeValue(clipVS);
			
					FinishDeserializedClip(mclip, mclipInfo, inf, uniqueFileNames);
					// Keeps the container key, which can differ from the clip's final GID when a
					// clash gave the clip a new ID.
					mclipInfo.ContainerItemKey = key;
					ll.Add(mclipInfo);
				}
			}

			if (inf != null)
				inf.ClipInfos = ll.ToArray();
		}


		//
		// CollectClips
		//
		/// <summary>Schreibt alle Clips mit ihrer GID als Key in die Collection</summary>
		public void CollectClips(ValueSet collection)
		{
			if (collection == null)
				throw new NullReferenceException("collection");

			foreach (MediaClip clip in this)
				collection.SetValueSet(clip.GID, clip.CreateAsValueSet(null));
		}
		/// <summary>
		/// Index from GID to clip, kept in step with the list only by OnItemInserted, OnItemRemoved
		/// and OnCleared.
		/// </summary>
		Dictionary<Guid, MediaClip> GID_Map = new Dictionary<Guid, MediaClip>();
	}
}
