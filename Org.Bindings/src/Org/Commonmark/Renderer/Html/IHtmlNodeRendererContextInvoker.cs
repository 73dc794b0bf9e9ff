/*
 * Exposes a Java org.commonmark.renderer.html.HtmlNodeRendererContext to managed code and lets
 * Java call a managed implementation of the same interface. Each outbound member looks up its Java
 * method in one shared member table by JNI signature. Any strings or maps it creates as arguments
 * are released in a finally block, and any peers whose handles it borrows are kept alive until the
 * call returns. String and map results are copied or wrapped from local references that the
 * wrappers take over. Every Java-to-managed path has a static n_ method that borrows its
 * arguments, calls the managed member and returns a new local reference or a plain bool, plus a
 * getter that builds and caches the delegate for it.
 */
using System;

namespace Org.Commonmark.Renderer.Html;

/// <summary>
/// Provides contextual details and utility methods for rendering nodes derived from a parse tree as HTML markup.<para>An instance of this is
/// passed to each custom <see cref="Org.Commonmark.Renderer.Html.IHtmlNodeRendererFactory.Create(Org.Commonmark.Renderer.Html.IHtmlNodeRendererContext)" /> method.
/// </para></summary>
[global::Android.Runtime.Register("org/commonmark/renderer/html/HtmlNodeRendererContext", DoNotGenerateAcw=true)]
internal class IHtmlNodeRendererContextInvoker : global::Java.Lang.Object, IHtmlNodeRendererContext {

	/// <summary>
	/// Member table for the Java rendering-context interface; all six Java methods used below are
	/// resolved through it by name and signature.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members_org_commonmark_renderer_html_HtmlNodeRendererContext = new global::Android.Runtime.XAPeerMembers ("org/commonmark/renderer/html/HtmlNodeRendererContext", typeof (IHtmlNodeRendererContextInvoker));

	/// <summary>
	/// JNI handle of the Java context interface class.
	/// </summary>
	static IntPtr java_class_ref {
		get => _members_org_commonmark_renderer_html_HtmlNodeRendererContext.JniPeerType.PeerReference.Handle;
	}

