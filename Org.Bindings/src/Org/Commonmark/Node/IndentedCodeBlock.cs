/*
 * Gives managed code access to the Java commonmark IndentedCodeBlock, a Block whose content is a
 * single literal string. Managed calls to the constructor, Literal and Accept are forwarded to
 * Java through _members. Java calls on managed-backed instances enter through the static n_
 * methods. Those methods come from connectors that build each delegate once and cache it in a cb_
 * field. The managed and Java sides reach each other only through JNI handles, so each method
 * either takes over, frees or leaves alone the references it touches.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Node;

[Register ("org/commonmark/node/IndentedCodeBlock", DoNotGenerateAcw = true)]
public class IndentedCodeBlock : Block
{
    /// <summary>
    /// Member lookup for the Java IndentedCodeBlock class; the constructor and all instance calls
    /// here are resolved through it.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/node/IndentedCodeBlock", typeof (IndentedCodeBlock));

    /// <summary>
    /// Callback delegate caches, empty until the matching connector is first asked for its
    /// delegate.
    /// </summary>
    static Delegate? cb_getLiteral_GetLiteral_Ljava_lang_String_;
    static Delegate? cb_setLiteral_SetLiteral_Ljava_lang_String__V;
    static Delegate? cb_accept_Accept_Lorg_commonmark_node_Visitor__V;

    internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

    [EditorBrowsable (EditorBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers => _members;

    /// <summary>
    /// Java class handle the base binding uses, together with ThresholdType, to tell whether an
    /// instance is a managed subclass when it dispatches a call.
    /// </summary>
    [EditorBrowsable (EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    [EditorBrowsable (EditorBrowsableState.Never)]
    protected override Type ThresholdType => _members.ManagedPeerType;

    /// <summary>
    /// Wraps an IndentedCodeBlock that already exists in Java; no new Java object is created.
    /// </summary>
    protected IndentedCodeBlock (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    [Register (".ctor", "()V", "")]
    public unsafe IndentedCodeBlock () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // Stops when a Java object is already attached, which keeps the code below from creating a
        // second one.
        if (Handle != IntPtr.Zero)
            return;

        // Allocates the Java object for the runtime type so subclasses map to their own Java type,
        // binds the handle, and only then runs the Java constructor.
        var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
    }

    static Delegate GetGetLiteralHandler ()
    {
        // Builds the marshalling wrapper on first use; later calls return the cached delegate.
        if (cb_getLiteral_GetLiteral_Ljava_lang_String_ == null)
            cb_getLiteral_GetLiteral_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetLiteral));
        return cb_getLiteral_GetLiteral_Ljava_lang_String_;
    }

    static IntPtr n_GetLiteral (IntPtr jnienv, IntPtr native__this)
    {
        // Finds the managed peer for the Java receiver without taking its reference; the literal
        // goes back as a fresh local Java string.
        var __this = Java.Lang.Object.GetObject<IndentedCodeBlock> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        return JNIEnv.NewString (__this.Literal);
    }

    static Delegate GetSetLiteral_Ljava_lang_String_Handler ()
    {
        if (cb_setLiteral_SetLiteral_Ljava_lang_String__V == null)
            cb_setLiteral_SetLiteral_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetLiteral_Ljava_lang_String_));
        return cb_setLiteral_SetLiteral_Ljava_lang_String__V;
    }

    static void n_SetLiteral_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_literal)
    {
        var __this = Java.Lang.Object.GetObject<IndentedCodeBlock> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // The incoming Java string is copied, not released; the value is then stored through the
        // virtual setter.
        var literal = JNIEnv.GetString (native_literal, JniHandleOwnership.DoNotTransfer);
        __this.Literal = literal;
    }

    public virtual unsafe string? Literal {
        [Register ("getLiteral", "()Ljava/lang/String;", "GetGetLiteralHandler")]
        get {
            // Virtual call, so a Java override of getLiteral is honoured; the result's local
            // reference is released during conversion.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLiteral.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register ("setLiteral", "(Ljava/lang/String;)V", "GetSetLiteral_Ljava_lang_String_Handler")]
        set {
            // Temporary Java string for one call, deleted in finally even if setLiteral throws.
            var native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setLiteral.(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_value);
            }
        }
    }

    static Delegate GetAccept_Lorg_commonmark_node_Visitor_Handler ()
    {
        if (cb_accept_Accept_Lorg_commonmark_node_Visitor__V == null)
            cb_accept_Accept_Lorg_commonmark_node_Visitor__V = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Accept_Lorg_commonmark_node_Visitor_));
        return cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
    }

    static void n_Accept_Lorg_commonmark_node_Visitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_visitor)
    {
        var __this = Java.Lang.Object.GetObject<IndentedCodeBlock> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        var visitor = Java.Lang.Object.GetObject<IVisitor> (native_visitor, JniHandleOwnership.DoNotTransfer);
        // The ! only suppresses the compiler warning; a null visitor goes on to Accept unchanged.
        __this.Accept (visitor!);
    }

    [Register ("accept", "(Lorg/commonmark/node/Visitor;)V", "GetAccept_Lorg_commonmark_node_Visitor_Handler")]
    public override unsafe void Accept (IVisitor visitor)
    {
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // Sends a null handle for a null visitor; any other visitor must derive from
            // Java.Lang.Object, or the cast throws.
            __args [0] = new JniArgumentValue (visitor == null ? IntPtr.Zero : ((Java.Lang.Object) visitor).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("accept.(Lorg/commonmark/node/Visitor;)V", this, __args);
        } finally {
            // Keeps the managed visitor, and so its Java handle, alive until the Java accept call
            // has returned.
            GC.KeepAlive (visitor);
        }
    }
}
