/*
 * Coordinates one current IProject for a WinForms application: new, load, append, save, save-as,
 * close, team import and export, timed temp saves and backups, a recent-file list, and settings
 * kept in the user registry. The component does not serialize projects itself. Each Interactive*
 * method asks questions or shows dialogs, then raises an Action* event whose handler does the work
 * and reports back through InteractiveEventArgs (Cancel, Complited, FileName, Tag). Notifications
 * are disabled around every handler call, so touches made while loading or saving do not count;
 * afterwards the caller recomputes the modified flag from the touch counts and refreshes the
 * aligible flags. A nesting counter marks an interactive action in progress, which blocks the
 * one-second autosave timer.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using melveLia.pSystemClr.ContainerClr;
using Microsoft.Win32;

namespace melveLia.pProject
{
	/// <summary>
	/// Keeps the current project, its file name (held in the open and save dialogs), the modified
	/// state and the enabled state of each menu action in step. It also raises the events that let
	/// the host perform and react to each action.
	/// </summary>
	public class ProjectManagerComponent : Component, IProjectManager, ISupportInitialize
	{
			/// <summary>
			/// Outcome of an interactive step. Continue is produced only when a handler was given
			/// more than one file name and neither cancelled nor completed; the multi-file loops
			/// keep going only on Continue.
			/// </summary>
			public enum InteractiveResult
			{
				Finished,
				Continue,
				Aborted
			}

			/// <summary>
			/// Normal marks the project as saved after loading. Append and TeamImport leave it
			/// modified. Temp is not added to the recent names, and its caller touches the project
			/// so that it counts as unsaved.
			/// </summary>
			public enum LoadProjectMode
			{
				Normal,
				Append,
				TeamImport,
				Temp
			}

			/// <summary>
			/// Normal updates the recent names, the saved state, the save file name and the backup.
			/// TeamExport updates only the recent names. Backup redirects the file into
			/// AutoSave.BackupPath. Temp skips the dialog, the recent names and the error message.
			/// </summary>
			public enum SaveProjectMode
			{
				Normal,
				TeamExport,
				Backup,
				Temp
			}


			/// <summary>
			/// Passed to every Action* handler. The handler reads Project, FileName and Tag, and
			/// sets Cancel or Complited to steer the caller through GetResult.
			/// </summary>
			public class InteractiveEventArgs : EventArgs
			{
					public bool Cancel;
					public bool Complited;
					public IProject Project;
					public string FileName;
					public string[] FileNames;
					public object Tag;

					public InteractiveEventArgs()
				{
				}

					/// <summary>
					/// Used by the new, close and create-team actions, which have no file;
					/// FileNames stays null, so GetResult can only give Aborted or Finished.
					/// </summary>
					public InteractiveEventArgs(IProject prj)
				{
						Project = prj;
				}

					/// <summary>
					/// A single file is also exposed as a one-element FileNames, so GetResult
					/// treats it as the last file and returns Finished, not Continue.
					/// </summary>
					public InteractiveEventArgs(string fileName, IProject prj)
				{
						FileName = fileName;
						FileNames = new string[] {fileName};
						Project = prj;
				}

					/// <summary>
					/// When the list is null (single-file loads pass null) it falls back to a
					/// one-element array of fileName, keeping FileNames non-null for GetResult.
					/// </summary>
					public InteractiveEventArgs(string[] fileNames, string fileName, IProject prj)
				{
						FileNames = fileNames;
						FileName = fileName;
						Project = prj;
						if (FileNames == null)
						{
								FileNames = new string[] {fileName};
						}
				}

					/// <summary>
					/// Cancel wins over Complited, and Complited wins over the file count. For
					/// example, Cancel=false, Complited=false and three FileNames gives Continue;
					/// the same with one name, or with Complited=true, gives Finished.
					/// </summary>
					public ProjectManagerComponent.InteractiveResult GetResult()
				{
						if (Cancel)
						{
								return ProjectManagerComponent.InteractiveResult.Aborted;
						}
						if (Complited)
						{
								return ProjectManagerComponent.InteractiveResult.Finished;
						}
						if (FileNames != null && FileNames.Length > 1)
						{
								return ProjectManagerComponent.InteractiveResult.Continue;
						}
						return ProjectManagerComponent.InteractiveResult.Finished;
				}
		}

			/// <summary>
			/// UpdateAligibleProperties fills in defaults before raising AligibleStatus; handlers
			/// overwrite any flag, and the result is copied into the matching properties.
			/// </summary>
			public class AligibleStatusEventArgs : EventArgs
			{
					public bool NewProjectAligible;
					public bool CloseProjectAligible;
					public bool LoadProjectAligible;
					public bool SaveProjectAligible;
					public bool SaveProjectAsAligible;
					public bool AppendProjectAligible;
					public bool ImportTeamProjectAligible;
					public bool ExportTeamProjectAligible;
					public bool CreateTeamProjectAligible;

					public AligibleStatusEventArgs()
				{
				}
		}

			/// <summary>
			/// Starts true, so a component built in code without BeginInit/EndInit raises its
			/// events at once; BeginInit sets it false until EndInit.
			/// </summary>
			private bool Initialized=true;

			/// <summary>
			/// Set by PrvDispose; it stops the CurrentProject setter from raising
			/// CurrentProjectChanged during teardown.
			/// </summary>
			private bool Disposing;

			/// <summary>
			/// Nesting depth of DisableNotifing/EnableNotifing. While above zero,
			/// TouchCurrentProject does nothing and Project_TouchChanged ignores the project's
			/// touches.
			/// </summary>
			private int DisableNotifyCount;

			/// <summary>
			/// Nesting depth of Enter/LeaveInteractiveAction; InnerInteractiveAction is true while
			/// it is above zero.
			/// </summary>
			private int mEnterInteractiveCount;

			/// <summary>
			/// Set above zero while AutoSaveTimer_Tick is running a save, so the tick logic is
			/// skipped until that save has finished.
			/// </summary>
			private int DisableAutoSaveCount;

			/// <summary>
			/// Counts Application.Idle events; the timer compares it between ticks to judge whether
			/// the user has been idle.
			/// </summary>
			private int IdelTickCount;

			/// <summary>
			/// The IdelTickCount seen at the previous timer tick, so each tick measures only the
			/// idle events of the last second.
			/// </summary>
			private int AutoSaveLastIdelTickCount;

			/// <summary>
			/// Number of consecutive one-second ticks whose idle count was in the accepted range;
			/// autosave starts after three of them.
			/// </summary>
			private int AutoSaveGoodSecCount;

			/// <summary>
			/// Most recent file first, at most MaximalRecentNames entries, persisted under the
			/// RecentProjectNames registry subkey.
			/// </summary>
			private ContainerCollection<string> mRecentNames;

			private IProject mCurrentProject;

			/// <summary>
			/// Cached result of comparing the project's touch counts; it changes only through
			/// UpdateCurrentProjectModified, which raises the change event.
			/// </summary>
			private bool mCurrentProjectModified;

			private string mPublicAppName;

			private bool mLoadProjectAligible; //Event AligibleStatus

			private bool mSaveProjectAligible;  //Event AligibleStatus

			private bool mSaveProjectAsAligible; //Event AligibleStatus

			private bool mNewProjectAligible; //Event AligibleStatus

			private bool mCloseProjectAligible; //Event AligibleStatus

			private bool mAppendProjectAligible; //Event AligibleStatus

			private bool mImportTeamProjectAligible; //Event AligibleStatus

			private bool mExportTeamProjectAligible; //Event AligibleStatus

			private bool mCreateTeamProjectAligible; //Event AligibleStatus

			/// <summary>
			/// Starts at construction time, so the first autosave comes no sooner than
			/// AutoSave.Interval seconds after the component is created.
			/// </summary>
			private DateTime LastAutoSaveTime=System.DateTime.Now;

			private bool mInnerInteractiveAction;

			/// <summary>
			/// Static, so the settings are shared by every instance, while each instance has its
			/// own timer that is started or stopped by the AutoSave setter.
			/// </summary>
			private static  ProjectAutoSaveSettings mAutoSave;
		public event EventHandler CurrentProjectChanged;

		public event EventHandler CurrentProjectTouchChanged;

		public event EventHandler CurrentProjectModifiedChanged;

		/// <summary>
		/// Raised once per UpdateAligibleProperties call, and only when at least one aligible flag
		/// actually changed.
		/// </summary>
		public event EventHandler AligibleChanged; //LoadProjectAligible, SaveProjectAligible, SaveProjectAsAligible, NewProjectAligible, CloseProjectAligible

		public event EventHandler InnerInteractiveActionChanged;

		public event EventHandler ProjectFileNameChanged;

		/// <summary>
		/// The Action* events carry out the real work (reading, writing, clearing or exporting the
		/// project) and report through the InteractiveEventArgs they receive. With no handler
		/// attached, nothing is cancelled, so the action counts as successful.
		/// </summary>
		public event EventHandler<ProjectManagerComponent.InteractiveEventArgs> ActionLoadProject;

		public event EventHandler<ProjectManagerComponent.InteractiveEventArgs> ActionSaveProject;

		public event EventHandler<ProjectManagerComponent.InteractiveEventArgs> ActionNewProject;

		public event EventHandler<ProjectManagerComponent.InteractiveEventArgs> ActionCloseProject;

		public event EventHandler<ProjectManagerComponent.InteractiveEventArgs> ActionImportTeamProject;

		public event EventHandler<ProjectManagerComponent.InteractiveEventArgs> ActionExportTeamProject;

		public event EventHandler<ProjectManagerComponent.InteractiveEventArgs> ActionCreateTeamProject;

		/// <summary>
		/// Raised before the aligible flags are compared, so that handlers can veto or enable
		/// actions.
		/// </summary>
		public event EventHandler<ProjectManagerComponent.AligibleStatusEventArgs> AligibleStatus; //LoadProjectAligible, SaveProjectAligible, SaveProjectAsAligible, NewProjectAligible, CloseProjectAligible


		public void OnCurrentProjectChanged(EventArgs e)
		{
					if (CurrentProjectChanged != null)
					{
							CurrentProjectChanged(this, e);
					}
		}

		public void OnCurrentProjectTouchChanged(EventArgs e)
		{
					if (CurrentProjectTouchChanged != null)
					{
							CurrentProjectTouchChanged(this, e);
					}
		}

		public void OnCurrentProjectModifiedChanged(EventArgs e)
		{
					if (CurrentProjectModifiedChanged != null)
					{
							CurrentProjectModifiedChanged(this, e);
					}
		}

		public void OnAligibleChanged(EventArgs e)
		{
					if (AligibleChanged != null)
					{
							AligibleChanged(this, e);
					}
		}

		public void OnProjectFileNameChanged(EventArgs e)
		{
					if (ProjectFileNameChanged != null)
					{
							ProjectFileNameChanged(this, e);
					}
		}

		public void OnInnerInteractiveActionChanged(EventArgs e)
		{
					if (InnerInteractiveActionChanged != null)
					{
							InnerInteractiveActionChanged(this, e);
					}
		}

		public void OnActionLoadProject(ProjectManagerComponent.InteractiveEventArgs e)
		{
					if (ActionLoadProject != null)
					{
							ActionLoadProject(this, e);
					}
		}

		public void OnActionSaveProject(ProjectManagerComponent.InteractiveEventArgs e)
		{
					if (ActionSaveProject != null)
					{
							ActionSaveProject(this, e);
					}
		}

		public void OnActionNewProject(ProjectManagerComponent.InteractiveEventArgs e)
		{
					if (ActionNewProject != null)
					{
							ActionNewProject(this, e);
					}
		}

		public void OnActionCloseProject(ProjectManagerComponent.InteractiveEventArgs e)
		{
					if (ActionCloseProject != null)
					{
							ActionCloseProject(this, e);
					}
		}

		public void OnAligibleStatus(ProjectManagerComponent.AligibleStatusEventArgs e)
		{
					if (AligibleStatus != null)
					{
							AligibleStatus(this, e);
					}
		}

		public void OnActionImportTeamProject(ProjectManagerComponent.InteractiveEventArgs e)
		{
					if (ActionImportTeamProject != null)
					{
							ActionImportTeamProject(this, e);
					}
		}

		public void OnActionExportTeamProject(ProjectManagerComponent.InteractiveEventArgs e)
		{
					if (ActionExportTeamProject != null)
					{
							ActionExportTeamProject(this, e);
					}
		}

		public void OnActionCreateTeamProject(ProjectManagerComponent.InteractiveEventArgs e)
		{
					if (ActionCreateTeamProject != null)
					{
							ActionCreateTeamProject(this, e);
					}
		}

		/// <summary>
		/// When false, LoadSettings skips the registry and uses defaults.
		/// </summary>
		private static bool EnvReadable {get; set;} = true;

		/// <summary>
		/// When false, SaveSettings writes nothing.
		/// </summary>
		private static bool EnvWriteable {get; set;} = true;

			/// <summary>
			/// Switching projects moves the TouchChanged subscription from the old project to the
			/// new one. Only the subscription changes hands: the old project is not disposed here.
			/// </summary>
			[Category("Project")]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public IProject CurrentProject
		{
				get
				{
						return mCurrentProject;
				}
				private set
				{
						if (mCurrentProject != value)
						{
								if (mCurrentProject != null)
								{
										DeinstallProject(mCurrentProject);
								}
								mCurrentProject = value;
								if (mCurrentProject != null)
								{
										InstallProject(mCurrentProject);
								}
								// Suppressed during initialization, teardown and design time, so
								// that handlers do not react to a half-built component.
								if (Initialized && !Disposing && !DesignMode)
								{
										OnCurrentProjectChanged(EventArgs.Empty);
								}
						}
				}
		}

			[Browsable(false)]
			public IContainerCollection<string> RecentNames
		{
				get
				{
					return mRecentNames;
				}
		}

			/// <summary>
			/// Upper bound enforced by AddRecentName; older entries are dropped from the end.
			/// </summary>
			[Browsable(false)]
			public int MaximalRecentNames
		{
				get
				{
						return 10;
				}
		}

			/// <summary>
			/// Returns 0 when there is no project, so with no project this and
			/// CurrentProjectLastSaveTouchCount are equal and nothing counts as modified.
			/// </summary>
			[Browsable(false)]
			public int CurrentProjectTouchCount
		{
				get
				{
						if (CurrentProject != null)
						{
								return CurrentProject.TouchCount;
						}
						return 0;
				}
		}

			[Browsable(false)]
			public int CurrentProjectLastSaveTouchCount
		{
				get
				{
						if (CurrentProject != null)
						{
								return CurrentProject.LastSaveTouchCount;
						}
						return 0;
				}
		}

			[Browsable(false)]
			public bool CurrentProjectModified
		{
				get
				{
						return mCurrentProjectModified;
				}
				// Raises CurrentProjectModifiedChanged only on a real change;
				// InteractiveLoadProjectFile raises it again explicitly so that listeners refresh
				// after a load.
				private set
				{
						if (mCurrentProjectModified != value)
						{
								mCurrentProjectModified = value;
								OnCurrentProjectModifiedChanged(EventArgs.Empty);
						}
				}
		}

			[Browsable(false)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public string PublicAppName
		{
				get
				{
						if (string.IsNullOrEmpty(mPublicAppName))
						{
								object[] attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
								if (attributes.Length == 0)
								{
										return "melveLia";
								}
								return ((AssemblyProductAttribute)attributes[0]).Product;
						}
						else
						{
								return mPublicAppName;
						}
				}
				set
				{
						mPublicAppName = value;
				}
		}

			/// <summary>
			/// The open and save dialogs always share one filter; an empty value restores the
			/// default so that neither dialog is left without a filter.
			/// </summary>
			[Category("Interactive")]
			[Browsable(true)]
			[DefaultValue(typeof(string), "Project|*.prj")]
			public string ProjectFileDialogFilter
		{
				[DebuggerStepThrough]
				get
				{
						return openProjectFileDialog.Filter;
				}
				set
				{
						if (string.IsNullOrEmpty(value))
						{
								value = "Project|*.prj";
						}
						openProjectFileDialog.Filter = value;
						saveProjectFileDialog.Filter = value;
				}
		}

			/// <summary>
			/// The name is read back from the save dialog, so after a save-as it reflects the
			/// chosen file. Setting it updates both dialogs and raises ProjectFileNameChanged.
			/// </summary>
			[Category("Interactive")]
			[Browsable(true)]
			[DefaultValue("")]
			public string ProjectFileName
		{
				[DebuggerStepThrough]
				get
				{
						return SaveDialogFileName;
				}
				set
				{
						SetOpenFileName(value);
						SetSaveFileName(value);
				}
		}

			/// <summary>
			/// Rebuilt from the save dialog's directory and file name; for example InitialDirectory
			/// "C:\p" and FileName "a.prj" give "C:\p\a.prj". An empty FileName yields "" and not
			/// the bare directory.
			/// </summary>
			private string SaveDialogFileName
		{
				get
				{
						if (string.IsNullOrEmpty(saveProjectFileDialog.FileName))
						{
								return "";
						}
						else
						{
								return Path.Combine(saveProjectFileDialog.InitialDirectory, saveProjectFileDialog.FileName);
						}
				}
		}

			private string OpenDialogFileName
		{
				[DebuggerStepThrough]
				get
				{
						if (string.IsNullOrEmpty(openProjectFileDialog.FileName))
						{
								return "";
						}
						else
						{
								return Path.Combine(openProjectFileDialog.InitialDirectory, openProjectFileDialog.FileName);
						}
				}
		}

			/// <summary>
			/// Returns the selected names, each combined with InitialDirectory and sorted, so that
			/// multi-file appends and imports run in name order whatever the order of selection.
			/// </summary>
			private string[] OpenDialogFileNames
		{
				get
				{
						if (string.IsNullOrEmpty(openProjectFileDialog.FileName))
						{
								// return empty array
								return new string[] {};
						}
						else
						{
								// return array
								var fns = new List<string>();
								foreach (string fn in openProjectFileDialog.FileNames)
								{
										fns.Add(Path.Combine(openProjectFileDialog.InitialDirectory, fn));
								}
								fns.Sort();
								return fns.ToArray();
						}
				}
		}

			/// <summary>
			/// The aligible setters only store the value; UpdateAligibleProperties raises the
			/// single AligibleChanged event afterwards.
			/// </summary>
			[Browsable(false)]
			public bool LoadProjectAligible
		{
				[DebuggerStepThrough]
				get
				{
						return mLoadProjectAligible;
				}
				private set
				{
						mLoadProjectAligible = value;
				}
		}

			[Browsable(false)]
			public bool SaveProjectAligible
		{
				[DebuggerStepThrough]
				get
				{
						return mSaveProjectAligible;
				}
				private set
				{
						mSaveProjectAligible = value;
				}
		}

			[Browsable(false)]
			public bool SaveProjectAsAligible
		{
				[DebuggerStepThrough]
				get
				{
						return mSaveProjectAsAligible;
				}
				private set
				{
						mSaveProjectAsAligible = value;
				}
		}

			[Browsable(false)]
			public bool NewProjectAligible
		{
				[DebuggerStepThrough]
				get
				{
						return mNewProjectAligible;
				}
				private set
				{
						mNewProjectAligible = value;
				}
		}

			[Browsable(false)]
			public bool CloseProjectAligible
		{
				[DebuggerStepThrough]
				get
				{
						return mCloseProjectAligible;
				}
				private set
				{
						mCloseProjectAligible = value;
				}
		}

			[Browsable(false)]
			public bool AppendProjectAligible
		{
				[DebuggerStepThrough]
				get
				{
						return mAppendProjectAligible;
				}
				private set
				{
						mAppendProjectAligible = value;
				}
		}

			[Browsable(false)]
			public bool ImportTeamProjectAligible
		{
				[DebuggerStepThrough]
				get
				{
						return mImportTeamProjectAligible;
				}
				private set
				{
						mImportTeamProjectAligible = value;
				}
		}

			[Browsable(false)]
			public bool ExportTeamProjectAligible
		{
				[DebuggerStepThrough]
				get
				{
						return mExportTeamProjectAligible;
				}
				private set
				{
						mExportTeamProjectAligible = value;
				}
		}

			[Browsable(false)]
			public bool CreateTeamProjectAligible
		{
				[DebuggerStepThrough]
				get
				{
						return mCreateTeamProjectAligible;
				}
				private set
				{
						mCreateTeamProjectAligible = value;
				}
		}

			/// <summary>
			/// True while any Interactive* method is running, including nested ones;
			/// PerformAutoSave refuses to run while it is set.
			/// </summary>
			[Browsable(false)]
			public bool InnerInteractiveAction
		{
				[DebuggerStepThrough]
				get
				{
						return mInnerInteractiveAction;
				}
				private set
				{
						if (mInnerInteractiveAction != value)
						{
								mInnerInteractiveAction = value;
								OnInnerInteractiveActionChanged(EventArgs.Empty);
						}
				}
		}

			/// <summary>
			/// Setting it starts or stops this instance's timer according to Active; LoadSettings
			/// assigns it after reading the registry.
			/// </summary>
			[Browsable(false)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public ProjectAutoSaveSettings AutoSave
		{

				[DebuggerStepThrough]
				get
				{
					return mAutoSave;
				}
				set
				{
						mAutoSave = value;
						if (value.Active)
						{
								ActivateAutoSave();
						}
						else
						{
								DeactivateAutoSave();
						}
				}
		}

			/// <summary>
			/// Only the current project is watched; DeinstallProject must run before a project is
			/// replaced or disposed, or stale touches would still reach this component.
			/// </summary>
			private void InstallProject(IProject p)
		{
				p.TouchChanged += Project_TouchChanged;
		}

			private void DeinstallProject(IProject p)
		{
				p.TouchChanged -= Project_TouchChanged;
		}

			/// <summary>
			/// A project counts as modified when its touch count differs from the count recorded at
			/// its last save; with no project the flag is false.
			/// </summary>
			private void UpdateCurrentProjectModified()
		{
				if (CurrentProject == null)
				{
						CurrentProjectModified = false;
				}
				else
				{
						CurrentProjectModified = CurrentProject.TouchCount != CurrentProject.LastSaveTouchCount;
				}
		}

			/// <summary>
			/// A counter rather than a flag, because interactive methods call each other (load
			/// calls save-if-modified, which calls save). InnerInteractiveAction changes, and
			/// raises its event, only on the 0-to-1 and 1-to-0 transitions.
			/// </summary>
			private void EnterInteractiveAction()
		{
				mEnterInteractiveCount += 1;
				InnerInteractiveAction = mEnterInteractiveCount != 0;
		}

			private void LeaveInteractiveAction()
		{
			mEnterInteractiveCount -= 1;
			InnerInteractiveAction = mEnterInteractiveCount != 0;
		}

			/// <summary>
			/// The same dialog serves single-file load and multi-file append/import, so Multiselect
			/// is set again before every showing.
			/// </summary>
			private DialogResult ShowOpenProjectFileDialog(bool multiSelectAllowed)
		{
				openProjectFileDialog.Multiselect = multiSelectAllowed;
				return openProjectFileDialog.ShowDialog();
		}

			///<summary>Safe delete project (currentProject=null;  currentProject.Dispose();)
			///</summary>
			public void DeleteProject()
		{
				// The project is detached first, which removes the touch subscription, and only
				// then disposed, so its disposal cannot call back into this component.
				var prj = CurrentProject;
				if (prj != null)
				{
						CurrentProject = null;
						prj.Dispose();
				}
		}

			///<summary>Safe close project (currentProject=null)
			///</summary>
			public void CloseProject()
		{
				if (CurrentProject != null)
				{
						CurrentProject = null;
				}
		}

			///<summary>open project via .net code. (currentProject=currentProject)
			///</summary>
			public void OpenProject(IProject project)
		{
				if (project == null)
				{
						throw new NullReferenceException("project");
				}
				if (CurrentProject != project)
				{
						CurrentProject = project;
				}
		}

			public object GetProjectObject(Type objectType)
		{
				if (CurrentProject == null)
				{
						throw new NullReferenceException("CurrentProject");
				}
				return CurrentProject.GetObject(objectType);
		}

			public void RemoveRecentName(string name)
		{
				RecentNames.RemoveIfExists(name);
		}

			/// <summary>
			/// Moves an existing name to the front instead of duplicating it. For example, with 10
			/// entries, adding a new name gives 11, and the loop drops the last one to return to
			/// 10.
			/// </summary>
			public void AddRecentName(string name)
		{
				RemoveRecentName(name);
				((IList<string>)RecentNames).Insert(0, name);
				while (RecentNames.Count > MaximalRecentNames)
				{
						RecentNames.RemoveAt(RecentNames.Count - 1);
				}
		}

			/// <summary>
			/// Values are stored under the names "0", "1", ... in list order. Any registry error
			/// leaves the stored list as it was, without a message.
			/// </summary>
			public void SaveRecentName()
		{
				try
				{
						var envAppDataRegistryKey = Application.UserAppDataRegistry;
						// The subkey is deleted and created again so that indexes from a longer
						// earlier list do not remain; a missing subkey is ignored and other
						// errors are swallowed.
						envAppDataRegistryKey.DeleteSubKey("RecentProjectNames", false);
						using (var mainKey = envAppDataRegistryKey.CreateSubKey("RecentProjectNames"))
						{
								for (var i = 0; i < RecentNames.Count; i++)
								{
										mainKey.SetValue(i.ToString(), RecentNames[i]);
								}
						}
				}
				catch (Exception)
				{
				}
		}

			/// <summary>
			/// Creates the subkey if it is missing, so a first run yields an empty list. Entries
			/// are appended in the order the registry reports the value names, and errors are
			/// swallowed.
			/// </summary>
			public void LoadRecentName()
		{
				try
				{
						var envAppDataRegistryKey = Application.UserAppDataRegistry;
						using (var mainKey = envAppDataRegistryKey.CreateSubKey("RecentProjectNames"))
						{

								if (RecentNames != null)
								{
										RecentNames.Clear();

										foreach (var keyName in mainKey.GetValueNames())
										{
												var name = (string)mainKey.GetValue(keyName);
												((ICollection<string>)RecentNames).Add(name);
										}

								}
						}
				}
				catch (Exception)
				{
				}
		}

			///<summary>Actives the touch flag of the current project
			///</summary>
			public void TouchCurrentProject()
		{
				if (CurrentProject != null)
				{
						if (DisableNotifyCount == 0)
						{
								CurrentProject.Touch();
						}
				}
		}

			///<summary>Indicate the current project as saved.
			///</summary>
			public void CurrentProjectSaved()
		{
				if (CurrentProject != null)
				{
								CurrentProject.Saved();
				}
		}

		///<summary>updates all aligible-Properties, eg. LoadProjectAligible, SaveProjectAligible, SaveProjectAsAligible, NewProjectAligible, CloseProjectAligible
		///</summary>
		public void UpdateAligibleProperties()
		{
       // Set when any flag differs from its previous value, so that AligibleChanged fires once at
       // the end rather than once per flag.
       var wasAligibleNotify = false;

				var args = new ProjectManagerComponent.AligibleStatusEventArgs();
				args.NewProjectAligible = true;
				args.CloseProjectAligible = true;
				args.LoadProjectAligible = true;
				args.AppendProjectAligible = true;
				// Save is only offered when there are changes and a file name exists; the
				// AligibleStatus handlers may override any of these defaults before they are
				// compared. The changes are read from the touch counts, because the interactive
				// actions call this before UpdateCurrentProjectModified.
				args.SaveProjectAligible = CurrentProjectTouchCount != CurrentProjectLastSaveTouchCount && !string.IsNullOrEmpty(saveProjectFileDialog.FileName);
				args.SaveProjectAsAligible = true;
				args.ImportTeamProjectAligible = true;
				args.ExportTeamProjectAligible = true;
				args.CreateTeamProjectAligible = true;
				
				OnAligibleStatus(args);

				if (NewProjectAligible != args.NewProjectAligible)
				{
				  NewProjectAligible = args.NewProjectAligible;
				  wasAligibleNotify = true;
				}
				if (CloseProjectAligible != args.CloseProjectAligible)
				{
				  CloseProjectAligible = args.CloseProjectAligible;
				  wasAligibleNotify = true;
				}
				if (LoadProjectAligible != args.LoadProjectAligible)
				{
				  LoadProjectAligible = args.LoadProjectAligible;
				  wasAligibleNotify = true;
				}
				if (AppendProjectAligible != args.AppendProjectAligible)
				{
				  AppendProjectAligible = args.AppendProjectAligible;
				  wasAligibleNotify = true;
				}
				if (SaveProjectAligible != args.SaveProjectAligible)
				{
				  SaveProjectAligible = args.SaveProjectAligible;
				  wasAligibleNotify = true;
				}
				if (SaveProjectAsAligible != args.SaveProjectAsAligible)
				{
				  SaveProjectAsAligible = args.SaveProjectAsAligible;
				  wasAligibleNotify = true;
				}
				if (ImportTeamProjectAligible != args.ImportTeamProjectAligible)
				{
				  ImportTeamProjectAligible = args.ImportTeamProjectAligible;
				  wasAligibleNotify = true;
				}
				if (ExportTeamProjectAligible != args.ExportTeamProjectAligible)
				{
				  ExportTeamProjectAligible = args.ExportTeamProjectAligible;
				  wasAligibleNotify = true;
				}
				if (CreateTeamProjectAligible != args.CreateTeamProjectAligible)
				{
				  CreateTeamProjectAligible = args.CreateTeamProjectAligible;
				  wasAligibleNotify = true;
				}
				if (wasAligibleNotify)
				{
						OnAligibleChanged(EventArgs.Empty);
				}
		}

			///<summary>removes the temp-project file for the current project if exist
			///</summary>
			public void RemoveTempProjectFile()
		{
				var fName = SaveDialogFileName;
				if (!string.IsNullOrEmpty(fName))
				{
						CoreDeleteProjectFile(ToTempFileName(fName));
				}
		}

		///<summary>disables notification overall the core components (CurrentProjectChanged, CurrentProjectModifiedChanged, CurrentProjectFileNameChanged... etc.) and project-notification (Project OnModifiedChanged)
		///</summary>
		public void DisableNotifing()
		{
			DisableNotifyCount += 1;
		}

		///<summary>Enables notification overall the core components (CurrentProjectChanged, CurrentProjectModifiedChanged, CurrentProjectFileNameChanged... etc.) and project-notification (Project OnModifiedChanged)
		///</summary>
		public void EnableNotifing()
		{
		  DisableNotifyCount -= 1;
		}

			/// <summary>
			/// Lets the handler clear or replace the project. On success, the project is marked
			/// saved and the temp file of the still-current file name is deleted;
			/// InteractiveLoadProjectFile depends on this running before the new file name is set.
			/// </summary>
			private bool CoreInteractiveNewProject()
		{
				var result = false;
				try
				{
						DisableNotifing();

						var args = new ProjectManagerComponent.InteractiveEventArgs(CurrentProject);
						OnActionNewProject(args);

						result = !args.Cancel;
						if (result)
						{
								CurrentProjectSaved();
								RemoveTempProjectFile();
						}
				}
				catch (Exception e)
				{
						OnInteractiveError(e);
				}
				finally
				{
						EnableNotifing();
				}
				return result;
		}

			/// <summary>
			/// Same pattern as the new-project step: on success, the temp file of the current name
			/// is removed while that name is still set; the caller clears the name afterwards.
			/// </summary>
			private bool CoreInteractiveCloseProject()
		{
				var result = false;
				try
				{
						DisableNotifing();

						var args = new ProjectManagerComponent.InteractiveEventArgs(CurrentProject);
						OnActionCloseProject(args);

						result = !args.Cancel;
						if (result)
						{
								CurrentProjectSaved();
								RemoveTempProjectFile();
						}
				}
				catch (Exception e)
				{
						OnInteractiveError(e);
				}
				finally
				{
						EnableNotifing();
				}
				return result;
		}

			/// <summary>
			/// Runs the load or team-import handler for one file with notifications disabled;
			/// handler exceptions become a message box and an Aborted result.
			/// </summary>
			private ProjectManagerComponent.InteractiveResult CoreInteractiveLoadProjectFile(string[] fileNames,
				string fileName, ProjectManagerComponent.LoadProjectMode mode)
		{
				// pre : fileNames could forced to null, fileName is must fit
				var iResult = ProjectManagerComponent.InteractiveResult.Aborted;
				try
				{
						DisableNotifing();

						// Removed before the load so that a file that fails to load drops out of
						// the recent list; it is re-added at the front only on success.
						RemoveRecentName(fileName);

						var args = new ProjectManagerComponent.InteractiveEventArgs(fileNames, fileName, CurrentProject);
			    switch (mode)
			    {
			      case ProjectManagerComponent.LoadProjectMode.Normal:
			      case ProjectManagerComponent.LoadProjectMode.Append:
			      case ProjectManagerComponent.LoadProjectMode.Temp:
			      {
			        OnActionLoadProject(args);
			        break;
			      }
			      case ProjectManagerComponent.LoadProjectMode.TeamImport:
			      {
			        OnActionImportTeamProject(args);
			        break;
			      }
			    }
			  // With a multi-file list, an unfinished, uncancelled step returns Continue, which
			  // lets the append and import loops move on to the next name.
			  iResult = args.GetResult();
				
				if (iResult != ProjectManagerComponent.InteractiveResult.Aborted)
				{
								// not temp mode, the temp may useless now.
								if (mode != ProjectManagerComponent.LoadProjectMode.Temp)
								{
										AddRecentName(fileName);
								}

								// Only a plain load leaves the project unmodified; appended,
								// imported and temp content stays marked as changed.
								if (mode == ProjectManagerComponent.LoadProjectMode.Normal)
				  {
					 CurrentProjectSaved();
				  }
		   }
				}
				catch (Exception e)
				{
						OnInteractiveError(e);
				}
				finally
				{
						EnableNotifing();
				}

				// Runs after the finally block, even when the load was aborted, so that the
				// removal of a failed name is persisted as well.
				SaveRecentName();
				return iResult;
		}

			/// <summary>
			/// Writes through the save or export handler with notifications disabled. Backup and
			/// Temp modes skip the recent list, and only Normal marks the project saved.
			/// </summary>
			private bool CoreInteractiveSaveProjectFile(string fileName, ProjectManagerComponent.SaveProjectMode mode, object tag)
		{
				bool result = false;
				bool saveLastName = true;
				try
				{
						DisableNotifing();
						switch (mode)
						{
								case ProjectManagerComponent.SaveProjectMode.Backup:
								{
										saveLastName = false;
										ProjectAutoSaveSettings autosave = AutoSave;
										// When backups are off or impossible, it returns false
										// before any handler runs; the finally block still
										// re-enables notifications.
										if (!autosave.BackupPossibleAndEnabled)
										{
												return false;
										}
										// For example, with BackupPath "D:\bak", "C:\p\a.prj"
										// becomes "D:\bak\a.prj".
										fileName = ToBackupFileName(fileName);
										break;
								}
								case ProjectManagerComponent.SaveProjectMode.Temp:
								{
										saveLastName = false;
										break;
								}
						}

						var args = new ProjectManagerComponent.InteractiveEventArgs(fileName, CurrentProject);
						args.Tag = tag;
						switch (mode)
						{
								case ProjectManagerComponent.SaveProjectMode.Normal:
								case ProjectManagerComponent.SaveProjectMode.Backup:
								case ProjectManagerComponent.SaveProjectMode.Temp:
								{
										OnActionSaveProject(args);
										break;
								}
								case ProjectManagerComponent.SaveProjectMode.TeamExport:
								{
										OnActionExportTeamProject(args);
										break;
								}
						}

						result = !args.Cancel;
						if (result)
						{

								if (saveLastName)
								{
										AddRecentName(fileName);
										SaveRecentName();
								}

								if (mode == ProjectManagerComponent.SaveProjectMode.Normal)
								{
										CurrentProjectSaved();
								}
						}
				}
				catch (Exception e)
				{
						//if saving temp failed no error message should be sent.
						if (mode != ProjectManagerComponent.SaveProjectMode.Temp)
						{
								OnInteractiveError(e);
						}
				}
				finally
				{
						EnableNotifing();
				}

				return result;
		}

			/// <summary>
			/// File.Delete does not fail on a missing file, so removing an absent temp file is
			/// silent; other errors are shown to the user.
			/// </summary>
			private void CoreDeleteProjectFile(string fileName)
		{
				try
				{
						DisableNotifing();
						File.Delete(fileName);
				}
				catch (Exception e)
				{
						OnInteractiveError(e);
				}
				finally
				{
						EnableNotifing();
				}
		}

			private void CoreCopyProjectFile(string srcFileName, string tarFileName)
		{
				try
				{
						DisableNotifing();
						// Overwrites an existing target, so each backup replaces the previous copy
						// of the same file name.
						File.Copy(srcFileName, tarFileName, true);
				}
				catch (Exception e)
				{
						OnInteractiveError(e);
				}
				finally
				{
						EnableNotifing();
				}
		}

			/// <summary>
			/// Splits the path into the dialog's directory and file name, so that the next open
			/// dialog starts there; null or empty resets both. Unlike SetSaveFileName, it raises no
			/// event.
			/// </summary>
			public void SetOpenFileName(string fn)
		{
				if (string.IsNullOrEmpty(fn))
				{
						openProjectFileDialog.InitialDirectory = "";
						openProjectFileDialog.FileName = "";
				}
				else
				{
						openProjectFileDialog.InitialDirectory = Path.GetDirectoryName(fn);
						openProjectFileDialog.FileName = Path.GetFileName(fn);
				}
		}

			/// <summary>
			/// The save dialog is the record of the project's file name, so this raises
			/// ProjectFileNameChanged, except during initialization.
			/// </summary>
			public void SetSaveFileName(string fn)
		{
				if (string.IsNullOrEmpty(fn))
				{
						saveProjectFileDialog.InitialDirectory = "";
						saveProjectFileDialog.FileName = "";
				}
				else
				{
						saveProjectFileDialog.InitialDirectory = Path.GetDirectoryName(fn);
						saveProjectFileDialog.FileName = Path.GetFileName(fn);
				}
				if (Initialized)
				{
						OnProjectFileNameChanged(EventArgs.Empty);
				}
		}

			/// <summary>
			/// Appends ".tmp" unless the name already ends in exactly ".tmp": "a.prj" becomes
			/// "a.prj.tmp", while "a.prj.tmp" stays as it is, so a temp name passed in again is not
			/// doubled.
			/// </summary>
			private string ToTempFileName(string fn)
		{
				if (Path.GetExtension(fn) != ".tmp")
				{
						fn = fn + ".tmp";
				}
				return fn;
		}

			private string ToBackupFileName(string fn)
		{
				return Path.Combine(AutoSave.BackupPath, Path.GetFileName(fn));
		}

			/// <summary>
			/// Decides between the real file and a leftover autosave copy. Yes loads the temp copy
			/// in Temp mode, No loads the real file and then deletes the copy, and Cancel aborts
			/// without loading.
			/// </summary>
			private ProjectManagerComponent.InteractiveResult InteractiveLoadUseableProjectFile(string fileName)
		{
				// pre: check conversion, load existing temp, check used or delete temp
				var iResult = ProjectManagerComponent.InteractiveResult.Aborted;
				var mode = ProjectManagerComponent.LoadProjectMode.Normal;
				// The save file name was set to fileName just before this call, so this is
				// fileName with ".tmp" appended.
				var tempName = ToTempFileName(ProjectFileName);
				var delTempRequest = false;
				if (File.Exists(tempName))
				{
						var t = File.GetLastWriteTime(tempName);
						// The prompt shows the project's file name and the last write time of the
						// temp file, so that the user can judge how recent the unsaved work is.
						var text = Path.GetFileName(fileName) + "\n\n" + "(" + t.ToLongDateString() + "   " + t.ToLongTimeString() + ")";
						DialogResult result;

						// ask to load temp request
						result = InteractiveAskLoadTempProjectFileRequest(text);
						if (result == DialogResult.Cancel)
						{
								// result: cancel
								return iResult;
						}
						if (result == DialogResult.Yes)
						{
								// load temp file
								fileName = tempName;
								mode = ProjectManagerComponent.LoadProjectMode.Temp;
						}
						else if (result == DialogResult.No)
						{
								// remove temp file
								delTempRequest = true;
						}
				}
				iResult = CoreInteractiveLoadProjectFile(null, fileName, mode);

				if (iResult == ProjectManagerComponent.InteractiveResult.Finished)
				{
						if (delTempRequest)
						{
								CoreDeleteProjectFile(tempName);
						}
						else if (mode == ProjectManagerComponent.LoadProjectMode.Temp)
						{
								// A project restored from the temp copy holds changes not yet
								// written to the real file, so it is touched to show as modified
								// and to enable Save.
								TouchCurrentProject();
						}
				}
				return iResult;
		}

			/// <summary>
			/// Order matters: the optional save prompt comes first, then the new-project handler
			/// clears the old project and deletes its temp file under the old name, and only then
			/// are the dialogs pointed at the new file before loading. Any failure stops the
			/// remaining steps.
			/// </summary>
			public bool InteractiveLoadProjectFile(string fileName, bool saveFirstRequest)
		{
				bool success = true;
				try
				{
						EnterInteractiveAction();

						// save first request
						if (saveFirstRequest)
						{
								success = InteractiveSaveProjectIfModified();
						}

						// create new project
						if (success)
						{
								success = CoreInteractiveNewProject();
						}

						if (success)
						{
								SetOpenFileName(fileName);
								SetSaveFileName(fileName);
						}

						// load project first time
						if (success)
						{
								success = InteractiveLoadUseableProjectFile(fileName) != ProjectManagerComponent.InteractiveResult.Aborted;
						}

						if (success)
						{
								UpdateAligibleProperties();
								UpdateCurrentProjectModified();
								// Raised even when the flag did not change, because listeners were
								// silenced during the load and need a refresh.
								OnCurrentProjectModifiedChanged(EventArgs.Empty);
						}
				}
				finally
				{
						LeaveInteractiveAction();
				}
				return success;
		}

			/// <summary>
			/// Asks about unsaved changes before the dialog, then passes false to the file load so
			/// that the user is not asked twice.
			/// </summary>
			public bool InteractiveLoadProject()
		{
				bool success = true;
				try
				{
						EnterInteractiveAction();

						// save first request
						success = InteractiveSaveProjectIfModified();

						// file dialog 
						if (success)
						{
								var res = ShowOpenProjectFileDialog(false);
								if (res != DialogResult.OK)
								{
										return false;
								}

								success = InteractiveLoadProjectFile(OpenDialogFileName, false);
						}
				}
				finally
				{
						LeaveInteractiveAction();
				}
				return success;
		}

			/// <summary>
			/// Adds one file's content to the current project without a save prompt. The result
			/// stays modified, and the file name is kept.
			/// </summary>
			public ProjectManagerComponent.InteractiveResult InteractiveAppendProjectFile(string fileName)
		{
				var iResult = ProjectManagerComponent.InteractiveResult.Finished;
				try
				{
						EnterInteractiveAction();

						// append
						iResult = CoreInteractiveLoadProjectFile(null, fileName, ProjectManagerComponent.LoadProjectMode.Append);

						// update: the appended content is not saved yet; the handler's touches
						// were ignored while notifications were disabled.
						if (iResult != ProjectManagerComponent.InteractiveResult.Aborted)
						{
								TouchCurrentProject();
								UpdateAligibleProperties();
								UpdateCurrentProjectModified();
						}

				}
				finally
				{
						LeaveInteractiveAction();
				}


				return iResult;
		}

			///<summary>preconditions: param. fileNames must be set
			///</summary>
			public ProjectManagerComponent.InteractiveResult InteractiveAppendProjectFiles(string[] fileNames)
		{
				var iResult = ProjectManagerComponent.InteractiveResult.Finished;

				// A null or empty list does nothing and reports Finished.
				if (fileNames != null && fileNames.Length > 0)
				{
						try
						{
								EnterInteractiveAction();

								// append
								foreach (var fn in fileNames)
								{
										// The whole list is passed along with each name so that
										// the handler sees its position in the batch and can stop
										// it through Complited or Cancel.
										iResult = CoreInteractiveLoadProjectFile(fileNames, fn, ProjectManagerComponent.LoadProjectMode.Append);
										if (iResult != ProjectManagerComponent.InteractiveResult.Continue)
										{
												break;
										}
								}
									
								// update: the appended content is not saved yet; the handler's
								// touches were ignored while notifications were disabled.
								if (iResult != ProjectManagerComponent.InteractiveResult.Aborted)
								{
										TouchCurrentProject();
										UpdateAligibleProperties();
										UpdateCurrentProjectModified();
								}
						}
						finally
						{
								LeaveInteractiveAction();
						}
				}
				return iResult;
		}

			/// <summary>
			/// The result counts as success unless the batch was aborted; a completed or partial
			/// batch both return true.
			/// </summary>
			public bool InteractiveAppendProject()
		{
				bool success = true;
				try
				{
						EnterInteractiveAction();

						// signal
						if (success)
						{
								var res = ShowOpenProjectFileDialog(true);
								if (res != DialogResult.OK)
								{
										return false;
								}
								var res2 = InteractiveAppendProjectFiles(OpenDialogFileNames);
								success = res2 != ProjectManagerComponent.InteractiveResult.Aborted;
						}
				}
				finally
				{
						LeaveInteractiveAction();
				}

				return success;
		}

			/// <summary>
			/// Passing null forces the save dialog even when the project already has a file name.
			/// </summary>
			public bool InteractiveSaveProjectAs()
		{
				return InteractiveSaveProject(null);
		}

			public bool InteractiveSaveProject()
		{
				// With no file name yet, ProjectFileName is "", so this falls through to the save
				// dialog.
				return InteractiveSaveProject(ProjectFileName);
		}

			/// <summary>
			/// Never shows a dialog: an unnamed project is left unsaved and false is returned. Used
			/// on Windows shutdown.
			/// </summary>
			public bool InteractiveSaveProjectWithoutRequest()
		{
				if (string.IsNullOrEmpty(ProjectFileName))
				{
						return false;
				}
				return InteractiveSaveProject(ProjectFileName);
		}

			public bool InteractiveSaveProject(string fileName, ProjectManagerComponent.SaveProjectMode mode, object tag)
		{
				bool success = false;
				try
				{
						EnterInteractiveAction();
						// A name without a file part, or whose directory does not exist, also
						// triggers the dialog; a bare "a.prj" has an empty directory part, so it
						// leads to the dialog as well.
						if (string.IsNullOrEmpty(fileName) || string.IsNullOrEmpty(Path.GetFileName(fileName)) ||
								!Directory.Exists(Path.GetDirectoryName(fileName)))
						{
								fileName = null;
								// pre : fileName is must set 
								if (mode != ProjectManagerComponent.SaveProjectMode.Temp)
								{
										var dr = saveProjectFileDialog.ShowDialog();
										if (dr != DialogResult.OK)
										{
												return false;
										}
										fileName = SaveDialogFileName;
								}
						}


						if (!string.IsNullOrEmpty(fileName))
						{
								// save project file
								success = CoreInteractiveSaveProjectFile(fileName, mode, tag);

								// now remove the temp file
								if (success)
								{
										// After a normal save, the autosave copy is obsolete and
										// is deleted, the dialogs adopt the saved name, and a
										// backup copy of the new file is made when backups are
										// enabled.
										if (mode == ProjectManagerComponent.SaveProjectMode.Normal)
										{
												CoreDeleteProjectFile(ToTempFileName(fileName));
												SetSaveFileName(fileName);
												if (AutoSave.BackupPossibleAndEnabled)
												{
														CoreCopyProjectFile(fileName, ToBackupFileName(fileName));
												}
										}

										// Temp saves must leave the project marked as modified and
										// the menus unchanged, so the refresh is skipped for them.
										if (mode != ProjectManagerComponent.SaveProjectMode.Temp)
										{
												UpdateAligibleProperties();
												UpdateCurrentProjectModified();
										}
								}
						}
				}
				finally
				{
						LeaveInteractiveAction();
				}
				return success;
		}

			public bool InteractiveSaveProject(string fileName)
		{
				return InteractiveSaveProject(fileName, ProjectManagerComponent.SaveProjectMode.Normal, null);
		}

			/// <summary>
			/// Prompts about unsaved changes, lets the handler create the new project, and then
			/// clears the file name so that the next Save asks for one.
			/// </summary>
			public bool InteractiveNewProject()
		{
				try
				{
						EnterInteractiveAction();
						// check
						if (!InteractiveSaveProjectIfModified())
						{
								return false;
						}

						// new action
						if (!CoreInteractiveNewProject())
						{
								// new action aborted
								return false;
						}

						// setup savedialog
						SetSaveFileName(null);

						UpdateAligibleProperties();
						UpdateCurrentProjectModified();
				}
				finally
				{
						LeaveInteractiveAction();
				}
				return true;
		}

			/// <summary>
			/// Calls CloseProject after the handler has run, so the handler still receives the old
			/// project; the file name is then cleared.
			/// </summary>
			public bool InteractiveCloseProject(bool saveFirstRequest)
		{
				try
				{
						EnterInteractiveAction();
						// check
						if (saveFirstRequest && !InteractiveSaveProjectIfModified())
						{
								return false;
						}

						// new action
						if (!CoreInteractiveCloseProject())
						{
								// close action aborted
								return false;
						}

						// setup project and savedialog
						CloseProject();
						SetSaveFileName(null);

						UpdateAligibleProperties();
						UpdateCurrentProjectModified();
				}
				finally
				{
						LeaveInteractiveAction();
				}
				return true;
		}

			/// <summary>
			/// For FormClosing. On Windows shutdown it saves silently when a file name exists and
			/// never cancels; otherwise the user may cancel, which keeps the form open. The temp
			/// file is removed and the project closed only when closing proceeds.
			/// </summary>
			public bool InteractiveCleanupProject(FormClosingEventArgs e)
		{
				e.Cancel = false;
				if (e.CloseReason == CloseReason.WindowsShutDown)
				{
						InteractiveSaveProjectWithoutRequest();
				}
				else
				{
						if (!InteractiveSaveProjectIfModified())
						{
								e.Cancel = true;
						}
				}
				if (!e.Cancel)
				{
						RemoveTempProjectFile();
						CloseProject();
				}

				return !e.Cancel;
		}

		/// <summary>
		/// Same loop as the multi-file append, but through the team-import handler; the project is
		/// not touched afterwards.
		/// </summary>
		public ProjectManagerComponent.InteractiveResult InteractiveImportTeamProjectFiles(string[] fileNames)
		{
		  var iResult = ProjectManagerComponent.InteractiveResult.Finished;
		  if (fileNames != null)
		  {
		    if (fileNames.Length > 0)
		    {
		      try
		      {
		        EnterInteractiveAction();
		        foreach (var fn in fileNames)
		        {

		          iResult = CoreInteractiveLoadProjectFile(fileNames, fn,
		            ProjectManagerComponent.LoadProjectMode.TeamImport);
		          if (iResult != ProjectManagerComponent.InteractiveResult.Continue)
		            break;
		        }
		        if (iResult != ProjectManagerComponent.InteractiveResult.Aborted)
		        {
		          UpdateAligibleProperties();
		          UpdateCurrentProjectModified();
		        }
		      }
		      finally
		      {
		        LeaveInteractiveAction();
		      }
		    }
		  }
		  return iResult;
		}

			public bool InteractiveImportTeamProject()
		{
				bool success = true;
				try
				{
						EnterInteractiveAction();

						// signal
						if (success)
						{
								var res = ShowOpenProjectFileDialog(true);
								if (res != DialogResult.OK)
								{
										return false;
								}
								var res2 = InteractiveImportTeamProjectFiles(OpenDialogFileNames);
								success = res2 != ProjectManagerComponent.InteractiveResult.Aborted;
						}
				}
				finally
				{
						LeaveInteractiveAction();
				}

				return success;
		}

			/// <summary>
			/// Passes null as the file name, so the save dialog always asks for the export target.
			/// </summary>
			public bool InteractiveExportTeamProject(object tag)
		{
				return InteractiveSaveProject(null, ProjectManagerComponent.SaveProjectMode.TeamExport, tag);
		}

			/// <summary>
			/// The handler may supply FileName and Tag. With a name, the project is exported there
			/// in TeamExport mode, and the result of that export becomes the result; without one,
			/// creation alone counts as success.
			/// </summary>
			public bool InteractiveCreateTeamProject()
		{
				bool success = false;
				try
				{
						EnterInteractiveAction();
						var args = new ProjectManagerComponent.InteractiveEventArgs(CurrentProject);
						OnActionCreateTeamProject(args);
						if (args.GetResult() != ProjectManagerComponent.InteractiveResult.Aborted)
						{
								// success
								success = true;
								if (!string.IsNullOrEmpty(args.FileName))
								{
										// export is optional
										success = InteractiveSaveProject(args.FileName, ProjectManagerComponent.SaveProjectMode.TeamExport, args.Tag);
								}
						}
				}
				finally
				{
						LeaveInteractiveAction();
				}
				return success;
		}

			/// <summary>
			/// Returns false only when the user cancels, or chooses Yes and the save then fails or
			/// is cancelled. An unmodified project, or No, returns true without saving.
			/// </summary>
			public bool InteractiveSaveProjectIfModified()
		{
				if (CurrentProjectModified)
				{
						try
						{
								EnterInteractiveAction();
								var res = InteractiveProjectNotSavedRequest();
								if (res == DialogResult.Cancel)
								{
										// false means cancel should not further be processed
										return false;
								}
								if ((res == DialogResult.Yes) && !InteractiveSaveProject())
								{
										// false means cancel should not further be processed
										return false;
								}
						}
						finally
						{
								LeaveInteractiveAction();
						}
				}
				return true;
		}

		///<summary>recommended method to run within the Application_ApplicationExit() or Application_CurrentDomain_ProcessExit() event.
		///</summary>
		///<remarks>for use with .Net attention must be paid that Application_ApplicationExit() is not precalled for the AppDomain_CurrentDomain_ProcessExit
		///</remarks>
		public bool InteractiveSaveProjectOnExit(bool windowsShutDown)
		{
		  bool result = true;
			try
			{

					if (windowsShutDown)
					{
							if (InteractiveSaveProjectWithoutRequest())
							{
									RemoveTempProjectFile();
							}
					}
					else
					{
							result = InteractiveSaveProjectIfModified();
							if (result)
							{
									RemoveTempProjectFile();
							}
					}
			}
			catch
			{
					result = false;
			}
			return result;

		}

			private DialogResult InteractiveProjectNotSavedRequest()
		{
				return MessageBox.Show(Localize.Dialog_ProjectModifiedWantSave_B36B575F2D1346EC98CFAD81BA7CD586, PublicAppName, MessageBoxButtons.YesNoCancel);
		}

			private DialogResult InteractiveAskLoadTempProjectFileRequest(string txt)
		{
				return MessageBox.Show(Localize.Dialog_ContinueProject_E140430729614678A174C3C6C06DA65A + "\n\n" + txt, PublicAppName, MessageBoxButtons.YesNoCancel);
		}

			/// <summary>
			/// Shows only the exception message, titled with PublicAppName; it is used by all core
			/// file steps except failed temp saves.
			/// </summary>
			private void OnInteractiveError(Exception e)
		{
				MessageBox.Show(e.Message, PublicAppName);
		}

			private void ActivateAutoSave()
		{
				// The timer is not started at design time, so autosave never runs inside the
				// designer.
				if (!DesignMode)
				{
						autoSaveTimer.Start();
				}
		}

			private void DeactivateAutoSave()
		{
				autoSaveTimer.Stop();
		}

			/// <summary>
			/// Writes the .tmp copy only when a file name exists, a project is open, no interactive
			/// action runs, there are unsaved touches, and more than AutoSave.Interval seconds have
			/// passed since the last autosave. For example, with Interval 300, a save 200 s after
			/// the last one is skipped.
			/// </summary>
			private void PerformAutoSave()
		{
				if (!string.IsNullOrEmpty(ProjectFileName))
				{
						if (CurrentProject != null)
						{
								if (!InnerInteractiveAction)
								{
										if (CurrentProjectLastSaveTouchCount != CurrentProjectTouchCount)
										{
												if ((System.DateTime.Now - LastAutoSaveTime).TotalSeconds > AutoSave.Interval)
												{
														// serialize only
														var tempName = ToTempFileName(ProjectFileName);
														InteractiveSaveProject(tempName, ProjectManagerComponent.SaveProjectMode.Temp, null);
														// Updated only after an attempt, so an unchanged
														// project does not restart the interval.
														LastAutoSaveTime = System.DateTime.Now;
												}
										}
								}
						}
				}
		}

			private static RegistryKey CreateRegistryKey()
		{
				return Application.UserAppDataRegistry.CreateSubKey("ProjectManager");
		}

			private static RegistryKey OpenRegistryKey()
		{
				return Application.UserAppDataRegistry.OpenSubKey("ProjectManager");
		}

			/// <summary>
			/// Missing or unreadable settings turn autosave off with a 300 s interval, and backup
			/// settings keep their current values. Values are stored as DWORDs and read back as
			/// int; nonzero means true.
			/// </summary>
			public void LoadSettings()
		{
				RegistryKey regKey = null;
				try
				{
						if (EnvReadable)
						{
								regKey = OpenRegistryKey();
						}
						ProjectAutoSaveSettings sett = AutoSave;

						if (regKey == null)
						{
								sett.Active = false;
								sett.Interval = 300;
						}
						else
						{
								object t;
								t = regKey.GetValue("AutoSaveActive", null);
								if (t != null)
								{
										sett.Active = (int)t != 0;
								}

								t = regKey.GetValue("AutoSaveInterval", null);
								if (t != null)
								{
										sett.Interval = (int)t;
								}
								t = regKey.GetValue("BackupEnabled", null);
								if (t != null)
								{
										sett.BackupEnabled = (int)t != 0;
								}

								t = regKey.GetValue("BackupPath", null);
								if (t != null)
								{
										sett.BackupPath = (string)t;
								}
						}
						// Assigning the property, rather than leaving the local copy alone, starts
						// or stops the timer to match Active.
						AutoSave = sett;
				}
				catch (Exception)
				{
						// nop
				}
				finally
				{
						if (regKey != null)
						{
								regKey.Close();
						}
				}
		}

			/// <summary>
			/// Booleans are written as DWORD 0 or 1 to match LoadSettings. An empty BackupPath is
			/// not written, so any stored path stays as it was.
			/// </summary>
			public void SaveSettings()
		{
				if (EnvWriteable)
				{
						try
						{
								using (var regKey = CreateRegistryKey())
								{
										if (regKey != null)
										{
												regKey.SetValue("AutoSaveActive", AutoSave.Active ? 1 : 0, RegistryValueKind.DWord);
												regKey.SetValue("BackupEnabled", AutoSave.BackupEnabled ? 1 : 0, RegistryValueKind.DWord);
												regKey.SetValue("AutoSaveInterval", AutoSave.Interval, RegistryValueKind.DWord);
												if (!string.IsNullOrEmpty(AutoSave.BackupPath))
												{
														regKey.SetValue("BackupPath", AutoSave.BackupPath, RegistryValueKind.String);
												}
										}
								}
						}
						catch (Exception)
						{
								// nop
						}
				}
		}

			/// <summary>
			/// Reacts only when notifications are enabled and the sender is still the current
			/// project, so that touches made during core actions or by a replaced project are
			/// ignored.
			/// </summary>
			private void Project_TouchChanged(object sender, EventArgs e)
		{
				IProject prj = (IProject)sender;
				if (Initialized)
				{
						if (DisableNotifyCount == 0)
						{
								if (prj == CurrentProject)
								{
										UpdateCurrentProjectModified();
										UpdateAligibleProperties();
										OnCurrentProjectTouchChanged(EventArgs.Empty);
								}
						}
				}
		}

			///<summary>counts how long the Application is idle
			///</summary>
			private void Application_Idle(object sender, EventArgs e)
		{
				IdelTickCount += 1;
				// Past int.MaxValue the counter becomes negative; it restarts at 0 so that the
				// tick difference stays small.
				if (IdelTickCount < 0)
				{
						// reset - danger of wrap erratic negative value on long running programms.
						IdelTickCount = 0;
				}
				return;
		}

			///<summary>does the autosave
			///</summary>
			private void AutoSaveTimer_Tick(object sender, EventArgs e)
		{
				if (DisableAutoSaveCount == 0)
				{
						// Abs keeps the difference positive after the counter has been reset to 0.
						var tickDiff = System.Math.Abs(IdelTickCount - AutoSaveLastIdelTickCount);

						if (tickDiff > 15 && tickDiff < 200)
						{
								AutoSaveGoodSecCount += 1;
								if (AutoSaveGoodSecCount > 2)
								{
										try
										{
												// The timer stops while saving so that no new tick
												// arrives during the save; it restarts afterwards
												// only if autosave is still active.
												DisableAutoSaveCount += 1;
												autoSaveTimer.Stop();
												if (AutoSave.Active)
												{
														PerformAutoSave();
														AutoSaveGoodSecCount = 0;
												}
										}
										catch (Exception)
										{
												//bad, bad, eat it
										}
										finally
										{
												DisableAutoSaveCount -= 1;
												if (AutoSave.Active)
												{
														autoSaveTimer.Start();
												}
										}
								}
						}
						else
						{
								AutoSaveGoodSecCount = 0;
						}
						AutoSaveLastIdelTickCount = IdelTickCount;
				}
		}

			protected override void Dispose(bool disposing)
		{
			// Captured first because PrvDispose sets mRecentNames to null, and the collection must
			// still be disposed.
			var recentNames = mRecentNames;
			if (disposing)
			{
				// custom free
				PrvDispose();
			}

			if (disposing && (recentNames != null))
			{
				recentNames.Dispose();
			}

			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

			/// <summary>
			/// Detaches and disposes the current project directly, without the CurrentProject
			/// setter, so no change event fires. It then unhooks Application.Idle and drops every
			/// event subscriber.
			/// </summary>
			protected virtual void PrvDispose()
		{
				Disposing = true;
				if (CurrentProject != null)
				{
						DeinstallProject(mCurrentProject);
						mCurrentProject.Dispose();
						mCurrentProject = null;
				}
				Application.Idle -= Application_Idle;
				this.CurrentProjectChanged = null;
				this.CurrentProjectTouchChanged = null;
				this.CurrentProjectModifiedChanged = null;
				this.AligibleChanged = null;
				this.ActionLoadProject = null;
				this.ActionSaveProject = null;
				this.ActionNewProject = null;
				this.ActionCloseProject = null;
				this.AligibleStatus = null;
				this.ProjectFileNameChanged = null;
				this.InnerInteractiveActionChanged = null;
				this.ActionImportTeamProject = null;
				this.ActionExportTeamProject = null;
				this.ActionCreateTeamProject = null;
				mRecentNames = null;
		}

			/// <summary>
			/// Runs after InitializeComponent, replacing the default dialog titles with localized
			/// ones and creating the recent-name list.
			/// </summary>
			private void PrvInit()
		{
				//init code here

				mRecentNames = new ContainerCollection<string>();
				openProjectFileDialog.FileName = "";
				saveProjectFileDialog.FileName = "";
				openProjectFileDialog.Title = Localize.Title_OpenProject_01B86E3967E7405194185BAE018952BD;
				saveProjectFileDialog.Title = Localize.Title_SaveProject_8ADB5777069B444080D079BD6EC4931A;
		}

			public ProjectManagerComponent(IContainer container)
		{
				// Adding itself to the container lets the container dispose the component.
				container.Add(this);

				InitializeComponent();
				PrvInit();
		}

			public void DisposeObject()
		{
				PrvDispose();
		}

			/// <summary>
			/// Marks the component uninitialized so that change events are held back while a
			/// designer sets its properties.
			/// </summary>
			public void BeginInit()
		{
				Initialized = false;
		}

			/// <summary>
			/// Idle counting begins only here, so autosave never triggers at runtime unless EndInit
			/// has been called; the modified and aligible state is then computed once.
			/// </summary>
			public void EndInit()
		{
				if (!DesignMode)
				{
						Application.Idle += Application_Idle;
						UpdateCurrentProjectModified();
						UpdateAligibleProperties();
				}
				Initialized = true;
		}

			#region  VCL-like

			private IContainer components;

			private OpenFileDialog openProjectFileDialog;

			private SaveFileDialog saveProjectFileDialog;

			private Timer autoSaveTimer;
			public ProjectManagerComponent()
		{
			InitializeComponent();
			PrvInit();
		}

			/// <summary>
			/// The timer belongs to components and fires every 1000 ms, which is the one-second
			/// unit the autosave tick logic assumes.
			/// </summary>
			private void InitializeComponent()
		{
				components = new Container();
				openProjectFileDialog = new OpenFileDialog();
				saveProjectFileDialog = new SaveFileDialog();
				autoSaveTimer = new Timer(components);
				//openProjectFileDialog
				openProjectFileDialog.Filter = "Project|*.prj";
				openProjectFileDialog.Title = "Open Project";
				//saveProjectFileDialog
				saveProjectFileDialog.Filter = "Project|*.prj";
				saveProjectFileDialog.Title = "Save Project";
				//autoSaveTimer
				autoSaveTimer.Interval = 1000;
				autoSaveTimer.Tick += AutoSaveTimer_Tick;
		}

		#endregion
	}
}
