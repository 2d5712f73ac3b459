using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using melveLia.pSystemClr.ContainerClr;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
  /// <summary>
  /// A tree view showing a tree of CommonItems: one node per item, its children below it. Nodes
  /// are rebuilt whenever the top-level Items change (unless notifications are disabled) and on
  /// Refresh and Update. Label edits go through EditItemText and drag and drop moves through
  /// CheckDragItem, either of which may refuse; accepted edits change the items themselves.
  /// </summary>
  public class CommonItemTreeView : TreeView, ISupportInitialize
  {
    public class ItemEventArgs : EventArgs
    {
      public ItemEventArgs(CommonItem editItem, CommonItem targetItem, string newText)
      {
        EditItem = editItem;
        TargetItem = targetItem;
        NewText = newText;
      }

      /// <summary>The item renamed or dragged.</summary>
      public CommonItem EditItem { get; private set; }

      /// <summary>The item a dragged item is dropped on; null for a rename.</summary>
      public CommonItem TargetItem { get; private set; }

      /// <summary>The new text of a rename; a handler may change it.</summary>
      public string NewText { get; set; }

      public bool Cancel { get; set; }
    }

    public class SetupTreeNodeEventArgs : EventArgs
    {
      public SetupTreeNodeEventArgs(CommonItem item, TreeNode node)
      {
        Item = item;
        Node = node;
      }

      public CommonItem Item { get; private set; }

      public TreeNode Node { get; private set; }
    }

    private readonly CommonItemCollection mItems = new CommonItemCollection();
    private readonly CommonItemCollection mSelectedItems = new CommonItemCollection();
    private int DisableNotifyCount;
    private int NotifyModifyCount;

    public event EventHandler<SetupTreeNodeEventArgs> SetupTreeNode;
    public event EventHandler<ItemEventArgs> EditItemText;
    public event EventHandler<ItemEventArgs> CheckDragItem;

    public CommonItemTreeView()
    {
      HideSelection = false;
      mItems.Modifiled += Items_Modifiled;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
        mItems.Modifiled -= Items_Modifiled;
      base.Dispose(disposing);
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CommonItemCollection Items
    {
      get { return mItems; }
    }

    /// <summary>The selected items, in the order they were selected.</summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CommonItemCollection SelectedItems
    {
      get { return mSelectedItems; }
    }

    /// <summary>
    /// Holds back node rebuilds and Items' change events until the matching EnableNotify.
    /// </summary>
    public void DisableNotify()
    {
      if (DisableNotifyCount++ == 0)
        NotifyModifyCount = mItems.ModifyCount;
      mItems.DisableModifyEventCount++;
    }

    /// <summary>
    /// Ends a DisableNotify; the last one reports a change of Items made in between once.
    /// </summary>
    public void EnableNotify()
    {
      mItems.DisableModifyEventCount--;
      if (--DisableNotifyCount == 0 && mItems.ModifyCount != NotifyModifyCount)
        mItems.OnModifiled(EventArgs.Empty);
    }

    /// <summary>Rebuilds the nodes from the items.</summary>
    public new void Update()
    {
      BuildNodes();
      base.Update();
    }

    public override void Refresh()
    {
      BuildNodes();
      base.Refresh();
    }

    /// <summary>
    /// Selects (select true) or deselects an item; without append the selection holds it alone.
    /// </summary>
    public void SelectItem(CommonItem item, bool select, bool append)
    {
      if (!append)
        mSelectedItems.Clear();
      if (select)
      {
        if (!mSelectedItems.Contains(item))
          mSelectedItems.Add(item);
      }
      else
      {
        mSelectedItems.RemoveIfExists(item);
      }
      TreeNode node = FindNode(Nodes, item);
      if (node != null && select)
      {
        node.EnsureVisible();
        SelectedNode = node;
      }
      else if (!select && SelectedNode != null && SelectedNode.Tag == item)
      {
        SelectedNode = null;
      }
    }

    /// <summary>Starts editing the text of an item's node.</summary>
    public void BedinEditLabel(CommonItem item)
    {
      TreeNode node = FindNode(Nodes, item);
      if (node != null && LabelEdit)
      {
        node.EnsureVisible();
        node.BeginEdit();
      }
    }

    /// <summary>Removes the items wherever they are in the tree, and drops them from the selection.</summary>
    public void RemoveItems(IEnumerable<CommonItem> items)
    {
      var remove = new List<CommonItem>(items);
      Dictionary<CommonItem, CommonItem> parents = mItems.GetParentMap();
      DisableNotify();
      try
      {
        foreach (CommonItem item in remove)
        {
          if (parents.TryGetValue(item, out CommonItem parent))
          {
            parent.Items.Remove(item);
            mItems.TouchModifies(true);
          }
          else
          {
            mItems.Remove(item);
          }
          mSelectedItems.RemoveIfExists(item);
        }
      }
      finally
      {
        EnableNotify();
      }
      BuildNodes();
    }

    private void Items_Modifiled(object sender, EventArgs e)
    {
      if (DisableNotifyCount == 0)
        BuildNodes();
    }

    private static TreeNode FindNode(TreeNodeCollection nodes, CommonItem item)
    {
      foreach (TreeNode node in nodes)
      {
        if (node.Tag == item)
          return node;
        TreeNode found = FindNode(node.Nodes, item);
        if (found != null)
          return found;
      }
      return null;
    }

    private void BuildNodes()
    {
      var expanded = new HashSet<CommonItem>();
      CollectExpanded(Nodes, expanded);
      BeginUpdate();
      try
      {
        Nodes.Clear();
        AddNodes(Nodes, mItems, expanded);
        // Items no longer in the tree leave the selection.
        foreach (CommonItem item in mSelectedItems.ToArray())
          if (FindNode(Nodes, item) == null)
            mSelectedItems.Remove(item);
        SelectedNode = mSelectedItems.Count > 0 ? FindNode(Nodes, mSelectedItems[mSelectedItems.Count - 1]) : null;
      }
      finally
      {
        EndUpdate();
      }
    }

    private static void CollectExpanded(TreeNodeCollection nodes, HashSet<CommonItem> expanded)
    {
      foreach (TreeNode node in nodes)
      {
        if (node.IsExpanded && node.Tag is CommonItem item)
          expanded.Add(item);
        CollectExpanded(node.Nodes, expanded);
      }
    }

    private void AddNodes(TreeNodeCollection nodes, CommonItemCollection items, HashSet<CommonItem> expanded)
    {
      foreach (CommonItem item in items)
      {
        var node = new TreeNode(item.Text) { Tag = item };
        nodes.Add(node);
        AddNodes(node.Nodes, item.Items, expanded);
        SetupTreeNode?.Invoke(this, new SetupTreeNodeEventArgs(item, node));
        if (expanded.Contains(item))
          node.Expand();
      }
    }

    protected override void OnAfterSelect(TreeViewEventArgs e)
    {
      // A click selects the item alone; Ctrl adds it to the selection.
      if (e.Node != null && e.Node.Tag is CommonItem item && e.Action != TreeViewAction.Unknown)
      {
        bool append = (ModifierKeys & Keys.Control) != 0;
        if (!append)
          mSelectedItems.Clear();
        if (!mSelectedItems.Contains(item))
          mSelectedItems.Add(item);
      }
      base.OnAfterSelect(e);
    }

    protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
    {
      base.OnAfterLabelEdit(e);
      if (e.CancelEdit || e.Label == null || !(e.Node.Tag is CommonItem item))
        return;
      var args = new ItemEventArgs(item, null, e.Label);
      EditItemText?.Invoke(this, args);
      // The node shows the text the handler settled on, so the edit itself is always undone.
      e.CancelEdit = true;
      if (!args.Cancel)
      {
        item.Text = args.NewText;
        e.Node.Text = args.NewText;
        mItems.TouchModifies(true);
      }
    }

    protected override void OnItemDrag(ItemDragEventArgs e)
    {
      base.OnItemDrag(e);
      if (e.Item is TreeNode node && node.Tag is CommonItem)
        DoDragDrop(node, DragDropEffects.Move);
    }

    private bool DropAllowed(DragEventArgs e, out CommonItem dragged, out CommonItem target)
    {
      dragged = null;
      target = null;
      var node = e.Data.GetData(typeof(TreeNode)) as TreeNode;
      if (node == null || !(node.Tag is CommonItem))
        return false;
      TreeNode targetNode = GetNodeAt(PointToClient(new System.Drawing.Point(e.X, e.Y)));
      if (targetNode == null || targetNode == node || !(targetNode.Tag is CommonItem))
        return false;
      dragged = (CommonItem)node.Tag;
      target = (CommonItem)targetNode.Tag;
      // No item may move below itself.
      for (TreeNode n = targetNode; n != null; n = n.Parent)
        if (n == node)
          return false;
      var args = new ItemEventArgs(dragged, target, dragged.Text);
      CheckDragItem?.Invoke(this, args);
      return !args.Cancel;
    }

    protected override void OnDragOver(DragEventArgs e)
    {
      base.OnDragOver(e);
      e.Effect = DropAllowed(e, out _, out _) ? DragDropEffects.Move : DragDropEffects.None;
    }

    protected override void OnDragDrop(DragEventArgs e)
    {
      base.OnDragDrop(e);
      if (!DropAllowed(e, out CommonItem dragged, out CommonItem target))
        return;
      Dictionary<CommonItem, CommonItem> parents = mItems.GetParentMap();
      DisableNotify();
      try
      {
        if (parents.TryGetValue(dragged, out CommonItem parent))
          parent.Items.Remove(dragged);
        else
          mItems.Remove(dragged);
        target.Items.Add(dragged);
        mItems.TouchModifies(true);
      }
      finally
      {
        EnableNotify();
      }
      BuildNodes();
      SelectItem(dragged, true, false);
    }

    /// <summary>The designer's setup draws the tree once, at EndInit.</summary>
    public void BeginInit()
    {
      BeginUpdate();
    }

    public void EndInit()
    {
      EndUpdate();
    }
  }
}
