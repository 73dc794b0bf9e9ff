/*
 * Exposes the Java class org/commonmark/node/CustomBlock to C# as an abstract block node whose
 * peer forwards accept calls to its Java object through JNI. The static _members table resolves
 * each Java method by its JNI signature. Accept calls into Java, while n_Accept and its cached
 * delegate let a Java-side accept reach a managed override. CustomBlockInvoker supplies a concrete
 * type that can wrap an existing Java instance, since CustomBlock itself is abstract.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Node {
	[global::Android.Runtime.Register ("org/commonmark/node/CustomBlock", DoNotGenerateAcw=true)]
	public abstract class CustomBlock : global::Org.Commonmark.Node.Block {
		/// <summary>
		/// Keyed by the Java class name and this managed type; every call below finds its Java
		/// method through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/node/CustomBlock", typeof (CustomBlock));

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
		/// Wraps an already existing Java object; transfer says whether this peer takes over the
		/// JNI reference.
		/// </summary>
		protected CustomBlock (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CustomBlock ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, for instance when Java built
			// it and is activating this peer, so no second object is made.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed so a managed subclass gets an object of its own Java-side type;
			// SetHandle takes the local reference before FinishCreateInstance runs the
			// constructor.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate? cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
#pragma warning disable 0169
		/// <summary>
		/// Built once and cached; the Register attribute on Accept names this method so the runtime
		/// can bind Java's accept to n_Accept.
		/// </summary>
		static Delegate GetAccept_Lorg_commonmark_node_Visitor_Handler ()
		{
			if (cb_accept_Accept_Lorg_commonmark_node_Visitor__V is null)
				cb_accept_Accept_Lorg_commonmark_node_Visitor__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Accept_Lorg_commonmark_node_Visitor_);
			return cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
		}

		static void n_Accept_Lorg_commonmark_node_Visitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_visitor)
		{
			// Called from Java: both peers are looked up without taking ownership of the
			// references, and Accept is called virtually so an override runs.
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.CustomBlock> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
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
				// A null visitor becomes Java null; any other visitor must be a Java.Lang.Object,
				// or the cast throws InvalidCastException.
				__args [0] = new JniArgumentValue (visitor == null ? IntPtr.Zero : ((global::Java.Lang.Object) visitor).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the visitor, and so its handle, alive until the Java call returns.
				GC.KeepAlive (visitor);
			}
		}

	}

	[global::Android.Runtime.Register ("org/commonmark/node/CustomBlock", DoNotGenerateAcw=true)]
	internal class CustomBlockInvoker : CustomBlock {
		/// <summary>
		/// Keyed to the invoker type, so ThresholdType equals the runtime type and calls dispatch
		/// virtually to the Java object's real class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/node/CustomBlock", typeof (CustomBlockInvoker));

		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public CustomBlockInvoker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
