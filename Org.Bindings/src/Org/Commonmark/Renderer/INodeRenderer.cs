/*
 * Binds the Java NodeRenderer interface, the type IHtmlNodeRendererFactory.Create returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using JavaObject = Java.Lang.Object;
using JavaClass = Java.Lang.Class;

namespace Org.Commonmark.Renderer {
	[Register ("org/commonmark/renderer/NodeRenderer", "", "Org.Commonmark.Renderer.INodeRendererInvoker")]
	public interface INodeRenderer : IJavaObject, IDisposable, IJavaPeerable {
		/// <summary>
		/// The Java getter returns a java.util.Set of Class objects, surfaced as a nullable
		/// ICollection&lt;JavaClass&gt;, so callers must handle null.
		/// </summary>
		ICollection<JavaClass>? NodeTypes {
			[Register ("getNodeTypes", "()Ljava/util/Set;", "GetGetNodeTypesHandler:Org.Commonmark.Renderer.INodeRendererInvoker, Android.Markwon")] get;
		}

		[Register ("render", "(Lorg/commonmark/node/Node;)V", "GetRender_Lorg_commonmark_node_Node_Handler:Org.Commonmark.Renderer.INodeRendererInvoker, Android.Markwon")]
		void Render (global::Org.Commonmark.Node.Node p0);
	}
}
