// Stand-in for Infragistics.Win.UltraWinTree: a TreeView whose nodes carry keys unique across the
// tree, with its own multi-node selection and the node/selection events the callers handle.
// Written from the callers in this repository.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    public enum NodeStyle { Default, Standard, CheckBox, CheckBoxTriState, OptionButton, PlusMinusGlyph }
    public enum SelectType { Default, None, Single, SingleAutoDrag, Extended, ExtendedAutoDrag }
    public enum SelectionBehavior { Default, SiblingsOnly, SiblingsAndDepth, Any }
    public enum ExpandAllType { Always, OnlyNodesWithChildren }

    /// <summary>Settings of the tree (selection) or of one node (style and appearances).</summary>
    public partial class Override
    {
        private NodeStyle _nodeStyle;
        internal UltraTreeNode Owner;
        public Override() { NodeAppearance = new Appearance(); ActiveNodeAppearance = new Appearance(); }
        public SelectType SelectionType { get; set; }
        public Appearance NodeAppearance { get; set; }
        /// <summary>
        /// Paint never reads ActiveNodeAppearance, and selected nodes are painted with the system
        /// highlight colours, whereas the library draws the active node with this appearance.
        /// </summary>
        public Appearance ActiveNodeAppearance { get; set; }

        /// <summary>CheckBox shows a check box before the node.</summary>
        public NodeStyle NodeStyle
        {
            get { return _nodeStyle; }
            set
            {
                _nodeStyle = value;
                // Setting the CheckBox style turns on the WinForms CheckBoxes property, which
                // shows check boxes on every node of the tree rather than only on this node as in
                // Infragistics; in this stub CheckBoxTriState and OptionButton show nothing.
                if (Owner != null && value == NodeStyle.CheckBox && Owner.Control != null) Owner.Control.CheckBoxes = true;
            }
        }
    }

    /// <summary>Images drawn at the left of a node; the first is shown.</summary>
    public partial class ImagesCollection : IEnumerable
    {
        private readonly List<object> _images = new List<object>();
        private readonly UltraTreeNode _node;
        internal ImagesCollection(UltraTreeNode node) { _node = node; }
        public int Count { get { return _images.Count; } }
        public object this[int index] { get { return _images[index]; } }
        public void Add(object image) { _images.Add(image); _node.ShowLeftImage(); }
        public void Clear() { _images.Clear(); _node.ShowLeftImage(); }
        public IEnumerator GetEnumerator() { return _images.GetEnumerator(); }
    }

    /// <summary>The child nodes of a tree or of a node. Keys are unique across the whole tree.</summary>
    public partial class TreeNodesCollection : IEnumerable
    {
        private readonly TreeNodeCollection _inner;
        private readonly UltraTree _tree;
        private readonly UltraTreeNode _parent;

        internal TreeNodesCollection(TreeNodeCollection inner, UltraTree tree, UltraTreeNode parent)
        {
            _inner = inner; _tree = tree; _parent = parent;
        }

        public int Count { get { return _inner.Count; } }
        public UltraTreeNode this[int index] { get { return (UltraTreeNode)_inner[index]; } }

        /// <summary>The node of this collection with the key; a missing key throws.</summary>
        public UltraTreeNode this[string key]
        {
            get
            {
                int index = IndexOf(key);
                if (index < 0) throw new ArgumentException("Key not found: " + key, "key");
                return this[index];
            }
        }

        public UltraTreeNode Add(string text) { return Add(new UltraTreeNode(null, text)); }
        public UltraTreeNode Add(string key, string text) { return Add(new UltraTreeNode(key, text)); }

        public UltraTreeNode Add(UltraTreeNode node)
        {
            UltraTree.CheckKeys(Root, node, null);
            _inner.Add(node);
            node.ApplyOverride();
            return node;
        }

        public void Clear()
        {
            UltraTree tree = Tree;
            if (tree != null) tree.DropFromSelection(this);
            _inner.Clear();
        }

        public void Remove(UltraTreeNode node)
        {
            UltraTree tree = Tree;
            if (tree != null) tree.SelectedNodes.Remove(node);
            _inner.Remove(node);
        }

        public int IndexOf(string key)
        {
            for (int i = 0; i < _inner.Count; i++)
                if (((UltraTreeNode)_inner[i]).Key == key) return i;
            return -1;
        }

        public int IndexOf(UltraTreeNode node) { return _inner.IndexOf(node); }
        public object GetItem(int index) { return _inner[index]; }
        public IEnumerator GetEnumerator() { return _inner.GetEnumerator(); }

        internal UltraTree Tree { get { return _tree ?? (_parent == null ? null : _parent.Control); } }

        /// <summary>The outermost collection these nodes belong to (the tree's, or a detached node's).</summary>
        internal IEnumerable Root
        {
            get
            {
                if (Tree != null) return Tree.Nodes;
                UltraTreeNode top = _parent;
                while (top.Parent != null) top = top.Parent;
                return new UltraTreeNode[] { top };
            }
        }
    }

    /// <summary>The selected nodes of a tree, in the order they were selected.</summary>
    public partial class SelectedNodesCollection : IEnumerable
    {
        private readonly List<UltraTreeNode> _nodes = new List<UltraTreeNode>();
        private readonly UltraTree _tree;
        internal SelectedNodesCollection(UltraTree tree) { _tree = tree; }
        public int Count { get { return _nodes.Count; } }
        public UltraTreeNode this[int index] { get { return _nodes[index]; } }
        public bool Contains(UltraTreeNode node) { return _nodes.Contains(node); }
        public void Add(UltraTreeNode node) { if (!_nodes.Contains(node)) { _nodes.Add(node); node.Paint(); } }
        public void Remove(UltraTreeNode node) { if (_nodes.Remove(node)) node.Paint(); }
        public void Clear()
        {
            UltraTreeNode[] old = _nodes.ToArray();
            _nodes.Clear();
            foreach (UltraTreeNode n in old) n.Paint();
        }
        public UltraTreeNode[] ToArray() { return _nodes.ToArray(); }
        public IEnumerator GetEnumerator() { return _nodes.ToArray().GetEnumerator(); }
    }

    /// <summary>A tree node with a key, its own enabled state, check state and appearance.</summary>
    public partial class UltraTreeNode : TreeNode
    {
        private string _key;
        private bool _enabled = true;
        private TreeNodesCollection _nodes;
        private readonly Override _override = new Override();
        private ImagesCollection _leftImages;

        public UltraTreeNode() : this(null, "") { }
        public UltraTreeNode(string key, string text) : base(text)
        {
            _key = key;
            Name = key;
            _override.Owner = this;
        }

        /// <summary>Key of the node; another node of the same tree with the key makes this throw.</summary>
        public string Key
        {
            get { return _key; }
            set
            {
                if (value == _key) return;
                if (value != null && FindRoot() != null) UltraTree.CheckKey(FindRoot(), value, this);
                _key = value;
                Name = value;
            }
        }

        public object DataKey { get; set; }
        public new TreeNodesCollection Nodes { get { return _nodes ?? (_nodes = new TreeNodesCollection(base.Nodes, null, this)); } }
        public new UltraTreeNode Parent { get { return (UltraTreeNode)base.Parent; } }
        public UltraTree Control { get { return TreeView as UltraTree; } }
        public Override Override { get { return _override; } }
        public ImagesCollection LeftImages { get { return _leftImages ?? (_leftImages = new ImagesCollection(this)); } }
        public bool HasNodes { get { return base.Nodes.Count > 0; } }
        public bool IsRootLevelNode { get { return base.Parent == null; } }
        public UltraTreeNode RootNode { get { UltraTreeNode n = this; while (n.Parent != null) n = n.Parent; return n; } }
        public int ItemHeightResolved { get { return Control != null ? Control.ItemHeight : 16; } }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; Paint(); }
        }

        public bool Expanded
        {
            get { return IsExpanded; }
            set { if (value) Expand(); else Collapse(); }
        }

        public CheckState CheckedState
        {
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            // In this stub Indeterminate is stored as unchecked and the getter never returns it,
            // unlike the library, which keeps a third check state for tri-state nodes.
            set { Checked = value == CheckState.Checked; }
        }

        /// <summary>Whether the node is in its tree's selection; setting it selects as a click does.</summary>
        public bool Selected
        {
            get { return Control != null && Control.SelectedNodes.Contains(this); }
            set
            {
                UltraTree tree = Control;
                if (tree == null) return;
                // Only SelectType.Extended makes this additive in the stub; ExtendedAutoDrag
                // selects one node as Single does.
                if (value) tree.SelectNode(this, tree.Override != null && tree.Override.SelectionType == SelectType.Extended);
                else tree.SelectedNodes.Remove(this);
            }
        }

        /// <summary>The node shown just below this one (children of expanded nodes count), or null.</summary>
        public new UltraTreeNode NextVisibleNode
        {
            get
            {
                if (IsExpanded && base.Nodes.Count > 0) return (UltraTreeNode)base.Nodes[0];
                for (TreeNode n = this; n != null; n = n.Parent)
                    if (n.NextNode != null) return (UltraTreeNode)n.NextNode;
                return null;
            }
        }

        /// <summary>The node shown just above this one, or null.</summary>
        public new UltraTreeNode PrevVisibleNode
        {
            get
            {
                TreeNode prev = PrevNode;
                if (prev == null) return Parent;
                while (prev.IsExpanded && prev.Nodes.Count > 0) prev = prev.Nodes[prev.Nodes.Count - 1];
                return (UltraTreeNode)prev;
            }
        }

        public void BringIntoView() { EnsureVisible(); }
        public void BringIntoView(bool includeChildren)
        {
            if (includeChildren && base.Nodes.Count > 0) base.Nodes[base.Nodes.Count - 1].EnsureVisible();
            EnsureVisible();
        }

        public new void ExpandAll() { base.ExpandAll(); }
        public void ExpandAll(ExpandAllType type)
        {
            if (base.Nodes.Count == 0 && type == ExpandAllType.OnlyNodesWithChildren) return;
            Expand();
            foreach (UltraTreeNode n in base.Nodes) n.ExpandAll(type);
        }

        /// <summary>A copy of the node and its subtree, with the same keys, text and tags.</summary>
        public new UltraTreeNode Clone()
        {
            UltraTreeNode copy = new UltraTreeNode(_key, Text);
            copy.Tag = Tag;
            copy.DataKey = DataKey;
            copy._enabled = _enabled;
            copy.Override.NodeStyle = _override.NodeStyle;
            copy.Override.NodeAppearance = _override.NodeAppearance;
            copy.Override.ActiveNodeAppearance = _override.ActiveNodeAppearance;
            copy.Checked = Checked;
            foreach (UltraTreeNode child in base.Nodes) copy.base_Nodes.Add(child.Clone());
            if (IsExpanded) copy.Expand();
            return copy;
        }

        private TreeNodeCollection base_Nodes { get { return base.Nodes; } }

        private IEnumerable FindRoot()
        {
            if (Control != null) return Control.Nodes;
            if (Parent != null) return new UltraTreeNode[] { RootNode };
            return null;
        }

        internal void ApplyOverride()
        {
            if (Control != null && _override.NodeStyle == NodeStyle.CheckBox) Control.CheckBoxes = true;
            Paint();
            foreach (UltraTreeNode n in base.Nodes) n.ApplyOverride();
        }

        internal void ShowLeftImage()
        {
            UltraTree tree = Control;
            Image img = _leftImages != null && _leftImages.Count > 0 ? _leftImages[0] as Image : null;
            if (tree == null || tree.ImageList == null) return;
            if (img == null) { ImageIndex = -1; SelectedImageIndex = -1; return; }
            int index = IndexOfSame(tree.ImageList, img);
            if (index < 0) { tree.ImageList.Images.Add(img); index = tree.ImageList.Images.Count - 1; }
            ImageIndex = index;
            SelectedImageIndex = index;
        }

        /// <summary>Index of the list's image with the same pixels as the image (the list hands out copies), or -1.</summary>
        private static int IndexOfSame(ImageList list, Image image)
        {
            Bitmap b = image as Bitmap;
            for (int i = 0; b != null && i < list.Images.Count; i++)
            {
                Bitmap a = list.Images[i] as Bitmap;
                if (a == null || a.Size != b.Size) continue;
                bool same = true;
                for (int x = 0; x < a.Width && same; x++)
                    for (int y = 0; y < a.Height && same; y++)
                        same = a.GetPixel(x, y) == b.GetPixel(x, y);
                if (same) return i;
            }
            return -1;
        }

        /// <summary>Shows the selection, enabled state and node appearance.</summary>
        internal void Paint()
        {
            bool selected = Selected;
            Appearance app = _override.NodeAppearance;
            if (selected)
            {
                BackColor = SystemColors.Highlight;
                ForeColor = SystemColors.HighlightText;
            }
            else
            {
                BackColor = app != null && !app.BackColor.IsEmpty ? app.BackColor : Color.Empty;
                ForeColor = !_enabled ? SystemColors.GrayText : (app != null && !app.ForeColor.IsEmpty ? app.ForeColor : Color.Empty);
            }
        }
    }

    public partial class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(UltraTreeNode node) { TreeNode = node; }
        public UltraTreeNode TreeNode { get; private set; }
    }

    public partial class CancelableNodeEventArgs : CancelEventArgs
    {
        public CancelableNodeEventArgs(UltraTreeNode node) { TreeNode = node; }
        public UltraTreeNode TreeNode { get; private set; }
    }

    public partial class BeforeCheckEventArgs : CancelableNodeEventArgs
    {
        public BeforeCheckEventArgs(UltraTreeNode node, CheckState newValue) : base(node) { NewValue = newValue; }
        public CheckState NewValue { get; private set; }
    }

    public partial class SelectEventArgs : EventArgs
    {
        public SelectEventArgs(UltraTreeNode[] newSelections) { NewSelections = newSelections; }
        public UltraTreeNode[] NewSelections { get; private set; }
    }

    public partial class BeforeSelectEventArgs : CancelEventArgs
    {
        public BeforeSelectEventArgs(UltraTreeNode[] newSelections) { NewSelections = newSelections; }
        public UltraTreeNode[] NewSelections { get; private set; }
    }

    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
    public delegate void BeforeNodeSelectEventHandler(object sender, BeforeSelectEventArgs e);
    public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);
    public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);
    public delegate void BeforeCheckEventHandler(object sender, BeforeCheckEventArgs e);

    /// <summary>A TreeView with keyed nodes and a selection of several nodes.</summary>
    public partial class UltraTree : TreeView, ISupportInitialize
    {
        private TreeNodesCollection _nodes;
        private readonly SelectedNodesCollection _selected;
        private UltraTreeNode _active;
        private Override _override = new Override();

        public UltraTree()
        {
            _selected = new SelectedNodesCollection(this);
            HideSelection = false;
        }

        public new event AfterNodeSelectEventHandler AfterSelect;
        public new event BeforeNodeSelectEventHandler BeforeSelect;
        public new event AfterNodeChangedEventHandler AfterExpand;
        public new event BeforeNodeChangedEventHandler BeforeExpand;
        public new event BeforeCheckEventHandler BeforeCheck;
        public event EventHandler SelectionDragStart;

        public new TreeNodesCollection Nodes { get { return _nodes ?? (_nodes = new TreeNodesCollection(base.Nodes, this, null)); } }
        public SelectedNodesCollection SelectedNodes { get { return _selected; } }
        public Override Override { get { return _override; } set { _override = value ?? new Override(); } }
        /// <summary>
        /// The stub stores SelectionBehavior and never reads it, while in the library it limits
        /// which nodes may be selected together.
        /// </summary>
        public SelectionBehavior SelectionBehavior { get; set; }
        public Color NodeConnectorColor { get { return LineColor; } set { LineColor = value; } }
        /// <summary>
        /// The stub stores ImageTransparentColor but never applies it to node images, unlike the
        /// library, which draws that colour as transparent.
        /// </summary>
        public Color ImageTransparentColor { get; set; }

        public UltraTreeNode ActiveNode
        {
            get { return _active; }
            // In this stub, setting ActiveNode only stores the node: it does not select, scroll to
            // or repaint it, and it raises no activation events as the library does.
            set { _active = value; }
        }

        public new UltraTreeNode TopNode
        {
            get { return base.TopNode as UltraTreeNode; }
            set { if (value != null) base.TopNode = value; }
        }

        /// <summary>The node with the key anywhere in the tree, or null.</summary>
        public UltraTreeNode GetNodeByKey(string key)
        {
            return Find(base.Nodes, key);
        }

        public UltraTreeNode GetNodeFromPoint(Point point) { return GetNodeAt(point) as UltraTreeNode; }

        /// <summary>The tree's surface: holds a vertical scroll bar element while the rows overflow it.</summary>
        public UIElement UIElement
        {
            get
            {
                UIElement main = new UIElement(this);
                if (VisibleRowCount(base.Nodes) * ItemHeight > ClientSize.Height)
                    main.ChildElements.Add(new Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement(Orientation.Vertical));
                return main;
            }
        }

        private static int VisibleRowCount(TreeNodeCollection nodes)
        {
            int n = 0;
            foreach (TreeNode t in nodes) { n++; if (t.IsExpanded) n += VisibleRowCount(t.Nodes); }
            return n;
        }

        private static UltraTreeNode Find(TreeNodeCollection nodes, string key)
        {
            foreach (UltraTreeNode n in nodes)
            {
                if (n.Key == key) return n;
                UltraTreeNode found = Find(n.Base, key);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>Throws when a key of the node's subtree is already used under root (other than by self).</summary>
        internal static void CheckKeys(IEnumerable root, UltraTreeNode node, UltraTreeNode self)
        {
            if (node.Key != null) CheckKey(root, node.Key, self);
            foreach (UltraTreeNode child in node.Base) CheckKeys(root, child, self);
        }

        internal static void CheckKey(IEnumerable root, string key, UltraTreeNode self)
        {
            foreach (UltraTreeNode n in root)
            {
                if (n != self && n.Key == key) throw new ArgumentException("Key already exists: " + key, "key");
                CheckKey(n.Base, key, self);
            }
        }

        /// <summary>Makes the node selected (added to the selection when additive), raising the select events.</summary>
        internal bool SelectNode(UltraTreeNode node, bool additive)
        {
            UltraTreeNode[] next;
            if (additive)
            {
                List<UltraTreeNode> l = new List<UltraTreeNode>(_selected.ToArray());
                if (!l.Contains(node)) l.Add(node);
                next = l.ToArray();
            }
            else next = new UltraTreeNode[] { node };
            BeforeSelectEventArgs be = new BeforeSelectEventArgs(next);
            if (BeforeSelect != null) BeforeSelect(this, be);
            if (be.Cancel) return false;
            if (!additive) _selected.Clear();
            _selected.Add(node);
            _active = node;
            if (AfterSelect != null) AfterSelect(this, new SelectEventArgs(next));
            return true;
        }

        internal void DropFromSelection(TreeNodesCollection nodes)
        {
            foreach (UltraTreeNode n in _selected.ToArray())
                for (TreeNode p = n; p != null; p = p.Parent)
                    if ((p.Parent == null && nodes == Nodes) || (p.Parent != null && ((UltraTreeNode)p.Parent).Nodes == nodes))
                    {
                        _selected.Remove(n);
                        if (_active == n) _active = null;
                        break;
                    }
        }

        /// <summary>The base selection is always cancelled: a user's click or key selects through SelectNode, anything
        /// else (Mono's TreeView selects its first node when it takes the focus) selects nothing.</summary>
        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
            if (e.Node == null) return;
            UltraTreeNode node = (UltraTreeNode)e.Node;
            e.Cancel = true;
            if (!node.Enabled || (e.Action != TreeViewAction.ByMouse && e.Action != TreeViewAction.ByKeyboard)) return;
            // A Ctrl click adds to the selection only under SelectType.Extended, and there is no
            // Shift range selection, unlike extended selection in the library.
            bool additive = (ModifierKeys & Keys.Control) != 0 && _override.SelectionType == SelectType.Extended;
            SelectNode(node, additive);
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            CancelableNodeEventArgs ce = new CancelableNodeEventArgs((UltraTreeNode)e.Node);
            if (BeforeExpand != null) BeforeExpand(this, ce);
            e.Cancel = ce.Cancel;
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            if (AfterExpand != null) AfterExpand(this, new NodeEventArgs((UltraTreeNode)e.Node));
            // The base goes on to move the rows below by the children it counted before AfterExpand filled the node.
            if (IsHandleCreated) BeginInvoke((MethodInvoker)Invalidate);
        }

        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            base.OnBeforeCheck(e);
            BeforeCheckEventArgs ce = new BeforeCheckEventArgs((UltraTreeNode)e.Node, e.Node.Checked ? CheckState.Unchecked : CheckState.Checked);
            if (BeforeCheck != null) BeforeCheck(this, ce);
            e.Cancel = ce.Cancel;
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (SelectionDragStart != null) SelectionDragStart(this, EventArgs.Empty);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class UltraTreeNode
    {
        /// <summary>The WinForms child collection.</summary>
        internal TreeNodeCollection Base { get { return base.Nodes; } }
    }
}
