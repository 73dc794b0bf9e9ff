// Stand-in for Android.Text, Android.Text.Style and Android.Text.Method of Mono.Android: text and
// spans are kept as given; nothing is laid out, so a measured width is the number of characters.
using Android.Graphics;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Android.Text
{
    public enum SpanTypes { ExclusiveExclusive = 33 }

    public interface ISpanned : ICharSequence
    {
    }

    public interface IEditable : ICharSequence
    {
    }

    public interface ITextWatcher : IJavaObject, IJavaPeerable
    {
        void AfterTextChanged(IEditable s);
        void BeforeTextChanged(ICharSequence s, int start, int count, int after);
        void OnTextChanged(ICharSequence s, int start, int before, int count);
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(ICharSequence text, int start, int beforeCount, int afterCount) { }
    }

    public class TextPaint : Paint
    {
        public float MeasureText(string text) => text?.Length ?? 0;
    }

    public class SpannableStringBuilder : Java.Lang.Object, ISpanned, IEditable
    {
        private readonly string text;
        private readonly List<(Java.Lang.Object What, int Start, int End)> spans = new();

        public SpannableStringBuilder(string text) => this.text = text;

        public void SetSpan(Java.Lang.Object what, int start, int end, [GeneratedEnum] SpanTypes flags) => spans.Add((what, start, end));

        public override string ToString() => text;
    }

    public class Html : Java.Lang.Object
    {
        public static string EscapeHtml(string text) => System.Net.WebUtility.HtmlEncode(text);
    }

    public class TextUtils : Java.Lang.Object
    {
        /// <summary>
        /// This fits by character count rather than pixels, so a 10-character text with avail 6
        /// keeps its first 5 characters and adds an ellipsis; the where argument is ignored.
        /// </summary>
        public static string Ellipsize(string text, TextPaint p, float avail, TruncateAt where) =>
            text == null || p.MeasureText(text) <= avail ? text : text.Substring(0, System.Math.Max(0, (int)avail - 1)) + "…";

        public class TruncateAt : Java.Lang.Object
        {
            public static TruncateAt End { get; } = new TruncateAt();
        }
    }
}

namespace Android.Text.Style
{
    public class StyleSpan : Java.Lang.Object
    {
        public StyleSpan([GeneratedEnum] TypefaceStyle style) { }
    }

    public class UnderlineSpan : Java.Lang.Object
    {
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod : IJavaObject, IJavaPeerable
    {
    }

    public class ScrollingMovementMethod : Java.Lang.Object, IMovementMethod
    {
    }
}
