/*
 * A span factory that returns a new UnderlineSpan for each underlined node and ignores the
 * configuration and render props.
 */
using Android.Text.Style;
using Java.Lang;
using Object = Java.Lang.Object;
using IO.Norvinia.Markwon;

namespace Wilma.Droid.Markdown
{
    public sealed class UnderlineSpanFactory : Java.Lang.Object, ISpanFactory
    {
        public Object GetSpans(MarkwonConfiguration configuration, IRenderProps props)
        {
            return new UnderlineSpan();
        }
    }
}
