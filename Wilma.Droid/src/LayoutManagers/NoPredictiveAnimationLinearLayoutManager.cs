/*
 * A vertical RecyclerView layout manager that turns off predictive item animations, so item
 * changes are laid out without a pre-layout pass.
 */
using Android.Content;
using AndroidX.RecyclerView.Widget;

namespace Wilma.Droid.LayoutManagers
{
    public class NoPredictiveAnimationLinearLayoutManager : LinearLayoutManager
    {
        public NoPredictiveAnimationLinearLayoutManager(Context context) : base(context)
        {
        }

        public override bool SupportsPredictiveItemAnimations()
        {
            return false;
        }
    }
}
