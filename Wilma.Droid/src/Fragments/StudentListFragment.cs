/*
 * Shows a list in a ListView and raises the click of any row through its own ItemClick event, with
 * the fragment as sender. The adapter can be set before or after the view exists: the setter
 * always stores it but applies it only once the list exists, and OnCreateView applies whatever was
 * stored.
 */
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Wilma.Droid.Fragments;

public class StudentListFragment : WilmaFragment
{
    private ListView mListView;
    private IListAdapter mAdapter;

    /// <summary>
    /// Set by the host activity once the students have loaded, or to the lessons when adding notes.
    /// </summary>
    public IListAdapter Adapter
    {
        get => mAdapter;
        set
        {
            mAdapter = value;
            // Before OnCreateView runs the list is null, so the value is only kept until the view
            // is inflated.
            if (mListView != null) mListView.Adapter = value;
        }
    }

    public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;

    public override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        LogScreen(nameof(StudentListFragment));
    }

    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
        var view = inflater.Inflate(Resource.Layout.fragment_school_list, container, false);

        mListView = view.FindViewById<ListView>(Resource.Id.listView);
        mListView.Adapter = mAdapter;
        mListView.ItemClick += (sender, e) => ItemClick?.Invoke(this, e);

        return view;
    }
}
