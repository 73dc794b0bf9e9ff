/*
 * Row holders for a recipient tree list. TreeviewHeaderHolder shows a header node that may be
 * navigable, TreeViewHolder shows a node with an optional checkbox, and TreeRowA11yDelegate
 * describes navigable header rows to accessibility services. Each holder attaches its handlers
 * once in the constructor and reads the node stored by the latest Bind, so a recycled row acts on
 * the node it currently shows. Indentation grows with the node's Level, and clicks and checkbox
 * changes go to callbacks supplied by the list's owner.
 */
using Android.Content.Res;
using AndroidX.Core.Content;
using Android.Views;
using Android.Widget;
using AndroidX.Core.View;
using AndroidX.Core.View.Accessibility;
using AndroidX.RecyclerView.Widget;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Services.Messaging;
using Wilma.Utils;

namespace Wilma.Droid.Fragments.Message.V2
{
    public class TreeviewHeaderHolder : RecyclerView.ViewHolder, IViewHolder
    {
        private readonly TextView _textView;
        private RecipientTreeNode _currentNode;
        private readonly Action<RecipientTreeNode> _nodeClickListener;
        ImageView _arrow;
        public TreeviewHeaderHolder(View itemView, Action<RecipientTreeNode> nodeClickListener)
            : base(itemView)
        {
            _textView = itemView.FindViewById<TextView>(Resource.Id.name);
            _arrow = itemView.FindViewById<ImageView>(Resource.Id.arrow);
            _nodeClickListener = nodeClickListener;
            // Registered once; it reads _currentNode at click time, so a click before any Bind
            // does nothing.
            itemView.Click += (sender, e) =>
            {
                if (_currentNode != null)
                {
                    _nodeClickListener?.Invoke(_currentNode);
                }
            };
        }


        public void Bind(RecipientTreeNode node)
        {
            _currentNode = node;
            var context = ItemView.Context;
            var canNavigate = node.IsNavigable;

            _textView.Text = node.Name;
            // Indents 30 pixels per level; for example, Level 2 gives 60 px of left padding.
            _textView.SetPadding(30 * node.Level, 0, 0, 0);

            // The arrow is decorative; the row itself carries the spoken description.
            _arrow.ImportantForAccessibility = ImportantForAccessibility.No;

            if (canNavigate)
            {
                _arrow.Visibility = ViewStates.Visible;
                _textView.SetTextColor(ContextCompat.GetColorStateList(context, Resource.Color.blue));

                ItemView.Clickable = true;
                ItemView.Focusable = true;

                // The delegate reads the holder's current node through the lambda, so rebinding
                // needs no new delegate lookup. isNavigable is fixed to true because only this
                // branch installs it.
                AndroidX.Core.View.ViewCompat.SetAccessibilityDelegate(
                    ItemView,
                    new TreeRowA11yDelegate(
                        getNode: () => _currentNode,          
                        isNavigable: () => true
                    )
                );
                ItemView.ContentDescription = node.Name ?? "";
            }
            else
            {
                _arrow.Visibility = ViewStates.Gone; 
                _textView.SetTextColor(ContextCompat.GetColorStateList(context, Resource.Color.grey));

                // Not clickable but still focusable, so screen readers can stop on the row and,
                // with the heading flag, treat it as a section heading. The inner text view is
                // hidden from them, so only the row's description is read.
                ItemView.Clickable = false;
                ItemView.Focusable = true;
                ItemView.ContentDescription = node.Name;
                _textView.ImportantForAccessibility = ImportantForAccessibility.No;
                AndroidX.Core.View.ViewCompat.SetAccessibilityDelegate(ItemView, null);
                AndroidX.Core.View.ViewCompat.SetAccessibilityHeading(ItemView, true);
            }
        }
    }
    
    public class TreeRowA11yDelegate : AndroidX.Core.View.AccessibilityDelegateCompat
    {
        private readonly Func<RecipientTreeNode> _getNode;    // np. () => _currentNode
        private readonly Func<bool> _isNavigable;             // np. () => node.IsSelectable

        public TreeRowA11yDelegate(Func<RecipientTreeNode> getNode, Func<bool> isNavigable)
        {
            _getNode = getNode;
            _isNavigable = isNavigable;
        }

