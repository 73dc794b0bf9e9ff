/*
 * Binds commonmark's BlockParserFactory, whose one method, tryStart, receives the parser state and
 * the currently matched block parser and returns a BlockStart.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Parser.Block {

	[Register ("org/commonmark/parser/block/BlockParserFactory", "", "Org.Commonmark.Parser.Block.IBlockParserFactoryInvoker")]
	public partial interface IBlockParserFactory : IJavaObject, IDisposable, IJavaPeerable {
		[Register ("tryStart", "(Lorg/commonmark/parser/block/ParserState;Lorg/commonmark/parser/block/MatchedBlockParser;)Lorg/commonmark/parser/block/BlockStart;", "GetTryStart_Lorg_commonmark_parser_block_ParserState_Lorg_commonmark_parser_block_MatchedBlockParser_Handler:Org.Commonmark.Parser.Block.IBlockParserFactoryInvoker, Android.Markwon")]
		global::Org.Commonmark.Parser.Block.BlockStart TryStart (global::Org.Commonmark.Parser.Block.IParserState? parserState, global::Org.Commonmark.Parser.Block.IMatchedBlockParser? matchedBlockParser);
	}
}
