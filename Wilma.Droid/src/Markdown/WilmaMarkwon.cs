/*
 * Builds the app's Markwon markdown renderer and pre-cleans raw markdown before it is rendered:
 * underscore italics inside or at the edge of words become asterisk italics, and tabs become em
 * spaces.
 */
using System.Text.RegularExpressions;
using Android.Content;
using IO.Norvinia.Markwon;
using IO.Norvinia.Markwon.Ext.Tables;
using IO.Norvinia.Markwon.Inlineparser;
using IO.Norvinia.Markwon.Linkify;
using Org.Commonmark.Node;

namespace Wilma.Droid.Markdown;

public sealed partial class WilmaMarkwon
{
    private const string TabString = "&emsp;";
    /// <summary>
    /// Plugins are registered in this order before Build; the inline parser plugin receives an
    /// InlineParserConfigure instance.
    /// </summary>
    public static Markwon Create(Context context) =>
        Markwon.Builder(context)
            .UsePlugin(SoftBreakAddsNewLinePlugin.Create())
            .UsePlugin(TablePlugin.Create(context))
            .UsePlugin(LinkifyPlugin.Create())
            .UsePlugin(new CustomLinkPlugin())
            .UsePlugin(MarkwonInlineParserPlugin.Create(new InlineParserConfigure()))
            .UsePlugin(new UnderlinePlugin())
            .Build();

    // Using generated regex enables Ahead-of-Time compilation, which improves startup times, and avoids
    //  concerns about using non-AoT-friendly System.Linq.Expressions.
    [GeneratedRegex(@"^_(?<w>[^_]+)_(?=\w)|(?<=\w)_(?<w>[^_]+)_(?=\w|$)")]
    private static partial Regex CleanItalicsUnderscoreToStar();
    /// <summary>
    /// Example: "foo_bar_baz" becomes "foo*bar*baz"; both the two-character text \t and a real tab
    /// character become &amp;emsp;.
    /// </summary>
    public static string CleanUpMarkdown(string rawinput)
    {
         var newInput = CleanItalicsUnderscoreToStar().Replace(rawinput, "*${1}*");
         return newInput
         .Replace("\\t", TabString)
         .Replace("\t", TabString);
    }
}

public sealed class UnderlineNode : CustomNode {
}
