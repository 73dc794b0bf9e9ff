/*
 * Binds the Java AttributeProviderFactory, which turns an AttributeProviderContext into an
 * IAttributeProvider. A managed implementation is reached from Java through the create handler on
 * IAttributeProviderFactoryInvoker, and the provider it returns goes back to Java as a Java
 * object.
 */
using System;
using Android.Runtime;
using Java.Interop;
using JavaObject = Java.Lang.Object;
using JavaClass = Java.Lang.Class;

namespace Org.Commonmark.Renderer.Html {
	[Register ("org/commonmark/renderer/html/AttributeProviderFactory", "", "Org.Commonmark.Renderer.Html.IAttributeProviderFactoryInvoker")]
	public interface IAttributeProviderFactory : IJavaObject, IDisposable, IJavaPeerable {
		[Register ("create", "(Lorg/commonmark/renderer/html/AttributeProviderContext;)Lorg/commonmark/renderer/html/AttributeProvider;", "GetCreate_Lorg_commonmark_renderer_html_AttributeProviderContext_Handler:Org.Commonmark.Renderer.Html.IAttributeProviderFactoryInvoker, Android.Markwon")]
		global::Org.Commonmark.Renderer.Html.IAttributeProvider Create (global::Org.Commonmark.Renderer.Html.IAttributeProviderContext p0);
	}
}
