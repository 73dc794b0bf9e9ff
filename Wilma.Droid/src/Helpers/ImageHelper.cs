/*
 * Decodes image bytes into a bitmap and wraps it in a drawable that is drawn as a circle.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using AndroidX.Core.Graphics.Drawable;

namespace Wilma.Droid.Helpers
{
    public static class ImageHelper
    {
        public static Drawable RoundDrawableFromByteArray(byte[] bytes, Resources resources)
        {
            using Bitmap decodedBitmap = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length); 
            var thumbnail = RoundedBitmapDrawableFactory.Create(resources, decodedBitmap);
            // Circular clips the drawable to a circle whose diameter is the bitmap's shorter side.
            thumbnail.Circular = true;

            return thumbnail;
        }
    }
}
