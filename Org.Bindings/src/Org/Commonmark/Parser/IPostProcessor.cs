/*
 * Binds the Java PostProcessor, whose one method takes a node and returns a node.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Parser {

	[Register ("org/commonmark/parser/PostProcessor", "", "Org.Commonmark.Parser.IPostProcessorInvoker")]
	public partial interface IPostProcessor : IJavaObject, IDisposable, IJavaPeerable {
		/// <summary>
		/// Unlike the other bound methods in these files, argument and result are both declared
		/// non-nullable.
		/// </summary>
		[Register ("process", "(Lorg/commonmark/node/Node;)Lorg/commonmark/node/Node;", "GetProcess_Lorg_commonmark_node_Node_Handler:Org.Commonmark.Parser.IPostProcessorInvoker, Android.Markwon")]
		global::Org.Commonmark.Node.Node Process (global::Org.Commonmark.Node.Node node);
	}
}
