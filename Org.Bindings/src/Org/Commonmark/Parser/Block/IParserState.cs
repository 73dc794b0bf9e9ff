/*
 * Binds the Java interface org/commonmark/parser/block/ParserState as a .NET interface. The
 * Register attribute on the type names the Java type and the invoker class that wraps Java objects
 * behind it. Each getter's Register names the Java method, its JNI signature and the handler in
 * Android.Markwon that connects it. All members are read-only properties.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Parser.Block {

	[Register ("org/commonmark/parser/block/ParserState", "", "Org.Commonmark.Parser.Block.IParserStateInvoker")]
	public partial interface IParserState : IJavaObject, IDisposable, IJavaPeerable {
		global::Org.Commonmark.Parser.Block.IBlockParser ActiveBlockParser {
			[Register ("getActiveBlockParser", "()Lorg/commonmark/parser/block/BlockParser;", "GetGetActiveBlockParserHandler:Org.Commonmark.Parser.Block.IParserStateInvoker, Android.Markwon")] get;
		}

		int Column {
			[Register ("getColumn", "()I", "GetGetColumnHandler:Org.Commonmark.Parser.Block.IParserStateInvoker, Android.Markwon")] get;
		}

		int Indent {
			[Register ("getIndent", "()I", "GetGetIndentHandler:Org.Commonmark.Parser.Block.IParserStateInvoker, Android.Markwon")] get;
		}

		int Index {
			[Register ("getIndex", "()I", "GetGetIndexHandler:Org.Commonmark.Parser.Block.IParserStateInvoker, Android.Markwon")] get;
		}

		/// <summary>
		/// The signature ()Z marks a Java boolean getter, bound here to isBlank rather than to a
		/// get-prefixed name.
		/// </summary>
		bool IsBlank {
			[Register ("isBlank", "()Z", "GetIsBlankHandler:Org.Commonmark.Parser.Block.IParserStateInvoker, Android.Markwon")] get;
		}

		/// <summary>
		/// Bound to the Java getLine, which returns a Java CharSequence wrapped as ICharSequence,
		/// not a .NET string.
		/// </summary>
		global::Java.Lang.ICharSequence LineFormatted {
			[Register ("getLine", "()Ljava/lang/CharSequence;", "GetGetLineHandler:Org.Commonmark.Parser.Block.IParserStateInvoker, Android.Markwon")] get;
		}

		int NextNonSpaceIndex {
			[Register ("getNextNonSpaceIndex", "()I", "GetGetNextNonSpaceIndexHandler:Org.Commonmark.Parser.Block.IParserStateInvoker, Android.Markwon")] get;
		}
	}
}
