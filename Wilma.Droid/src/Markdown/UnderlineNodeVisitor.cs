/*
 * Renders an UnderlineNode: it first visits the node's children, then covers the text they
 * produced with the spans registered for UnderlineNode.
 */
using IO.Norvinia.Markwon;
using Java.Lang;
using Object = Java.Lang.Object;
using Org.Commonmark.Node;

namespace Wilma.Droid.Markdown
{
    public sealed class UnderlineNodeVisitor : Java.Lang.Object, IMarkwonVisitor.INodeVisitor
    {
        private readonly Class _cls; // Reference to UnderlineNode

        public UnderlineNodeVisitor()
        {
             _cls = Class.FromType(typeof(UnderlineNode));
        }

        public void Visit(IMarkwonVisitor visitor, Object nodeObj)
        {
            var node = (Node)nodeObj;

            // The start position is recorded before the children render, so the spans run from
            // here to the current end.
            var length = visitor.Length();
            visitor.VisitChildren(node);
            // The returned value is not used; SetSpans applies the spans up to the builder's
            // current end.
            visitor.Length(); // Length after visiting children

            // Require throws if no span factory is registered for UnderlineNode, so
            // UnderlinePlugin must be configured.
            var spans = visitor.Configuration().SpansFactory().Require(_cls).GetSpans(visitor.Configuration(), visitor.RenderProps());
            visitor.SetSpans(length, spans);

        }
    }
}
