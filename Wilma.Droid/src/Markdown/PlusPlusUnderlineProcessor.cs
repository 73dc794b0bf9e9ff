using Org.Commonmark.Node;
using Org.Commonmark.Parser.Delimiter;
using Java.Lang;

namespace Wilma.Droid.Markdown
{
    public sealed class PlusPlusUnderlineProcessor : Java.Lang.Object, IDelimiterProcessor
    {
        char IDelimiterProcessor.ClosingCharacter => DELIM_CHAR;
        /// <summary>
        /// A single '+' never opens underline. It stays as literal text.
        /// </summary>
        int IDelimiterProcessor.MinLength => 2; // Double delim (++)
        char IDelimiterProcessor.OpeningCharacter => DELIM_CHAR;
        const char DELIM_CHAR = '+';

        /// <summary>
        /// Uses exactly two delimiters when both runs have at least two. For example, "+++a+++"
        /// uses two from each side, and the extra '+' characters are left to the parser.
        /// </summary>
        public int GetDelimiterUse(IDelimiterRun opener, IDelimiterRun closer)
        {
            // Determine usage by comparing "numdelims", aka how many delim they are (by length)
            var length = System.Math.Min(opener.Length(), closer.Length());
            if (System.Math.Min(length, 2) < 2)
            {
                return 0;
            }
            return 2;
        }

        public void Process(Text opener, Text closer, int delimiterUse)
        {
            if (delimiterUse != 2 || opener == null || closer == null)
            {
                return;
            }

            // An empty pair such as "++++" produces no node.
            if (opener.Next == closer)
            {
                // no need to insert an underline if it doesn't contain content
                return;
            }

            UnderlineNode custom = new UnderlineNode();

            // Move all nodes between opener and closer to the new node
            Node tmp = opener.Next;
            // The next sibling is saved before Unlink, which clears the node's links. Without it,
            // the loop would stop after the first child.
            while (tmp != null && tmp != closer)
            {
                var next = tmp.Next;
                tmp.Unlink();
                custom.AppendChild(tmp);
                tmp = next;
            }


            // Insert new node between opener and closer
            opener.InsertAfter(custom);
        }

    }
}
