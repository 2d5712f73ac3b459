/*
 * Loads uploader configurations from disk, lets each one be switched on or off with the choice
 * kept under the current-user location, and starts the selected uploader tools on an XML list of
 * the clips in the linked media bin. ScanUploaders looks in each subdirectory of a scan path for
 * an Uploader.xml, deserializes it, resolves relative paths against that subdirectory, restores
 * the saved Selected flag and hands the result to Uploaders.ClearAddRange. ValidateUploaders scans
 * only while the collection is empty and a scan path is set. StartUploading writes one config file
 * and passes its path to every selected uploader. MediaClipUploaderCollection adds lookup by ID
 * and a count of selected entries.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using melveLia.MedullaClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
	//
	// MediaClipUploadComponent
	//
	public class MediaClipUploadComponent : System.ComponentModel.Component, ISupportInitialize
	{
		public MediaClipUploadComponent()
		{
			InitializeComponent();
			PrvInit();
		}


		public MediaClipUploadComponent(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			PrvInit();
		}

		/// <summary>
		/// Explizit das Disposen des Components ausführen, für den Fall
		/// das das Service Objekt static gehalten wird.
		/// </summary>
		public void DisposeObject()
		{
			PrvDispose();
		}


		private void PrvInit()
		{
			mUploaders = new MediaClipUploaderCollection();
		}


		protected virtual void PrvDispose()
		{
			// The uploaders are disposed before the links and event subscribers are dropped;
			// afterwards Uploaders returns null, so the component must not be used again.
			if (mUploaders != null)
				mUploaders.Dispose();

			MediaBin = null;
			mUploaders = null;
			UploaderActivationChanged = null;
		}


	#region ISupportInitialize Members

		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
			// GetFullPath resolves the relative default against the current working directory
			// once, outside the designer, so later scans do not depend on directory changes; with
			// working directory C:\App, "Uploader" becomes C:\App\Uploader.
			if (DesignMode == false && Medulla.IsInDesigner == false && 
				String.IsNullOrEmpty(UploaderScanPath) == false)
			{
				UploaderScanPath = Path.GetFullPath(UploaderScanPath);
			}
		}

	#endregion


	#region Property Interfaces

		#region UploaderActivationChanged Event

		/// <summary>wird immer aufgerufen wenn der Watch Dir Status sich ändert.</summary>
		public event EventHandler UploaderActivationChanged;
		/// <summary>wird immer aufgerufen wenn der Watch Dir Status sich ändert.</summary>
		public void OnUploaderActivationChanged(EventArgs e)
		{
			if (UploaderActivationChanged != null)
				UploaderActivationChanged(this, e);
		}
		#endregion


		private MediaBinComponent mMediaBin;
		[Category("Linking"), System.ComponentModel.DefaultValue(typeof(MediaBinComponent), "null")]
		public MediaBinComponent MediaBin
		{
			get { return mMediaBin; }
			set
			{
				if (mMediaBin != value)
				{
					mMediaBin = value;
				}
			}
		}


		private MediaClipUploaderCollection mUploaders;
		[Browsable(false)]
		public MediaClipUploaderCollection Uploaders
		{
			get { return mUploaders; }
		}


		/// <summary>
		/// Stays relative until EndInit makes it absolute.
		/// </summary>
		private string mUploaderScanPath = "Uploader";
		[Category("Config"), DefaultValue("Uploader")]
		public string UploaderScanPath
		{
			get { return mUploaderScanPath; }
			set { mUploaderScanPath = value; }
		}

	#endregion


	#region Methods

		/// <summary>
		/// Lädt eine Uploader XML Config aus der angegebenen Datei
		/// </summary>
		/// <param name="path">Kompletter Dateiname</param>
		private MediaClipUploader GetUploader(string path)
		{
			try
			{
				// Relative ToolPath and ImagePath are taken relative to the folder holding
				// Uploader.xml, e.g. "Up.exe" in C:\App\Uploader\Foo becomes
				// C:\App\Uploader\Foo\Up.exe; any load error is logged and gives null, so one bad
				// config does not end the scan.
				string dir = Path.GetDirectoryName(path);
				MediaClipUploader ul = MediaClipUploader.Load(path);
				if (String.IsNullOrEmpty(ul.ToolPath) == false && Path.IsPathRooted(ul.ToolPath) == false)
					ul.ToolPath = Path.Combine(dir, ul.ToolPath);
				
				if (String.IsNullOrEmpty(ul.ImagePath) == false && Path.IsPathRooted(ul.ImagePath) == false)
					ul.ImagePath = Path.Combine(dir, ul.ImagePath);

				return ul;
			}
			catch (Exception ex)
			{
				Medulla.VerboseException(ex);
			}

			return null;
		}


		/// <summary>
		/// Lädt Uploader XML Configs aus dem Angegebenen Pfad hinzu
		/// </summary>
		/// <param name="path">Kompletter Pfadname</param>
		public void ScanUploaders(string path)
		{
			try
			{
				// Only direct subdirectories are checked; a missing scan path leaves the current
				// uploaders unchanged.
				if (Directory.Exists(path) == true)
				{
					List<MediaClipUploader> ll = new List<MediaClipUploader>();

					foreach (string dir in Directory.GetDirectories(path))
					{
						string confPath = Path.Combine(dir, "Uploader.xml");
						
						if (File.Exists(confPath) == true)
						{
							MediaClipUploader ul = GetUploader(confPath);
							if (ul != null)
							{
								ul.LoadPersistentSettings();
								ll.Add(ul);
							}
						}
					}

					// The flag is set only when at least one uploader was found, but the
					// collection is replaced even by an empty list.
					if (ll.Count > 0)
						UploadersValidated = true;

					// stiller Update wenn keiner gefunden wird (müssen wir bei autosave auch als nicht validiert speichern)
					Uploaders.ClearAddRange(ll);
				}
			}
			catch (Exception ex)
			{
				Medulla.VerboseException(ex);
			}
		}

		bool UploadersValidated = false;
		/// <summary>
		/// validiert die Uploader und initialisiert von der disk
		/// </summary>
		public void ValidateUploaders()
		{
			if (Medulla.IsInDesigner == false)
			{
				// A non-empty collection is never rescanned; the first call outside the designer
				// marks the uploaders validated and raises the collection's modified event once.
				if (Uploaders.Count == 0 && String.IsNullOrEmpty(UploaderScanPath) == false)
					ScanUploaders(UploaderScanPath);

				if (UploadersValidated == false)
				{
					UploadersValidated = true;		// validate loaded workflow
					Uploaders.OnModifiled(EventArgs.Empty);	// die newly loaded uploader
				}
			}
		}


		/// <summary>
		/// Writes uploader conf xml file
		/// </summary>
		public void WriteUploaderConfFile(MediaClip[] videos, string path)
		{
			// The title falls back to the file name without extension; description and privacy are
			// set only when the clip has those properties.
			SMUtil.VideoCollection vc = new SMUtil.VideoCollection();
			foreach (MediaClip clip in videos)
			{
				SMUtil.Video vi = new SMUtil.Video();
				vi.FileName = clip.FileName;
				if (clip.Properties.ContainsKey(MediaParam.ID_Title) == true)
					vi.Title = (string)clip.Properties[MediaParam.ID_Title];
				else
					vi.Title = Path.GetFileNameWithoutExtension(clip.FileName);

				if (clip.Properties.ContainsKey(MediaParam.ID_Description) == true)
					vi.Description = (string)clip.Properties[MediaParam.ID_Description];
				if (clip.Properties.ContainsKey(MediaParam.ID_Privacy) == true)
				{
					// The property must hold an int or the cast throws; any value other than
					// Public or Unlisted maps to Private.
					switch ((int)clip.Properties[MediaParam.ID_Privacy])
					{
						case (int)MediaParamEnum.Privacy.Private:
						default:
							vi.Privacy = SMUtil.PrivacyStatus.Private;
							break;
						case (int)MediaParamEnum.Privacy.Public:
							vi.Privacy = SMUtil.PrivacyStatus.Public;
							break;
						case (int)MediaParamEnum.Privacy.Unlisted:
							vi.Privacy = SMUtil.PrivacyStatus.Unlisted;
							break;
					}
				}

				vc.Add(vi);
			}

			vc.Save(path);
		}
		
		
		/// <summary>
		/// Starts Uploader process
		/// </summary>
		public void StartUploader(MediaClipUploader ul, string confPath)
		{
			try
			{
				// The path is quoted so spaces survive as one argument; WaitForInputIdle blocks
				// until the tool is idle, and any start or wait error is only logged.
				using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(ul.ToolPath, "\"" + confPath + "\""))
					p.WaitForInputIdle();
			}
			catch (Exception ex)
			{
				Medulla.VerboseException(ex);
			}
		}


		/// <summary>
		/// Startet die ausgewählten Uploader
		/// </summary>
		public void StartUploading()
		{
			// MediaBin must be set. GetTempFileName creates an empty .tmp file; the config is
			// written under the same name with an .xml extension and only the .tmp file is
			// deleted, so the XML stays for the tools to read, and every selected uploader gets
			// that same file.
			if (MediaBin.BinClips.Count > 0)
			{
				string tmpFileName = Path.GetTempFileName();
				string confFileName = Path.ChangeExtension(tmpFileName, "xml");

				WriteUploaderConfFile(MediaBin.BinClips.ToArray(), confFileName);
				File.Delete(tmpFileName);

				foreach (MediaClipUploader ul in Uploaders)
				{
					if (ul.Selected == true)
						StartUploader(ul, confFileName);
				}
			}
		}


		/// <summary>
		/// Aktiviert/Deaktiviert einen Uploader
		/// </summary>
		/// <param name="id">Id des Uploader</param>
		/// <param name="select">an oder aus</param>
		public void ActivateUploader(Guid id, bool select)
		{
			// An unknown ID throws; settings are saved and the event raised only when the state
			// actually changes.
			int ix = Uploaders.IndexOfID(id);
			if (ix < 0)
				throw new Exception("Can not found Uploader: " + id);

			MediaClipUploader ul = Uploaders[ix];
			if (ul.Selected != select)
			{
				ul.Selected = select;
				ul.SavePersistentSettings();
				OnUploaderActivationChanged(EventArgs.Empty);
			}
		}


		/// <summary>
		/// Zugeordnete instanz aktiviert?
		/// </summary>
		/// <param name="id">Id des Uploader</param>
		public bool UploaderActivated(Guid id)
		{
			// Same lookup and exception as ActivateUploader.
			int ix = Uploaders.IndexOfID(id);
			if (ix < 0)
				throw new Exception("Can not found Uploader: " + id);

			return Uploaders[ix].Selected;
		}
	#endregion


		protected override void Dispose(bool disposing)
		{
			if (disposing)
				PrvDispose();

			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}


		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}



	//
	// MediaClipUploader
	//
	[DebuggerDisplay("Name={Name} Selected={Selected}")]
	public class MediaClipUploader
	{
		public Guid ID;
		public string Name;
		public string ToolPath;
		public string ImagePath;
		public bool Selected = true;

		private System.Drawing.Image mImage;
		/// <summary>
		/// Selection flags are stored per user, keyed by the uploader ID.
		/// </summary>
		readonly Envarc_Location Location = Envarc_Location.CurrentUser;
		
		public MediaClipUploader()
		{
		}


		public MediaClipUploader(Guid id, string name, string toolPath)
		{
			ID = id;
			Name = name;
			ToolPath = toolPath;
		}

		/// <summary>holt Vorschaubild</summary>
		public System.Drawing.Image Image
		{
			get
			{
				// The image is loaded at most once; on failure ImagePath is cleared so later reads
				// return null without trying the file again.
				if (mImage == null && String.IsNullOrEmpty(ImagePath) == false)
				{
					try
					{
						mImage = System.Drawing.Image.FromFile(ImagePath); // zwar "unsicher", muss aber sein
					}
					catch (Exception ex)
					{
						Medulla.DebugException(ex);
						ImagePath = null;
					}
				}

				return mImage;
			}
		}


		/// <summary>
		/// Creates default youtube MediaClipUploader
		/// </summary>
		public static MediaClipUploader CreateYouTube()
		{
			// With Guid.Empty as ID the persistent-settings methods skip this uploader, so its
			// selection is not kept; the relative tool path is used as given.
			return new MediaClipUploader(Guid.Empty, "YouTube", "YoutubeUploader.exe");
		}


		public void Save(string settingsFileName)
		{
			// XmlSerializer writes the public fields, including Selected; the writer is closed
			// even when serialization throws.
			System.IO.StreamWriter writer = new StreamWriter(settingsFileName);
			try
			{
				System.Xml.Serialization.XmlSerializer srl = new System.Xml.Serialization.XmlSerializer(typeof(MediaClipUploader));
				srl.Serialize(writer, this);
			}
			finally
			{
				writer.Close();
			}
		}


		/// <summary>
		/// Lädt Einstellungen von einer Datei
		/// </summary>
		/// <param name="settingsFileName">Kompletter Pfadname</param>
		public static MediaClipUploader Load(string settingsFileName)
		{
			// The reader is closed in finally whether or not deserialization succeeds; errors
			// propagate to the caller, which GetUploader catches.
			StreamReader reader = new StreamReader(settingsFileName);
			try
			{
				System.Xml.Serialization.XmlSerializer srl = new System.Xml.Serialization.XmlSerializer(typeof(MediaClipUploader));
				return (MediaClipUploader)srl.Deserialize(reader);
			}
			finally
			{
				reader.Close();
			}
		}


		public void SavePersistentSettings()
		{
			// Nothing is written when the environment is not writable or the ID is empty.
			if (Medulla.Envwriteable == true && ID != Guid.Empty)
				Medulla.PersistentEnvarcSetBool(Location, ID, Selected);
		}


		public void LoadPersistentSettings()
		{
			// Reads the stored flag straight into Selected; skipped under the same conditions as
			// saving, leaving the deserialized or default value.
			if (Medulla.EnvReadable && ID != Guid.Empty)
				Medulla.PersistentEnvarcGetBool(Location, ID, out Selected, true);
		}
	}


	//
	// MediaClipUploaderCollection
	//
	public class MediaClipUploaderCollection : pSystemClr.ContainerClr.ContainerCollection<MediaClipUploader>
	{
		public int CountSelected
		{
			get
			{
				int i = 0;
				// Walks from the last index down to 0 counting entries with Selected set.
				for (int n = this.Count; --n >= 0; )
				{
					if (this[n].Selected == true)
						i++;
				}

				return i;
			}
		}


		public int IndexOfID(Guid id)
		{
			// Searches from the end, so with duplicate IDs the last match wins; with no match the
			// loop ends at i == -1, which is returned, e.g. an empty collection starts at 0 and
			// returns -1.
			int i = Count;
			while (--i >= 0)
			{
				if (this[i].ID == id)
					break;
			}

			return i;
		}
	}
}
