/*
 * Binds the Java InlineParserFactory, which turns an InlineParserContext into an InlineParser.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Parser {

	[Register ("org/commonmark/parser/InlineParserFactory", "", "Org.Commonmark.Parser.IInlineParserFactoryInvoker")]
	public partial interface IInlineParserFactory : IJavaObject, IDisposable, IJavaPeerable {
		/// <summary>
		/// Maps to Java create; both the context and the result are declared nullable.
		/// </summary>
		[Register ("create", "(Lorg/commonmark/parser/InlineParserContext;)Lorg/commonmark/parser/InlineParser;", "GetCreate_Lorg_commonmark_parser_InlineParserContext_Handler:Org.Commonmark.Parser.IInlineParserFactoryInvoker, Android.Markwon")]
		global::Org.Commonmark.Parser.IInlineParser? Create (global::Org.Commonmark.Parser.IInlineParserContext? context);
	}
}
