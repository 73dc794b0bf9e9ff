/*
 * Binds a commonmark interface with two read-only properties: the block parser that matched, and
 * the paragraph content as a Java CharSequence.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Parser.Block {

	[Register ("org/commonmark/parser/block/MatchedBlockParser", "", "Org.Commonmark.Parser.Block.IMatchedBlockParserInvoker")]
	public partial interface IMatchedBlockParser : IJavaObject, IDisposable, IJavaPeerable {
		global::Org.Commonmark.Parser.Block.IBlockParser? MatchedBlockParser {
			[Register ("getMatchedBlockParser", "()Lorg/commonmark/parser/block/BlockParser;", "GetGetMatchedBlockParserHandler:Org.Commonmark.Parser.Block.IMatchedBlockParserInvoker, Android.Markwon")] get;
		}

		/// <summary>
		/// The Formatted suffix marks a CharSequence result; call ToString on it for a .NET string,
		/// and since the property is nullable, check it before use.
		/// </summary>
		global::Java.Lang.ICharSequence? ParagraphContentFormatted {
			[Register ("getParagraphContent", "()Ljava/lang/CharSequence;", "GetGetParagraphContentHandler:Org.Commonmark.Parser.Block.IMatchedBlockParserInvoker, Android.Markwon")] get;
		}
	}
}
