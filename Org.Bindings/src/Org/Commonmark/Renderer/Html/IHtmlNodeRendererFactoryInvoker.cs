/*
 * Lets managed code ask a Java org.commonmark.renderer.html.HtmlNodeRendererFactory for a node
 * renderer, and lets Java ask a managed factory for one. The outbound Create passes the rendering
 * context's existing handle through the shared member table to the abstract Java create method,
 * and wraps the NodeRenderer that comes back. The static n_Create_... resolves Java's handles to
 * managed peers without taking ownership, calls the managed Create and returns the renderer as a
 * new local reference. Its delegate is built on first request and then cached in a static field.
 */
using System;

namespace Org.Commonmark.Renderer.Html;

/// <summary>
/// Factory for instantiating new node renderers when rendering is done.
/// </summary>
[global::Android.Runtime.Register ("org/commonmark/renderer/html/HtmlNodeRendererFactory", DoNotGenerateAcw=true)]
internal class IHtmlNodeRendererFactoryInvoker : global::Java.Lang.Object, IHtmlNodeRendererFactory {

	/// <summary>
	/// Member table for the Java factory interface, keyed by the same JNI class name as the
	/// Register attribute.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members_org_commonmark_renderer_html_HtmlNodeRendererFactory = new global::Android.Runtime.XAPeerMembers ("org/commonmark/renderer/html/HtmlNodeRendererFactory", typeof (IHtmlNodeRendererFactoryInvoker));

	/// <summary>
	/// JNI handle of the Java factory interface class.
	/// </summary>
	static IntPtr java_class_ref {
		get => _members_org_commonmark_renderer_html_HtmlNodeRendererFactory.JniPeerType.PeerReference.Handle;
	}

	/// <summary>
	/// Shares this interface's member table with the base Java.Lang.Object.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members_org_commonmark_renderer_html_HtmlNodeRendererFactory; }
	}

	/// <summary>
	/// Java class and managed type the base class works with, both from the same table.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get { return _members_org_commonmark_renderer_html_HtmlNodeRendererFactory.JniPeerType.PeerReference.Handle; }
	}

	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members_org_commonmark_renderer_html_HtmlNodeRendererFactory.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java factory reference; transfer decides whether this wrapper takes
	/// ownership of it.
	/// </summary>
	public IHtmlNodeRendererFactoryInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

	/// <summary>
	/// Create a new node renderer for the specified rendering context.<para>Each node renderer should keep a reference to the context. The context has access to the renderer settings specified by the user and other utilities for rendering and escaping.
	/// </para></summary>
	/// <param name="context">the rendering context this will be used with</param>
	/// <returns>a new node renderer instance</returns>
    // Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.renderer.html']/interface[@name='HtmlNodeRendererFactory']/method[@name='create' and count(parameter)=1 and parameter[1][@type='org.commonmark.renderer.html.HtmlNodeRendererContext']]"
	public unsafe global::Org.Commonmark.Renderer.INodeRenderer? Create (global::Org.Commonmark.Renderer.Html.IHtmlNodeRendererContext? context)
	{
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null context becomes a zero handle; otherwise the peer's existing Java reference
			// is passed, so no local reference is created here.
			__args [0] = new global::Java.Interop.JniArgumentValue (context == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// The Java method returns the general NodeRenderer type from the renderer package, not
			// an HTML-specific one, which is why the result is wrapped as INodeRenderer.
			const string __id = "create.(Lorg/commonmark/renderer/html/HtmlNodeRendererContext;)Lorg/commonmark/renderer/NodeRenderer;";
			global::Java.Interop.JniObjectReference __rm = _members_org_commonmark_renderer_html_HtmlNodeRendererFactory.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// The renderer wrapper takes over the returned local reference through
			// TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.INodeRenderer>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps the managed context reachable until create returns, so its handle stays valid
			// while Java is using it.
			global::System.GC.KeepAlive (context);
		}
	}

	/// <summary>
	/// Cached delegate for the Java-to-managed create call; it stays null until first requested.
	/// </summary>
	static Delegate? cb_create_Create_Lorg_commonmark_renderer_html_HtmlNodeRendererContext__Lorg_commonmark_renderer_NodeRenderer_;
#pragma warning disable 0169
	/// <summary>
	/// Wraps n_Create_... with JNINativeWrapper the first time and returns the stored delegate
	/// after that.
	/// </summary>
	static Delegate GetCreate_Lorg_commonmark_renderer_html_HtmlNodeRendererContext_Handler ()
	{
		if (cb_create_Create_Lorg_commonmark_renderer_html_HtmlNodeRendererContext__Lorg_commonmark_renderer_NodeRenderer_ is null)
			cb_create_Create_Lorg_commonmark_renderer_html_HtmlNodeRendererContext__Lorg_commonmark_renderer_NodeRenderer_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Create_Lorg_commonmark_renderer_html_HtmlNodeRendererContext_);
		return cb_create_Create_Lorg_commonmark_renderer_html_HtmlNodeRendererContext__Lorg_commonmark_renderer_NodeRenderer_;
	}

	/// <summary>
	/// Runs when Java calls create on a managed factory; the factory and context handles are both
	/// borrowed with DoNotTransfer.
	/// </summary>
	static IntPtr n_Create_Lorg_commonmark_renderer_html_HtmlNodeRendererContext_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Org.Commonmark.Renderer.Html.IHtmlNodeRendererFactory __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.IHtmlNodeRendererFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		global::Org.Commonmark.Renderer.Html.IHtmlNodeRendererContext p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.IHtmlNodeRendererContext> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// The renderer built by the managed factory is handed back to Java as its own local
		// reference.
		return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Create (p0));
	}
#pragma warning restore 0169

}
