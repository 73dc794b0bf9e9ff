// Stand-in for the Java class library as bound by Mono.Android (Java.Lang, Java.IO, Java.Util).
// Java.Lang.Object is the base of every bound type; with no JVM its handle stays zero. A .NET
// value converted to a Java object is kept in it and handed back by the reverse conversion.
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    /// <summary>
    /// Lets bound-type code run without a JVM: Object stores boxed .NET values for the conversion
    /// operators and FromArray/ToArray, while handle lookups and class data are reduced to fixed or
    /// .NET-side values.
    /// </summary>
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IJavaPeerable
    {
        private object value;

        public Object() { }
        public Object(IntPtr handle, JniHandleOwnership transfer) => Handle = handle;

        public IntPtr Handle { get; private set; }
        public virtual JniPeerMembers JniPeerMembers => null;
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual Type ThresholdType => GetType();

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer) => Handle = value;

        /// <summary>
        /// Always null here, whereas Mono.Android returns the managed wrapper for a non-zero
        /// handle.
        /// </summary>
        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;
        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => null;

        public static Object FromArray<T>(T[] value) => new Object { value = value };
        public T[] ToArray<T>() => value as T[];

        public static implicit operator Object(int value) => new Object { value = value };
        public static implicit operator Object(bool value) => new Object { value = value };
        public static implicit operator Object(string value) => value == null ? null : new Object { value = value };
        public static explicit operator int(Object value) => (int)value.value;
        public static explicit operator bool(Object value) => (bool)value.value;
        public static explicit operator string(Object value) => value?.value as string;

        public Class Class => Class.FromType(GetType());

        public override string ToString() => value?.ToString() ?? base.ToString();

        public void Dispose() { }
    }

    public class Class : Object
    {
        private readonly Type type;

        private Class(Type type) => this.type = type;

        /// <summary>
        /// Gives the .NET full type name, not the Java class name that Java's getName returns.
        /// </summary>
        public string Name => type.FullName;

        public static Class FromType(Type type) => new Class(type);
    }

    public interface ICharSequence : IJavaObject, IJavaPeerable
    {
    }

    public class String : Object, ICharSequence
    {
        private readonly string text;

        public String(string text) => this.text = text;

        public override string ToString() => text;
    }

    public class Throwable : System.Exception
    {
    }

    public class Exception : Throwable
    {
    }

    public class RuntimeException : Exception
    {
    }

    public class IllegalStateException : RuntimeException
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

    public class Locale : Java.Lang.Object
    {
        private readonly System.Globalization.CultureInfo culture;

        public Locale(string language) => culture = new System.Globalization.CultureInfo(language);

        public static Locale Default { get; set; } = new Locale(System.Globalization.CultureInfo.CurrentCulture.Name);

        public string ISO3Language => culture.ThreeLetterISOLanguageName;
    }
}

namespace Java.Util.Regex
{
    public class Pattern : Java.Lang.Object
    {
    }
}
