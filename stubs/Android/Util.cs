// Stand-in for Android.Util of Mono.Android: a log that writes to standard error, display metrics
// of a plain screen (density 1).
using Android.Runtime;
using Java.Interop;

namespace Android.Util
{
    public enum ComplexUnitType { Dip = 1, Sp = 2 }

    public interface IAttributeSet : IJavaObject, IJavaPeerable
    {
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 1;
        public int WidthPixels { get; set; } = 1080;
    }

    public class TypedValue : Java.Lang.Object
    {
        public int Data { get; set; }

        /// <summary>
        /// Sp is scaled by Density, the same as Dip; Android also applies the font scale to Sp.
        /// </summary>
        public static float ApplyDimension([GeneratedEnum] ComplexUnitType unit, float value, DisplayMetrics metrics) =>
            value * metrics.Density;
    }

    public class Log : Java.Lang.Object
    {
        public static int Debug(string tag, string msg) => Write("D", tag, msg);
        public static int Warn(string tag, string msg) => Write("W", tag, msg);

        private static int Write(string level, string tag, string msg)
        {
            Console.Error.WriteLine($"{level}/{tag}: {msg}");
            return msg.Length;
        }
    }
}
