/*
 * Binds the Java InlineParserContext, which gives a list of custom delimiter processors and looks
 * up link reference definitions by label.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Parser {

	[Register ("org/commonmark/parser/InlineParserContext", "", "Org.Commonmark.Parser.IInlineParserContextInvoker")]
	public partial interface IInlineParserContext : IJavaObject, IDisposable, IJavaPeerable {
		/// <summary>
		/// The Java getter returns a java.util.List, surfaced here as a .NET IList that is declared
		/// nullable.
		/// </summary>
		global::System.Collections.Generic.IList<global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor>? CustomDelimiterProcessors {
			[Register ("getCustomDelimiterProcessors", "()Ljava/util/List;", "GetGetCustomDelimiterProcessorsHandler:Org.Commonmark.Parser.IInlineParserContextInvoker, Android.Markwon")] get;
		}

		/// <summary>
		/// Takes a label string; both the label and the returned definition are declared nullable.
		/// </summary>
		[Register ("getLinkReferenceDefinition", "(Ljava/lang/String;)Lorg/commonmark/node/LinkReferenceDefinition;", "GetGetLinkReferenceDefinition_Ljava_lang_String_Handler:Org.Commonmark.Parser.IInlineParserContextInvoker, Android.Markwon")]
		global::Org.Commonmark.Node.LinkReferenceDefinition? GetLinkReferenceDefinition (string? label);
	}
}