        /// <summary>
        /// Fills the accessibility info from whatever node the holder has when services query it.
        /// Without a node or context, the base info is left as it is.
        /// </summary>
        public override void OnInitializeAccessibilityNodeInfo(View host, AccessibilityNodeInfoCompat info)
        {
            base.OnInitializeAccessibilityNodeInfo(host, info);

            var node = _getNode?.Invoke();
            if (node == null) return;

            var ctx = host?.Context;
            if (ctx == null) return;

            bool navigable = _isNavigable.Invoke();
            
            info.Text = node.Name;
            
            if (navigable)
            {
                // Navigable rows are presented as buttons. The default click action is replaced by
                // one labelled with the localized button word, and the role description combines
                // that word with the name.
                info.ClassName = "android.widget.Button";
                info.Clickable = true;

                info.RoleDescription = ctx.GetString(Resource.String.button) + " " + node.Name;
                info.RemoveAction(AndroidX.Core.View.Accessibility.AccessibilityNodeInfoCompat.AccessibilityActionCompat.ActionClick);
                info.AddAction(
                    new AndroidX.Core.View.Accessibility.AccessibilityNodeInfoCompat.AccessibilityActionCompat(
                        AccessibilityNodeInfoCompat.ActionClick,
                        ctx.GetString(Resource.String.button)
                    )
                );
            }
            else
            {
                // Other rows are reported as plain, non-clickable text whose role description is
                // the name.
                info.ClassName = "android.widget.TextView";
                info.RoleDescription = node.Name;
                info.Clickable = false;
            }
        }
    }

    public class TreeViewHolder : RecyclerView.ViewHolder, IViewHolder
    {
        private readonly TextView _name;
        private readonly TextView _extraInfo;
        private readonly View _padding;
        private readonly CheckBox _checkBox;
        private RecipientTreeNode _currentNode;
        private readonly Action<RecipientTreeNode> _nodeClickListener;
        private readonly Action<RecipientTreeNode, bool> _nodeCheckedChangeListener;
        private readonly View _rootView;

        public TreeViewHolder(View itemView, Action<RecipientTreeNode> nodeClickListener, Action<RecipientTreeNode,bool> nodeChekNodeCheckedChangeListener)
            : base(itemView)
        {
            _rootView = itemView;
            _padding = itemView.FindViewById<View>(Resource.Id.padding);
            _name = itemView.FindViewById<TextView>(Resource.Id.name);
            _extraInfo = itemView.FindViewById<TextView>(Resource.Id.extraInfo);
            _checkBox = itemView.FindViewById<CheckBox>(Resource.Id.checkbox);

            _nodeClickListener = nodeClickListener;
            _nodeCheckedChangeListener = nodeChekNodeCheckedChangeListener;
            // Click order: for selectable nodes the checkbox is toggled first, which raises
            // CheckedChange and the checked listener with the new state. The click listener
            // receives the node afterwards.
            itemView.Click += (sender, e) =>
            {
                if (_currentNode != null)
                {
                    if (_currentNode.IsSelectable)
                    {
                        _checkBox.Checked = !_checkBox.Checked;
                    }

                    _nodeClickListener?.Invoke(_currentNode);

                    if (_currentNode.Children.Count > 0)
                    {
                        // Rows with children are redrawn after the click callback.
                        _rootView.Invalidate();
                    }
                }
            };

            _checkBox.CheckedChange += (sender, e) =>
            {
                if (_currentNode != null)
                {
                    _nodeCheckedChangeListener?.Invoke(_currentNode, e.IsChecked);
                }
            };
        }

        public void Bind(RecipientTreeNode node)
        {
            // Set before the checkbox is updated below, so a CheckedChange raised by that update
            // is reported for this node with its stored IsSelected value.
            _currentNode = node;

            _name.Text = node.Name;
            _extraInfo.Text = node.ExtraInfo;

            ViewGroup.MarginLayoutParams paddingParams =
                (ViewGroup.MarginLayoutParams)_padding.LayoutParameters;

            // Evaluated as (30 * Level) - 1; for example, Level 2 gives a 59 px start margin.
            paddingParams.MarginStart = 30 * node.Level - 1;
            _padding.LayoutParameters = paddingParams;

            if (node.IsSelectable)
            {
                _checkBox.Visibility = ViewStates.Visible;
                _checkBox.Checked = node.IsSelected;
            }
            else
            {
                // Invisible rather than Gone keeps the checkbox's space in the row layout.
                _checkBox.Visibility = ViewStates.Invisible;
            }

            UpdateAccessibility(node);
        }

        /// <summary>
        /// Builds the row's spoken description from the name, the node type text, the parent's name
        /// for a person with a parent, and then "selected" or an empty part. For example, an
        /// unselected person under a group reads as name, type, group name and a trailing empty
        /// field.
        /// </summary>
        private void UpdateAccessibility(RecipientTreeNode node)
        {
            var openStateText = node.IsSelected ? LocalizationHelper.GetLocalizedText("selected") : string.Empty;

            var recipientNodeText = LocalizationHelper.GetLocalizedRecipientNode(node.NodeType);

            if (node.NodeType == RecipientNodeType.Person && node.Parent != null)
            {
                recipientNodeText = recipientNodeText + @", " + node.Parent.Name;
            }
            
            _rootView.ContentDescription = $@"{node.Name}, {recipientNodeText}, {openStateText}";
            
        }
    }
}
