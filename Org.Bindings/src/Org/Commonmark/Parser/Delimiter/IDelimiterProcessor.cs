/*
 * Exposes the commonmark parser's Java DelimiterProcessor interface to C#, so Java can call a .NET
 * implementation and .NET can call a Java one. Each member's Register attribute pairs the C#
 * member with a Java method name and JNI signature. It also gives a connector string that names a
 * handler getter on IDelimiterProcessorInvoker in the Android.Markwon assembly, and the runtime
 * routes Java calls through that handler.
 */
using System;
using Android.Runtime;
using Java.Interop;
using JavaObject = Java.Lang.Object;
using JavaClass = Java.Lang.Class;

namespace Org.Commonmark.Parser.Delimiter {
	/// <summary>
	/// The third argument names the invoker type that wraps any Java object implementing this
	/// interface when it reaches managed code.
	/// </summary>
	[Register ("org/commonmark/parser/delimiter/DelimiterProcessor", "", "Org.Commonmark.Parser.Delimiter.IDelimiterProcessorInvoker")]
	public interface IDelimiterProcessor : IJavaObject, IDisposable, IJavaPeerable {
		char ClosingCharacter {
			[Register ("getClosingCharacter", "()C", "GetGetClosingCharacterHandler:Org.Commonmark.Parser.Delimiter.IDelimiterProcessorInvoker, Android.Markwon")] get;
		}

		int MinLength {
			[Register ("getMinLength", "()I", "GetGetMinLengthHandler:Org.Commonmark.Parser.Delimiter.IDelimiterProcessorInvoker, Android.Markwon")] get;
		}

		char OpeningCharacter {
			[Register ("getOpeningCharacter", "()C", "GetGetOpeningCharacterHandler:Org.Commonmark.Parser.Delimiter.IDelimiterProcessorInvoker, Android.Markwon")] get;
		}

		/// <summary>
		/// The JNI signature takes two DelimiterRun objects and returns int (I). Both arrive as
		/// IDelimiterRun wrappers.
		/// </summary>
		[Register ("getDelimiterUse", "(Lorg/commonmark/parser/delimiter/DelimiterRun;Lorg/commonmark/parser/delimiter/DelimiterRun;)I", "GetGetDelimiterUse_Lorg_commonmark_parser_delimiter_DelimiterRun_Lorg_commonmark_parser_delimiter_DelimiterRun_Handler:Org.Commonmark.Parser.Delimiter.IDelimiterProcessorInvoker, Android.Markwon")]
		int GetDelimiterUse (global::Org.Commonmark.Parser.Delimiter.IDelimiterRun p0, global::Org.Commonmark.Parser.Delimiter.IDelimiterRun p1);

		/// <summary>
		/// The signature is (Text, Text, int) returning void (V). The p0, p1 and p2 names carry no
		/// meaning, so argument order follows the Java signature.
		/// </summary>
		[Register ("process", "(Lorg/commonmark/node/Text;Lorg/commonmark/node/Text;I)V", "GetProcess_Lorg_commonmark_node_Text_Lorg_commonmark_node_Text_IHandler:Org.Commonmark.Parser.Delimiter.IDelimiterProcessorInvoker, Android.Markwon")]
		void Process (global::Org.Commonmark.Node.Text p0, global::Org.Commonmark.Node.Text p1, int p2);
	}
}
