/*
 * Hooks into Markwon's configuration step and puts a new resolver instance on the configuration
 * builder each time a Markwon instance is built.
 */
using IO.Norvinia.Markwon;

namespace Wilma.Droid.Markdown
{
    // Plugin that opens links with DefaultBrowserLinkResolver
    // https://norvinia.io/Markwon/docs/v4/core/#customising-flow-of-markdown-nodes
    public sealed class CustomLinkPlugin : AbstractMarkwonPlugin
    {
        public override void ConfigureConfiguration(MarkwonConfiguration.Builder builder)
        {
            builder.LinkResolver(new DefaultBrowserLinkResolver());
        }
    }
}
