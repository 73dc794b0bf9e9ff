/*
 * Exposes a Java inline-parsing context to C#. It offers the input string with an int position
 * into it, works with commonmark's internal Bracket and Delimiter objects, parses link parts and
 * builds Text nodes. Each member is a direct call routed through a registered handler, so it
 * reaches whichever Java or C# object implements the interface. Unlike the other interfaces here,
 * its parameters and returns carry no nullable annotations.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon.Inlineparser {

	[Register ("io/norvinia/markwon/inlineparser/MarkwonInlineParserContext", "", "IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContextInvoker")]
	public partial interface IMarkwonInlineParserContext : IJavaObject, IDisposable, IJavaPeerable {
		/// <summary>
		/// Bracket and Delimiter come from commonmark's org.commonmark.internal package, so users
		/// of this interface depend on that library's internal classes as well as its public node
		/// API.
		/// </summary>
		[Register ("addBracket", "(Lorg/commonmark/internal/Bracket;)V", "GetAddBracket_Lorg_commonmark_internal_Bracket_Handler:IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContextInvoker, Android.Markwon")]
		void AddBracket(global::Org.Commonmark.Internal.Bracket bracket);

		[Register ("block", "()Lorg/commonmark/node/Node;", "GetBlockHandler:IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContextInvoker, Android.Markwon")]
		global::Org.Commonmark.Node.Node Block();

		[Register ("getLinkReferenceDefinition", "(Ljava/lang/String;)Lorg/commonmark/node/LinkReferenceDefinition;", "GetGetLinkReferenceDefinition_Ljava_lang_String_Handler:IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContextInvoker, Android.Markwon")]
		global::Org.Commonmark.Node.LinkReferenceDefinition GetLinkReferenceDefinition(string label);

		/// <summary>
		/// Index and SetIndex form a get and set pair over one int, so a caller can save Index
		/// before trying a parse and pass the saved value back to SetIndex to undo it.
		/// </summary>
		[Register ("index", "()I", "GetIndexHandler:IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContextInvoker, Android.Markwon")]
		int Index();

		[Register ("input", "()Ljava/lang/String;", "GetInputHandler:IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContextInvoker, Android.Markwon")]
		string Input();

		[Register ("lastBracket", "()Lorg/commonmark/internal/Bracket;", "GetLastBracketHandler:IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContextInvoker, Android.Markwon")]
		global::Org.Commonmark.Internal.Bracket LastBracket();

		[Register ("lastDelimiter", "()Lorg/commonmark/internal/Delimiter;", "GetLastDelimiterHandler:IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContextInvoker, Android.Markwon")]
		global::Org.Commonmark.Internal.Delimiter LastDelimiter();

		/// <summary>
		/// Match takes a compiled java.util.regex.Pattern, not a .NET Regex, so patterns must be
		/// built with Java.Util.Regex.Pattern.Compile.
		/// </summary>
		[Register ("match", "(Ljava/util/regex/Pattern;)Ljava/lang/String;", "GetMatch_Ljava_util_regex_Pattern_Handler:IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContextInvoker, Android.Markwon")]
		string Match(global::Java.Util.Regex.Pattern pattern);

		[Register ("parseLinkDestination", "()Ljava/lang/String;", "GetParseLinkDestinationHandler:IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContextInvoker, Android.Markwon")]
		string ParseLinkDestination();

		/// <summary>
		/// By its JNI signature "()I" ParseLinkLabel returns an int, unlike the destination and
		/// title calls beside it, which return strings.
		/// </summary>
		[Register ("parseLinkLabel", "()I", "GetParseLinkLabelHandler:IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContextInvoker, Android.Markwon")]
		int ParseLinkLabel();

		[Register ("parseLinkTitle", "()Ljava/lang/String;", "GetParseLinkTitleHandler:IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContextInvoker, Android.Markwon")]
		string ParseLinkTitle();

		/// <summary>
		/// Peek maps to a JNI char ("()C"), a 16-bit UTF-16 unit that a C# char matches one to one.
		/// </summary>
		[Register ("peek", "()C", "GetPeekHandler:IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContextInvoker, Android.Markwon")]
		char Peek();

		[Register ("processDelimiters", "(Lorg/commonmark/internal/Delimiter;)V", "GetProcessDelimiters_Lorg_commonmark_internal_Delimiter_Handler:IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContextInvoker, Android.Markwon")]
		void ProcessDelimiters(global::Org.Commonmark.Internal.Delimiter delimiter);

		[Register ("removeLastBracket", "()V", "GetRemoveLastBracketHandler:IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContextInvoker, Android.Markwon")]
		void RemoveLastBracket();

		[Register ("setIndex", "(I)V", "GetSetIndex_IHandler:IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContextInvoker, Android.Markwon")]
		void SetIndex(int index);

		[Register ("spnl", "()V", "GetSpnlHandler:IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContextInvoker, Android.Markwon")]
		void Spnl();

		/// <summary>
		/// The two Text overloads share the Java name text; the second adds start and end ints
		/// alongside the string.
		/// </summary>
		[Register ("text", "(Ljava/lang/String;)Lorg/commonmark/node/Text;", "GetText_Ljava_lang_String_Handler:IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContextInvoker, Android.Markwon")]
		global::Org.Commonmark.Node.Text Text(string text);

		[Register ("text", "(Ljava/lang/String;II)Lorg/commonmark/node/Text;", "GetText_Ljava_lang_String_IIHandler:IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContextInvoker, Android.Markwon")]
		global::Org.Commonmark.Node.Text Text(string text, int start, int end);
	}
}