	/// <summary>
	/// Shares this interface's member table with the base Java.Lang.Object.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members_org_commonmark_renderer_html_HtmlNodeRendererContext; }
	}

	/// <summary>
	/// Java class and managed type the base class works with, both taken from the same table.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get { return _members_org_commonmark_renderer_html_HtmlNodeRendererContext.JniPeerType.PeerReference.Handle; }
	}

	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members_org_commonmark_renderer_html_HtmlNodeRendererContext.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java context reference; transfer decides whether this wrapper becomes its
	/// owner.
	/// </summary>
	public IHtmlNodeRendererContextInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

	/// <summary>
	/// Gets the markup to write for a soft break.
	/// <para>Typically a line break (<code>\n</code>) or a space (<code>32</code>). What exactly is used depends on the parser and renderer. This may also be overridden when registering a <see cref="IHtmlNodeRendererFactory" />.
	/// </para></summary>
    // Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.renderer.html']/interface[@name='HtmlNodeRendererContext']/method[@name='getSoftbreak' and count(parameter)=0]"
	public unsafe string? Softbreak {
		get {
			// getSoftbreak takes no parameters and returns java.lang.String.
			const string __id = "getSoftbreak.()Ljava/lang/String;";
			global::Java.Interop.JniObjectReference __rm = _members_org_commonmark_renderer_html_HtmlNodeRendererContext.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// The Java string is copied into a managed string, and TransferLocalRef releases the
			// local reference that Java returned.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Cached delegate for the Java-to-managed getSoftbreak call; it stays null until first
	/// requested.
	/// </summary>
	static Delegate? cb_getSoftbreak_GetSoftbreak_Ljava_lang_String_;
#pragma warning disable 0169
	/// <summary>
	/// Wraps n_GetSoftbreak with JNINativeWrapper the first time and returns the stored delegate
	/// after that.
	/// </summary>
	static Delegate GetGetSoftbreakHandler ()
	{
		if (cb_getSoftbreak_GetSoftbreak_Ljava_lang_String_ is null)
			cb_getSoftbreak_GetSoftbreak_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSoftbreak);
		return cb_getSoftbreak_GetSoftbreak_Ljava_lang_String_;
	}

	/// <summary>
	/// Runs when Java calls getSoftbreak on a managed context; this is borrowed with DoNotTransfer.
	/// </summary>
	static IntPtr n_GetSoftbreak (IntPtr jnienv, IntPtr native__this)
	{
		global::Org.Commonmark.Renderer.Html.IHtmlNodeRendererContext __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.IHtmlNodeRendererContext> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// Copies the managed Softbreak into a new Java string whose local reference becomes the
		// return value.
		return global::Android.Runtime.JNIEnv.NewString (__this.Softbreak);
	}
#pragma warning restore 0169

	/// <summary>
	/// The writer to use when rendering.
	/// </summary>
    // Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.renderer.html']/interface[@name='HtmlNodeRendererContext']/method[@name='getWriter' and count(parameter)=0]"
	public unsafe global::Org.Commonmark.Renderer.Html.HtmlWriter? Writer {
		get {
			// getWriter takes no parameters and returns the Java HtmlWriter.
			const string __id = "getWriter.()Lorg/commonmark/renderer/html/HtmlWriter;";
			global::Java.Interop.JniObjectReference __rm = _members_org_commonmark_renderer_html_HtmlNodeRendererContext.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// The writer wrapper takes over the returned local reference through TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlWriter>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Cached delegate for the Java-to-managed getWriter call.
	/// </summary>
	static Delegate? cb_getWriter_GetWriter_Lorg_commonmark_renderer_html_HtmlWriter_;
#pragma warning disable 0169
	/// <summary>
	/// Builds the delegate for n_GetWriter once, then reuses it.
	/// </summary>
	static Delegate GetGetWriterHandler ()
	{
		if (cb_getWriter_GetWriter_Lorg_commonmark_renderer_html_HtmlWriter_ is null)
			cb_getWriter_GetWriter_Lorg_commonmark_renderer_html_HtmlWriter_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWriter);
		return cb_getWriter_GetWriter_Lorg_commonmark_renderer_html_HtmlWriter_;
	}

	/// <summary>
	/// Java-to-managed getWriter: this is borrowed, and the managed writer goes back as a fresh
	/// local reference.
	/// </summary>
	static IntPtr n_GetWriter (IntPtr jnienv, IntPtr native__this)
	{
		global::Org.Commonmark.Renderer.Html.IHtmlNodeRendererContext __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.IHtmlNodeRendererContext> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Writer);
	}
#pragma warning restore 0169

	/// <summary>
	/// Encode the specified URL in a way that is safe for use as an attribute value (e.g. <code>href</code> or <code>src</code>).
	/// <para>This accounts for characters that are unsafe for HTML (e.g. <code>"</code>&lt;code&gt;"&lt;/code&gt;) as well as URL-escaping unsafe characters (e.g. space character). URLs that can be parsed will get URL-escaped, otherwise they will be treated as non-hierarchical URIs (like <code>mailto:someone@example.org</code>)
	/// and HTML-escaped only, to allow any other URI scheme to be used.
	/// </para></summary>
    // Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.renderer.html']/interface[@name='HtmlNodeRendererContext']/method[@name='encodeUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	public unsafe string? EncodeUrl (string? url)
	{
		// The URL is copied into a new Java string; the finally block deletes that local reference
		// even if encodeUrl throws.
		IntPtr native_url = global::Android.Runtime.JNIEnv.NewString (url);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_url);
			const string __id = "encodeUrl.(Ljava/lang/String;)Ljava/lang/String;";
			// One string argument in, one string back as a local reference.
			global::Java.Interop.JniObjectReference __rm = _members_org_commonmark_renderer_html_HtmlNodeRendererContext.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// The encoded Java string is copied into a managed string, and TransferLocalRef
			// releases its local reference.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_url);
		}
	}

	/// <summary>
	/// Cached delegate for the Java-to-managed encodeUrl call.
	/// </summary>
	static Delegate? cb_encodeUrl_EncodeUrl_Ljava_lang_String__Ljava_lang_String_;
