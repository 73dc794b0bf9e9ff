// Stand-in for Android.Text of Mono.Android.
namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence
    {
    }

    public class TextPaint : Android.Graphics.Paint
    {
    }
}
