/*
 * Binds the Java HtmlNodeRendererFactory. Given an IHtmlNodeRendererContext, Create returns an
 * INodeRenderer, so a managed factory can supply renderers that hold the context for writing and
 * for rendering children. The JNI return type NodeRenderer matches INodeRenderer.
 */
using System;
using Android.Runtime;
using Java.Interop;
using JavaObject = Java.Lang.Object;
using JavaClass = Java.Lang.Class;

namespace Org.Commonmark.Renderer.Html {
	[Register ("org/commonmark/renderer/html/HtmlNodeRendererFactory", "", "Org.Commonmark.Renderer.Html.IHtmlNodeRendererFactoryInvoker")]
	public interface IHtmlNodeRendererFactory : IJavaObject, IDisposable, IJavaPeerable {
		[Register ("create", "(Lorg/commonmark/renderer/html/HtmlNodeRendererContext;)Lorg/commonmark/renderer/NodeRenderer;", "GetCreate_Lorg_commonmark_renderer_html_HtmlNodeRendererContext_Handler:Org.Commonmark.Renderer.Html.IHtmlNodeRendererFactoryInvoker, Android.Markwon")]
		global::Org.Commonmark.Renderer.INodeRenderer Create (global::Org.Commonmark.Renderer.Html.IHtmlNodeRendererContext p0);
	}
}
