/*
 * Binds commonmark's BlockParser interface, through which one block type is parsed line by line:
 * TryContinue decides whether the block goes on, AddLine feeds it text, CloseBlock ends it, and
 * ParseInlines runs inline parsing on its content. Block exposes the node being built, and
 * IsContainer with CanContain govern which child blocks it may hold.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Parser.Block {

	[Register ("org/commonmark/parser/block/BlockParser", "", "Org.Commonmark.Parser.Block.IBlockParserInvoker")]
	public partial interface IBlockParser : IJavaObject, IDisposable, IJavaPeerable {
		/// <summary>
		/// Read-only from C#: only the Java getters getBlock and isContainer are bound, mapped to
		/// properties.
		/// </summary>
		global::Org.Commonmark.Node.Block Block {
			[Register ("getBlock", "()Lorg/commonmark/node/Block;", "GetGetBlockHandler:Org.Commonmark.Parser.Block.IBlockParserInvoker, Android.Markwon")] get;
		}

		bool IsContainer {
			[Register ("isContainer", "()Z", "GetIsContainerHandler:Org.Commonmark.Parser.Block.IBlockParserInvoker, Android.Markwon")] get;
		}

		[Register ("addLine", "(Ljava/lang/CharSequence;)V", "GetAddLine_Ljava_lang_CharSequence_Handler:Org.Commonmark.Parser.Block.IBlockParserInvoker, Android.Markwon")]
		void AddLine (global::Java.Lang.ICharSequence? line);

		[Register ("canContain", "(Lorg/commonmark/node/Block;)Z", "GetCanContain_Lorg_commonmark_node_Block_Handler:Org.Commonmark.Parser.Block.IBlockParserInvoker, Android.Markwon")]
		bool CanContain (global::Org.Commonmark.Node.Block? childBlock);

		/// <summary>
		/// Lazy continuation lines are CommonMark's term for lines that continue a paragraph
		/// without repeating a container's markers; only a block parser returning true accepts
		/// them.
		/// </summary>
		[Register ("canHaveLazyContinuationLines", "()Z", "GetCanHaveLazyContinuationLinesHandler:Org.Commonmark.Parser.Block.IBlockParserInvoker, Android.Markwon")]
		bool CanHaveLazyContinuationLines ();

		[Register ("closeBlock", "()V", "GetCloseBlockHandler:Org.Commonmark.Parser.Block.IBlockParserInvoker, Android.Markwon")]
		void CloseBlock ();

		[Register ("parseInlines", "(Lorg/commonmark/parser/InlineParser;)V", "GetParseInlines_Lorg_commonmark_parser_InlineParser_Handler:Org.Commonmark.Parser.Block.IBlockParserInvoker, Android.Markwon")]
		void ParseInlines (global::Org.Commonmark.Parser.IInlineParser? inlineParser);

		[Register ("tryContinue", "(Lorg/commonmark/parser/block/ParserState;)Lorg/commonmark/parser/block/BlockContinue;", "GetTryContinue_Lorg_commonmark_parser_block_ParserState_Handler:Org.Commonmark.Parser.Block.IBlockParserInvoker, Android.Markwon")]
		global::Org.Commonmark.Parser.Block.BlockContinue TryContinue (global::Org.Commonmark.Parser.Block.IParserState? parserState);
	}
}
