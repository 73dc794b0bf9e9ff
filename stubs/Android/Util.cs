// Stand-in for Android.Util of Mono.Android.
using Android.Runtime;
using Java.Interop;

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject, IJavaPeerable
    {
    }
}
