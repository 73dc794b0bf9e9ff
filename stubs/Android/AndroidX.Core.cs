// Stand-in for AndroidX Core (AndroidX.Core.*).
using Android.Content.Res;
using Android.Graphics;

namespace AndroidX.Core.Graphics.Drawable
{
    public class RoundedBitmapDrawable : Android.Graphics.Drawables.Drawable
    {
        public bool Circular { get; set; }
    }

    public class RoundedBitmapDrawableFactory : Java.Lang.Object
    {
        public static RoundedBitmapDrawable Create(Resources res, Bitmap src) => new RoundedBitmapDrawable();
    }
}
