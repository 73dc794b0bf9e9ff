/*
 * Binds the Java HtmlNodeRendererContext, the object IHtmlNodeRendererFactory.Create receives when
 * building an INodeRenderer. Softbreak and Writer wrap Java getters, while EncodeUrl,
 * ExtendAttributes, Render and ShouldEscapeHtml stay methods. Every member dispatches through a
 * handler on IHtmlNodeRendererContextInvoker. Java Strings and Maps are converted to string and
 * IDictionary<string, string> at the boundary.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using JavaObject = Java.Lang.Object;
using JavaClass = Java.Lang.Class;
using IGOJMap = Java.Util.IMap;

namespace Org.Commonmark.Renderer.Html {
	[Register ("org/commonmark/renderer/html/HtmlNodeRendererContext", "", "Org.Commonmark.Renderer.Html.IHtmlNodeRendererContextInvoker")]
	public interface IHtmlNodeRendererContext : IJavaObject, IDisposable, IJavaPeerable {
		string Softbreak {
			[Register ("getSoftbreak", "()Ljava/lang/String;", "GetGetSoftbreakHandler:Org.Commonmark.Renderer.Html.IHtmlNodeRendererContextInvoker, Android.Markwon")] get;
		}

		/// <summary>
		/// Writer is declared nullable, unlike Softbreak, so callers must check it before writing.
		/// </summary>
		global::Org.Commonmark.Renderer.Html.HtmlWriter? Writer {
			[Register ("getWriter", "()Lorg/commonmark/renderer/html/HtmlWriter;", "GetGetWriterHandler:Org.Commonmark.Renderer.Html.IHtmlNodeRendererContextInvoker, Android.Markwon")] get;
		}

		[Register ("encodeUrl", "(Ljava/lang/String;)Ljava/lang/String;", "GetEncodeUrl_Ljava_lang_String_Handler:Org.Commonmark.Renderer.Html.IHtmlNodeRendererContextInvoker, Android.Markwon")]
		string EncodeUrl (string p0);

		/// <summary>
		/// The returned Java Map arrives as an IDictionary. The argument map is non-nullable here,
		/// unlike the one passed to IAttributeProvider.SetAttributes.
		/// </summary>
		[Register ("extendAttributes", "(Lorg/commonmark/node/Node;Ljava/lang/String;Ljava/util/Map;)Ljava/util/Map;", "GetExtendAttributes_Lorg_commonmark_node_Node_Ljava_lang_String_Ljava_util_Map_Handler:Org.Commonmark.Renderer.Html.IHtmlNodeRendererContextInvoker, Android.Markwon")]
		global::System.Collections.Generic.IDictionary<string, string> ExtendAttributes (global::Org.Commonmark.Node.Node p0, string p1, global::System.Collections.Generic.IDictionary<string, string> p2);

		/// <summary>
		/// Render has the same JNI signature as INodeRenderer.Render, but it is a separate Java
		/// method bound on the context.
		/// </summary>
		[Register ("render", "(Lorg/commonmark/node/Node;)V", "GetRender_Lorg_commonmark_node_Node_Handler:Org.Commonmark.Renderer.Html.IHtmlNodeRendererContextInvoker, Android.Markwon")]
		void Render (global::Org.Commonmark.Node.Node p0);

		[Register ("shouldEscapeHtml", "()Z", "GetShouldEscapeHtmlHandler:Org.Commonmark.Renderer.Html.IHtmlNodeRendererContextInvoker, Android.Markwon")]
		bool ShouldEscapeHtml ();
	}
}
