// Stand-in for Telerik UI for WinForms (not served here): RadTreeView and its nodes. Written from the GUI's own
// calls only. A WinForms TreeView inside does the showing; each RadTreeNode keeps a WinForms TreeNode in step.
// Selection, expanding and check events, the node comparer (sorting), context menus per node and dragging
// nodes onto other nodes (DragStarting / DragOverNode / DragEnding, cancellable) are passed through.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public enum DropPosition { None, BeforeNode, AfterNode, AsChildNode }

    public class RadTreeNode : RadObject
    {
        internal readonly TreeNode Native = new TreeNode();
        private bool _enabled = true;
        private Color _fore = Color.Empty;

        public RadTreeNode() { Native.Tag = this; Nodes = new RadTreeNodeCollection(this, null); }
        public RadTreeNode(string text) : this() { Text = text; }

        public RadTreeNodeCollection Nodes { get; }
        public RadTreeNode Parent { get; internal set; }
        internal RadTreeNodeCollection Owner;
        public RadTreeView TreeView => (Native.TreeView?.Parent as RadTreeView);
        public string Text { get => Native.Text; set => Native.Text = value; }
        public string Name { get => Native.Name; set => Native.Name = value; }
        public string ToolTipText { get => Native.ToolTipText; set => Native.ToolTipText = value; }
        public int ImageIndex { get => Native.ImageIndex; set { Native.ImageIndex = value; Native.SelectedImageIndex = value; } }
        public Color BackColor { get => Native.BackColor; set => Native.BackColor = value; }
        public Color ForeColor { get => _fore; set { _fore = value; Native.ForeColor = _enabled ? value : SystemColors.GrayText; } }
        public bool Enabled { get => _enabled; set { _enabled = value; Native.ForeColor = value ? _fore : SystemColors.GrayText; } }
        public bool AllowDrop { get; set; } = true;
        public RadContextMenu ContextMenu { get; set; }
        public bool Checked { get => Native.Checked; set => Native.Checked = value; }
        /// <summary>
        /// Only On and Off are mapped here. Reading never gives Indeterminate, and setting
        /// Indeterminate unchecks the node. Telerik's nodes can hold an indeterminate third state.
        /// </summary>
        public ToggleState CheckState { get => Checked ? ToggleState.On : ToggleState.Off; set => Checked = value == ToggleState.On; }
        public bool Expanded { get => Native.IsExpanded; set { if (value) Native.Expand(); else Native.Collapse(true); } }
        public void Expand() => Native.Expand();
        public void ExpandAll() => Native.ExpandAll();
        /// <summary>Starts editing the node's text (when the tree allows label editing).</summary>
        public void BeginEdit() { if (Native.TreeView != null && Native.TreeView.LabelEdit) Native.BeginEdit(); }
        public void EndEdit() { if (Native.IsEditing) Native.EndEdit(false); }
        public RadTreeViewElement TreeViewElement => TreeView?.TreeViewElement;
        public bool Selected
        {
            get => Native.TreeView != null && Native.TreeView.SelectedNode == Native;
            set { if (Native.TreeView != null) Native.TreeView.SelectedNode = value ? Native : null; }
        }
        public int Index => Owner?.IndexOf(this) ?? -1;
        /// <summary>
        /// The stub always joins with a backslash. Telerik joins with the tree's PathSeparator,
        /// which is a backslash only by default.
        /// </summary>
        public string FullPath => Parent == null ? Text : Parent.FullPath + "\\" + Text;
        public void Remove() => Owner?.Remove(this);
        public override string ToString() => Text;
    }

    public class RadTreeNodeCollection : Collection<RadTreeNode>
    {
        private readonly RadTreeNode _parent;
        private readonly TreeNodeCollection _treeNodes;
        internal RadTreeNodeCollection(RadTreeNode parent, TreeNodeCollection treeNodes) { _parent = parent; _treeNodes = treeNodes; }
        private TreeNodeCollection NativeNodes => _parent != null ? _parent.Native.Nodes : _treeNodes;

        public RadTreeNode Add(string text) { var n = new RadTreeNode(text); Add(n); return n; }
        public RadTreeNode Add(string text, int imageIndex) { var n = new RadTreeNode(text) { ImageIndex = imageIndex }; Add(n); return n; }
        protected override void InsertItem(int index, RadTreeNode item)
        {
            item.Owner?.Remove(item);
            item.Parent = _parent; item.Owner = this;
            base.InsertItem(index, item);
            NativeNodes.Insert(Math.Min(index, NativeNodes.Count), item.Native);
        }
        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            item.Native.Remove();
            item.Parent = null; item.Owner = null;
        }
        protected override void ClearItems()
        {
            foreach (var n in this) { n.Parent = null; n.Owner = null; }
            base.ClearItems();
            NativeNodes.Clear();
        }
        protected override void SetItem(int index, RadTreeNode item) { RemoveItem(index); InsertItem(index, item); }
    }

    /// <summary>Orders sibling nodes; the default compares the texts in the tree's SortOrder.</summary>
    public class TreeNodeComparer : IComparer<RadTreeNode>, System.Collections.IComparer
    {
        private readonly RadTreeViewElement _tree;
        public TreeNodeComparer(RadTreeViewElement treeView) { _tree = treeView; }
        public virtual int Compare(RadTreeNode x, RadTreeNode y)
        {
            int r = string.Compare(x?.Text, y?.Text, StringComparison.CurrentCulture);
            return _tree?.Owner?.SortOrder == SortOrder.Descending ? -r : r;
        }
        int System.Collections.IComparer.Compare(object x, object y) => Compare((x as TreeNode)?.Tag as RadTreeNode, (y as TreeNode)?.Tag as RadTreeNode);
    }

    public class TreeNodeElement : LightVisualElement
    {
        public LightVisualElement ContentElement { get; } = new LightVisualElement();
    }

    public class RadTreeViewElement : UIItemBase
    {
        internal RadTreeView Owner;
        private TreeNodeComparer _comparer;
        public RadTreeViewElement() { Changed += (s, e) => Sync(); }
        public int NodeSpacing { get => Owner?.SpacingBetweenNodes ?? 0; set { if (Owner != null) Owner.SpacingBetweenNodes = value; } }
        public bool ShowLines { get => Owner?.ShowLines ?? false; set { if (Owner != null) Owner.ShowLines = value; } }
        public bool AutoScrollOnClick { get; set; }
        public bool ShowNodeToolTips { get => Owner?.ShowNodeToolTips ?? false; set { if (Owner != null) Owner.ShowNodeToolTips = value; } }
        public TreeNodeComparer Comparer
        {
            get => _comparer;
            set { _comparer = value; if (Owner != null) { Owner.Tree.TreeViewNodeSorter = value; Owner.Tree.Sort(); } }
        }
        public void BeginUpdate() => Owner?.Tree.BeginUpdate();
        public void EndUpdate() => Owner?.Tree.EndUpdate();
        /// <summary>
        /// The stub builds a new, unattached element on every call from the node's text and current
        /// bounds. Telerik returns the element that is showing the node, or null when the node is
        /// scrolled out of view and has none.
        /// </summary>
        public TreeNodeElement GetElement(RadTreeNode node)
        {
            var el = new TreeNodeElement { Text = node.Text };
            el.ContentElement.ControlBoundingRectangle = node.Native.Bounds;
            el.ControlBoundingRectangle = node.Native.Bounds;
            return el;
        }
        private void Sync() { if (Owner != null && !BackColor.IsEmpty) Owner.Tree.BackColor = BackColor; }
    }

    public class RadTreeViewEventArgs : EventArgs
    {
        public RadTreeViewEventArgs(RadTreeNode node) { Node = node; }
        public RadTreeNode Node { get; }
    }
    public class RadTreeViewCancelEventArgs : CancelEventArgs
    {
        public RadTreeViewCancelEventArgs(RadTreeNode node) { Node = node; }
        public RadTreeNode Node { get; }
    }
    public class RadTreeViewDragCancelEventArgs : RadTreeViewCancelEventArgs
    {
        public RadTreeViewDragCancelEventArgs(RadTreeNode node, RadTreeNode target, DropPosition position) : base(node) { TargetNode = target; DropPosition = position; }
        public RadTreeNode TargetNode { get; }
        public DropPosition DropPosition { get; }
    }
    public class TreeNodeCheckedEventArgs : RadTreeViewEventArgs
    {
        public TreeNodeCheckedEventArgs(RadTreeNode node) : base(node) { }
    }
    public delegate void TreeNodeCheckedEventHandler(object sender, TreeNodeCheckedEventArgs e);
    public class TreeViewContextMenuOpeningEventArgs : CancelEventArgs
    {
        public TreeViewContextMenuOpeningEventArgs(RadTreeNode node, RadDropDownMenu menu) { Node = node; Menu = menu; }
        public RadTreeNode Node { get; }
        public RadDropDownMenu Menu { get; set; }
    }
    public delegate void TreeViewContextMenuOpeningEventHandler(object sender, TreeViewContextMenuOpeningEventArgs e);

    public class RadTreeView : RadControlBase
    {
        public delegate void RadTreeViewEventHandler(object sender, RadTreeViewEventArgs e);
        public delegate void RadTreeViewCancelEventHandler(object sender, RadTreeViewCancelEventArgs e);
        public delegate void TreeViewEventHandler(object sender, RadTreeViewEventArgs e);
        public delegate void DragCancelEventHandler(object sender, RadTreeViewDragCancelEventArgs e);

        internal readonly TreeView Tree;
        private readonly RadDropDownMenu _defaultMenu = new RadDropDownMenu();
        private int _spacing;
        private SortOrder _sortOrder;
        private bool _allowDragDrop;

        public RadTreeView()
        {
            Tree = Host(new TreeView { HideSelection = false, BorderStyle = BorderStyle.None, FullRowSelect = false });
            Nodes = new RadTreeNodeCollection(null, Tree.Nodes);
            TreeViewElement.Owner = this;
            Tree.BeforeSelect += (s, e) => { var n = Rad(e.Node); if (n == null) return; if (!n.Enabled) { e.Cancel = true; return; } var a = new RadTreeViewCancelEventArgs(n); SelectedNodeChanging?.Invoke(this, a); e.Cancel = a.Cancel; };
            Tree.AfterSelect += (s, e) => SelectedNodeChanged?.Invoke(this, new RadTreeViewEventArgs(Rad(e.Node)));
            TreeViewCancelEventHandler expanding = (s, e) => { var a = new RadTreeViewCancelEventArgs(Rad(e.Node)); NodeExpandedChanging?.Invoke(this, a); e.Cancel = a.Cancel; };
            Tree.BeforeExpand += expanding; Tree.BeforeCollapse += expanding;
            System.Windows.Forms.TreeViewEventHandler expanded = (s, e) => NodeExpandedChanged?.Invoke(this, new RadTreeViewEventArgs(Rad(e.Node)));
            Tree.AfterExpand += expanded; Tree.AfterCollapse += expanded;
            Tree.BeforeCheck += (s, e) => { var a = new RadTreeViewCancelEventArgs(Rad(e.Node)); NodeCheckedChanging?.Invoke(this, a); e.Cancel = a.Cancel; };
            Tree.AfterCheck += (s, e) => NodeCheckedChanged?.Invoke(this, new TreeNodeCheckedEventArgs(Rad(e.Node)));
            Tree.NodeMouseDoubleClick += (s, e) => NodeMouseDoubleClick?.Invoke(this, new RadTreeViewEventArgs(Rad(e.Node)));
            Tree.NodeMouseClick += (s, e) => { if (e.Button == MouseButtons.Right) OpenContextMenu(Rad(e.Node), e.Location); };
            Tree.ItemDrag += OnItemDrag;
            Tree.DragOver += OnDragOver;
            Tree.DragDrop += OnDragDrop;
        }

        private static RadTreeNode Rad(TreeNode n) => n?.Tag as RadTreeNode;
        protected override void CreateChildItems(RadElement parent) { parent.Children.Add(TreeViewElement = new RadTreeViewElement()); }

        public RadTreeViewElement TreeViewElement { get; private set; }
        public RadTreeNodeCollection Nodes { get; }
        public RadTreeNode SelectedNode { get => Rad(Tree.SelectedNode); set => Tree.SelectedNode = value?.Native; }
        public bool CheckBoxes { get => Tree.CheckBoxes; set => Tree.CheckBoxes = value; }
        public bool ShowLines { get => Tree.ShowLines; set => Tree.ShowLines = value; }
        public bool HotTracking { get => Tree.HotTracking; set => Tree.HotTracking = value; }
        public bool ShowNodeToolTips { get => Tree.ShowNodeToolTips; set => Tree.ShowNodeToolTips = value; }
        public ImageList ImageList { get => Tree.ImageList; set => Tree.ImageList = value; }
        public int SpacingBetweenNodes { get => _spacing; set { _spacing = value; Tree.ItemHeight = Math.Max(Font.Height + 3, 16) + value; } }
        public bool AllowDragDrop { get => _allowDragDrop; set { _allowDragDrop = value; Tree.AllowDrop = value; } }
        public SortOrder SortOrder
        {
            get => _sortOrder;
            set { _sortOrder = value; if (value != SortOrder.None) { Tree.TreeViewNodeSorter = TreeViewElement.Comparer ?? new TreeNodeComparer(TreeViewElement); Tree.Sort(); } }
        }
        public void BringIntoView(RadTreeNode node) => node?.Native.EnsureVisible();

        public event RadTreeViewEventHandler SelectedNodeChanged;
        public event RadTreeViewCancelEventHandler SelectedNodeChanging;
        public event RadTreeViewCancelEventHandler NodeExpandedChanging;
        public event TreeViewEventHandler NodeExpandedChanged;
        public event TreeViewEventHandler NodeMouseDoubleClick;
        public event RadTreeViewCancelEventHandler NodeCheckedChanging;
        public event TreeNodeCheckedEventHandler NodeCheckedChanged;
        public event TreeViewContextMenuOpeningEventHandler ContextMenuOpening;
        public event DragCancelEventHandler DragStarting, DragOverNode, DragEnding;

        private void OpenContextMenu(RadTreeNode node, Point p)
        {
            if (node != null) Tree.SelectedNode = node.Native;
            var menu = node?.ContextMenu?.DropDown ?? _defaultMenu;
            var args = new TreeViewContextMenuOpeningEventArgs(node, menu);
            ContextMenuOpening?.Invoke(this, args);
            if (!args.Cancel && args.Menu != null && args.Menu.Items.Count > 0) args.Menu.Show(Tree, p);
        }

        private void OnItemDrag(object sender, ItemDragEventArgs e)
        {
            var node = Rad(e.Item as TreeNode);
            if (!_allowDragDrop || node == null) return;
            var a = new RadTreeViewDragCancelEventArgs(node, null, DropPosition.None);
            DragStarting?.Invoke(this, a);
            if (!a.Cancel) Tree.DoDragDrop(node, DragDropEffects.Move);
        }

        private RadTreeViewDragCancelEventArgs DropAt(DragEventArgs e)
        {
            var node = e.Data.GetData(typeof(RadTreeNode)) as RadTreeNode;
            var p = Tree.PointToClient(new Point(e.X, e.Y));
            var target = Rad(Tree.GetNodeAt(p));
            if (node == null || target == null || target == node || !target.AllowDrop) return null;
            for (var t = target; t != null; t = t.Parent) if (t == node) return null;
            var b = target.Native.Bounds;
            var pos = p.Y < b.Top + b.Height / 4 ? DropPosition.BeforeNode : p.Y > b.Bottom - b.Height / 4 ? DropPosition.AfterNode : DropPosition.AsChildNode;
            return new RadTreeViewDragCancelEventArgs(node, target, pos);
        }

        private void OnDragOver(object sender, DragEventArgs e)
        {
            var a = DropAt(e);
            if (a != null) DragOverNode?.Invoke(this, a);
            e.Effect = a == null || a.Cancel ? DragDropEffects.None : DragDropEffects.Move;
        }

        private void OnDragDrop(object sender, DragEventArgs e)
        {
            var a = DropAt(e);
            if (a == null) return;
            DragOverNode?.Invoke(this, a);
            if (a.Cancel) return;
            DragEnding?.Invoke(this, a);
            if (a.Cancel) return;
            var node = a.Node; var target = a.TargetNode;
            node.Remove();
            if (a.DropPosition == DropPosition.AsChildNode) { target.Nodes.Add(node); target.Expand(); }
            else
            {
                var list = target.Parent?.Nodes ?? Nodes;
                list.Insert(target.Index + (a.DropPosition == DropPosition.AfterNode ? 1 : 0), node);
            }
            if (Tree.TreeViewNodeSorter != null) Tree.Sort();
            Tree.SelectedNode = node.Native;
        }
    }
}
