/*
 * A callback that MarkwonInlineParserPlugin calls with its parser factory builder, so the custom
 * delimiter processor is added to the inline parsers it creates.
 */
using Java.Interop;
using Java.Lang;
using Object = Java.Lang.Object;
using Org.Commonmark.Node;
using Org.Commonmark.Parser.Delimiter;
using IO.Norvinia.Markwon.Inlineparser;

namespace Wilma.Droid.Markdown
{
    // Adds the ++underline++ delimiter processor to the inline parser
    public sealed class InlineParserConfigure : Java.Lang.Object, MarkwonInlineParserPlugin.IBuilderConfigure
    {
        public void ConfigureBuilder(Object rawBuilder)
        {
            // The builder arrives as a raw Java object and needs a JNI cast to the factory builder
            // interface before it can be used.
            var builder = rawBuilder.JavaCast<MarkwonInlineParser.IFactoryBuilder>();
            builder.AddDelimiterProcessor(new PlusPlusUnderlineProcessor());
        }
    }
}
