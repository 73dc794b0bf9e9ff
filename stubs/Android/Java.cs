// Stand-in for the Java class library as bound by Mono.Android (Java.Lang, Java.IO, Java.Util).
// Java.Lang.Object is the base of every bound type; with no JVM its handle stays zero.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IJavaPeerable
    {
        public Object() { }
        public Object(IntPtr handle, JniHandleOwnership transfer) => Handle = handle;

        public IntPtr Handle { get; private set; }
        public virtual JniPeerMembers JniPeerMembers => null;
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer) => Handle = value;

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;
        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;

        public void Dispose() { }
    }

    public class Class : Object
    {
    }

    public interface ICharSequence : IJavaObject, IJavaPeerable
    {
    }

    public interface IIterable : IJavaObject, IJavaPeerable
    {
    }

    public interface IRunnable : IJavaObject, IJavaPeerable
    {
    }

    public interface IAppendable : IJavaObject, IJavaPeerable
    {
    }
}

namespace Java.IO
{
    public class Reader : Java.Lang.Object
    {
    }
}

namespace Java.Util
{
    public interface IMap : IJavaObject, IJavaPeerable
    {
    }
}

namespace Java.Util.Regex
{
    public class Pattern : Java.Lang.Object
    {
    }
}
