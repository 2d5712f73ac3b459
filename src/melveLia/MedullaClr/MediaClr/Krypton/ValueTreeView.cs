namespace melveLia.MedullaClr.MediaClr.Krypton
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using melveLia.MedullaClr;

	/// <summary>
	/// Shows the nodes of a value tree (ValueTree) in a tree view. Each node keeps its name and data
	/// type in an info set stored under ValueKey_Name; a node without data type is a folder. Names
	/// that are text IDs of the TextLocalizer are shown translated. Nodes can be renamed in place,
	/// dragged out as DragValueSetData (e.g. a preset onto the frame view) and, with AllowDrop,
	/// dragged onto another folder of the view to move them there.
	/// </summary>
	public class ValueTreeView : UserControl, ISupportInitialize
	{
		private bool Initialized = true;
		private readonly TreeView mTreeView;
		private MedullaValueTreeComponentClr mValueTree;
		private ITextLocalizerClr mTextLocalizer;

		public ValueTreeView()
		{
			mTreeView = new TreeView
			{
				Dock = DockStyle.Fill,
				HideSelection = false,
				LabelEdit = true,
				BorderStyle = BorderStyle.None,
			};
			mTreeView.AfterLabelEdit += TreeView_AfterLabelEdit;
			mTreeView.NodeMouseDoubleClick += TreeView_NodeMouseDoubleClick;
			mTreeView.AfterSelect += TreeView_AfterSelect;
			mTreeView.ItemDrag += TreeView_ItemDrag;
			mTreeView.DragOver += TreeView_DragOver;
			mTreeView.DragDrop += TreeView_DragDrop;
			Controls.Add(mTreeView);
		}

		public void BeginInit()
		{
			Initialized = false;
		}

		public void EndInit()
		{
			Initialized = true;
		}

		/// <summary>
		/// Raised when a node is opened by double-click.
		/// </summary>
		public event EventHandler ItemActivate;

		/// <summary>
		/// Raised when the selected node changes.
		/// </summary>
		public event EventHandler SelectedItemChanged;

		[Browsable(false)]
		public TreeView TreeView
		{
			get { return mTreeView; }
		}

		[Category("Linking")]
		public MedullaValueTreeComponentClr ValueTree
		{
			get { return mValueTree; }
			set
			{
				if (mValueTree != value)
				{
					if (mValueTree != null)
						mValueTree.TreeStructureModified -= ValueTree_TreeStructureModified;
					mValueTree = value;
					if (mValueTree != null)
						mValueTree.TreeStructureModified += ValueTree_TreeStructureModified;
				}
			}
		}

		[Browsable(false), DefaultValue(null)]
		public ITextLocalizerClr TextLocalizer
		{
			get { return mTextLocalizer; }
			set
			{
				if (mTextLocalizer != value)
				{
					mTextLocalizer = value;
					if (Initialized && mValueTree != null && !DesignMode)
						RefreshTree();
				}
			}
		}

		/// <summary>
		/// Key of the selected node, or Guid.Empty.
		/// </summary>
		[Browsable(false)]
		public Guid SelectedKey
		{
			get { return mTreeView.SelectedNode == null ? Guid.Empty : (Guid)mTreeView.SelectedNode.Tag; }
		}

		/// <summary>
		/// Key of the node's parent; the root key for a top-level node.
		/// </summary>
		public Guid ParentKeyOf(Guid key)
		{
			TreeNode node = FindNode(mTreeView.Nodes, key);
			if (node == null || node.Parent == null)
				return Medulla.ValueSetNodeID_Root;
			return (Guid)node.Parent.Tag;
		}

		/// <summary>
		/// The folder new nodes go into: the selected folder, the folder of the selected node, or
		/// the root.
		/// </summary>
		public Guid TargetFolderKey
		{
			get
			{
				Guid key = SelectedKey;
				if (key == Guid.Empty)
					return Medulla.ValueSetNodeID_Root;
				if (GetNodeDataType(ParentKeyOf(key), key) == Guid.Empty)
					return key;
				return ParentKeyOf(key);
			}
		}

		public string GetNodeName(Guid parentKey, Guid key)
		{
			using (ValueSet info = NodeInfo(parentKey, key))
			{
				return info == null ? null : info.GetString(Medulla.ValueKey_Name);
			}
		}

		public Guid GetNodeDataType(Guid parentKey, Guid key)
		{
			using (ValueSet info = NodeInfo(parentKey, key))
			{
				if (info == null || !info.Contains(Medulla.ValueKey_DataType, MedullaValueType.GUID))
					return Guid.Empty;
				return info.GetGuid(Medulla.ValueKey_DataType);
			}
		}

		/// <summary>
		/// Creates or renames a node; dataType Guid.Empty makes a folder.
		/// </summary>
		public void SetNodeInfo(Guid parentKey, Guid key, string name, Guid dataType)
		{
			using (ValueSetObject info = new ValueSetObject())
			{
				info.Create();
				info.SetString(Medulla.ValueKey_Name, name);
				info.SetGuid(Medulla.ValueKey_DataType, dataType);
				mValueTree.SetItemObject(parentKey, key, Medulla.ValueKey_Name, info.ToComObject());
			}
		}

		private ValueSet NodeInfo(Guid parentKey, Guid key)
		{
			if (mValueTree == null)
				return null;
			ComObject obj = mValueTree.GetItemObject(parentKey, key, Medulla.ValueKey_Name);
			return obj == null ? null : new ValueSetObject(obj);
		}

		/// <summary>
		/// The text shown for a stored name: a text ID known to the localizer shows its text.
		/// </summary>
		public string DisplayText(string name)
		{
			Guid id;
			if (name != null && mTextLocalizer != null && Guid.TryParse(name, out id) && mTextLocalizer.Contains(id))
				return mTextLocalizer.GetText(id);
			return name ?? string.Empty;
		}

		/// <summary>
		/// Rebuilds the shown nodes from the value tree, keeping the selection.
		/// </summary>
		public void RefreshTree()
		{
			Guid selected = SelectedKey;
			mTreeView.BeginUpdate();
			try
			{
				mTreeView.Nodes.Clear();
				if (mValueTree != null)
					AddNodes(mTreeView.Nodes, Medulla.ValueSetNodeID_Root);
				TreeNode node = FindNode(mTreeView.Nodes, selected);
				if (node != null)
					mTreeView.SelectedNode = node;
			}
			finally
			{
				mTreeView.EndUpdate();
			}
		}

		private void AddNodes(TreeNodeCollection nodes, Guid parentKey)
		{
			foreach (Guid key in mValueTree.GetChildKeys(parentKey))
			{
				TreeNode node = new TreeNode(DisplayText(GetNodeName(parentKey, key))) { Tag = key };
				nodes.Add(node);
				AddNodes(node.Nodes, key);
			}
		}

		/// <summary>
		/// Selects the node with the key and starts editing its name.
		/// </summary>
		public void BeginEdit(Guid key)
		{
			TreeNode node = FindNode(mTreeView.Nodes, key);
			if (node != null)
			{
				mTreeView.SelectedNode = node;
				if (mTreeView.IsHandleCreated)
					node.BeginEdit();
			}
		}

		private static TreeNode FindNode(TreeNodeCollection nodes, Guid key)
		{
			foreach (TreeNode node in nodes)
			{
				if ((Guid)node.Tag == key)
					return node;
				TreeNode found = FindNode(node.Nodes, key);
				if (found != null)
					return found;
			}
			return null;
		}

		private void ValueTree_TreeStructureModified(object sender, EventArgs e)
		{
			if (Initialized && !DesignMode)
				RefreshTree();
		}

		private void TreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			// A cancelled or emptied edit keeps the old name.
			if (e.Label == null || e.Label.Trim().Length == 0)
			{
				e.CancelEdit = true;
				return;
			}
			Guid key = (Guid)e.Node.Tag;
			Guid parentKey = ParentKeyOf(key);
			SetNodeInfo(parentKey, key, e.Label.Trim(), GetNodeDataType(parentKey, key));
		}

		private void TreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			mTreeView.SelectedNode = e.Node;
			if (ItemActivate != null)
				ItemActivate(this, EventArgs.Empty);
		}

		private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (SelectedItemChanged != null)
				SelectedItemChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// A node is dragged with its key and data type; a node with data also carries its data
		/// (as clipboard value set: key → {Data}), folders carry none.
		/// </summary>
		private void TreeView_ItemDrag(object sender, ItemDragEventArgs e)
		{
			TreeNode node = e.Item as TreeNode;
			if (node == null || mValueTree == null)
				return;
			Guid key = (Guid)node.Tag;
			Guid parentKey = ParentKeyOf(key);
			Guid dataType = GetNodeDataType(parentKey, key);
			ComObject data = mValueTree.GetItemData(parentKey, key);

			ClipboardValueSetData clipboard = new ClipboardValueSetData(1);
			clipboard.Keys[0] = key;
			clipboard.Types[0] = dataType;
			if (dataType != Guid.Empty && data != null)
			{
				using (ValueSetObject entry = new ValueSetObject())
				using (ValueSetObject all = new ValueSetObject())
				{
					entry.Create();
					entry.SetValue(Medulla.ValueKey_Data, data);
					all.Create();
					all.SetValueSet(key, entry);
					clipboard.Stream = MedullaSerialization.SaveValueSetAsBytes(all);
				}
			}
			DoDragDrop(new DragData(this, clipboard), DragDropEffects.Copy | DragDropEffects.Move);
		}

		public override bool AllowDrop
		{
			get { return base.AllowDrop; }
			set { base.AllowDrop = value; mTreeView.AllowDrop = value; }
		}

		/// <summary>
		/// The folder a drop at the client point goes into: a folder node, the folder of a node,
		/// or the root below the nodes.
		/// </summary>
		private Guid DropFolderKey(Point clientPoint)
		{
			TreeNode node = mTreeView.GetNodeAt(clientPoint);
			if (node == null)
				return Medulla.ValueSetNodeID_Root;
			Guid key = (Guid)node.Tag;
			Guid parentKey = ParentKeyOf(key);
			return GetNodeDataType(parentKey, key) == Guid.Empty ? key : parentKey;
		}

		/// <summary>
		/// Whether folder lies in the subtree of key (or is key).
		/// </summary>
		private bool IsInSubtree(Guid key, Guid folder)
		{
			for (Guid k = folder; k != Medulla.ValueSetNodeID_Root; k = ParentKeyOf(k))
			{
				if (k == key)
					return true;
			}
			return false;
		}

		/// <summary>
		/// The key of a node of this view dropped on another folder, else Guid.Empty.
		/// </summary>
		private Guid DropMoveKey(DragEventArgs e, out Guid folder)
		{
			folder = Guid.Empty;
			DragValueSetData data = DragValueSetData.From(e.Data);
			if (data == null || data.Owner != this || data.Keys.Length != 1 || mValueTree == null)
				return Guid.Empty;
			Guid key = data.Keys[0];
			folder = DropFolderKey(mTreeView.PointToClient(new Point(e.X, e.Y)));
			if (folder == ParentKeyOf(key) || IsInSubtree(key, folder))
				return Guid.Empty;
			return key;
		}

		private void TreeView_DragOver(object sender, DragEventArgs e)
		{
			Guid folder;
			e.Effect = DropMoveKey(e, out folder) != Guid.Empty ? DragDropEffects.Move : DragDropEffects.None;
		}

		private void TreeView_DragDrop(object sender, DragEventArgs e)
		{
			Guid folder;
			Guid key = DropMoveKey(e, out folder);
			if (key != Guid.Empty)
			{
				MoveNode(key, folder);
				RefreshTree();
			}
		}

		/// <summary>
		/// Moves the node with everything below it into the folder; the keys stay the same.
		/// </summary>
		public void MoveNode(Guid key, Guid folder)
		{
			List<NodeCopy> copies = new List<NodeCopy>();
			CopySubtree(ParentKeyOf(key), key, folder, copies);
			mValueTree.RemoveItem(key);
			foreach (NodeCopy copy in copies)
			{
				SetNodeInfo(copy.Parent, copy.Key, copy.Name, copy.DataType);
				if (copy.Data != null)
					mValueTree.SetItemData(copy.Parent, copy.Key, copy.Data);
				if (copy.Filter != null)
					mValueTree.SetItemDataFilter(copy.Parent, copy.Key, copy.Filter);
			}
		}

		private sealed class NodeCopy
		{
			public Guid Parent, Key, DataType;
			public string Name;
			public ComObject Data, Filter;
		}

		private void CopySubtree(Guid parentKey, Guid key, Guid newParent, List<NodeCopy> copies)
		{
			copies.Add(new NodeCopy
			{
				Parent = newParent,
				Key = key,
				Name = GetNodeName(parentKey, key),
				DataType = GetNodeDataType(parentKey, key),
				Data = mValueTree.GetItemData(parentKey, key),
				Filter = mValueTree.GetItemDataFilter(parentKey, key),
			});
			foreach (Guid child in mValueTree.GetChildKeys(key))
				CopySubtree(key, child, key, copies);
		}

		/// <summary>
		/// Drag payload of the view: the dragged values, already packed at drag start.
		/// </summary>
		[Serializable]
		private class DragData : DragValueSetData
		{
			private readonly ClipboardValueSetData Clipboard;

			public DragData(object owner, ClipboardValueSetData clipboard)
				: base(owner, clipboard.Keys.Length)
			{
				Clipboard = clipboard;
				Keys = clipboard.Keys;
				Types = clipboard.Types;
			}

			public override ClipboardValueSetData CreateClipboardData()
			{
				return Clipboard.Stream == null ? null : Clipboard;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				ValueTree = null;
			base.Dispose(disposing);
		}
	}
}
