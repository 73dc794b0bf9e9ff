/*
 * Exposes the Java class org/commonmark/node/Block to .NET in two forms: an abstract Block peer,
 * and a concrete BlockInvoker that the runtime can instantiate when it meets a Java Block object,
 * since Block itself cannot be created. Each type looks up Java methods by JNI name and signature
 * through its own static JniPeerMembers table, which its static constructor builds once. Every
 * member routes through that table. The public Block constructor creates a new Java object, while
 * the protected one adopts a reference that already exists.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Node
{
    [global::Android.Runtime.Register("org/commonmark/node/Block", DoNotGenerateAcw = true)]
    public abstract class Block : global::Org.Commonmark.Node.Node
    {
        /// <summary>
        /// Looks up this class and its method IDs by JNI name and signature. Only the static
        /// constructor assigns it, so every member below relies on that constructor having run.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members;

        internal static new nint class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// The runtime reads this class handle and the type below to tell a plain binding instance
        /// from a managed subclass when it chooses between virtual and non-virtual Java calls.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Adopts an existing Java reference in c; g decides whether this peer takes over that
        /// reference or leaves it with the caller.
        /// </summary>
        protected Block(nint c, global::Android.Runtime.JniHandleOwnership g)
            : base(c, g)
        {
        }

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe Block()
            : base(
                      IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java object is already bound to this peer, so creating a
            // second one must be skipped.
            if (Handle != IntPtr.Zero)
                return;
            {
                // Start allocates the Java object for this.GetType(), so a managed subclass gets
                // its own Java counterpart. SetHandle then binds it and takes over the local
                // reference before Finish runs the ()V constructor.
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
                SetHandle(o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
        }

        static Block() => _members = new global::Android.Runtime.XAPeerMembers("org/commonmark/node/Block", typeof(Block));
    }

    /// <summary>
    /// Concrete Block that the runtime creates around Java Block objects. Its member table is keyed
    /// to BlockInvoker.
    /// </summary>
    [global::Android.Runtime.Register("org/commonmark/node/Block", DoNotGenerateAcw = true)]
    internal class BlockInvoker : global::Org.Commonmark.Node.Block
    {
        static readonly global::Java.Interop.JniPeerMembers _members;

        public BlockInvoker(nint c, global::Android.Runtime.JniHandleOwnership g)
            : base(c, g)
        {
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        [global::Android.Runtime.Register("accept", "(Lorg/commonmark/node/Visitor;)V", "GetAccept_Lorg_commonmark_node_Visitor_Handler")]
        public unsafe override void Accept(global::Org.Commonmark.Node.IVisitor? c)
        {
            const string __id = "accept.(Lorg/commonmark/node/Visitor;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object)c).Handle);
                // InvokeAbstract always dispatches virtually, so the call reaches the concrete
                // Java class of the wrapped object.
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the visitor's managed peer, and with it its handle, alive until the Java
                // call returns.
                global::System.GC.KeepAlive(c);
            }
        }

        static BlockInvoker() => _members = new global::Android.Runtime.XAPeerMembers("org/commonmark/node/Block", typeof(BlockInvoker));
    }
}
