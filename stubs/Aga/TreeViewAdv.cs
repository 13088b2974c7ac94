// Stand-in for the Aga.Controls TreeViewAdv library (not served here), written from this project's callers.
// A Control wrapping a System.Windows.Forms.TreeView; children are read from the model when a node
// is first expanded (or its Children are asked for), labelled by the NodeTextBox's DataPropertyName.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
    public enum TreeSelectionMode
    {
        Single
    }

    public class TreePath
    {
        public static readonly TreePath Empty = new TreePath(new object[0]);
        private readonly object[] path;

        public TreePath(object[] path)
        {
            this.path = path ?? new object[0];
        }

        public object[] FullPath
        {
            get { return path; }
        }

        public object LastNode
        {
            get { return path.Length > 0 ? path[path.Length - 1] : null; }
        }

        public bool IsEmpty()
        {
            return path.Length == 0;
        }
    }

    public class TreePathEventArgs : EventArgs
    {
        public TreePathEventArgs(TreePath path)
        {
            Path = path ?? TreePath.Empty;
        }

        public TreePath Path { get; private set; }
    }

    public interface ITreeModel
    {
        IEnumerable GetChildren(TreePath treePath);
        bool IsLeaf(TreePath treePath);
        event EventHandler<TreePathEventArgs> StructureChanged;
    }

    public abstract class TreeModelBase : ITreeModel
    {
        public abstract IEnumerable GetChildren(TreePath treePath);
        public abstract bool IsLeaf(TreePath treePath);
        public event EventHandler<TreePathEventArgs> StructureChanged;

        protected void OnStructureChanged(TreePathEventArgs args)
        {
            EventHandler<TreePathEventArgs> handler = StructureChanged;
            if (handler != null)
                handler(this, args);
        }
    }

    public class TreeNodeAdv
    {
        internal readonly TreeViewAdv Tree;
        internal readonly TreeNode Node; // null for the root
        internal readonly List<TreeNodeAdv> Items = new List<TreeNodeAdv>();
        internal bool Loaded;

        internal TreeNodeAdv(TreeViewAdv tree, TreeNodeAdv parent, object tag, TreeNode node)
        {
            Tree = tree;
            Parent = parent;
            Tag = tag;
            Node = node;
        }

        public object Tag { get; private set; }
        public TreeNodeAdv Parent { get; private set; }

        public ReadOnlyCollection<TreeNodeAdv> Children
        {
            get
            {
                Tree.Load(this);
                return Items.AsReadOnly();
            }
        }
    }

    public class TreeViewAdv : Control
    {
        private readonly TreeView view = new TreeView();
        private readonly Collection<NodeControl> nodeControls = new Collection<NodeControl>();
        private ITreeModel model;
        private TreeNodeAdv root;

        public TreeViewAdv()
        {
            root = new TreeNodeAdv(this, null, null, null);
            view.Dock = DockStyle.Fill;
            view.HideSelection = false;
            view.BeforeExpand += delegate(object s, TreeViewCancelEventArgs e) { Load((TreeNodeAdv)e.Node.Tag); };
            view.AfterSelect += delegate { OnSelectionChanged(); };
            // A right click selects the node under the mouse, so a context menu acts on it.
            view.NodeMouseClick += delegate(object s, TreeNodeMouseClickEventArgs e)
            {
                if (e.Button == MouseButtons.Right)
                    view.SelectedNode = e.Node;
            };
            Controls.Add(view);
        }

        public event EventHandler SelectionChanged;

        public bool LoadOnDemand { get; set; }
        public TreeSelectionMode SelectionMode { get; set; }
        public object DefaultToolTipProvider { get; set; }
        public Color DragDropMarkColor { get; set; }

        public Color LineColor
        {
            get { return view.LineColor; }
            set { view.LineColor = value; }
        }

        public Collection<NodeControl> NodeControls
        {
            get { return nodeControls; }
        }

        public TreeNodeAdv Root
        {
            get { return root; }
        }

        public ITreeModel Model
        {
            get { return model; }
            set
            {
                if (model != null)
                    model.StructureChanged -= Model_StructureChanged;
                model = value;
                if (model != null)
                    model.StructureChanged += Model_StructureChanged;
                view.Nodes.Clear();
                root = new TreeNodeAdv(this, null, null, null);
                Load(root);
            }
        }

        public TreeNodeAdv SelectedNode
        {
            get { return view.SelectedNode == null ? null : (TreeNodeAdv)view.SelectedNode.Tag; }
            set { view.SelectedNode = value == null ? null : value.Node; }
        }

        public TreePath GetPath(TreeNodeAdv node)
        {
            List<object> path = new List<object>();
            for (; node != null && node.Parent != null; node = node.Parent)
                path.Insert(0, node.Tag);
            return new TreePath(path.ToArray());
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            view.BackColor = BackColor;
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            view.ContextMenuStrip = ContextMenuStrip;
        }

        protected virtual void OnSelectionChanged()
        {
            if (SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }

        internal void Load(TreeNodeAdv node)
        {
            if (node.Loaded || model == null)
                return;
            node.Loaded = true;
            TreeNodeCollection nodes = node.Node == null ? view.Nodes : node.Node.Nodes;
            nodes.Clear();
            node.Items.Clear();
            foreach (object child in model.GetChildren(GetPath(node)))
            {
                TreeNode treeNode = new TreeNode(GetLabel(child));
                TreeNodeAdv item = new TreeNodeAdv(this, node, child, treeNode);
                treeNode.Tag = item;
                if (!model.IsLeaf(GetPath(item)))
                    treeNode.Nodes.Add(new TreeNode()); // placeholder until first expanded
                node.Items.Add(item);
                nodes.Add(treeNode);
            }
        }

        private string GetLabel(object obj)
        {
            foreach (NodeControl control in nodeControls)
            {
                if (control is NodeTextBox && !string.IsNullOrEmpty(control.DataPropertyName))
                {
                    PropertyInfo property = obj.GetType().GetProperty(control.DataPropertyName);
                    object value = property == null ? null : property.GetValue(obj, null);
                    return value == null ? string.Empty : value.ToString();
                }
            }
            return obj.ToString();
        }

        private void Model_StructureChanged(object sender, TreePathEventArgs e)
        {
            TreeNodeAdv node = root;
            foreach (object tag in e.Path.FullPath)
            {
                node = node.Items.Find(delegate(TreeNodeAdv n) { return Equals(n.Tag, tag); });
                if (node == null)
                    return;
            }
            TreeNodeAdv selected = SelectedNode;
            bool expanded = node.Node != null && node.Node.IsExpanded;
            view.BeginUpdate();
            node.Loaded = false;
            Load(node);
            if (expanded)
                node.Node.Expand();
            view.EndUpdate();
            if (SelectedNode != selected)
                OnSelectionChanged();
        }
    }
}

namespace Aga.Controls.Tree.NodeControls
{
    public abstract class NodeControl
    {
        public string DataPropertyName { get; set; }
    }

    /// <summary>Accepted in NodeControls; this stand-in draws no icons.</summary>
    public class NodeStateIcon : NodeControl
    {
    }

    public class NodeTextBox : NodeControl
    {
    }
}
