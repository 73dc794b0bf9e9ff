// Stand-in for Android.Animation of Mono.Android: nothing is drawn, so an animation ends as soon
// as it starts: the last value is applied, then the update and end callbacks run.
using Android.Runtime;
using Java.Interop;

namespace Android.Animation
{
    public interface ITypeEvaluator : IJavaObject, IJavaPeerable
    {
    }

    public class ArgbEvaluator : Java.Lang.Object, ITypeEvaluator
    {
    }

    public abstract class Animator : Java.Lang.Object
    {
        public event EventHandler AnimationEnd;

        /// <summary>
        /// The duration is ignored and nothing is stored, unlike Android, which keeps it as the
        /// animation's length; here the animation still ends inside Start.
        /// </summary>
        public virtual Animator SetDuration(long duration) => this;

        public virtual void Start() => AnimationEnd?.Invoke(this, EventArgs.Empty);

        public virtual void Cancel() { }

        public interface IAnimatorListener : IJavaObject, IJavaPeerable
        {
            void OnAnimationEnd(Animator animation);
        }
    }

    public abstract class AnimatorListenerAdapter : Java.Lang.Object, Animator.IAnimatorListener
    {
        public virtual void OnAnimationEnd(Animator animation) { }
    }

    public class ValueAnimator : Animator
    {
        public event EventHandler<AnimatorUpdateEventArgs> Update;

        public Java.Lang.Object AnimatedValue { get; protected set; }

        public static ValueAnimator OfArgb(params int[] values) => new ValueAnimator { AnimatedValue = values[^1] };
        public static ValueAnimator OfObject(ITypeEvaluator evaluator, params Java.Lang.Object[] values) => new ValueAnimator { AnimatedValue = values[^1] };

        public override void Start()
        {
            Update?.Invoke(this, new AnimatorUpdateEventArgs(this));
            base.Start();
        }

        public class AnimatorUpdateEventArgs : EventArgs
        {
            public AnimatorUpdateEventArgs(ValueAnimator animation) => Animation = animation;

            public ValueAnimator Animation { get; }
        }
    }

    public class ObjectAnimator : ValueAnimator
    {
        private Android.Views.View target;
        private float value;

        /// <summary>
        /// Only "alpha" on a View is animated; any other property name leaves the target unchanged,
        /// whereas Android sets any named property through its setter.
        /// </summary>
        public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values) =>
            new ObjectAnimator { target = propertyName == "alpha" ? target as Android.Views.View : null, value = values[^1] };

        public override void Start()
        {
            if (target != null)
                target.Alpha = value;
            base.Start();
        }
    }

    public class AnimatorSet : Animator
    {
        private Animator[] items = Array.Empty<Animator>();

        public void PlayTogether(params Animator[] items) => this.items = items;
        public void PlayTogether(ICollection<Animator> items) => this.items = items.ToArray();

        public override void Start()
        {
            foreach (var item in items)
                item.Start();
            base.Start();
        }
    }
}
