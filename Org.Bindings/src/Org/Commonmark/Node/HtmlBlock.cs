/*
 * Wraps the Java commonmark HtmlBlock class so managed code can create one, read and write its
 * literal text and send a visitor to it. Every call crosses JNI through the shared _members table.
 * Calls from managed code go out through the Literal property and Accept. Calls from Java come in
 * through the static n_ methods, which the connector methods named in each Register attribute hand
 * out as cached delegates. Each n_ method turns the raw handles back into managed objects and then
 * calls the virtual member, so a managed subclass override is the code that runs.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Node;

[Register ("org/commonmark/node/HtmlBlock", DoNotGenerateAcw = true)]
public class HtmlBlock : Block
{
    /// <summary>
    /// One lookup table for the Java class; the constructor, getLiteral, setLiteral and accept are
    /// all found through it by their JNI signature strings.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/node/HtmlBlock", typeof (HtmlBlock));

    /// <summary>
    /// Callback delegates, each null until its connector builds it on first request and reused
    /// after that.
    /// </summary>
    static Delegate? cb_getLiteral_GetLiteral_Ljava_lang_String_;
    static Delegate? cb_setLiteral_SetLiteral_Ljava_lang_String__V;
    static Delegate? cb_accept_Accept_Lorg_commonmark_node_Visitor__V;

    internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

    [EditorBrowsable (EditorBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers => _members;

    /// <summary>
    /// Gives the base binding this class's Java class handle and managed type, which it compares
    /// against the runtime type of the instance when it dispatches calls.
    /// </summary>
    [EditorBrowsable (EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    [EditorBrowsable (EditorBrowsableState.Never)]
    protected override Type ThresholdType => _members.ManagedPeerType;

    /// <summary>
    /// Wraps a Java object that already exists; transfer says whether this peer takes over the
    /// given reference.
    /// </summary>
    protected HtmlBlock (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    [Register (".ctor", "()V", "")]
    public unsafe HtmlBlock () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // If a handle is already attached when the body runs, the Java object exists and a second
        // one would be orphaned, so the body returns.
        if (Handle != IntPtr.Zero)
            return;

        // GetType() is passed rather than a fixed class so a managed subclass gets its own Java
        // type. SetHandle adopts the local reference before FinishCreateInstance runs the Java
        // constructor on the now-bound peer.
        var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
    }

    static Delegate GetGetLiteralHandler ()
    {
        if (cb_getLiteral_GetLiteral_Ljava_lang_String_ == null)
            cb_getLiteral_GetLiteral_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetLiteral));
        return cb_getLiteral_GetLiteral_Ljava_lang_String_;
    }

    static IntPtr n_GetLiteral (IntPtr jnienv, IntPtr native__this)
    {
        // Java calls this when getLiteral runs on an object that has a managed peer. DoNotTransfer
        // leaves the caller's reference untouched, and the result goes back as a fresh local Java
        // string.
        var __this = Java.Lang.Object.GetObject<HtmlBlock> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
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
        var __this = Java.Lang.Object.GetObject<HtmlBlock> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        var literal = JNIEnv.GetString (native_literal, JniHandleOwnership.DoNotTransfer);
        __this.Literal = literal;
    }

    public virtual unsafe string? Literal {
        [Register ("getLiteral", "()Ljava/lang/String;", "GetGetLiteralHandler")]
        get {
            // The call is virtual, so a subclass override of getLiteral answers. TransferLocalRef
            // lets GetString release the returned reference once it has copied the text.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLiteral.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register ("setLiteral", "(Ljava/lang/String;)V", "GetSetLiteral_Ljava_lang_String_Handler")]
        set {
            var native_value = JNIEnv.NewString (value);
            // The finally block frees the temporary Java string even when setLiteral throws.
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
        var __this = Java.Lang.Object.GetObject<HtmlBlock> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        var visitor = Java.Lang.Object.GetObject<IVisitor> (native_visitor, JniHandleOwnership.DoNotTransfer);
        // The ! only silences nullability analysis; nothing here checks the visitor for null.
        __this.Accept (visitor!);
    }

    [Register ("accept", "(Lorg/commonmark/node/Visitor;)V", "GetAccept_Lorg_commonmark_node_Visitor_Handler")]
    public override unsafe void Accept (IVisitor visitor)
    {
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // The cast needs the visitor to derive from Java.Lang.Object, or it throws. A null
            // visitor reaches Java as a null reference.
            __args [0] = new JniArgumentValue (visitor == null ? IntPtr.Zero : ((Java.Lang.Object) visitor).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("accept.(Lorg/commonmark/node/Visitor;)V", this, __args);
        } finally {
            // Keeps the visitor reachable until the Java call returns, so its handle cannot be
            // collected while Java is still using it.
            GC.KeepAlive (visitor);
        }
    }
}
