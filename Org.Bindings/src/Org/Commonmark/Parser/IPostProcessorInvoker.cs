/*
 * Wraps a Java object that implements the commonmark PostProcessor interface so that managed code
 * can call it through the IPostProcessor interface. Process passes the node's JNI handle to the
 * Java method and wraps the returned handle as a managed Node. The reverse path runs through
 * n_Process_Lorg_commonmark_node_Node_: it resolves the Java receiver and argument to managed
 * objects and forwards to Process. Its delegate is built on first request and cached in a static
 * field. All JNI lookups go through the one static JniPeerMembers instance.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Org.Commonmark.Parser {

	[global::Android.Runtime.Register ("org/commonmark/parser/PostProcessor", DoNotGenerateAcw=true)]
	internal class IPostProcessorInvoker : global::Java.Lang.Object, global::Org.Commonmark.Parser.IPostProcessor {
		/// <summary>
		/// Holds the JNI class lookup and method-invocation tables for the Java interface; every
		/// call below is routed through this single instance.
		/// </summary>
		static readonly JniPeerMembers _members_org_commonmark_parser_PostProcessor =
			new XAPeerMembers ("org/commonmark/parser/PostProcessor", typeof (IPostProcessorInvoker));

		/// <summary>
		/// Returns the JNI class handle that _members resolved for the Java interface.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members_org_commonmark_parser_PostProcessor.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members_org_commonmark_parser_PostProcessor;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members_org_commonmark_parser_PostProcessor.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_org_commonmark_parser_PostProcessor.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
		/// of that handle or only borrows it.
		/// </summary>
		public IPostProcessorInvoker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.parser']/interface[@name='PostProcessor']/method[@name='process' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Node']]"
		public unsafe global::Org.Commonmark.Node.Node Process (global::Org.Commonmark.Node.Node node)
		{
			// Method name plus JNI signature; the pair selects the exact Java overload to call.
			const string __id = "process.(Lorg/commonmark/node/Node;)Lorg/commonmark/node/Node;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null node becomes IntPtr.Zero, so the Java method receives null rather than a
				// dangling handle.
				__args [0] = new JniArgumentValue ((node == null) ? IntPtr.Zero : ((global::Java.Lang.Object) node).Handle);
				// The abstract variant is used because an interface method has no body to call
				// non-virtually.
				var __rm = _members_org_commonmark_parser_PostProcessor.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// releases it.
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed node reachable until the JNI call has returned, so its Java
				// handle stays valid while in use.
				GC.KeepAlive (node);
			}
		}

		/// <summary>
		/// Delegate created on first use and reused for every later request.
		/// </summary>
		static Delegate cb_process_Process_Lorg_commonmark_node_Node__Lorg_commonmark_node_Node_;
#pragma warning disable 0169
		static Delegate GetProcess_Lorg_commonmark_node_Node_Handler ()
		{
			if (cb_process_Process_Lorg_commonmark_node_Node__Lorg_commonmark_node_Node_ == null)
				cb_process_Process_Lorg_commonmark_node_Node__Lorg_commonmark_node_Node_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Process_Lorg_commonmark_node_Node_);
			return cb_process_Process_Lorg_commonmark_node_Node__Lorg_commonmark_node_Node_;
		}

		/// <summary>
		/// Java-to-managed entry point: both handles are borrowed (DoNotTransfer), and the result
		/// goes back as a new local reference that Java then owns.
		/// </summary>
		static IntPtr n_Process_Lorg_commonmark_node_Node_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Parser.IPostProcessor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.IPostProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Node? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Commonmark.Node.Node __result = __this.Process (p0);
			return JNIEnv.ToLocalJniHandle (__result);
		}
#pragma warning restore 0169
	}
}
