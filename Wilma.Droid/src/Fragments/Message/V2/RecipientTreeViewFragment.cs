/*
 * Lets the user pick message recipients from a tree loaded through the view model. The chosen role
 * ids and their display names are kept in one dictionary, seeded from the fragment arguments or
 * the saved state. OnResume loads the tree with RefreshRecipientsAsync, which converts the loaded
 * MainNode into RecipientTreeNode objects and lists the root's children. Tapping a navigable node
 * converts that subtree, loading a school node first when needed, and makes it the current root;
 * Home walks back up through Parent. Checkboxes, chips and the bottom sheet all edit the same
 * dictionary, and accepting returns the ids and names as two matching string lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Chip;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models.Messaging.V2;
using Wilma.Lib.V2.Services.Messaging;
using Wilma.Droid.Extensions;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Core.View;
using AndroidX.Lifecycle;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using AndroidX.Transitions;
using Google.Android.Flexbox;
using FlexboxLayout = Google.Android.Flexbox.FlexboxLayout;
using Wilma.Core.ViewModels.Contracts.Messaging.Recipient;
using System.Threading;

namespace Wilma.Droid.Fragments.Message.V2;

public class RecipientTreeViewFragment : WilmaFragment<IRecipientViewModel>, IMenuProvider, View.IOnClickListener
{
    /// <summary>
    /// Keys for the arguments and the result intent. Ids and names travel as two string lists whose
    /// positions match: OnCreate reads them and AcceptSelected writes them.
    /// </summary>
    public const string SelectedRecipientIdIntentName = "selectedIds";
    public const string SelectedRecipientNamesIntentName = "selectedNames";
    /// <summary>
    /// The only record of what is selected, keyed by role id with the display name as value. Each
    /// node's IsSelected flag is copied from here by UpdateNodeSelectionStates, and a repeated id
    /// is stored once.
    /// </summary>
    private Dictionary<string, string> _selectedItems = new();
    private TextView _emptyListIndicatorText;
    private ChipGroup _chipGroup;
    private Chip _chipAll;
    private Chip _chipStudents;
    private Chip _chipGuardians;
    private Chip _chipClear;
    private ConstraintLayout _constraintLayout;
    private RecyclerView _recyclerView;
    private SwipeRefreshLayout _swipeRefreshLayout;
    private RecipientTreeViewAdapter _adapter;
    /// <summary>
    /// The rows shown in the list, which are the children of _currentRoot. The chip filters walk
    /// this list and the adapter receives it.
    /// </summary>
    private List<RecipientTreeNode> _currentNodes;
    /// <summary>
    /// Full tree from the last successful load. _currentRoot moves through this tree while the user
    /// navigates.
    /// </summary>
    private RecipientTreeNode _root;
    private ProgressBar _progressBar;

    /// <summary>
    /// The current (sub) root of the tree.
    /// </summary>
    private RecipientTreeNode _currentRoot;

    private Button _showSelectedItemsButton;
    private Button _acceptButton;
    /// <summary>
    /// Both sets are cloned from the same layout in OnCreateView. The initial set pins the list's
    /// top to the parent, and the modified set pins it below the chip group.
    /// </summary>
    private ConstraintSet _initialConstraintSet = new();
    private ConstraintSet _modifiedConstraintSet = new();
    /// <summary>
    /// Raw data from the view model, kept so OnNodeClick can find and convert subtrees on demand.
    /// </summary>
    private MainNode _mainNode;
    private IMenuHost _menuHost;
    /// <summary>
    /// Shared by the loads, swipe refresh and menu actions. UnregisterEvents cancels it, and
    /// OnResume replaces it with a fresh one.
    /// </summary>
    private CancellationTokenSource _cancellationTokenSource;
    private FlexboxLayout _flexboxLayout;
    private SelectedItemsBottomSheetFragment _bottomSheet;
    /// <summary>
    /// Lets only one refresh run at a time, and makes node taps do nothing while a load is in
    /// progress.
    /// </summary>
    private bool _isLoading;

    public override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        #region Arguments

        // Pre-selection from the caller. Names are read by the same index as ids, so the names
        // list must have at least as many entries as the ids list.
        if (this.Arguments != null)
        {
            var selectedIds = this.Arguments.GetStringArrayList(SelectedRecipientIdIntentName);
            var selectedNames = this.Arguments.GetStringArrayList(SelectedRecipientNamesIntentName);

            if (selectedIds != null)
            {
                for (var i = 0; i < selectedIds.Count; i++)
                {
                    var id = selectedIds[i];

                    // TryAdd keeps the first name when an id appears twice.
                    _selectedItems.TryAdd(id, selectedNames[i]);
                }
            }
        }

        #endregion

        // Placeholder root at level 0, used until data has loaded.
        _currentRoot = new RecipientTreeNode() { Name = "Root", Level = 0 };
        _currentNodes = [];

        // After recreation, the saved dictionary replaces the selection built from the arguments.
        // If reading it throws, the exception is swallowed and the argument selection stays.
        if (savedInstanceState != null)
        {
            try
            {
                _selectedItems = savedInstanceState.GetSerializable<Dictionary<string, string>>("selectedItems");
            }
            catch (Exception)
            {

            }
        }
    }

    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
        View view = inflater.Inflate(Resource.Layout.fragment_recipienttreeview, container, false);

        _emptyListIndicatorText = view.FindViewById<TextView>(Resource.Id.empty_list_indicator);
        _emptyListIndicatorText.SetText(Resource.String.message_no_selection_options);

        _chipAll = view.FindViewById<Chip>(Resource.Id.chipAll);
        _chipStudents = view.FindViewById<Chip>(Resource.Id.chipStudents);
        _chipGuardians = view.FindViewById<Chip>(Resource.Id.chipGuardians);
        _chipClear = view.FindViewById<Chip>(Resource.Id.chipClear);

        _constraintLayout = view.FindViewById<ConstraintLayout>(Resource.Id.constraintlayout);

        _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerView);
        _swipeRefreshLayout = view.FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
        _recyclerView.SetLayoutManager(new LinearLayoutManager(Context));

        // The adapter starts with the current list instance; later lists are passed in through
        // UpdateNodes.
        _adapter = new RecipientTreeViewAdapter(_currentNodes, OnNodeClick, OnNodeCheckedChanged);
        _recyclerView.SetAdapter(_adapter);

        _recyclerView.AddItemDecoration(RecipientSeparatorDecoration.With(Context, _adapter)
            .ColorFromResources(Resource.Color.design_default_color_secondary)
            .Width(2.0f)
            .SetMargin(16.0f, 16.0f)
            .SetTriangleSize(10, 10)
            .AnimateTriangle(true)
            .Build());

        ToolbarText = LocalizationHelper.GetLocalizedText("message_recipients");

        _showSelectedItemsButton = view.FindViewById<Button>(Resource.Id.showSelectedItemsButton);
        _flexboxLayout = view.FindViewById<FlexboxLayout>(Resource.Id.flexbox);
        _progressBar = view.FindViewById<ProgressBar>(Resource.Id.progressBar);
        _chipGroup = view.FindViewById<ChipGroup>(Resource.Id.chipGroup);
        _acceptButton = view.FindViewById<Button>(Resource.Id.acceptButton);

        // Both sets are copied from the inflated layout before either is changed, so the two
        // differ only in the list's top constraint.
        _initialConstraintSet.Clone(_constraintLayout);
        _modifiedConstraintSet.Clone(_constraintLayout);

        _initialConstraintSet.Clear(Resource.Id.swipeRefreshLayout, ConstraintSet.Top);
        _initialConstraintSet.Connect(Resource.Id.swipeRefreshLayout, ConstraintSet.Top,
            ConstraintSet.ParentId, ConstraintSet.Top, 0);
        _modifiedConstraintSet.Clear(Resource.Id.swipeRefreshLayout, ConstraintSet.Top);
        _modifiedConstraintSet.Connect(Resource.Id.swipeRefreshLayout, ConstraintSet.Top,
            Resource.Id.chipGroup, ConstraintSet.Bottom, 0);

        // Post defers opening the sheet to a later turn of the UI message queue, after this method
        // has returned the view. A pre-selection therefore opens the sheet straight away.
        if (_selectedItems.Any())
        {
            _showSelectedItemsButton?.Post(ShowBottomSheet);
        }

        _showSelectedItemsButton.AccessibilityLiveRegion = AccessibilityLiveRegion.Assertive;

        return view;
    }

    public override void OnViewCreated(View view, Bundle savedInstanceState)
    {
        base.OnViewCreated(view, savedInstanceState);

        _menuHost = RequireActivity();
        // The menu provider is tied to the view lifecycle and is only active while the fragment is
        // Resumed.
        _menuHost.AddMenuProvider(this, ViewLifecycleOwner, Lifecycle.State.Resumed);
        _menuHost.InvalidateMenu();

        // Window insets for both bottom buttons are handled by the activity when it implements the
        // listener.
        if (Activity is IOnApplyWindowInsetsListener listener)
        {
            ViewCompat.SetOnApplyWindowInsetsListener(_showSelectedItemsButton, listener);
            ViewCompat.SetOnApplyWindowInsetsListener(_acceptButton, listener);
        }
    }

    public override void OnSaveInstanceState(Bundle outState)
    {
        base.OnSaveInstanceState(outState);
        // Saved under the same key that OnCreate reads back.
        outState.PutSerializable("selectedItems", _selectedItems);
    }

    public override async void OnResume()
    {
        base.OnResume();

        // Cancels a load left over from an earlier resume before starting a new one with its own
        // token.
        _cancellationTokenSource?.Cancel();
        _cancellationTokenSource = new CancellationTokenSource();
        var token = _cancellationTokenSource.Token;

        await RunTaskWithErrorHandling(RefreshRecipientsAsync(false, token),
            token, nameof(OnResume));

        // When OnPause cancelled the token during the load, handlers are not attached to a paused
        // fragment.
        if (token.IsCancellationRequested)
        {
            return;
        }

        RegisterEvents();
    }

    public override void OnPause()
    {
        base.OnPause();

        if (_bottomSheet != null)
        {
            _bottomSheet.Dismiss();
        }

        UnregisterEvents();
    }

    private void RegisterEvents()
    {
        _cancellationTokenSource ??= new CancellationTokenSource();

        _showSelectedItemsButton.Click += ShowSelectedItemsButton_Click;
        // The chips report through OnClick on this fragment; UnregisterEvents detaches them by
        // setting null.
        _chipAll.SetOnClickListener(this);
        _chipGuardians.SetOnClickListener(this);
        _chipStudents.SetOnClickListener(this);
        _chipClear.SetOnClickListener(this);
        _acceptButton.Click += AcceptButtonOnClick;

        if (_swipeRefreshLayout != null)
        {
            _swipeRefreshLayout.Refresh += SwipeRefreshLayoutOnRefresh;
            _swipeRefreshLayout.Enabled = true;
        }
    }

    private void UnregisterEvents()
    {
        // Cancelling here stops any running load from updating the view after the pause.
        _cancellationTokenSource?.Cancel();

        _showSelectedItemsButton.Click -= ShowSelectedItemsButton_Click;
        _chipAll.SetOnClickListener(null);
        _chipGuardians.SetOnClickListener(null);
        _chipStudents.SetOnClickListener(null);
        _chipClear.SetOnClickListener(null);
        _acceptButton.Click -= AcceptButtonOnClick;

        if (_swipeRefreshLayout != null)
        {
            _swipeRefreshLayout.Refresh -= SwipeRefreshLayoutOnRefresh;
        }
    }

    private async void SwipeRefreshLayoutOnRefresh(object? sender, EventArgs e)
    {
        // An inactive fragment or a cancelled token stops the spinner and drops the gesture.
        if (!IsFragmentActive() || _cancellationTokenSource?.IsCancellationRequested == true)
        {
            if (_swipeRefreshLayout != null)
            {
                _swipeRefreshLayout.Refreshing = false;
            }

            return;
        }

        // A load is already running, so this pull is dropped rather than queued.
        if (_isLoading)
        {
            if (_swipeRefreshLayout != null)
            {
                _swipeRefreshLayout.Refreshing = false;
            }

            return;
        }

        // The view model cache is cleared, then RefreshUi updates the counter and empty text
        // before the reload starts.
        await ViewModel.ClearCache();

        // Without a source the reload uses CancellationToken.None and cannot be cancelled.
        var token = _cancellationTokenSource?.Token ?? CancellationToken.None;
        RefreshUi();

        await RunTaskWithErrorHandling(RefreshRecipientsAsync(true, token), token, nameof(SwipeRefreshLayoutOnRefresh));
    }

    private async Task RefreshRecipientsAsync(bool isPullToRefresh, CancellationToken cancellationToken)
    {
        // A second call returns at once instead of waiting for the running one.
        if (_isLoading)
        {
            return;
        }

        if (!IsFragmentActive(cancellationToken))
        {
            return;
        }

        // Set before the first await so any call made during the fetch sees it.
        _isLoading = true;

        try
        {
            // The pull spinner shows only for pull-to-refresh, while the progress bar shows for
            // every load; swiping is disabled meanwhile.
            Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() =>
            {
                if (_swipeRefreshLayout != null)
                {
                    _swipeRefreshLayout.Enabled = false;
                    _swipeRefreshLayout.Refreshing = isPullToRefresh;
                }

                _progressBar.Visibility = ViewStates.Visible;
            });

            // A failed fetch yields the null default, which leads to the empty-list branch below.
            _mainNode = await FetchDataWithErrorHandling<MainNode>(
                () => ViewModel.LoadRecipientsAsync(), null,
                ctx: cancellationToken,
                caller: nameof(RefreshRecipientsAsync));

            // Checked again after the await, since the fragment may have been paused or the token
            // cancelled during the fetch.
            if (!IsFragmentActive(cancellationToken))
            {
                return;
            }

            if (_mainNode != null)
            {
                // The converted tree becomes both the full root and the current root, so a reload
                // always returns to the top level. Its name is replaced with the localized title
                // that NavigateTo shows in the toolbar.
                _root = RecipientTreeNode.ConvertToTreeNodes(_mainNode, null, true, 0, 3);
                _currentRoot = _root;
                _currentRoot.Name = LocalizationHelper.GetLocalizedText("message_recipients");
                _currentNodes = new List<RecipientTreeNode>(_currentRoot.Children);
            }
            else
            {
                // With no data the previous root stays, but the list is emptied so the empty
                // indicator appears.
                _currentNodes = [];
            }

            NavigateTo(_currentRoot);
            UpdateChipVisibilityBasedOnCurrentNodes();
        }
        finally
        {
            // Runs on every exit, including an early return or an exception, so the flag is reset
            // and the spinner and swipe are restored.
            _isLoading = false;

            Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(() =>
            {
                _progressBar.Visibility = ViewStates.Gone;
                if (_swipeRefreshLayout != null)
                {
                    _swipeRefreshLayout.Refreshing = false;
                    _swipeRefreshLayout.Enabled = true;
                }
            });
        }
    }

    private void AcceptButtonOnClick(object? sender, EventArgs e)
    {
        AcceptSelected();
    }

    /// <summary>
    /// Chips:
    /// - If selectable nodes exist: all + clear
    /// - If both students and guardians exist: students + guardians
    /// </summary>
    private void UpdateChipVisibilityBasedOnCurrentNodes()
    {
        // True when any chip other than Clear is visible. This is used to see whether the chip row
        // is shown.
        bool GetChipVisibility() => _chipAll.Visibility == ViewStates.Visible
                                    || _chipStudents.Visibility == ViewStates.Visible
                                    || _chipGuardians.Visibility == ViewStates.Visible;

        // all means some selectable node exists in any subtree, groups a selectable student,
        // people a selectable guardian of either kind. The loop stops once all three are found.
        // Example: only students selectable gives all and groups true and people false, so All and
        // Clear show and Students and Guardians hide.
        var all = false;
        var groups = false;
        var people = false;

        foreach (var node in _currentNodes)
        {
            if (!all)
            {
                all = RecipientTreeNode.DoesTreeNodeExist(node, node1 => node1.IsSelectable);
            }

            if (!groups)
            {
                groups = RecipientTreeNode.DoesTreeNodeExist(node,
                    node1 => node1.IsSelectable && node1.NodeType == RecipientNodeType.Student);
            }

            if (!people)
            {
                people = RecipientTreeNode.DoesTreeNodeExist(node, node1 => node1.IsSelectable &&
                    (node1.NodeType == RecipientNodeType.Guardian || node1.NodeType == RecipientNodeType.OldStyleGuardian));
            }

            if (all && groups && people)
            {
                break;
            }
        }

        _chipAll.Visibility = all ? ViewStates.Visible : ViewStates.Gone;
        _chipStudents.Visibility = (groups && people) ? ViewStates.Visible : ViewStates.Gone;
        _chipGuardians.Visibility = (groups && people) ? ViewStates.Visible : ViewStates.Gone;
        _chipClear.Visibility = all ? ViewStates.Visible : ViewStates.Gone;

        var newChipVisibility = GetChipVisibility();

        // Animates the bound changes made by the flexbox and constraint updates that follow.
        TransitionManager.BeginDelayedTransition(_constraintLayout, new ChangeBounds());

        // Spacing depends on whether the two role chips are shown as well.
        if (_chipStudents.Visibility == ViewStates.Visible &&
            _chipGuardians.Visibility == ViewStates.Visible)
        {
            _flexboxLayout.JustifyContent = JustifyContent.SpaceBetween;
            _flexboxLayout.FlexWrap = FlexWrap.Wrap;
            _flexboxLayout.AlignItems = AlignItems.FlexStart;
        }
        else
        {
            _flexboxLayout.JustifyContent = JustifyContent.SpaceEvenly;
            _flexboxLayout.FlexWrap = FlexWrap.Wrap;
            _flexboxLayout.AlignItems = AlignItems.Center;
        }

        // The list is placed below the chips whenever they are shown. Otherwise the list goes back
        // to the parent top.
        if (newChipVisibility)
        {
            _modifiedConstraintSet.ApplyTo(_constraintLayout);
        }
        else
        {
            _initialConstraintSet.ApplyTo(_constraintLayout);
        }

        // Insets are applied again because the layout above the button has changed.
        ViewCompat.RequestApplyInsets(_showSelectedItemsButton);
    }

    private void ShowSelectedItemsButton_Click(object? sender, EventArgs e)
    {
        ShowBottomSheet();
    }

    /// <summary>
    /// A new sheet is built on each call around the live dictionary, and it is kept so OnPause can
    /// dismiss it.
    /// </summary>
    private void ShowBottomSheet()
    {
        _bottomSheet = new SelectedItemsBottomSheetFragment(_selectedItems, OnItemRemoved, AcceptSelected);
        _bottomSheet.Show(ChildFragmentManager, _bottomSheet.Tag);
    }

    /// <summary>
    /// A null or empty item removes nothing, but the node flags, counter and rows are still
    /// refreshed.
    /// </summary>
    private void OnItemRemoved(string? item)
    {
        if (!string.IsNullOrEmpty(item))
        {
            _selectedItems.Remove(item);
        }

        UpdateNodeSelectionStates();
        RefreshUi();
        _adapter.NotifyDataSetChanged();
    }

    /// <summary>
    /// Taps made while loading are ignored, and so are taps on expanded or non-navigable nodes.
    /// </summary>
    private async void OnNodeClick(RecipientTreeNode? treeNode)
    {
        if (_isLoading)
        {
            return;
        }

        if (treeNode != null)
        {
            if (treeNode.IsExpanded)
            {
                return;
            }

            if (!treeNode.IsNavigable)
            {
                return;
            }

            try
            {
                // Student group nodes are converted two levels deep, all others one level.
                var maxLevel = RecipientTreeNode.IsTreeNodeStudentGroup(treeNode) ? 2 : 1;

                // A node that must be loaded is populated by the view model first. It is matched
                // in _mainNode by comparing RoleGuid with the node's RoleId, then converted with
                // the current root as parent.
                if (RecipientTreeNode.NodeMustBeLoaded(treeNode))
                {
                    _progressBar.Visibility = ViewStates.Visible;

                    await RunTaskWithErrorHandling(ViewModel.PopulateSchoolNodeAsync(_mainNode.Children.Find(x => x.RoleGuid == treeNode.RoleId)), 
                        CancellationToken.None, nameof(OnNodeClick));

                    treeNode.IsLoaded = true;
                    _currentRoot = RecipientTreeNode.ConvertToTreeNodes(
                        _mainNode.Children.Find(x => x.RoleGuid == treeNode.RoleId), _currentRoot, false, 0, maxLevel);

                    _progressBar.Visibility = ViewStates.Gone;
                }
                else
                {
                    // Otherwise the subtree is found by id in the raw data and converted directly.
                    var node = FindNodeInMainNode(_mainNode, treeNode.NodeId);

                    _currentRoot = RecipientTreeNode.ConvertToTreeNodes(node, _currentRoot, false, 0, maxLevel);
                }

                // Uses the new root's own Children list, not a copy.
                _currentNodes = _currentRoot.Children;

                if (_currentRoot?.Children != null)
                {
                    NavigateTo(_currentRoot);
                    UpdateChipVisibilityBasedOnCurrentNodes();
                }
            }
            catch (Exception)
            {

            }
        }
    }

    /// <summary>
    /// Shows _currentNodes rather than node's children, so callers set _currentNodes first. It also
    /// sets the toolbar title and syncs the selection flags.
    /// </summary>
    private void NavigateTo(RecipientTreeNode? node)
    {
        if (!IsFragmentActive())
        {
            return;
        }

        _currentRoot = node;

        if (_currentRoot == null)
        {
            return;
        }

        ToolbarText = _currentRoot?.Name ?? "Root";
        UpdateNodeSelectionStates();
        _adapter.UpdateNodes(_currentNodes);

        Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(RefreshUi);
    }

    private void UpdateNodeSelectionStates()
    {
        // Walks every node below the shown rows, recursively. Nodes without a RoleId keep their
        // previous flag.
        void UpdateNodeState(RecipientTreeNode? node)
        {
            if (node != null)
            {
                if (node.RoleId != null)
                {
                    node.IsSelected = _selectedItems.ContainsKey(node.RoleId);
                }

                foreach (var child in node.Children)
                {
                    UpdateNodeState(child);
                }
            }
        }

        foreach (var node in _currentNodes)
        {
            UpdateNodeState(node);
        }
    }

    /// <summary>
    /// Adds or removes each node matching func in all subtrees under the shown rows. Adding uses
    /// TryAdd, so an already selected id keeps its stored name.
    /// </summary>
    private void SetSelectionByFilter(bool isSelected, Func<RecipientTreeNode, bool> func)
    {
        void UpdateNodeState(RecipientTreeNode? node)
        {
            if (node != null)
            {
                if (func(node))
                {
                    if (isSelected)
                        _selectedItems.TryAdd(node.RoleId!, node.Name);
                    else
                        _selectedItems.Remove(node.RoleId!);
                }

                foreach (var child in node.Children)
                {
                    UpdateNodeState(child);
                }
            }
        }

        foreach (var node in _currentNodes)
        {
            UpdateNodeState(node);
        }
    }

    private void OnNodeCheckedChanged(RecipientTreeNode node, bool isChecked)
    {
        if (!IsFragmentActive())
        {
            return;
        }

        // RoleId is assumed non-null for checkable nodes.
        if (isChecked)
        {
            _selectedItems.TryAdd(node.RoleId!, node.Name);
        }
        else
        {
            _selectedItems.Remove(node.RoleId);
        }

        _adapter.SetSelection(node, isChecked);

        var position = _adapter.GetItemPosition(node);

        // A node not found in the adapter (position below zero) triggers a full refresh. Posting
        // runs the notification after the current callback returns.
        if (position >= 0)
            _recyclerView.Post(() => _adapter.NotifyItemChanged(position));
        else
            _recyclerView.Post(() => _adapter.NotifyDataSetChanged());

        Microsoft.Maui.ApplicationModel.MainThread.BeginInvokeOnMainThread(RefreshUi);
    }

    private void RefreshUi()
    {
        if (IsFragmentActive())
        {
            _recyclerView.Post(() =>
            {
                // The empty text shows exactly when the adapter has no rows.
                _emptyListIndicatorText.Visibility = _adapter.ItemCount == 0 ? ViewStates.Visible : ViewStates.Gone;
            });

            RefreshSelectedItemsButton();
        }
    }

    private void RefreshSelectedItemsButton()
    {
        var text = string.Empty;
        var enabled = false;

        // One entry uses the lowercased "selected" text, more use "items_selected", and none
        // disables the button. Example: three entries give "3 " followed by the items_selected
        // text.
        if (_selectedItems.Any())
        {
            enabled = true;

            if (_selectedItems.Count == 1)
            {
                text = $"{_selectedItems.Count} {LocalizationHelper.GetLocalizedText("selected").ToLower()}";
            }
            else
            {
                text = $"{_selectedItems.Count} {LocalizationHelper.GetLocalizedText("items_selected")}";
            }
        }
        else
        {
            enabled = false;
            text = RequireContext().GetString(Resource.String.no_selection);
        }

        _showSelectedItemsButton.Enabled = enabled;
        _showSelectedItemsButton.Text = text;
        // The state description matches the text, so the assertive live region announces each
        // change.
        ViewCompat.SetStateDescription(_showSelectedItemsButton, text);
    }

    private List<string> GetSelectedItems()
    {
        // Dictionary enumerates Keys and Values in the same order, so this list lines up with
        // GetSelectedNames position by position.
        return _selectedItems.Keys.ToList();
    }

    private List<string> GetSelectedNames()
    {
        return _selectedItems.Values.ToList();
    }

    public void OnCreateMenu(IMenu? menu, MenuInflater? inflater)
    {
        // Makes sure a source exists for the Cancel calls in OnMenuItemSelected.
        _cancellationTokenSource ??= new CancellationTokenSource();

        menu?.Clear();
        inflater?.Inflate(Resource.Menu.menu_done, menu);
    }

    public void OnPrepareMenu(IMenu? menu)
    {
    }

    void IMenuProvider.OnMenuClosed(IMenu? menu)
    {
    }

    public bool OnMenuItemSelected(IMenuItem item)
    {
        switch (item.ItemId)
        {
            // At the top (no parent and type None), Home cancels work and finishes with no result.
            // Otherwise it moves to the parent and shows a copy of the parent's children.
            case Android.Resource.Id.Home:
                if (_currentRoot != null)
                {
                    if (_currentRoot.Parent == null && _currentRoot.NodeType == RecipientNodeType.None)
                    {
                        _cancellationTokenSource.Cancel();
                        Activity?.Finish();
                        return true;
                    }

                    _currentRoot = _currentRoot.Parent;
                    _currentNodes = new List<RecipientTreeNode>(_currentRoot.Children);
                    NavigateTo(_currentRoot);
                    UpdateChipVisibilityBasedOnCurrentNodes();
                }

                return true;
            // Cancel finishes the activity without setting a result.
            case Resource.Id.cancel:
                _cancellationTokenSource.Cancel();
                Activity?.Finish();
                break;
            case Resource.Id.done:
                AcceptSelected();
                break;
        }

        // Every item id is reported as handled, including ids not listed above.
        return true;
    }

    /// <summary>
    /// Returns Result.Ok with the matching id and name lists, then finishes the activity.
    /// </summary>
    private void AcceptSelected()
    {
        var ids = GetSelectedItems();
        var names = GetSelectedNames();
        var intentResult = new Intent();
        intentResult.PutStringArrayListExtra(SelectedRecipientIdIntentName, ids);
        intentResult.PutStringArrayListExtra(SelectedRecipientNamesIntentName, names);
        RequireActivity().SetResult(Result.Ok, intentResult);
        RequireActivity().Finish();
    }

    /// <summary>
    /// Depth-first search that returns the first node with the id in pre-order, or null if none
    /// matches.
    /// </summary>
    private Node FindNodeInMainNode(Node node, string id)
    {
        if (node.Id == id)
        {
            return node;
        }

        foreach (var child in node.Children)
        {
            var foundNode = FindNodeInMainNode(child, id);

            if (foundNode != null)
            {
                return foundNode;
            }
        }

        return null;
    }

    /// <summary>
    /// A chip acts only on the subtrees under the current rows. The flags are then resynced and the
    /// list handed to the adapter again.
    /// </summary>
    public void OnClick(View v)
    {
        if (_currentNodes == null)
        {
            return;
        }

        if (v == null)
        {
            return;
        }

        switch (v.Id)
        {
            case Resource.Id.chipAll:
                SetSelectionByFilter(true, x => x.IsSelectable);
                break;
            case Resource.Id.chipStudents:
                SetSelectionByFilter(true, x => x.IsSelectable && x.NodeType == RecipientNodeType.Student);
                break;
            case Resource.Id.chipGuardians:
                SetSelectionByFilter(true, x =>
                    x.IsSelectable && (x.NodeType == RecipientNodeType.Guardian ||
                                       x.NodeType == RecipientNodeType.OldStyleGuardian));

                break;
            case Resource.Id.chipClear:
                SetSelectionByFilter(false, x => x.IsSelectable);
                break;
        }

        UpdateNodeSelectionStates();
        _adapter.UpdateNodes(_currentNodes);
        RefreshUi();
    }
}
