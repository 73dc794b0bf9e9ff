/*
 * Binds the Java class org/commonmark/node/BlockQuote, a Block node, for .NET. Managed code
 * reaches Java's accept through Accept, which passes the visitor's JNI handle. In the other
 * direction, Java reaches a managed override through the delegate returned by the handler named in
 * Accept's Register attribute. That delegate unwraps both objects and calls the virtual Accept.
 * The public constructor creates a new Java BlockQuote, while the protected one adopts an existing
 * reference.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Node
{
    [global::Android.Runtime.Register("org/commonmark/node/BlockQuote", DoNotGenerateAcw = true)]
    public class BlockQuote : global::Org.Commonmark.Node.Block
    {
        static readonly global::Java.Interop.JniPeerMembers _members;

        internal static new nint class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        protected BlockQuote(nint c, global::Android.Runtime.JniHandleOwnership g)
            : base(c, g)
        {
        }

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe BlockQuote()
            : base(
                      IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java object is already bound to this peer, no second one is created.
            if (Handle != IntPtr.Zero)
                return;
            {
                // Allocation, binding of the local reference to this peer, and the constructor
                // call must run in this order and with the same ()V signature.
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
                SetHandle(o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
        }

        /// <summary>
        /// Filled on the first request to the handler below, so every later registration reuses one
        /// delegate.
        /// </summary>
        static Delegate? cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
#pragma warning disable 0169
        /// <summary>
        /// Nothing in C# calls this handler; the runtime reaches it by the name in Accept's
        /// Register attribute when it wires Java's accept to a managed override.
        /// </summary>
        static Delegate GetAccept_Lorg_commonmark_node_Visitor_Handler()
        {
            if (cb_accept_Accept_Lorg_commonmark_node_Visitor__V == null)
                cb_accept_Accept_Lorg_commonmark_node_Visitor__V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_Accept_Lorg_commonmark_node_Visitor_);
            return cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
        }

        static void n_Accept_Lorg_commonmark_node_Visitor_(nint jnienv, nint native__this, nint native_visitor)
        {
            // DoNotTransfer is used because the Java caller owns both references, so the peers
            // looked up here must not release them.
            global::Org.Commonmark.Node.BlockQuote __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.BlockQuote>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Org.Commonmark.Node.IVisitor? visitor = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor>(native_visitor, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // A virtual call, so a managed subclass override of Accept is what runs.
            __this.Accept(visitor);
        }
#pragma warning restore 0169

        [global::Android.Runtime.Register("accept", "(Lorg/commonmark/node/Visitor;)V", "GetAccept_Lorg_commonmark_node_Visitor_Handler")]
        public unsafe override void Accept(global::Org.Commonmark.Node.IVisitor? c)
        {
            const string __id = "accept.(Lorg/commonmark/node/Visitor;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null visitor goes to Java as a zero handle, which is Java null. A non-null
                // visitor must be a Java.Lang.Object, otherwise the cast throws.
                __args[0] = new JniArgumentValue((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object)c).Handle);
                // InvokeVirtual compares the instance's type with this class's peer type. A plain
                // BlockQuote gets a virtual Java call, while a managed subclass gets a non-virtual
                // one, so base.Accept does not bounce back into its own override.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the visitor's peer and handle alive until Java has returned.
                global::System.GC.KeepAlive(c);
            }
        }

        static BlockQuote() => _members = new global::Android.Runtime.XAPeerMembers("org/commonmark/node/BlockQuote", typeof(BlockQuote));
    }
}
