// Stand-in for AndroidX Fragment (AndroidX.Fragment.App): lifecycle methods a host can call.
using Android.App;
using Android.OS;

namespace AndroidX.Fragment.App
{
    public class FragmentActivity : Activity
    {
    }

    public class Fragment : Java.Lang.Object
    {
        public Bundle Arguments { get; set; }
        public FragmentActivity Activity { get; set; }

        public virtual void OnSaveInstanceState(Bundle outState) { }
    }

    public class DialogFragment : Fragment
    {
        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);
    }
}