#pragma warning disable 0169
	/// <summary>
	/// Builds the delegate for n_EncodeUrl_... on first request and returns the cached one after
	/// that.
	/// </summary>
	static Delegate GetEncodeUrl_Ljava_lang_String_Handler ()
	{
		if (cb_encodeUrl_EncodeUrl_Ljava_lang_String__Ljava_lang_String_ is null)
			cb_encodeUrl_EncodeUrl_Ljava_lang_String__Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_EncodeUrl_Ljava_lang_String_);
		return cb_encodeUrl_EncodeUrl_Ljava_lang_String__Ljava_lang_String_;
	}

	/// <summary>
	/// Java-to-managed encodeUrl: this and the URL are borrowed, the URL is copied into a managed
	/// string, and the encoded result is returned as a new Java string.
	/// </summary>
	static IntPtr n_EncodeUrl_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Org.Commonmark.Renderer.Html.IHtmlNodeRendererContext __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.IHtmlNodeRendererContext> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return global::Android.Runtime.JNIEnv.NewString (__this.EncodeUrl (p0));
	}
#pragma warning restore 0169

	/// <summary>
	/// Extend the passed attributes for a node.
	/// <para>This allows custom <see cref="Org.Commonmark.Renderer.NodeRenderer" /> implementations to add or change attributes of a node.
	/// </para></summary>
    // Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.renderer.html']/interface[@name='HtmlNodeRendererContext']/method[@name='extendAttributes' and count(parameter)=3 and parameter[1][@type='org.commonmark.node.Node'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
	public unsafe global::System.Collections.Generic.IDictionary<string, string>? ExtendAttributes (global::Org.Commonmark.Node.Node? node, string? tagName, global::System.Collections.Generic.IDictionary<string, string>? attributes)
	{
		// The tag name and the attribute map each become a new local reference; both are made
		// before the try so the finally block can delete them.
		IntPtr native_tagName = global::Android.Runtime.JNIEnv.NewString (tagName);
		IntPtr native_attributes = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (attributes);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			// The node's existing handle is passed, or zero for null, so it is kept alive rather
			// than deleted.
			__args [0] = new global::Java.Interop.JniArgumentValue (node == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) node).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_tagName);
			__args [2] = new global::Java.Interop.JniArgumentValue (native_attributes);
			// Three arguments (node, tag name, map) and a java.util.Map result, in that order; the
			// argument slots above must follow the same order.
			const string __id = "extendAttributes.(Lorg/commonmark/node/Node;Ljava/lang/String;Ljava/util/Map;)Ljava/util/Map;";
			global::Java.Interop.JniObjectReference __rm = _members_org_commonmark_renderer_html_HtmlNodeRendererContext.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// The returned Java map is exposed as a managed dictionary, which takes over the local
			// reference through TransferLocalRef.
			return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		} finally {
			// Both created local references are released here, and the node and attributes peers
			// are kept reachable until the Java call has finished with their handles.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tagName);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_attributes);
			global::System.GC.KeepAlive (node);
			global::System.GC.KeepAlive (attributes);
		}
	}

	/// <summary>
	/// Cached delegate for the Java-to-managed extendAttributes call.
	/// </summary>
	static Delegate? cb_extendAttributes_ExtendAttributes_Lorg_commonmark_node_Node_Ljava_lang_String_Ljava_util_Map__Ljava_util_Map_;
#pragma warning disable 0169
	/// <summary>
	/// Wraps n_ExtendAttributes_... with JNINativeWrapper on first use and returns the stored
	/// delegate after that.
	/// </summary>
	static Delegate GetExtendAttributes_Lorg_commonmark_node_Node_Ljava_lang_String_Ljava_util_Map_Handler ()
	{
		if (cb_extendAttributes_ExtendAttributes_Lorg_commonmark_node_Node_Ljava_lang_String_Ljava_util_Map__Ljava_util_Map_ is null)
			cb_extendAttributes_ExtendAttributes_Lorg_commonmark_node_Node_Ljava_lang_String_Ljava_util_Map__Ljava_util_Map_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_ExtendAttributes_Lorg_commonmark_node_Node_Ljava_lang_String_Ljava_util_Map_);
		return cb_extendAttributes_ExtendAttributes_Lorg_commonmark_node_Node_Ljava_lang_String_Ljava_util_Map__Ljava_util_Map_;
	}

	/// <summary>
	/// Java-to-managed extendAttributes: all three arguments are borrowed with DoNotTransfer, the
	/// tag name is copied into a managed string, and the map is wrapped as a managed dictionary.
	/// </summary>
	static IntPtr n_ExtendAttributes_Lorg_commonmark_node_Node_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
	{
		global::Org.Commonmark.Renderer.Html.IHtmlNodeRendererContext __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.IHtmlNodeRendererContext> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		global::Org.Commonmark.Node.Node? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		global::System.Collections.Generic.IDictionary<string, string>? p2 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p2, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// The dictionary returned by the managed implementation goes back to Java as a new local
		// map reference.
		return global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (__this.ExtendAttributes (p0, p1, p2));
	}
