/*
 * A fragment that shows a message thread's sender, its recipient list and, when the view model
 * allows it, an autocomplete box for adding recipients. OnCreateView finds the views and attaches
 * the adapters. OnResume registers the connectivity, text and item-click handlers and fills the
 * page from the view model, and OnPause removes those handlers. Typing runs a debounced search
 * whose results feed the autocomplete list, and picking one adds that participant through the view
 * model and refreshes the list. A global layout listener caps the list's height, and a nested item
 * animator highlights rows as they are added.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.RecyclerView.Widget;
using Microsoft.Maui.ApplicationModel;
using Wilma.Droid.Extensions;
using Wilma.Core.Helpers;
using Wilma.Core.ViewModels.Contracts.Messaging.V2;
using Wilma.Droid.Adapters.Message.V2;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models.Messaging.V2;
using Exception = System.Exception;
using String = System.String;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Fragments.Message.V2;

public class MessageThreadDetailsFragment : WilmaFragment<IMessageThreadViewModelV2>, ITextWatcher, ViewTreeObserver.IOnGlobalLayoutListener
{
    private RecyclerView _recyclerView;
    private RecipientAdapter _recipientAdapter;
    private AutoCompleteTextView _autoCompleteTextView;
    private ProgressBar _progressBar;
    private TextView _sender;
    private CustomAutoCompleteAdapter _autoCompleteAdapter;
    /// <summary>
    /// Replaced by RegisterEvents on every resume and cancelled in UnregisterEvents on pause.
    /// </summary>
    private CancellationTokenSource _pageCancellationTokenSource;
    private TextView _hiddenInfo;
    private TextView _recipientsLabel;

    /// <summary>
    /// Holds the last trimmed query. It starts empty, so whitespace-only input typed before any
    /// other search is ignored.
    /// </summary>
    private string _searchQuery = "";
    /// <summary>
    /// Each new query replaces this source, which cancels the pending delay or running search of
    /// the previous one.
    /// </summary>
    private CancellationTokenSource _searchDebouncerCancellationTokenSource = new CancellationTokenSource();

    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
        base.OnCreateView(inflater, container, savedInstanceState);

        // attachToRoot is false because the fragment machinery adds the returned view to the
        // container itself.
        var view = inflater.Inflate(Resource.Layout.fragment_message_detail, container, false);

        _sender = view.FindViewById<TextView>(Resource.Id.txtSender);
        _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recipientList);
        _recyclerView.SetLayoutManager(new LinearLayoutManager(RequireContext()));
        _recyclerView.SetItemAnimator(new CustomItemAnimator()); // Set the custom item animator
        // Removed again in OnDestroyView. OnGlobalLayout uses it to cap the list height once the
        // list has been measured.
        _recyclerView.ViewTreeObserver!.AddOnGlobalLayoutListener(this);

        _autoCompleteTextView = view.FindViewById<AutoCompleteTextView>(Resource.Id.atxAvailableRecipients);
        _progressBar = view.FindViewById<ProgressBar>(Resource.Id.progress);
        _hiddenInfo = view.FindViewById<TextView>(Resource.Id.txtHiddenRecipientInfo);
        _recipientsLabel = view.FindViewById<TextView>(Resource.Id.txtRecipientsLabel);

        // Runs only after every FindViewById above, because both setup methods use the fields
        // those calls assign.
        SetupAutoCompleteTextView();
        SetRecyclerView();

        return view;
    }

    /// <summary>
    /// When the fragment keeps its adapter while its view is rebuilt, the adapter is emptied and
    /// reused instead of recreated.
    /// </summary>
    private void SetupAutoCompleteTextView()
    {
        if (_autoCompleteAdapter is null)
        {
            _autoCompleteAdapter = new CustomAutoCompleteAdapter(RequireContext(), Android.Resource.Layout.SimpleDropDownItem1Line, new List<RecipientModel>());
        }
        else
        {
            _autoCompleteAdapter.UpdateItems(new List<RecipientModel>());
        }

        _autoCompleteTextView.Adapter = _autoCompleteAdapter;
    }

    /// <summary>
    /// Needs ViewModel to be available before the view is created, because the new adapter takes
    /// ViewModel.MessageCreatedAt.
    /// </summary>
    public void SetRecyclerView()
    {
        if (_recipientAdapter is null)
        {
            _recipientAdapter = new RecipientAdapter(new List<RecipientAdapter.RecipientAdapterModel>(), false, ViewModel.MessageCreatedAt);
        }
        else
        {
            _recipientAdapter.Clear();
        }

        _recyclerView.SetAdapter(_recipientAdapter);
    }

    private async Task PerformSearch(string e)
    {
        // Returns before _searchQuery is updated when offline, so the same text is searched on its
        // next change once the device is back online.
        if (!ConnectivityHelper.Instance.IsConnected)
        {
            return;
        }

        var searchQuery = e.Trim();

        // Compares trimmed text. For example, "anna " after "anna" starts no new search.
        if (searchQuery == _searchQuery)
        {
            return;
        }

        _searchQuery = searchQuery;

        if (_searchDebouncerCancellationTokenSource != null)
        {
            await _searchDebouncerCancellationTokenSource.CancelAsync();
            _searchDebouncerCancellationTokenSource.Dispose();
        }

        _searchDebouncerCancellationTokenSource = new CancellationTokenSource();
        var debounceToken = _searchDebouncerCancellationTokenSource.Token;

        try
        {
            // The continuation gets the same token, so a keystroke within 500 ms cancels this
            // delay and its continuation never runs.
            _ = Task.Delay(500, debounceToken)
                .ContinueWith(async task =>
                {
                    await MainThread.InvokeOnMainThreadAsync(async () =>
                    {
                        try
                        {
                            _progressBar.Visibility = ViewStates.Visible;

                            // Searches with the untrimmed text e. The debounce token also cancels
                            // a search that is already in flight.
                            var data = await FetchDataWithErrorHandling(
                                () => ViewModel.SearchForRecipient(e, debounceToken),
                                new List<RecipientModel>(),
                                debounceToken,
                                nameof(PerformSearch)
                            );

                            // An empty or null result leaves the previous suggestions in place.
                            // Only recipients that allow sending messages are shown.
                            if (data != null && data.Any())
                            {
                                _autoCompleteAdapter.UpdateItems(data.Where(x => x.AllowSendingMessage).ToList());
                            }
                        }
                        catch (TaskCanceledException)
                        {
                            // Ignore
                        }
                        catch (Exception ex)
                        {
                            // Errors that come after a newer query has cancelled this one are
                            // dropped without a toast.
                            if (!debounceToken.IsCancellationRequested)
                            {
                                ex.TrackError();
                                Toast.MakeText(RequireContext(), Resource.String.generic_error, ToastLength.Short)?.Show();
                            }
                        }
                        finally
                        {
                            _progressBar.Visibility = ViewStates.Gone;
                        }
                    });
                }, debounceToken);
        }
        catch (TaskCanceledException)
        {
            // Ignore
        }
        finally
        {
            // The continuation is not awaited, so this block runs right after the delay is
            // scheduled. The inner finally hides the bar once a search ends.
            if (_progressBar.Visibility == ViewStates.Visible)
            {
                _progressBar.Visibility = ViewStates.Gone;
            }
        }
    }

    /// <summary>
    /// Queues all rendering on the main thread. OnResume relies on this when it queues its
    /// progress-bar calls before and after this one.
    /// </summary>
    private void CreatePage(CancellationToken ctx = default)
    {
        MainThread.BeginInvokeOnMainThread(() =>
        {
            UpdateRecipientListAdapter();

            // The add box is shown only when adding is allowed and the device is online.
            // InstanceOnConnectivityChanged keeps this in step later.
            if (ViewModel.CanUserAddNewRecipients)
            {
                _autoCompleteTextView.Visibility = ConnectivityHelper.Instance.IsConnected
                    ? ViewStates.Visible
                    : ViewStates.Gone;
            }
            else
            {
                _autoCompleteTextView.Visibility = ViewStates.Gone;
                // Empties the suggestions so no stale entries stay in the hidden box.
                _autoCompleteAdapter.Clear();
                _autoCompleteAdapter.AddAll(Array.Empty<Java.Lang.Object>());
            }

            _sender.Text = ViewModel.Sender;

            if (ViewModel.HiddenRecipientCount > 0)
            {
                _hiddenInfo.Visibility = ViewStates.Visible;
                // For example, a count of 3 gives "+ 3 " followed by the localized text.
                _hiddenInfo.Text = $"+ {ViewModel.HiddenRecipientCount} {LocalizationHelper.GetLocalizedText("other_hidden_recipients")}";
            }
            else
            {
                _hiddenInfo.Text = String.Empty;
                _hiddenInfo.Visibility = ViewStates.Gone;
            }

            _autoCompleteAdapter.NotifyDataSetChanged();
            _recipientAdapter.NotifyDataSetChanged();
        });
    }

    private void UpdateRecipientListAdapter()
    {
        // Rebuilds the adapter's rows from ViewModel.Recipients, one per recipient, with the role
        // type localized.
        _recipientAdapter.UpdateData(ViewModel.Recipients.ConvertAll(x => new RecipientAdapter.RecipientAdapterModel(x.Id, x.Label, x.ExtraInfo, LocalizationHelper.GetLocalizedRoleType(x.RoleType), x.NameAbbreviation, x.AddedAt)));

        // Posted to the label's queue, so the text changes after pending UI work. With 4
        // recipients it reads the localized label plus " (4)".
        _recipientsLabel.Post(() =>
        {
            _recipientsLabel.Text = $"{LocalizationHelper.GetLocalizedText("recipients_label")} ({ViewModel.Recipients.Count})";
        });
    }

    public override void OnResume()
    {
        base.OnResume();

        // Skips setup when the fragment is not attached to an activity.
        if (Activity == null)
        {
            return;
        }

        // RegisterEvents below replaces this source again, so the token passed to CreatePage comes
        // from that fresh source.
        _pageCancellationTokenSource?.Cancel();

        if (_pageCancellationTokenSource == null)
        {
            _pageCancellationTokenSource = new CancellationTokenSource();
        }

        try
        {
            // The main-thread queue runs this, then CreatePage's posted body, then the finally
            // block's hide, in that order.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                _progressBar.Visibility = ViewStates.Visible;
            });

            RegisterEvents();

            CreatePage(_pageCancellationTokenSource.Token);
        }
        catch (Exception ex)
        {
            ex.TrackError();

            MainThread.BeginInvokeOnMainThread(() =>
            {
                Toast.MakeText(RequireContext(), Resource.String.generic_error, ToastLength.Short)?.Show();
            });
        }
        finally
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                _progressBar.Visibility = ViewStates.Gone;
            });
        }
    }

    /// <summary>
    /// async void because it is an event handler. Exceptions are caught inside so they do not
    /// escape to the event source.
    /// </summary>
    private async void AutoCompleteTextViewOnItemClick(object sender, AdapterView.ItemClickEventArgs e)
    {
        if (Activity == null)
        {
            return;
        }

        // Looks up the picked suggestion by its position in the dropdown. A null result means
        // nothing is added.
        var model = _autoCompleteAdapter.GetModel(e.Position);

        if (model == null)
        {
            return;
        }

        try
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // Clearing the text fires OnTextChanged, which calls PerformSearch with an empty
                // query.
                _autoCompleteTextView.Text = String.Empty;
                _progressBar.Visibility = ViewStates.Visible;

                (sender as AutoCompleteTextView)?.DismissDropDown();
                // ItemCount is one past the last index, which scrolls to the end of the list.
                _recyclerView.SmoothScrollToPosition(
                    _recipientAdapter.ItemCount
                );
            });

            // The recipient list is rebuilt only after this returns, from ViewModel.Recipients.
            await ViewModel.AddParticipant(model);

            MainThread.BeginInvokeOnMainThread(() =>
            {
                UpdateRecipientListAdapter();

                _autoCompleteAdapter.NotifyDataSetChanged();

                _recyclerView.SmoothScrollToPosition(
                    _recipientAdapter.ItemCount
                );
            });
        }
        catch (Exception ex)
        {
            ex.TrackError();

            MainThread.BeginInvokeOnMainThread(() =>
            {
                Toast.MakeText(RequireContext(), Resource.String.generic_error, ToastLength.Short)?.Show();
            });
        }
        finally
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // Runs on success and on failure, after the queued update above.
                if (_progressBar.Visibility == ViewStates.Visible)
                {
                    _progressBar.Visibility = ViewStates.Gone;
                }
            });
        }
    }

    public override void OnPause()
    {
        base.OnPause();

        // Paired with RegisterEvents in OnResume, so the handlers are attached exactly once while
        // the fragment is resumed.
        UnregisterEvents();
    }

    public override void OnDestroyView()
    {
        base.OnDestroyView();
        // Android throws when a listener is removed from an observer that is no longer alive, so
        // the removal is guarded.
        if (_recyclerView?.ViewTreeObserver?.IsAlive == true)
        {
            _recyclerView.ViewTreeObserver.RemoveOnGlobalLayoutListener(this);
        }
    }

    private void InstanceOnConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
    {
        // Changes visibility only when adding is allowed. Otherwise the box stays hidden whatever
        // the connectivity.
        if (ViewModel.CanUserAddNewRecipients)
        {
            _autoCompleteTextView.Visibility = ConnectivityHelper.Instance.IsConnected
                ? ViewStates.Visible
                : ViewStates.Gone;
        }
    }

    /// <summary>
    /// Required by ITextWatcher. Searching happens in OnTextChanged.
    /// </summary>
    public void AfterTextChanged(IEditable s)
    {
    }

    public void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after)
    {
    }

    /// <summary>
    /// Runs on every change, including changes made in code. PerformSearch's trim comparison and
    /// debounce filter out repeats.
    /// </summary>
    public async void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
    {
        await PerformSearch(s.ToString());
    }

    /// <summary>
    /// Each call adds the handlers again, so it must stay paired with UnregisterEvents to avoid
    /// duplicate callbacks.
    /// </summary>
    private void RegisterEvents()
    {
        ConnectivityHelper.Instance.ConnectivityChanged += InstanceOnConnectivityChanged;
        _pageCancellationTokenSource = new CancellationTokenSource();
        _autoCompleteTextView.AddTextChangedListener(this);
        _autoCompleteTextView.ItemClick += AutoCompleteTextViewOnItemClick;
    }

    private void UnregisterEvents()
    {
        ConnectivityHelper.Instance.ConnectivityChanged -= InstanceOnConnectivityChanged;
        _autoCompleteTextView.RemoveTextChangedListener(this);
        _autoCompleteTextView.ItemClick -= AutoCompleteTextViewOnItemClick;
        _pageCancellationTokenSource?.Cancel();
    }

    public void OnGlobalLayout()
    {
        // Waits until the list has a real height, because early layout passes report zero.
        if (Activity == null || _recyclerView == null || _recyclerView.Height <= 0)
        {
            return;
        }

        var decorView = (Activity as Android.App.Activity)?.Window?.DecorView;
        if (decorView == null)
        {
            return;
        }

        var screenHeight = decorView.Height;
        // Resolves the theme's action bar height. The typed array must be recycled after being
        // read.
        var typedArray = decorView.Context!.Theme!.ObtainStyledAttributes(new[] { Resource.Attribute.actionBarSize });
        var actionBarHeight = typedArray.GetDimensionPixelSize(0, 0);
        typedArray.Recycle();
        // Caps the list at 60% of the space below the action bar. For example, (2000 - 160) * 0.6
        // gives 1104 px.
        var maxHeight = (int)((screenHeight - actionBarHeight) * 0.6);

        // The list is only ever shrunk here. A list that later gets shorter keeps the height it
        // was given.
        if (_recyclerView.Height > maxHeight)
        {
            var layoutParams = _recyclerView.LayoutParameters;
            layoutParams.Height = maxHeight;
            _recyclerView.LayoutParameters = layoutParams;
            _recyclerView.RequestLayout();
        }
    }

    /// <summary>
    /// Replaces the add animation. A row starts transparent at 70% scale on a yellow background
    /// that fades over 400 ms to its own or the default colour, grows for 500 ms with a slight
    /// vertical overshoot, then settles at full size over 100 ms.
    /// </summary>
    internal class CustomItemAnimator : DefaultItemAnimator
    {
        public override bool AnimateAdd(RecyclerView.ViewHolder holder)
        {
            holder.ItemView.Alpha = 0f;
            holder.ItemView.ScaleX = 0.7f;
            holder.ItemView.ScaleY = 0.7f;

            var startColor = new Color(ContextCompat.GetColor(holder.ItemView.Context, Resource.Color.wilma_primaryYellow));
            // Uses the row's own colour only when its background is a ColorDrawable, and the
            // default background colour otherwise.
            var endColor = new Color(holder.ItemView.Background is ColorDrawable originalColorDrawable
                ? (int)originalColorDrawable.Color
                : ContextCompat.GetColor(holder.ItemView.Context, Resource.Color.wilma_default_background_color));

            var colorAnimation = Android.Animation.ValueAnimator.OfObject(new Android.Animation.ArgbEvaluator(), startColor.ToArgb(), endColor.ToArgb());
            colorAnimation!.SetDuration(400);
            colorAnimation.Update += (sender, e) =>
            {
                holder.ItemView.SetBackgroundColor(new Color((int)e.Animation.AnimatedValue));
            };
            colorAnimation.Start();


            // Main animation: scale up and fade in
            holder.ItemView.Animate()
                .Alpha(1f)
                .ScaleX(1f)
                .ScaleY(1.1f)
                .SetDuration(500)
                .SetListener(new CustomAnimatorListenerAdapter
                {
                    OnAnimationEndImpl = animator =>
                    {
                        // Additional settle animation after the first one completes
                        holder.ItemView.Animate()
                            .ScaleX(1f)
                            .ScaleY(1f)
                            .SetDuration(100)
                            .SetListener(new CustomAnimatorListenerAdapter
                            {
                                OnAnimationEndImpl = innerAnimation =>
                                {
                                    // Forces the final values so a row whose animation was cut
                                    // short still ends fully visible and unscaled.
                                    holder.ItemView.Alpha = 1f;
                                    holder.ItemView.ScaleX = 1f;
                                    holder.ItemView.ScaleY = 1f;
                                    // Each add must report its end, or RecyclerView keeps treating
                                    // the animation as running.
                                    DispatchAddFinished(holder); // Ensure DispatchAddFinished is called
                                    DispatchFinishedWhenDone(); // Ensure DispatchFinishedWhenDone is called
                                }
                            })
                            .Start();
                    }
                })
                .Start();

            return true;
        }

        /// <summary>
        /// Sends the overall finished callback only once no animation is left running.
        /// </summary>
        private void DispatchFinishedWhenDone()
        {
            if (!IsRunning)
            {
                DispatchAnimationsFinished();
            }
        }

        public override void EndAnimation(RecyclerView.ViewHolder holder)
        {
            // Stops the view's own animation before the base class ends the tracked item
            // animations.
            holder.ItemView.ClearAnimation();
            base.EndAnimation(holder);
        }

        /// <summary>
        /// Puts a row back to full opacity and full scale.
        /// </summary>
        private void ResetAnimation(RecyclerView.ViewHolder holder)
        {
            // Reset alpha and scales to their original values
            holder.ItemView.ClearAnimation();
            holder.ItemView.Alpha = 1f;
            holder.ItemView.ScaleX = 1f;
            holder.ItemView.ScaleY = 1f;
        }
    }
}
