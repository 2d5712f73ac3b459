using System;
using System.ComponentModel;

namespace melveLia.MedullaClr.MediaClr.Service
{
	//
	// MediaClipUnitManagerComponent
	//
	public class MediaClipUnitManagerComponent : System.ComponentModel.Component, ISupportInitialize
	{
		public MediaClipUnitManagerComponent()
		{
			InitializeComponent();
			PrvInit();
		}

		public MediaClipUnitManagerComponent(System.ComponentModel.IContainer container)
		{
			// The component is added to the container before initialization, so the container owns
			// its disposal.
			container.Add(this);
			InitializeComponent();
			PrvInit();
		}

		/// <summary>
		/// Explizit das Disposen des Components ausführen, für den Fall
		/// das der ClipUnitManager als Statische Object gehalten wird.
		/// </summary>
		public void DisposeObject()
		{
			PrvDispose();
		}


		private void PrvInit()
		{
			// The list starts out empty and services add themselves through their ClipUnitManager
			// setter.
			Services = new melveLia.pSystemClr.ContainerClr.ContainerCollection<MediaClipUnitServiceComponent>();
		}


		private void PrvDispose()
		{
			// Only clears the registrations and does not dispose the services themselves.
			if (Services != null)
				Services.Clear();
		}


		#region ISupportInitialize Members

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		#endregion


		#region Property Interfaces

		private melveLia.pProject.IProjectManager mProjectManager;
		/// <summary>
		/// Der zu verwendende ProjectManager, ggf via ServiceProvider referenzieren
		/// </summary>
		[Category("Linking")]
		public melveLia.pProject.IProjectManager ProjectManager
		{
			get { return mProjectManager; }
			set
			{
				if (mProjectManager != value)
				{
					mProjectManager = value;
				}
			}
		}


		private melveLia.pSystemClr.ContainerClr.IContainerCollection<MediaClipUnitServiceComponent> mServices;
		/// <summary>
		/// Eingetragene MediaClipUnitServiceComponents
		/// Die Component registriert sich mit diese Eigenschaft selbständig
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public melveLia.pSystemClr.ContainerClr.IContainerCollection<MediaClipUnitServiceComponent> Services
		{
			get { return mServices; }
			set
			{
				if (mServices != value)
				{
					mServices = value;
				}
			}
		}

		#endregion



		#region Public Methods

		/// <summary>
		/// Überprüft ob und wie die angegebene Clip-Unit Art von irgendeinem Service
		/// unterstützt wird
		/// </summary>
		/// <param name="unitObjectType">Datentyp des ClipUnits (Filter: FilterUnitType Enum, Thumb: null)</param>
		/// <returns>Null: Nicht unterstützt, ansonsten MediaClipUnitRequirement Objekt mit Titel, etc.</returns>
		public MediaClipUnitRequirement ClipUnitObjectRequirement(Type unitObjectType)
		{
			// Both checks run before any service is asked, so a missing project throws even when
			// no services are registered.
			if (ProjectManager == null)
				throw new NullReferenceException("ProjectManager");

			if (ProjectManager.CurrentProject == null)
				throw new NullReferenceException("ProjectManager.CurrentProject");

			// The first service in registration order to return non-null wins, so the order of
			// registration decides priority.
			foreach (MediaClipUnitServiceComponent ser in Services)
			{
				MediaClipUnitRequirement cunit = ser.ProjectClipUnitObjectRequirement(ProjectManager.CurrentProject, unitObjectType);
				if (cunit != null)
					return cunit;
			}

			return null;
		}


		/// <summary>
		/// Holt eine Instanz der Angegebenen Art vom ersten "angesprochenen" Sevice
		/// </summary>
		/// <param name="unitObjectType">Datentyp des ClipUnits (Filter: FilterUnitType Enum, Thumb: null)</param>
		/// <returns>Die angeforderte Service Instanz aus der Project Storage, Null wenn von keinem Service unterstützt</returns>
		public object ObtainClipUnitObject(MediaClip clip, Type unitObjectType)
		{
			if (ProjectManager == null)
				throw new NullReferenceException("ProjectManager");

			if (ProjectManager.CurrentProject == null)
				throw new NullReferenceException("ProjectManager.CurrentProject");

			foreach (MediaClipUnitServiceComponent ser in Services)
			{
				// As with requirements, the first non-null result is returned and later services
				// are never asked.
				object cunit = ser.ObtainProjectClipUnitObject(ProjectManager.CurrentProject, clip, unitObjectType);
				if (cunit != null)
					return cunit;
			}

			return null;
		}

		#endregion


