// Stand-in for Android.Graphics and Android.Graphics.Drawables of Mono.Android: bitmaps are not
// decoded, nothing is drawn.
namespace Android.Graphics
{
    public class Paint : Java.Lang.Object
    {
    }

    public class Typeface : Java.Lang.Object
    {
    }

    public class Bitmap : Java.Lang.Object
    {
    }

    public class BitmapFactory : Java.Lang.Object
    {
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => new Bitmap();
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
    }
}
