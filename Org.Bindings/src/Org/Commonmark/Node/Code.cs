/*
 * Binds the Java class org/commonmark/node/Code, a Node whose string is exposed as Literal,
 * together with its accept method. Strings cross the boundary as Java string local references.
 * Outgoing values are made with JNIEnv.NewString and deleted in finally blocks. Returned values
 * are read with ownership transferred, so the reference is released once it has been converted.
 * The string constructor runs the Java (Ljava/lang/String;)V constructor, and the n_ callbacks let
 * Java reach managed overrides of Literal and Accept.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Node
{
    [global::Android.Runtime.Register("org/commonmark/node/Code", DoNotGenerateAcw = true)]
    public class Code : global::Org.Commonmark.Node.Node
    {
        static readonly global::Java.Interop.JniPeerMembers _members;

        internal static new nint class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        protected Code(nint c, global::Android.Runtime.JniHandleOwnership g)
            : base(c, g)
        {
        }

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe Code()
            : base(
                      IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java object is already bound to this peer.
            if (Handle != IntPtr.Zero)
                return;
            {
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), null);
                SetHandle(o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
        }

        [global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe Code(string? c)
            : base(
                      IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // With a Java object already bound, returning here also skips making the string below.
            if (Handle != IntPtr.Zero)
                return;
            // Created before the try so the finally can delete it. The reference must live through
            // FinishCreateInstance, which passes the same argument to the Java constructor.
            IntPtr native_c = JNIEnv.NewString(c);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_c);
                // Start and Finish get the same signature and argument array, and these must match
                // the one-string Java constructor being run.
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", this.GetType(), __args);
                SetHandle(o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;)V", this, __args);
            }
            finally
            {
                // Frees the Java string even if construction throws. The constructor's Java side
                // already holds whatever it kept, so this local reference is no longer needed.
                JNIEnv.DeleteLocalRef(native_c);
            }
        }

        /// <summary>
        /// Delegate cache for getLiteral, built on the first handler call.
        /// </summary>
        static Delegate? cb_getLiteral_GetLiteral_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetGetLiteralHandler()
        {
            if (cb_getLiteral_GetLiteral_Ljava_lang_String_ == null)
                cb_getLiteral_GetLiteral_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetLiteral);
            return cb_getLiteral_GetLiteral_Ljava_lang_String_;
        }

        /// <summary>
        /// Runs when Java calls getLiteral on an object whose managed type overrides Literal.
        /// </summary>
        static nint n_GetLiteral(nint jnienv, nint native__this)
        {
            global::Org.Commonmark.Node.Code __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Code>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // The new local reference becomes the Java return value.
            return JNIEnv.NewString(__this.Literal);
        }
#pragma warning restore 0169

        static Delegate? cb_setLiteral_SetLiteral_Ljava_lang_String__V;
#pragma warning disable 0169
        static Delegate GetSetLiteral_Ljava_lang_String_Handler()
        {
            if (cb_setLiteral_SetLiteral_Ljava_lang_String__V == null)
                cb_setLiteral_SetLiteral_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetLiteral_Ljava_lang_String_);
            return cb_setLiteral_SetLiteral_Ljava_lang_String__V;
        }

        /// <summary>
        /// Runs when Java calls setLiteral on an object whose managed type overrides Literal.
        /// </summary>
        static void n_SetLiteral_Ljava_lang_String_(nint jnienv, nint native__this, nint native_literal)
        {
            global::Org.Commonmark.Node.Code __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Code>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Copies the Java string into a managed string without taking over native_literal,
            // which belongs to the Java caller.
            string? literal = JNIEnv.GetString(native_literal, JniHandleOwnership.DoNotTransfer);
            // Assigns through the virtual property, so a managed override of the setter receives
            // the value.
            __this.Literal = literal;
        }
#pragma warning restore 0169

        public virtual unsafe string? Literal
        {
            [global::Android.Runtime.Register("getLiteral", "()Ljava/lang/String;", "GetGetLiteralHandler")]
            get
            {
                const string __id = "getLiteral.()Ljava/lang/String;";
                // TransferLocalRef lets GetString release the returned reference after it has been
                // copied into a managed string.
                return JNIEnv.GetString(_members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            [global::Android.Runtime.Register("setLiteral", "(Ljava/lang/String;)V", "GetSetLiteral_Ljava_lang_String_Handler")]
            set
            {
                const string __id = "setLiteral.(Ljava/lang/String;)V";
                // Made before the try so the finally always deletes it, whatever the Java call
                // does.
                IntPtr native_value = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    // With a managed subclass the call is non-virtual, so an override that calls
                    // the base setter reaches Java's setLiteral instead of itself.
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Releases the temporary Java string once setLiteral has returned.
                    JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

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
            // DoNotTransfer is used because the Java caller owns the this and visitor references.
            global::Org.Commonmark.Node.Code __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Code>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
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
                // Null maps to a zero handle, which is Java null. A non-null visitor must be a
                // Java.Lang.Object, otherwise the cast throws.
                __args[0] = new JniArgumentValue((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object)c).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the visitor's peer alive through the Java call.
                global::System.GC.KeepAlive(c);
            }
        }

        static Code() => _members = new global::Android.Runtime.XAPeerMembers("org/commonmark/node/Code", typeof(Code));
    }
}
