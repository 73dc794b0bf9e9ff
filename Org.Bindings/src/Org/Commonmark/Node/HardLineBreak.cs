/*
 * Binds commonmark's hard line break node, which derives straight from Node rather than Block, so
 * C# can create it and pass it a visitor. A new instance creates its Java object, the protected
 * constructor wraps one that exists, and Accept hands the visitor's handle to Java's accept. When
 * a C# subclass overrides Accept, Java enters through n_Accept, found via the handler in the
 * Accept registration, and that method calls the override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Node {
	[global::Android.Runtime.Register ("org/commonmark/node/HardLineBreak", DoNotGenerateAcw=true)]
	public class HardLineBreak : global::Org.Commonmark.Node.Node {

		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/commonmark/node/HardLineBreak", typeof (HardLineBreak));

		/// <summary>
		/// Shadows the inherited class_ref with this class's own Java class handle.
		/// </summary>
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

		protected HardLineBreak (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe HardLineBreak () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already present means this object is tied to a Java instance, so no new one
			// is made.
			if (Handle != IntPtr.Zero)
				return;

			// Order matters: the handle is set before FinishCreateInstance runs Java's no-argument
			// constructor, so the peer is registered if that constructor calls back into
			// overridden methods.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate? cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
		private static Delegate GetAccept_Lorg_commonmark_node_Visitor_Handler ()
		{
			// Creates the delegate on first request and returns the cached one afterwards.
			if (cb_accept_Accept_Lorg_commonmark_node_Visitor__V is null)
				cb_accept_Accept_Lorg_commonmark_node_Visitor__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Accept_Lorg_commonmark_node_Visitor_);
			return cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
		}

		static void n_Accept_Lorg_commonmark_node_Visitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_visitor)
		{
			global::Org.Commonmark.Node.HardLineBreak __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.HardLineBreak> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.IVisitor? visitor = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (native_visitor, JniHandleOwnership.DoNotTransfer)!;
			__this.Accept (visitor);
		}
#pragma warning disable 0169
		[Register ("accept", "(Lorg/commonmark/node/Visitor;)V", "GetAccept_Lorg_commonmark_node_Visitor_Handler")]
		public override unsafe void Accept (global::Org.Commonmark.Node.IVisitor? visitor)
		{
			const string __id = "accept.(Lorg/commonmark/node/Visitor;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null visitor reaches Java as a null reference; any non-null one must derive
				// from Java.Lang.Object for the cast to succeed.
				__args [0] = new JniArgumentValue (visitor == null ? IntPtr.Zero : ((global::Java.Lang.Object) visitor).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (visitor);
			}
		}
#pragma warning restore

	}
}
