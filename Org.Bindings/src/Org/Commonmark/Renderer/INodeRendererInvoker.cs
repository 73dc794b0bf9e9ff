/*
 * Lets managed code call a Java object that implements the org.commonmark NodeRenderer interface
 * through INodeRenderer. When such an object reaches .NET typed only by the interface, an instance
 * of this class wraps its handle and forwards NodeTypes and Render to the Java implementation by
 * interface method lookup. The n_ callbacks handle the opposite direction, letting Java call into
 * a managed INodeRenderer.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Commonmark.Node;

namespace Org.Commonmark.Renderer;

[Register("org/commonmark/renderer/NodeRenderer", DoNotGenerateAcw=true)]
internal class INodeRendererInvoker : global::Java.Lang.Object, INodeRenderer {

	/// <summary>
	/// Keyed to the interface, so method lookups resolve against NodeRenderer itself and work for
	/// any Java class that implements it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/renderer/NodeRenderer", typeof (INodeRendererInvoker));

	static IntPtr java_class_ref {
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
	/// Public so the runtime can build an invoker around a handle it knows only as the interface.
	/// </summary>
	public INodeRendererInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
	{
	}

	static Delegate? cb_getNodeTypes_GetNodeTypes_Ljava_util_Set_;
#pragma warning disable 0169
	static Delegate GetGetNodeTypesHandler ()
	{
		if (cb_getNodeTypes_GetNodeTypes_Ljava_util_Set_ is null)
			cb_getNodeTypes_GetNodeTypes_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNodeTypes);
		return cb_getNodeTypes_GetNodeTypes_Ljava_util_Set_;

		static IntPtr n_GetNodeTypes (IntPtr jnienv, IntPtr native__this)
		{
			// The receiver is resolved as INodeRenderer rather than as this invoker, so the call
			// reaches whichever managed type implements the interface.
			var __this = Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.INodeRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed collection into a Java Set local reference for the return
			// value.
			return global::Android.Runtime.JavaSet<global::Java.Lang.Class>.ToLocalJniHandle (__this.NodeTypes);
		}
	}
#pragma warning restore 0169

#pragma warning disable 0649
	public unsafe global::System.Collections.Generic.ICollection<global::Java.Lang.Class>? NodeTypes {
		get {
			const string __id = "getNodeTypes.()Ljava/util/Set;";
			// Abstract invocation dispatches through the Java object's own class, because an
			// interface has no implementation to call non-virtually.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Wraps the returned java.util.Set as a collection of Class and takes over its local
			// reference; every read of the property makes a new JNI call.
			return global::Android.Runtime.JavaSet<global::Java.Lang.Class>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
#pragma warning restore 0649

	static Delegate? cb_render_Render_Lorg_commonmark_node_Node__V;
#pragma warning disable 0169
	static Delegate GetRender_Lorg_commonmark_node_Node_Handler ()
	{
		if (cb_render_Render_Lorg_commonmark_node_Node__V is null)
			cb_render_Render_Lorg_commonmark_node_Node__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Render_Lorg_commonmark_node_Node_);
		return cb_render_Render_Lorg_commonmark_node_Node__V;

		static void n_Render_Lorg_commonmark_node_Node_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Renderer.INodeRenderer __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.INodeRenderer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// p0 is the single Node argument; like the receiver, it stays owned by the Java
			// caller.
			global::Org.Commonmark.Node.Node p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Render (p0);
		}
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.renderer']/interface[@name='NodeRenderer']/method[@name='render' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Node']]"
	[Register ("render", "(Lorg/commonmark/node/Node;)V", "GetRender_Lorg_commonmark_node_Node_Handler")]
	public unsafe void Render (global::Org.Commonmark.Node.Node node)
	{
		const string __id = "render.(Lorg/commonmark/node/Node;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((node is null) ? IntPtr.Zero : ((global::Java.Lang.Object) node).Handle);
			// Calls the Java object's own render; a null node is passed as a Java null reference.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		} finally {
			// Keeps the node's wrapper alive until Java has finished with the handle.
			global::System.GC.KeepAlive (node);
		}
	}

}
