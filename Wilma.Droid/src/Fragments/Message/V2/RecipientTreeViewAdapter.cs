/*
 * Shows a recipient tree as a flat RecyclerView list by walking the nodes depth-first, in the
 * order parent then children. Each row's view type is picked from its node type: error nodes get
 * an error row, person types get a selectable node row, and every other type gets a header row.
 * Clicks and checked changes go to the callbacks given to the constructor. UpdateNodes rebuilds
 * the flat list and redraws every row, while lookups and selection changes work on NodeId.
 */
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using Wilma.Lib.V2.Services.Messaging;

namespace Wilma.Droid.Fragments.Message.V2;

using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;
using Android.Widget;

using View = Android.Views.View;

public class RecipientTreeViewAdapter : RecyclerView.Adapter
    {
        public const int TreePadding = 30;
        private const int ItemTypeNode = 0;
        private const int ItemTypeHeader = 1;
        private const int ItemTypeError = 2;

        private List<RecipientTreeNode> _displayedNodes;
        private Action<RecipientTreeNode> _nodeClickListener;
        private Action<RecipientTreeNode, bool> _nodeCheckedChangeListener;
        

        public RecipientTreeViewAdapter(List<RecipientTreeNode> nodes, Action<RecipientTreeNode> nodeClickListener, Action<RecipientTreeNode, bool> nodeCheckedChangeListener)
        {
            // Positions used by the RecyclerView index into this flattened list, not into the
            // tree.
            _displayedNodes = GetVisibleNodes(nodes);
            _nodeClickListener = nodeClickListener;
            _nodeCheckedChangeListener = nodeCheckedChangeListener;
        }

        public override int ItemCount => _displayedNodes.Count;

        public RecipientTreeNode GetItem(int position)
        {
            return _displayedNodes[position];
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var treeNode = _displayedNodes[position];
            // The header and node holders are reached through IViewHolder. The error holder is
            // bound on its own.
            if (holder is IViewHolder viewHolder)
            {
                viewHolder.Bind(treeNode);
            }
            else if (holder is ErrorViewHolder errorViewHolder)
            {
                errorViewHolder.Bind(treeNode);
            }

        }

        public override int GetItemViewType(int position)
        {
            var node = _displayedNodes[position];

            if (node.NodeType == RecipientNodeType.Error)
            {
                return ItemTypeError;
            }

            // An error node is checked first. Any type outside the person types in
            // IsHeaderNodeType becomes a header, so a new node type shows as a header by default.
            return IsHeaderNodeType(node.NodeType) ? ItemTypeHeader : ItemTypeNode;
        }

        private bool IsHeaderNodeType(RecipientNodeType nodeNodeType)
        {
            return nodeNodeType != RecipientNodeType.Student &&
                   nodeNodeType != RecipientNodeType.Teacher &&
                   nodeNodeType != RecipientNodeType.Guardian &&
                   nodeNodeType != RecipientNodeType.Personnel &&
                   nodeNodeType != RecipientNodeType.WorkplaceInstructor &&
                   nodeNodeType != RecipientNodeType.Applicant &&
                   nodeNodeType != RecipientNodeType.OldStyleGuardian &&
                   nodeNodeType != RecipientNodeType.Error
                ;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == ItemTypeHeader)
            {
                View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.TreeNodeHeader, parent, false);
                return new TreeviewHeaderHolder(view, this._nodeClickListener);
            }

            if (viewType == ItemTypeError)
            {
                var errorLayoutId = parent.Context.Resources?.GetIdentifier("tree_node_error", "layout", parent.Context.PackageName) ?? 0;
                // The error layout is looked up by name while the app runs. If no such layout
                // exists, GetIdentifier returns 0 and the header layout is inflated instead.
                if (errorLayoutId == 0)
                {
                    // Fallback: reuse an existing layout
                    errorLayoutId = Resource.Layout.TreeNodeHeader;
                }
                View errorView = LayoutInflater.From(parent.Context).Inflate(errorLayoutId, parent, false);
                return new ErrorViewHolder(errorView);
            }

            {
                View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.TreeNode, parent, false);
                return new TreeViewHolder(view, this._nodeClickListener, this._nodeCheckedChangeListener);
            }
        }

        public void UpdateNodes(List<RecipientTreeNode> newNodes)
        {
            _displayedNodes = GetVisibleNodes(newNodes);
            // Rebuilds every row, because the flattened list can change length and order anywhere.
            NotifyDataSetChanged();
        }

        private List<RecipientTreeNode> GetVisibleNodes(List<RecipientTreeNode> nodes, int currentLevel = 0)
        {
            var visibleNodes = new List<RecipientTreeNode>();
            foreach (var node in nodes)
            {
                visibleNodes.Add(node);
                // Children are listed only when the node has some and is marked loaded; the
                // IsExpanded flag is not checked here. For example, a loaded class with 3 students
                // yields 4 rows in order.
                if (node.Children != null && node.Children.Any() && node.IsLoaded)
                {
                    visibleNodes.AddRange(GetVisibleNodes(node.Children, currentLevel + 1));
                }
            }

            return visibleNodes;
        }

        public int GetItemPosition(RecipientTreeNode node)
        {
            // Returns -1 when no displayed node has the same NodeId. If several match, it returns
            // the first.
            return _displayedNodes.FindIndex(n => n.NodeId == node.NodeId);
        }

        public void SetSelection(RecipientTreeNode node, bool isSelected)
        {
            // Sets the flag only on the first displayed node with that NodeId and does not notify
            // the list, so the row shows the change only when it is next bound.
            var selectedNode = _displayedNodes.FirstOrDefault(n => n.NodeId == node.NodeId);
            if (selectedNode != null)
            {
                selectedNode.IsSelected = isSelected;
            }
        }

        private class ErrorViewHolder : RecyclerView.ViewHolder
        {
            private readonly TextView _errorTextView;

            public ErrorViewHolder(View itemView) : base(itemView)
            {
                // Prefers a view named "errorTextView" and falls back to tree_view_text, which
                // covers the case where the header layout was inflated instead.
                var resId = itemView.Context?.Resources?.GetIdentifier("errorTextView", "id", itemView.Context.PackageName);
                _errorTextView = resId != null && resId.Value != 0
                    ? itemView.FindViewById<TextView>(resId.Value)
                    : itemView.FindViewById<TextView>(Resource.Id.tree_view_text);
            }

            public void Bind(RecipientTreeNode node)
            {
                if (_errorTextView != null)
                {
                    _errorTextView.Text = node?.Name;
                }
            }
        }
    }
