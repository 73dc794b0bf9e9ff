/*
 * Wraps the Java org.commonmark.node.SoftLineBreak inline node as a managed peer with no data of
 * its own, only construction and Accept. A C# call to Accept is forwarded to the Java method
 * through _members, which is keyed by name and signature. When Java calls accept on an instance of
 * a managed subclass, the runtime uses the delegate from the handler method to run
 * n_Accept_Lorg_commonmark_node_Visitor_, which dispatches to the managed override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Node {

	/// <summary>
	/// <para>A soft line break (inline node). </para>
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='org.commonmark.node']/class[@name='SoftLineBreak']"
	[global::Android.Runtime.Register ("org/commonmark/node/SoftLineBreak", DoNotGenerateAcw=true)]
	public class SoftLineBreak : global::Org.Commonmark.Node.Node
	{
		/// <summary>
		/// Per-type table that resolves the Java SoftLineBreak class and the accept method ID.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/node/SoftLineBreak", typeof (global::Org.Commonmark.Node.SoftLineBreak));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Runtime entry point for wrapping an existing Java SoftLineBreak. It does not create a
		/// Java object.
		/// </summary>
		protected SoftLineBreak (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.commonmark.node']/class[@name='SoftLineBreak']/constructor[@name='SoftLineBreak' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SoftLineBreak () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When a handle was already attached during base construction, this constructor stops
			// here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference __result;
				// The managed type is passed so that a subclass gets a matching Java object. The
				// returned local reference is then adopted as this peer's handle.
				__result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		static Delegate? cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the callback delegate for the Java-to-managed accept path, creating it once on
		/// the first call.
		/// </summary>
		static Delegate GetAccept_Lorg_commonmark_node_Visitor_Handler ()
		{
			if (cb_accept_Accept_Lorg_commonmark_node_Visitor__V == null)
				cb_accept_Accept_Lorg_commonmark_node_Visitor__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Accept_Lorg_commonmark_node_Visitor_);
			return cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
		}

		static void n_Accept_Lorg_commonmark_node_Visitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_visitor)
		{
			// Uses DoNotTransfer because the pointer belongs to the Java caller. The managed peer
			// only borrows it for the duration of the call.
			global::Org.Commonmark.Node.SoftLineBreak __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.SoftLineBreak> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.IVisitor? visitor = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (native_visitor, JniHandleOwnership.DoNotTransfer);
			__this.Accept (visitor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='SoftLineBreak']/method[@name='accept' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Visitor']]"
		[global::Android.Runtime.Register ("accept", "(Lorg/commonmark/node/Visitor;)V", "GetAccept_Lorg_commonmark_node_Visitor_Handler")]
		public override unsafe void Accept (global::Org.Commonmark.Node.IVisitor? visitor)
		{
			const string __id = "accept.(Lorg/commonmark/node/Visitor;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only a Java.Lang.Object visitor can supply a handle. A null visitor is sent as a
				// Java null reference.
				__args [0] = new JniArgumentValue ((visitor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) visitor).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the visitor alive through the JNI call, including when the call throws.
				global::System.GC.KeepAlive (visitor);
			}
		}
		
	}
}
