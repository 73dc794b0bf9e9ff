/*
 * Binds the Java class org/commonmark/node/BulletList, a ListBlock, exposing its bullet marker as
 * BulletMarker and its accept method as Accept. Each Java method is wired in both directions. The
 * managed member calls Java through the static member table by name and signature. A cached
 * delegate from a handler lets Java call a managed override, reaching it through a static n_
 * method that unwraps the Java this. The getter and setter of BulletMarker bind separately to
 * getBulletMarker and setBulletMarker.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Node
{
    [global::Android.Runtime.Register("org/commonmark/node/BulletList", DoNotGenerateAcw = true)]
    public class BulletList : global::Org.Commonmark.Node.ListBlock
    {
        static readonly global::Java.Interop.JniPeerMembers _members;

        internal static new nint class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        protected BulletList(nint c, global::Android.Runtime.JniHandleOwnership g)
            : base(c, g)
        {
        }

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe BulletList()
            : base(
                      IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // An already bound Java object means the constructor must not create another.
            if (Handle != IntPtr.Zero)
                return;
            {
                // The ()V signature must be the same in both calls. The handle is bound between
                // them, so the peer exists before the Java constructor runs.
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
                SetHandle(o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
        }

        /// <summary>
        /// Delegate cache for getBulletMarker, built on the first handler call.
        /// </summary>
        static Delegate? cb_getBulletMarker_GetBulletMarker_C;
#pragma warning disable 0169
        /// <summary>
        /// Named in the getter's Register attribute; the runtime calls it when it registers a
        /// managed subclass that overrides BulletMarker.
        /// </summary>
        static Delegate GetGetBulletMarkerHandler()
        {
            if (cb_getBulletMarker_GetBulletMarker_C == null)
                cb_getBulletMarker_GetBulletMarker_C = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_C)n_GetBulletMarker);
            return cb_getBulletMarker_GetBulletMarker_C;
        }

        /// <summary>
        /// Java char and C# char are both a single UTF-16 unit, so the value returns unchanged.
        /// </summary>
        static char n_GetBulletMarker(nint jnienv, nint native__this)
        {
            global::Org.Commonmark.Node.BulletList __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.BulletList>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            return __this.BulletMarker;
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate cache for setBulletMarker, kept apart from the getter's because each accessor
        /// registers on its own.
        /// </summary>
        static Delegate? cb_setBulletMarker_SetBulletMarker_C_V;
#pragma warning disable 0169
        static Delegate GetSetBulletMarker_CHandler()
        {
            if (cb_setBulletMarker_SetBulletMarker_C_V == null)
                cb_setBulletMarker_SetBulletMarker_C_V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPC_V)n_SetBulletMarker_C);
            return cb_setBulletMarker_SetBulletMarker_C_V;
        }

        /// <summary>
        /// Assigns through the virtual property, so a managed override of the setter runs.
        /// </summary>
        static void n_SetBulletMarker_C(nint jnienv, nint native__this, char bulletMarker)
        {
            global::Org.Commonmark.Node.BulletList __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.BulletList>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            __this.BulletMarker = bulletMarker;
        }
#pragma warning restore 0169

        public virtual unsafe char BulletMarker
        {
            [global::Android.Runtime.Register("getBulletMarker", "()C", "GetGetBulletMarkerHandler")]
            get
            {
                const string __id = "getBulletMarker.()C";
                // The argument pointer is null because the ()C signature takes no arguments.
                return _members.InstanceMethods.InvokeVirtualCharMethod(__id, this, null);
            }

            [global::Android.Runtime.Register("setBulletMarker", "(C)V", "GetSetBulletMarker_CHandler")]
            set
            {
                const string __id = "setBulletMarker.(C)V";
                // One stack slot holds the single char of the (C)V signature and lasts only for
                // this call.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                // With a managed subclass the runtime makes a non-virtual call, so a base setter
                // call from an override does not loop back into that override.
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
        }

        /// <summary>
        /// Delegate cache for accept, filled once by the handler below.
        /// </summary>
        static Delegate? cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
#pragma warning disable 0169
        static Delegate GetAccept_Lorg_commonmark_node_Visitor_Handler()
        {
            if (cb_accept_Accept_Lorg_commonmark_node_Visitor__V == null)
                cb_accept_Accept_Lorg_commonmark_node_Visitor__V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_Accept_Lorg_commonmark_node_Visitor_);
            return cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
        }

        static void n_Accept_Lorg_commonmark_node_Visitor_(nint jnienv, nint native__this, nint native_visitor)
        {
            // The Java caller owns both references, so lookups use DoNotTransfer.
            global::Org.Commonmark.Node.BulletList __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.BulletList>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            global::Org.Commonmark.Node.IVisitor? visitor = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor>(native_visitor, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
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
                // Null becomes a zero handle, which is Java null; any other visitor must be a
                // Java.Lang.Object.
                __args[0] = new JniArgumentValue((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object)c).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Holds the visitor peer until the Java call returns.
                global::System.GC.KeepAlive(c);
            }
        }

        static BulletList() => _members = new global::Android.Runtime.XAPeerMembers("org/commonmark/node/BulletList", typeof(BulletList));
    }
}
