/*
 * Binds the Java AttributeProvider callback, whose single method receives a Node, a String and a
 * Java Map of attributes, and returns void. The Map surfaces as a nullable IDictionary<string,
 * string>, so implementations must handle a null p2.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using JavaObject = Java.Lang.Object;
using JavaClass = Java.Lang.Class;
using IGOJMap = Java.Util.IMap;

namespace Org.Commonmark.Renderer.Html {
	[Register ("org/commonmark/renderer/html/AttributeProvider", "", "Org.Commonmark.Renderer.Html.IAttributeProviderInvoker")]
	public interface IAttributeProvider : IJavaObject, IDisposable, IJavaPeerable {
		[Register ("setAttributes", "(Lorg/commonmark/node/Node;Ljava/lang/String;Ljava/util/Map;)V", "GetSetAttributes_Lorg_commonmark_node_Node_Ljava_lang_String_Ljava_util_Map_Handler:Org.Commonmark.Renderer.Html.IAttributeProviderInvoker, Android.Markwon")]
		void SetAttributes (global::Org.Commonmark.Node.Node p0, string p1, global::System.Collections.Generic.IDictionary<string, string>? p2);
	}
}
