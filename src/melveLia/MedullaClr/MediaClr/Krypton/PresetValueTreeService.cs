namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Windows.Forms;
	using melveLia.MedullaClr;

	/// <summary>
	/// Preset management on a value tree shown in a ValueTreeView. The program supplies the preset
	/// data through events: GetUpdatePresetFilter asks which parameters to take, UpdatePresetData
	/// fills in the preset, ApplyPresetData applies an opened one, and AligibleStatus tells what is
	/// possible for a data type. Presets are stored per node (data, data filter, name, data type);
	/// the tree's context menu applies, updates, renames and deletes them.
	/// </summary>
	public class PresetValueTreeService : Component, ISupportInitialize
	{
		private bool Initialized = true;
		private IContainer components;
		private MedullaValueTreeComponentClr mValues;
		private ValueTreeView mTreeView;
		private ToolStripButton mNewPresetToolStripButton;
		private ToolStripButton mNewFolderToolStripButton;
		private ToolStripButton mDeleteToolStripButton;

		public PresetValueTreeService()
		{
			components = new Container();
		}

		public PresetValueTreeService(IContainer container)
			: this()
		{
			container.Add(this);
		}

		public void BeginInit()
		{
			Initialized = false;
		}

		public void EndInit()
		{
			Initialized = true;
			if (!DesignMode && !Medulla.IsInDesigner)
				UpdateControlState();
		}

		#region Event Args

		/// <summary>
		/// One preset on its way between the tree and the program. Cancel stops the action.
		/// </summary>
		public class PresetDataEventArgs : EventArgs
		{
			public Guid DataType;
			public ComObject Preset;
			public ComObject Filter;
			public string Name;
			public bool Cancel;
		}

		/// <summary>
		/// What may be done with presets of DataType; both start allowed.
		/// </summary>
		public class AligibleStatusEventArgs : EventArgs
		{
			public Guid DataType;
			public bool UpdatePresetAligible = true;
			public bool ApplyPresetAligible = true;
		}

		#endregion

		#region Events

		public event EventHandler<PresetDataEventArgs> GetUpdatePresetFilter;
		public event EventHandler<PresetDataEventArgs> UpdatePresetData;
		public event EventHandler<PresetDataEventArgs> ApplyPresetData;
		public event EventHandler<AligibleStatusEventArgs> AligibleStatus;

		protected virtual void OnGetUpdatePresetFilter(PresetDataEventArgs e)
		{
			if (GetUpdatePresetFilter != null)
				GetUpdatePresetFilter(this, e);
		}

		protected virtual void OnUpdatePresetData(PresetDataEventArgs e)
		{
			if (UpdatePresetData != null)
				UpdatePresetData(this, e);
		}

		protected virtual void OnApplyPresetData(PresetDataEventArgs e)
		{
			if (ApplyPresetData != null)
				ApplyPresetData(this, e);
		}

		protected virtual void OnAligibleStatus(AligibleStatusEventArgs e)
		{
			if (AligibleStatus != null)
				AligibleStatus(this, e);
		}

		#endregion

		#region Linking

		[Category("Linking")]
		public MedullaValueTreeComponentClr Values
		{
			get { return mValues; }
			set { mValues = value; }
		}

		[Category("Linking")]
		public ValueTreeView TreeView
		{
			get { return mTreeView; }
			set
			{
				if (mTreeView != value)
				{
					if (mTreeView != null)
					{
						mTreeView.ItemActivate -= TreeView_ItemActivate;
						mTreeView.SelectedItemChanged -= TreeView_SelectedItemChanged;
						mTreeView.TreeView.ContextMenuStrip = null;
					}
					mTreeView = value;
					if (mTreeView != null)
					{
						mTreeView.ItemActivate += TreeView_ItemActivate;
						mTreeView.SelectedItemChanged += TreeView_SelectedItemChanged;
						mTreeView.TreeView.ContextMenuStrip = CreateContextMenu();
					}
				}
			}
		}

		[Category("Linking")]
		public ToolStripButton NewPresetToolStripButton
		{
			get { return mNewPresetToolStripButton; }
			set { Relink(ref mNewPresetToolStripButton, value, NewPreset_Click); }
		}

		[Category("Linking")]
		public ToolStripButton NewFolderToolStripButton
		{
			get { return mNewFolderToolStripButton; }
			set { Relink(ref mNewFolderToolStripButton, value, NewFolder_Click); }
		}

		[Category("Linking")]
		public ToolStripButton DeleteToolStripButton
		{
			get { return mDeleteToolStripButton; }
			set { Relink(ref mDeleteToolStripButton, value, Delete_Click); }
		}

		private static void Relink(ref ToolStripButton field, ToolStripButton value, EventHandler handler)
		{
			if (field != value)
			{
				if (field != null)
					field.Click -= handler;
				field = value;
				if (field != null)
					field.Click += handler;
			}
		}

		#endregion

		#region Load / Save

		/// <summary>
		/// When true the program saves the presets on exit (AutoSave).
		/// </summary>
		[Category("Config"), DefaultValue(false)]
		public bool AutoSaveChangedValues { get; set; }

		/// <summary>
		/// The presets that come with the program; AutoLoad takes them over when they are newer than
		/// the user's.
		/// </summary>
		[Browsable(false)]
		public string MasterPresetFileName { get; set; }

		/// <summary>
		/// Sets MasterPresetFileName to the tree's file in the Presets folder beside the program.
		/// </summary>
		public void AutoMasterPresetFileName()
		{
			if (mValues != null)
				MasterPresetFileName = Path.Combine(Path.Combine(Application.StartupPath, "Presets"), mValues.FileID.ToString() + ".valuetree");
		}

		/// <summary>
		/// Loads the user's presets, then the master presets if they are newer, and shows them.
		/// </summary>
		public void AutoLoad()
		{
			if (mValues == null)
				return;
			try
			{
				mValues.AutoLoad();
				if (!string.IsNullOrEmpty(MasterPresetFileName) && File.Exists(MasterPresetFileName))
					mValues.LoadFromFile(MasterPresetFileName, Medulla.ValueSetNodeID_Root, MedullaValueTreeComponentClr.CombineMode.ReplaceMasterIfNewer);
			}
			catch (Exception ex)
			{
				// A damaged preset file leaves the tree as far as it was loaded.
				Medulla.VerboseException(ex);
			}
			RefreshView();
		}

		public void AutoSave()
		{
			if (mValues != null)
				mValues.AutoSave();
		}

		#endregion

		#region Actions

		private void RefreshView()
		{
			if (mTreeView != null)
				mTreeView.RefreshTree();
			UpdateControlState();
		}

		private AligibleStatusEventArgs QueryStatus(Guid dataType)
		{
			AligibleStatusEventArgs e = new AligibleStatusEventArgs { DataType = dataType };
			OnAligibleStatus(e);
			return e;
		}

		/// <summary>
		/// Delete needs a selected node.
		/// </summary>
		private void UpdateControlState()
		{
			if (mDeleteToolStripButton != null)
				mDeleteToolStripButton.Enabled = mTreeView != null && mTreeView.SelectedKey != Guid.Empty;
		}

		/// <summary>
		/// Asks the program for a filter and the preset data, then stores them as a new node in the
		/// target folder and starts renaming it. Nothing is stored when the program cancels.
		/// </summary>
		public void NewPreset()
		{
			if (mValues == null || mTreeView == null || !QueryStatus(Guid.Empty).ApplyPresetAligible)
				return;

			PresetDataEventArgs e = new PresetDataEventArgs { Name = "Preset" };
			OnGetUpdatePresetFilter(e);
			if (e.Cancel)
				return;
			OnUpdatePresetData(e);
			if (e.Cancel || e.Preset == null)
				return;

			Guid parentKey = mTreeView.TargetFolderKey;
			Guid key = Guid.NewGuid();
			mTreeView.SetNodeInfo(parentKey, key, e.Name, e.DataType);
			mValues.SetItemData(parentKey, key, e.Preset);
			if (e.Filter != null)
				mValues.SetItemDataFilter(parentKey, key, e.Filter);
			RefreshView();
			mTreeView.BeginEdit(key);
		}

		public void NewFolder()
		{
			if (mValues == null || mTreeView == null)
				return;
			Guid parentKey = mTreeView.TargetFolderKey;
			Guid key = Guid.NewGuid();
			mTreeView.SetNodeInfo(parentKey, key, "Folder", Guid.Empty);
			RefreshView();
			mTreeView.BeginEdit(key);
		}

		/// <summary>
		/// Removes the selected node with everything below it.
		/// </summary>
		public void DeleteSelected()
		{
			if (mValues == null || mTreeView == null || mTreeView.SelectedKey == Guid.Empty)
				return;
			mValues.RemoveItem(mTreeView.SelectedKey);
			RefreshView();
		}

		/// <summary>
		/// Applies the selected preset when its data type may be applied; folders do nothing.
		/// </summary>
		public void ApplySelected()
		{
			if (mValues == null || mTreeView == null)
				return;
			Guid key = mTreeView.SelectedKey;
			if (key == Guid.Empty)
				return;
			Guid parentKey = mTreeView.ParentKeyOf(key);
			Guid dataType = mTreeView.GetNodeDataType(parentKey, key);
			if (dataType == Guid.Empty || !QueryStatus(dataType).ApplyPresetAligible)
				return;

			PresetDataEventArgs e = new PresetDataEventArgs
			{
				DataType = dataType,
				Preset = mValues.GetItemData(parentKey, key),
				Filter = mValues.GetItemDataFilter(parentKey, key),
				Name = mTreeView.DisplayText(mTreeView.GetNodeName(parentKey, key)),
			};
			if (e.Preset != null)
				OnApplyPresetData(e);
		}

		/// <summary>
		/// Takes the current data into the selected preset again, with its filter (which the
		/// program may change first). Only where the program allows updating that data type.
		/// </summary>
		public void UpdateSelected()
		{
			if (mValues == null || mTreeView == null)
				return;
			Guid key = mTreeView.SelectedKey;
			if (key == Guid.Empty)
				return;
			Guid parentKey = mTreeView.ParentKeyOf(key);
			Guid dataType = mTreeView.GetNodeDataType(parentKey, key);
			if (dataType == Guid.Empty || !QueryStatus(dataType).UpdatePresetAligible)
				return;

			PresetDataEventArgs e = new PresetDataEventArgs
			{
				DataType = dataType,
				Filter = mValues.GetItemDataFilter(parentKey, key),
				Name = mTreeView.DisplayText(mTreeView.GetNodeName(parentKey, key)),
			};
			OnGetUpdatePresetFilter(e);
			if (e.Cancel)
				return;
			OnUpdatePresetData(e);
			if (e.Cancel || e.Preset == null)
				return;
			mValues.SetItemData(parentKey, key, e.Preset);
			if (e.Filter != null)
				mValues.SetItemDataFilter(parentKey, key, e.Filter);
		}

		/// <summary>
		/// Apply, update, rename and delete for the selected node; each offered as far as allowed.
		/// </summary>
		private ContextMenuStrip CreateContextMenu()
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			ToolStripMenuItem apply = new ToolStripMenuItem("Apply", null, (s, e) => ApplySelected());
			ToolStripMenuItem update = new ToolStripMenuItem("Update", null, (s, e) => UpdateSelected());
			ToolStripMenuItem rename = new ToolStripMenuItem("Rename", null, (s, e) => mTreeView.BeginEdit(mTreeView.SelectedKey));
			ToolStripMenuItem delete = new ToolStripMenuItem("Delete", null, (s, e) => DeleteSelected());
			menu.Items.AddRange(new ToolStripItem[] { apply, update, new ToolStripSeparator(), rename, delete });
			menu.Opening += (s, e) =>
			{
				Guid key = mTreeView.SelectedKey;
				Guid dataType = key == Guid.Empty ? Guid.Empty : mTreeView.GetNodeDataType(mTreeView.ParentKeyOf(key), key);
				AligibleStatusEventArgs status = QueryStatus(dataType);
				apply.Enabled = dataType != Guid.Empty && status.ApplyPresetAligible;
				update.Enabled = dataType != Guid.Empty && status.UpdatePresetAligible;
				rename.Enabled = delete.Enabled = key != Guid.Empty;
			};
			components.Add(menu);
			return menu;
		}

		private void NewPreset_Click(object sender, EventArgs e)
		{
			NewPreset();
		}

		private void NewFolder_Click(object sender, EventArgs e)
		{
			NewFolder();
		}

		private void Delete_Click(object sender, EventArgs e)
		{
			DeleteSelected();
		}

		private void TreeView_ItemActivate(object sender, EventArgs e)
		{
			if (Initialized)
				ApplySelected();
		}

		private void TreeView_SelectedItemChanged(object sender, EventArgs e)
		{
			if (Initialized)
				UpdateControlState();
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				TreeView = null;
				NewPresetToolStripButton = null;
				NewFolderToolStripButton = null;
				DeleteToolStripButton = null;
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