#pragma warning restore 0169

	/// <summary>
	/// Render the specified node and its children.
	/// <para>Uses the appropriate <see cref="Org.Commonmark.Renderer.NodeRenderer" /> for rendering each node, which can be overridden using <see cref="Org.Commonmark.Renderer.Html.IHtmlNodeRendererFactory" />.
	/// </para></summary>
    // Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.renderer.html']/interface[@name='HtmlNodeRendererContext']/method[@name='render' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Node']]"
	public unsafe void Render (global::Org.Commonmark.Node.Node? node)
	{
		// Render passes only the node's existing handle, so the only cleanup needed is keeping the
		// node alive.
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null node is sent to Java as a zero handle.
			__args [0] = new global::Java.Interop.JniArgumentValue (node == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) node).Handle);
			const string __id = "render.(Lorg/commonmark/node/Node;)V";
			// render is void, so no result is read back.
			_members_org_commonmark_renderer_html_HtmlNodeRendererContext.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		} finally {
			// Keeps the node's managed peer reachable until the Java render call has returned.
			global::System.GC.KeepAlive (node);
		}
	}

	/// <summary>
	/// Cached delegate for the Java-to-managed render call.
	/// </summary>
	static Delegate? cb_render_Render_Lorg_commonmark_node_Node__V;
#pragma warning disable 0169
	/// <summary>
	/// Builds the delegate for n_Render_... once and reuses it after that.
	/// </summary>
	static Delegate GetRender_Lorg_commonmark_node_Node_Handler ()
	{
		if (cb_render_Render_Lorg_commonmark_node_Node__V is null)
			cb_render_Render_Lorg_commonmark_node_Node__V = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Render_Lorg_commonmark_node_Node_);
		return cb_render_Render_Lorg_commonmark_node_Node__V;
	}

	/// <summary>
	/// Runs when Java calls render on a managed context; the node is borrowed and may come through
	/// as null.
	/// </summary>
	static void n_Render_Lorg_commonmark_node_Node_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Org.Commonmark.Renderer.Html.IHtmlNodeRendererContext __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.IHtmlNodeRendererContext> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		global::Org.Commonmark.Node.Node? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.Render (p0);
	}
#pragma warning restore 0169

	/// <summary>
	/// Whether to replace raw HTML in the input by escaping it.
	/// </summary>
    // Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.renderer.html']/interface[@name='HtmlNodeRendererContext']/method[@name='shouldEscapeHtml' and count(parameter)=0]"
	public unsafe bool ShouldEscapeHtml ()
	{
		// The Z in the signature marks a Java boolean result, which comes back as a plain bool
		// with no reference to release.
		const string __id = "shouldEscapeHtml.()Z";
		return _members_org_commonmark_renderer_html_HtmlNodeRendererContext.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
	}

	/// <summary>
	/// Cached delegate for the Java-to-managed shouldEscapeHtml call.
	/// </summary>
	static Delegate? cb_shouldEscapeHtml_ShouldEscapeHtml_Z;
#pragma warning disable 0169
	/// <summary>
	/// Builds the delegate for n_ShouldEscapeHtml on first request and returns the cached one after
	/// that.
	/// </summary>
	static Delegate GetShouldEscapeHtmlHandler ()
	{
		if (cb_shouldEscapeHtml_ShouldEscapeHtml_Z is null)
			cb_shouldEscapeHtml_ShouldEscapeHtml_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ShouldEscapeHtml);
		return cb_shouldEscapeHtml_ShouldEscapeHtml_Z;
	}

	/// <summary>
	/// Java-to-managed shouldEscapeHtml: the managed bool is returned directly, so there is no
	/// handle to create.
	/// </summary>
	static bool n_ShouldEscapeHtml (IntPtr jnienv, IntPtr native__this)
	{
		global::Org.Commonmark.Renderer.Html.IHtmlNodeRendererContext __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.IHtmlNodeRendererContext> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return __this.ShouldEscapeHtml ();
	}
#pragma warning restore 0169

}
