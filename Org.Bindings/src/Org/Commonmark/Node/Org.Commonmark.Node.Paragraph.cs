/*
 * Wraps the Java org.commonmark.node.Paragraph class as a managed peer, with one public member
 * beyond construction and the peer plumbing: Accept. A C# call to Accept forwards to the Java
 * method through the shared _members table. A Java call on a managed subclass reaches the managed
 * override through the n_ callback, which GetAccept_Lorg_commonmark_node_Visitor_Handler builds
 * once and caches.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Node {

	/// <summary>
	/// <para>A block with inline content. </para>
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='org.commonmark.node']/class[@name='Paragraph']"
	[global::Android.Runtime.Register ("org/commonmark/node/Paragraph", DoNotGenerateAcw=true)]
	public class Paragraph : global::Org.Commonmark.Node.Block
	{
		/// <summary>
		/// Lookup table for the Java Paragraph class. The "accept" signature below is resolved
		/// through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/node/Paragraph", typeof (global::Org.Commonmark.Node.Paragraph));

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

		protected Paragraph (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.commonmark.node']/class[@name='Paragraph']/constructor[@name='Paragraph' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Paragraph () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the peer is already bound to a Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference __result;
				__result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Runs the Java no-argument constructor on the object whose handle was just set.
				// Calling it before SetHandle would leave it without a target.
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		static Delegate? cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
#pragma warning disable 0169
		static Delegate GetAccept_Lorg_commonmark_node_Visitor_Handler ()
		{
			// Built lazily on the first request from the runtime, then returned unchanged on later
			// requests.
			if (cb_accept_Accept_Lorg_commonmark_node_Visitor__V == null)
				cb_accept_Accept_Lorg_commonmark_node_Visitor__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Accept_Lorg_commonmark_node_Visitor_);
			return cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
		}

		static void n_Accept_Lorg_commonmark_node_Visitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_visitor)
		{
			// Recovers the managed peer of the Java object without taking the caller's reference.
			// Then it hands the visitor to the managed Accept so that a subclass override handles
			// it.
			global::Org.Commonmark.Node.Paragraph __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Paragraph> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.IVisitor? visitor = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (native_visitor, JniHandleOwnership.DoNotTransfer);
			__this.Accept (visitor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='Paragraph']/method[@name='accept' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Visitor']]"
		[global::Android.Runtime.Register ("accept", "(Lorg/commonmark/node/Visitor;)V", "GetAccept_Lorg_commonmark_node_Visitor_Handler")]
		public override unsafe void Accept (global::Org.Commonmark.Node.IVisitor? visitor)
		{
			const string __id = "accept.(Lorg/commonmark/node/Visitor;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a Java null. Otherwise the visitor must be a Java.Lang.Object,
				// because its handle is what Java receives.
				__args [0] = new JniArgumentValue ((visitor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) visitor).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Prevents the visitor from being collected while Java still uses its handle.
				global::System.GC.KeepAlive (visitor);
			}
		}
		
	}
}
