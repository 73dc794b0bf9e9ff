/*
 * Wraps the Java commonmark HtmlRenderer, which turns a parsed Node tree into HTML, as a managed
 * peer. A renderer is obtained with InvokeBuilder followed by Builder.Build. Render comes in two
 * overloads: one returns the HTML as a managed string, and the other writes it into a Java
 * Appendable. For managed subclass overrides, Java reaches each overload through its own cached
 * delegate and n_ callback.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Commonmark.Node;

namespace Org.Commonmark.Renderer.Html;

[Register ("org/commonmark/renderer/html/HtmlRenderer", DoNotGenerateAcw=true)]
public partial class HtmlRenderer : global::Java.Lang.Object {
	/// <summary>
	/// Member table for the outer Java class. The nested Builder keeps a separate table keyed by
	/// its own JNI name.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/renderer/html/HtmlRenderer", typeof (HtmlRenderer));

	internal static IntPtr class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java renderer, which is how GetObject builds the peer when Build returns
	/// one.
	/// </summary>
	protected HtmlRenderer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	/// <summary>
	/// Maps the Java static builder(); in C#, a member named Builder would clash with the nested
	/// Builder class.
	/// </summary>
	[Register ("builder", "()Lorg/commonmark/renderer/html/HtmlRenderer$Builder;", "")]
	public static unsafe global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder? InvokeBuilder ()
	{
		const string __id = "builder.()Lorg/commonmark/renderer/html/HtmlRenderer$Builder;";
		// A static call has no receiver, so the class from _members and a null argument array are
		// all it needs.
		var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
		return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	static Delegate? cb_render_Render_Lorg_commonmark_node_Node__Ljava_lang_String_;
#pragma warning disable 0169
	/// <summary>
	/// Handler for the one-argument render; its cached field and handler names differ from the
	/// two-argument overload's only in their signature suffix.
	/// </summary>
	static Delegate GetRender_Lorg_commonmark_node_Node_Handler ()
	{
		if (cb_render_Render_Lorg_commonmark_node_Node__Ljava_lang_String_ is null)
			cb_render_Render_Lorg_commonmark_node_Node__Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Render_Lorg_commonmark_node_Node_);
		return cb_render_Render_Lorg_commonmark_node_Node__Ljava_lang_String_;

		static IntPtr n_Render_Lorg_commonmark_node_Node_ (IntPtr jnienv, IntPtr native__this, IntPtr native_node)
		{
			global::Org.Commonmark.Renderer.Html.HtmlRenderer __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Node node = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_node, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.Render (node);
			// The managed result becomes a new Java String local reference, which Java receives as
			// the return value.
			return JNIEnv.NewString (__ret);
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.renderer.html']/class[@name='HtmlRenderer']/method[@name='render' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Node']]"
	[Register ("render", "(Lorg/commonmark/node/Node;)Ljava/lang/String;", "GetRender_Lorg_commonmark_node_Node_Handler")]
	public virtual unsafe global::System.String? Render (global::Org.Commonmark.Node.Node node)
	{
		const string __id = "render.(Lorg/commonmark/node/Node;)Ljava/lang/String;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The parameter is declared non-nullable, yet a null is still sent to Java as a null
			// reference rather than rejected here.
			__args [0] = new JniArgumentValue ((node is null) ? IntPtr.Zero : ((global::Java.Lang.Object) node).Handle);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef lets GetString convert the returned Java String to a managed string
			// and release the reference.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			global::System.GC.KeepAlive (node);
		}
	}

	static Delegate? cb_render_Render_Lorg_commonmark_node_Node_Ljava_lang_Appendable__V;
#pragma warning disable 0169
	static Delegate GetRender_Lorg_commonmark_node_Node_Ljava_lang_Appendable_Handler ()
	{
		if (cb_render_Render_Lorg_commonmark_node_Node_Ljava_lang_Appendable__V is null)
			cb_render_Render_Lorg_commonmark_node_Node_Ljava_lang_Appendable__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Render_Lorg_commonmark_node_Node_Ljava_lang_Appendable_);
		return cb_render_Render_Lorg_commonmark_node_Node_Ljava_lang_Appendable__V;

		// Java calls this for the void overload with two references, matching _JniMarshal_PPLL_V.
		static void n_Render_Lorg_commonmark_node_Node_Ljava_lang_Appendable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_node, IntPtr native_output)
		{
			global::Org.Commonmark.Renderer.Html.HtmlRenderer __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Node node = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_node, JniHandleOwnership.DoNotTransfer)!;
			// The output is wrapped as IAppendable so that an override can write into the same
			// Java object.
			global::Java.Lang.IAppendable output = global::Java.Lang.Object.GetObject<global::Java.Lang.IAppendable> (native_output, JniHandleOwnership.DoNotTransfer)!;
			__this.Render (node, output);
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.renderer.html']/class[@name='HtmlRenderer']/method[@name='render' and count(parameter)=2 and parameter[1][@type='org.commonmark.node.Node'] and parameter[2][@type='java.lang.Appendable']]"
	[Register ("render", "(Lorg/commonmark/node/Node;Ljava/lang/Appendable;)V", "GetRender_Lorg_commonmark_node_Node_Ljava_lang_Appendable_Handler")]
	public virtual unsafe void Render (global::Org.Commonmark.Node.Node node, global::Java.Lang.IAppendable output)
	{
		const string __id = "render.(Lorg/commonmark/node/Node;Ljava/lang/Appendable;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((node is null) ? IntPtr.Zero : ((global::Java.Lang.Object) node).Handle);
			__args [1] = new JniArgumentValue ((output is null) ? IntPtr.Zero : ((global::Java.Lang.Object) output).Handle);
			// Void call: the HTML goes into output on the Java side, so nothing is returned here.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Both wrappers stay alive until the call ends, because both handles were handed to
			// Java.
			global::System.GC.KeepAlive (node);
			global::System.GC.KeepAlive (output);
		}
	}
}
