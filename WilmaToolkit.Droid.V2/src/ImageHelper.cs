/*
 * Decodes photo bytes into a circular drawable for display. Null or empty input yields null rather
 * than a drawable, so callers must handle a missing image.
 */
using Android.Content.Res;
using Android.Graphics;
using AndroidX.Core.Graphics.Drawable;

namespace WilmaToolkit.Droid.V2
{
    public static class ImageHelper
    {
        public static RoundedBitmapDrawable MakeRoundImage(Resources resources, byte[] photoBytes)
        {
            if (photoBytes != null && photoBytes.Length > 0)
            {
                Bitmap bitmap = BitmapFactory.DecodeByteArray(photoBytes, 0, photoBytes.Length);
                RoundedBitmapDrawable roundedBitmapDrawable = RoundedBitmapDrawableFactory.Create(resources, bitmap);
                // Circular crops the bitmap to a circle inside the drawable's bounds.
                roundedBitmapDrawable.Circular = true;
                return roundedBitmapDrawable;
            }
            else
            {
                return null;
            }
        }
    }
}
