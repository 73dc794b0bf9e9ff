// Stand-in for Android.Content and Android.Content.Res of Mono.Android. A context records the
// intents it is asked to start.
using Android.Content.Res;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public virtual Resources Resources { get; set; } = new Resources();
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
    }
}
