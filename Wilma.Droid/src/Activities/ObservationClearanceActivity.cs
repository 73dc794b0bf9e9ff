/*
 * Loads the lesson notes from cache and server, keeps only those whose ids were passed in, then
 * fetches the excuse list and the server's chosen excuse. SelectExcuse is the one place that sets
 * the chosen excuse and turns the explanation field and the save button on or off, so every load
 * and every pick goes through it. Saving sends the text, the excuse and the kept notes, then
 * finishes with Ok.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Google.Android.Material.TextField;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Droid.Adapters;
using Wilma.Droid.Adapters.Observation;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Observation;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Activities;

/// <summary>
/// Sends one excuse, with an explanation where the excuse allows one, for the lesson notes whose
/// ids come in the ItemIdIntentExtraName extra. Leaving without sending returns Canceled with the
/// same ids, so the list can select them again.
/// </summary>
[Activity(Label = "@string/school_clearance_title")]
public class ObservationClearanceActivity : WilmaActivity<ILessonNoteDetailsViewModel>
{
    public const string ItemIdIntentExtraName = "itemids";

    private int[] mItemIds;
    private List<LessonNote> mNotes = new();
    private LessonNoteRecyclerAdapter mNoteAdapter;
    private AbsenceExcuseSpinnerAdapter mExcuseAdapter;
    private ExcuseModel? mSelectedExcuse;
    private AutoCompleteTextView mExcuseReason;
    private TextInputEditText mExcuseText;
    private Button mSaveButton;
    private ProgressBar mProgressBar;

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.activity_observation_clearance);
        InitToolbar(Resource.Id.toolbar, true, true);
        ToolbarTextResource = "school_clearance_title";

        // A missing extra gives an empty array. No note then matches, so the save button never
        // turns on.
        mItemIds = Intent.Extras?.GetIntArray(ItemIdIntentExtraName) ?? [];
        var canceled = new Intent();
        canceled.PutExtra(ItemIdIntentExtraName, mItemIds);
        // This is set before anything loads, so any exit, back or up included, reports Canceled
        // with the ids. A successful save later replaces it with Ok.
        SetResult(Result.Canceled, canceled);

        var noteList = FindViewById<RecyclerView>(Resource.Id.clearance_notes);
        mNoteAdapter = new LessonNoteRecyclerAdapter(this, new List<LessonNote>());
        noteList.SetLayoutManager(new LinearLayoutManager(this));
        noteList.SetAdapter(mNoteAdapter);
        mExcuseReason = FindViewById<AutoCompleteTextView>(Resource.Id.excuse_reason);
        mExcuseText = FindViewById<TextInputEditText>(Resource.Id.excuse_text);
        mSaveButton = FindViewById<Button>(Resource.Id.button_save);
        mProgressBar = FindViewById<ProgressBar>(Resource.Id.page_loader);

        // The list gets its adapter only in OnStart, so a pick can only arrive once mExcuseAdapter
        // is set.
        mExcuseReason.ItemClick += (sender, e) => SelectExcuse(mExcuseAdapter.GetItem(e.Position));
        mSaveButton.Click += SaveClick;
        // Clears the field and turns off the explanation and save until an excuse is loaded.
        SelectExcuse(null);
        LogScreen(nameof(ObservationClearanceActivity));
    }

    /// <summary>
    /// Loads once, so coming back to the screen keeps what the user has chosen and written.
    /// </summary>
    protected override async void OnStart()
    {
        base.OnStart();
        // mExcuseAdapter is the loaded flag. It is set only after both fetches, so a failure
        // before that leaves it null and the next start tries again.
        if (mExcuseAdapter != null) return;
        mProgressBar.Visibility = ViewStates.Visible;
        try
        {
            var cachedNotes = await ViewModel.GetLessonNotesFromCache();
            var notes = await FetchDataWithErrorHandling(() => ViewModel.GetLessonNotesFromServer(), cachedNotes);
            // Keeps only the notes whose ItemID was passed in. For example, ids [3, 7] against
            // server notes 3 and 5 keep note 3 alone. A null at any level gives an empty list.
            mNotes = notes?.Observations?.Where(n => mItemIds.Contains(n.ItemID)).ToList() ?? new();
            mNoteAdapter.SetNotes(mNotes);

            // The excuse list starts with a "---" placeholder (id 0), selected unless the server
            // marks another.
            var info = await FetchDataWithErrorHandling(() => ViewModel.GetLessonNoteClearanceInfoAsync());
            mExcuseAdapter = new AbsenceExcuseSpinnerAdapter(this, info?.Excuses ?? new List<ExcuseModel>());
            mExcuseReason.Adapter = mExcuseAdapter;
            // Runs after mNotes is set, because the save button's state depends on there being
            // notes.
            SelectExcuse(info?.SelectedObservationExcuse);
        }
        catch (Exception ex)
        {
            Crashes.TrackError(ex);
            Toast.MakeText(this, Resource.String.something_went_wrong, ToastLength.Short)?.Show();
        }
        finally
        {
            mProgressBar.Visibility = ViewStates.Gone;
        }
    }

    private void SelectExcuse(ExcuseModel? excuse)
    {
        mSelectedExcuse = excuse;
        mExcuseReason.SetText(excuse?.Caption, false);
        mExcuseText.Enabled = excuse?.ExplanationAllowed == true;
        // Saving needs a real excuse and at least one note. The placeholder has id 0, so while it
        // is selected saving stays off.
        mSaveButton.Enabled = excuse != null && excuse.ItemID != 0 && mNotes.Any();
    }

    private async void SaveClick(object? sender, EventArgs e)
    {
        // The same rule as the button state, checked again at the moment of the click.
        if (mSelectedExcuse == null || mSelectedExcuse.ItemID == 0 || !mNotes.Any()) return;
        mSaveButton.Enabled = false;
        mProgressBar.Visibility = ViewStates.Visible;
        try
        {
            // When the excuse allows no explanation, any text left in the disabled field is not
            // sent.
            var text = mSelectedExcuse.ExplanationAllowed ? mExcuseText.Text : string.Empty;
            var result = await FetchDataWithErrorHandling(() => ViewModel.SaveLessonNoteClearanceInfo(text, mSelectedExcuse, mNotes.ToArray()));
            // A null result skips the success path, and the button is turned on again below so the
            // user can retry.
            if (result != null)
            {
                Toast.MakeText(this, Resource.String.school_clearance_sent, ToastLength.Short)?.Show();
                // Ok without the ids replaces the Canceled result set in OnCreate.
                SetResult(Result.Ok);
                Finish();
                return;
            }
        }
        catch (Exception ex)
        {
            Crashes.TrackError(ex);
            Toast.MakeText(this, Resource.String.error_while_saving, ToastLength.Short)?.Show();
        }
        finally
        {
            mProgressBar.Visibility = ViewStates.Gone;
        }
        mSaveButton.Enabled = true;
    }
}
