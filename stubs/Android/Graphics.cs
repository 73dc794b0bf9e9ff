// Stand-in for Android.Graphics and Android.Graphics.Drawables of Mono.Android: colours are real
// values, paints and paths keep their settings; bitmaps are not decoded and nothing is drawn.
using Android.Content.Res;

namespace Android.Graphics
{
    /// <summary>
    /// Gives the graphics types in-memory values only: Color packs ARGB into one int, while paint
    /// style, gradient colours, paths and canvas calls are accepted and dropped.
    /// </summary>
    public enum TypefaceStyle { Normal = 0, Bold = 1 }

    public struct Color
    {
        private readonly int argb;

        public Color(int argb) => this.argb = argb;

        public byte A => (byte)(argb >> 24);
        public byte R => (byte)(argb >> 16);
        public byte G => (byte)(argb >> 8);
        public byte B => (byte)argb;

        public static Color Transparent => new Color(0);
        public static Color White => new Color(unchecked((int)0xFFFFFFFF));
        public static Color Gray => new Color(unchecked((int)0xFF888888));

        public static Color Argb(int alpha, int red, int green, int blue) => new Color((alpha << 24) | ((red & 0xFF) << 16) | ((green & 0xFF) << 8) | (blue & 0xFF));

        /// <summary>
        /// Reads hex only, with or without '#'; Android's parseColor also takes names such as "red"
        /// and throws IllegalArgumentException on bad input, where Convert.ToUInt32 throws a .NET
        /// exception.
        /// </summary>
        public static Color ParseColor(string colorString)
        {
            var hex = colorString.TrimStart('#');
            var value = Convert.ToUInt32(hex, 16);
            return new Color(unchecked((int)(hex.Length == 6 ? 0xFF000000 | value : value)));
        }

        public int ToArgb() => argb;

        public static implicit operator int(Color color) => color.argb;
    }

    public class Paint : Java.Lang.Object
    {
        public Paint() { }

        public Color Color { get; set; }
        public float StrokeWidth { get; set; }
        public bool AntiAlias { get; set; }

        public void SetStyle(Style style) { }

        public class Style : Java.Lang.Object
        {
            public static Style Fill { get; } = new Style();
        }
    }

    public class Typeface : Java.Lang.Object
    {
        public static Typeface Default { get; } = new Typeface();

        public static Typeface Create(string familyName, [Android.Runtime.GeneratedEnum] TypefaceStyle style) => new Typeface();
        public static Typeface Create(Typeface family, [Android.Runtime.GeneratedEnum] TypefaceStyle style) => new Typeface();
    }

    public class Bitmap : Java.Lang.Object
    {
    }

    public class BitmapFactory : Java.Lang.Object
    {
        /// <summary>
        /// Never null, though Android returns null for bytes it cannot decode.
        /// </summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => new Bitmap();
    }

    public class Canvas : Java.Lang.Object
    {
        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint) { }
        public void DrawPath(Path path, Paint paint) { }
    }

    public class Path : Java.Lang.Object
    {
        public void MoveTo(float x, float y) { }
        public void LineTo(float x, float y) { }
        public void Close() { }
    }

    public class Rect : Java.Lang.Object
    {
        public Rect() { }
        public Rect(int left, int top, int right, int bottom) => Set(left, top, right, bottom);

        private int left, top, right, bottom;

        public void Set(int left, int top, int right, int bottom) => (this.left, this.top, this.right, this.bottom) = (left, top, right, bottom);

        public void SetEmpty() => Set(0, 0, 0, 0);
    }

    public class ColorFilter : Java.Lang.Object
    {
    }

    public class ColorMatrix : Java.Lang.Object
    {
        private float saturation = 1;

        public void SetSaturation(float sat) => saturation = sat;
    }

    public class ColorMatrixColorFilter : ColorFilter
    {
        public ColorMatrixColorFilter(ColorMatrix matrix) { }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public virtual Drawable Mutate() => this;
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) => Color = color;

        public Color Color { get; set; }
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Resources res, Bitmap bitmap) { }
    }

    public class GradientDrawable : Drawable
    {
        public void SetColor(int argb) { }
        public void SetStroke(int width, Color color) { }
    }
}
