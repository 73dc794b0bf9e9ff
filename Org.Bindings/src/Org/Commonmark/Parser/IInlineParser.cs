/*
 * Binds the Java org/commonmark/parser/InlineParser interface and its single parse method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Parser {

	[Register ("org/commonmark/parser/InlineParser", "", "Org.Commonmark.Parser.IInlineParserInvoker")]
	public partial interface IInlineParser : IJavaObject, IDisposable, IJavaPeerable {
		/// <summary>
		/// Maps to Java parse(String, Node) with a void result; both arguments are declared
		/// nullable.
		/// </summary>
		[Register ("parse", "(Ljava/lang/String;Lorg/commonmark/node/Node;)V", "GetParse_Ljava_lang_String_Lorg_commonmark_node_Node_Handler:Org.Commonmark.Parser.IInlineParserInvoker, Android.Markwon")]
		void Parse (string? input, global::Org.Commonmark.Node.Node? block);
	}
}
