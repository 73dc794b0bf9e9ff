using IO.Norvinia.Markwon;
using Java.Lang;

namespace Wilma.Droid.Markdown
{
    // Plugin that renders UnderlineNode content as underlined text
    // https://norvinia.io/Markwon/docs/v4/core/#customising-flow-of-markdown-nodes
    public sealed class UnderlinePlugin : AbstractMarkwonPlugin
    {
        /// <summary>
        /// The span factory and the visitor are registered under the same node class. The visitor
        /// looks up the factory by that class, so the two must match.
        /// </summary>
        public override void ConfigureSpansFactory(IMarkwonSpansFactory.IBuilder builder)
        {
            // Create a span factory that adds styles to classes with UnderlineSpanFactory
            builder.SetFactory(Class.FromType(typeof(UnderlineNode)), new UnderlineSpanFactory());
        }

        // Create a visitor for underline nodes that applies the underline spans
        public override void ConfigureVisitor(IMarkwonVisitor.IBuilder builder)
        {
            Class underlineClass = Class.FromType(typeof(UnderlineNode));
            builder.On(underlineClass, new UnderlineNodeVisitor());
        }
    }
}
