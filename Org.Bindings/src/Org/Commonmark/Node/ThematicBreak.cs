/*
 * Wraps the Java block class org/commonmark/node/ThematicBreak, which has no fields of its own
 * here, only a no-argument constructor and visitor dispatch. The constructor creates and binds the
 * Java object, and Accept forwards a visitor to the Java accept method. The static callback path
 * lets Java reach an Accept override in a managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Node {
	// Metadata.xml XPath class reference: path="/package[@name='org.commonmark.node']/class[@name='ThematicBreak']"
	[global::Android.Runtime.Register ("org/commonmark/node/ThematicBreak", DoNotGenerateAcw=true)]
	public class ThematicBreak : global::Org.Commonmark.Node.Block {

		/// <summary>
		/// Member table for org/commonmark/node/ThematicBreak, resolved separately from Block's
		/// table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/commonmark/node/ThematicBreak", typeof (ThematicBreak));

		internal static new IntPtr class_ref {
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
		/// Wraps an existing Java ThematicBreak without constructing a new one.
		/// </summary>
		protected ThematicBreak (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='org.commonmark.node']/class[@name='ThematicBreak']/constructor[@name='ThematicBreak' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ThematicBreak () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An instance already bound to a Java object skips creation.
			if (Handle != IntPtr.Zero)
				return;

			// Creates the Java object as the runtime type, binds the handle, then runs the Java
			// no-argument constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Lazily built delegate that wires Java accept calls to n_Accept when a managed subclass
		/// overrides Accept.
		/// </summary>
		static Delegate? cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
		private static Delegate GetAccept_Lorg_commonmark_node_Visitor_Handler ()
		{
			if (cb_accept_Accept_Lorg_commonmark_node_Visitor__V is null)
				cb_accept_Accept_Lorg_commonmark_node_Visitor__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Accept_Lorg_commonmark_node_Visitor_);
			return cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
		}

		/// <summary>
		/// Recovers both the node and the visitor wrappers from raw handles without taking
		/// ownership, then calls the virtual Accept.
		/// </summary>
		static void n_Accept_Lorg_commonmark_node_Visitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_visitor)
		{
			global::Org.Commonmark.Node.ThematicBreak __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.ThematicBreak> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.IVisitor? visitor = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (native_visitor, JniHandleOwnership.DoNotTransfer)!;
			__this.Accept (visitor);
		}
#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/package[@name='org.commonmark.node']/class[@name='ThematicBreak']/method[@name='accept' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Visitor']]"
		[Register ("accept", "(Lorg/commonmark/node/Visitor;)V", "GetAccept_Lorg_commonmark_node_Visitor_Handler")]
		public override unsafe void Accept (global::Org.Commonmark.Node.IVisitor? visitor)
		{
			// Passes the visitor's handle, or zero for null, to the Java accept method, and keeps
			// the wrapper alive until the call returns.
			const string __id = "accept.(Lorg/commonmark/node/Visitor;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (visitor == null ? IntPtr.Zero : ((global::Java.Lang.Object) visitor).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (visitor);
			}
		}
#pragma warning restore

	}
}
