/*
 * Binds the abstract Java class org/commonmark/node/CustomNode as a managed inline node, routing
 * accept both ways through JNI. Managed code calls Accept, which invokes the Java method by
 * signature through _members. Java calls reach managed overrides through n_Accept, whose delegate
 * is created on first request and cached. CustomNodeInvoker is a concrete subclass for wrapping
 * Java objects whose class has no managed binding of its own.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Node {
	[global::Android.Runtime.Register ("org/commonmark/node/CustomNode", DoNotGenerateAcw=true)]
	public abstract class CustomNode : global::Org.Commonmark.Node.Node {
		/// <summary>
		/// Resolves Java members of CustomNode by name and signature; shared by every instance of
		/// this type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/node/CustomNode", typeof (CustomNode));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object already exists and only needs a managed wrapper.
		/// </summary>
		protected CustomNode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CustomNode ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already set, as happens when Java constructed the
			// object first.
			if (Handle != IntPtr.Zero)
				return;

			// The local reference returned here is handed to SetHandle, which takes ownership,
			// before FinishCreateInstance runs the Java constructor.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate? cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
#pragma warning disable 0169
		/// <summary>
		/// Cached after the first request; the name appears in Accept's Register attribute so the
		/// runtime can find it when binding native methods.
		/// </summary>
		static Delegate GetAccept_Lorg_commonmark_node_Visitor_Handler ()
		{
			if (cb_accept_Accept_Lorg_commonmark_node_Visitor__V is null)
				cb_accept_Accept_Lorg_commonmark_node_Visitor__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Accept_Lorg_commonmark_node_Visitor_);
			return cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
		}

		static void n_Accept_Lorg_commonmark_node_Visitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_visitor)
		{
			// The ! asserts the peer exists; DoNotTransfer leaves the JNI references owned by the
			// Java caller.
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.CustomNode> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var visitor = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (native_visitor, JniHandleOwnership.DoNotTransfer);
			__this.Accept (visitor);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("accept", "(Lorg/commonmark/node/Visitor;)V", "GetAccept_Lorg_commonmark_node_Visitor_Handler")]
		public override unsafe void Accept (global::Org.Commonmark.Node.IVisitor? visitor)
		{
			const string __id = "accept.(Lorg/commonmark/node/Visitor;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes Java null for a null visitor; a non-null visitor that is not a
				// Java.Lang.Object makes this cast throw.
				__args [0] = new JniArgumentValue (visitor == null ? IntPtr.Zero : ((global::Java.Lang.Object) visitor).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Prevents the visitor from being collected while Java still uses its handle.
				GC.KeepAlive (visitor);
			}
		}

	}

	[global::Android.Runtime.Register ("org/commonmark/node/CustomNode", DoNotGenerateAcw=true)]
	internal class CustomNodeInvoker : CustomNode {
		/// <summary>
		/// A separate table for the invoker makes ThresholdType match its runtime type, so calls go
		/// through Java virtual dispatch.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/node/CustomNode", typeof (CustomNodeInvoker));

		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public CustomNodeInvoker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