		protected override void Dispose(bool disposing)
		{
			if (disposing)
				PrvDispose();

			// Services are cleared before the owned components are disposed.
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
	// MediaClipUnitRequirement
	//
	public class MediaClipUnitRequirement
	{
		public bool ClipDurationRequired;

		public override string ToString()
		{
			return String.Format("MediaClipUnitRequirement[ClipDurationRequired:{0} ] ", ClipDurationRequired);
		}
	}


	//
	// MediaClipUnitServiceComponent
	//
	[ToolboxItem(false)]
	public class MediaClipUnitServiceComponent : System.ComponentModel.Component, ISupportInitialize
	{
		public MediaClipUnitServiceComponent()
		{
			InitializeComponent();
			PrvInit();
		}


		public MediaClipUnitServiceComponent(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			PrvInit();
		}

		/// <summary>
		/// Explizit das Disposen des Components ausführen, für den Fall
		/// das der ClipUnitManager als Statische Object gehalten wird.
		/// </summary>
		public void DisposeObject()
		{
			PrvDispose();
		}


		private void PrvInit()
		{
		}


		/// <summary>
		/// Set during disposal so that a ClipUnitManager assignment made later does not register
		/// this instance again.
		/// </summary>
		private bool Disposing;
		protected virtual void PrvDispose()
		{
			Disposing = true;
			ClipUnitManager = null;
		}


	#region ISupportInitialize Members

		public virtual void BeginInit()
		{
		}

		public virtual void EndInit()
		{
		}

	#endregion


	#region Property Interfaces
		private MediaClipUnitManagerComponent mClipUnitManager;
		/// <summary>
		/// Der zu verwendende ClipUnitManager, bei dem sich die Component registriert
		/// </summary>
		[Category("Linking")]
		public MediaClipUnitManagerComponent ClipUnitManager
		{
			get { return mClipUnitManager; }
			set
			{
				if (mClipUnitManager != value)
				{
					// Unregistering from the previous manager first keeps a service from being
					// listed under two managers.
					if (mClipUnitManager != null)
						mClipUnitManager.Services.RemoveIfExists(this);

					mClipUnitManager = value;

					// Setting a manager registers the instance with it, and Add may throw if the
					// manager's Services list is null.
					if (mClipUnitManager != null && !Disposing)
						mClipUnitManager.Services.Add(this);
				}
			}
		}
	#endregion


	#region Property Project Access
		/// <summary>
		/// Holt aus einem IProject das IMediaProjectClipUnit Interface
		/// </summary>
		protected IMediaProjectClipUnitExt ProjectUnitStorage(melveLia.pProject.IProject project)
		{
			// An unsuitable project fails with a clear NotSupportedException instead of a null
			// result reaching the caller.
			IMediaProjectClipUnitExt clipUnitStorage = (IMediaProjectClipUnitExt)project.GetObject(typeof(IMediaProjectClipUnitExt));
			if (clipUnitStorage == null)
				throw new NotSupportedException("Project must provide IMediaProjectClipUnitExt");

			return clipUnitStorage;
		}
	#endregion


	#region Public Virtual Methods

		/// <summary>
		/// überprüft Existenz und Meta Infos eines UnitObject im Project.
		/// In den meisten fällen wird die Methode von MediaClipUnitManagerComponent.ClipUnitObjectRequirement
		/// aufgerufen, welche sich um die Auswahl der zu verwendenden Service kümmert.
		/// </summary>
		/// <param name="project">Das zugrunde liegende Project.</param>
		/// <param name="unitObjectType">Datentype des zugewiesenen Unit z.B. typeof(FilterUnitType), typeof(Image2D))</param>
		/// <returns>Null: Nicht zuständig, ansonsten ist die Methode zuständig.</returns>
		public virtual MediaClipUnitRequirement ProjectClipUnitObjectRequirement(melveLia.pProject.IProject project, Type unitObjectType)
		{
			// The base class supports no unit type; derived services override it and return
			// non-null for the types they handle.
			return null;
		}


		/// <summary>
		/// Ausgabe einer ClipUnit im Allgemeinen vom Typ 'unitObjectType'
		/// </summary>
		/// <param name="project">Das zugrunde liegende Project.</param>
		/// <param name="clip">MediaClip für das ein EntryUnitObject Objekt geholt / erstellt werden soll (filename, videoclip specific info, etc)</param>
		/// <param name="unitObjectType">Datentype des zugewiesenen Unit z.B. typeof(FilterUnitType), typeof(Image2D)) bzw. null für Clip thumb</param>
		/// <returns>Null: Object nicht im Project gefunden bzw. zurzeit nicht erstellbar.</returns>
		public virtual object ObtainProjectClipUnitObject(melveLia.pProject.IProject project, MediaClip clip, Type unitObjectType)
		{
			return null;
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
}
