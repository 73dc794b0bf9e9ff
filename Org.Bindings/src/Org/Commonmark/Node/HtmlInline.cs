/*
 * Binds the Java commonmark HtmlInline class, which derives from Node rather than Block, for
 * managed code. Construction, the Literal property and Accept forward to Java through _members.
 * The static n_ callbacks route Java calls back into the managed virtual members, so managed
 * overrides take effect. The connector methods named in the Register attributes create those
 * callbacks lazily and cache them in the cb_ fields. A call can therefore start on either side and
 * end in the most derived implementation on the other.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Node;

[Register ("org/commonmark/node/HtmlInline", DoNotGenerateAcw = true)]
public class HtmlInline : Node
{
    /// <summary>
    /// Resolves this class's Java members by signature string; every call in this file goes through
    /// it.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/node/HtmlInline", typeof (HtmlInline));

    /// <summary>
    /// Stay null until the runtime first asks a connector for its delegate, and then keep that
    /// delegate for later requests.
    /// </summary>
    static Delegate? cb_getLiteral_GetLiteral_Ljava_lang_String_;
    static Delegate? cb_setLiteral_SetLiteral_Ljava_lang_String__V;
    static Delegate? cb_accept_Accept_Lorg_commonmark_node_Visitor__V;

    internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

    [EditorBrowsable (EditorBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers => _members;

    [EditorBrowsable (EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    /// <summary>
    /// Managed type of this binding, which the base class checks so that calls made on subclasses
    /// are dispatched correctly.
    /// </summary>
    [EditorBrowsable (EditorBrowsableState.Never)]
    protected override Type ThresholdType => _members.ManagedPeerType;

    /// <summary>
    /// Used when a Java HtmlInline already exists and needs a managed wrapper.
    /// </summary>
    protected HtmlInline (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    [Register (".ctor", "()V", "")]
    public unsafe HtmlInline () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // A handle set before the body runs means the Java side is already built, so nothing more
        // is created.
        if (Handle != IntPtr.Zero)
            return;

        // The Java instance is allocated for the runtime managed type. Its local reference is
        // handed to SetHandle, and FinishCreateInstance runs the no-argument Java constructor
        // afterwards.
        var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
    }

    static Delegate GetGetLiteralHandler ()
    {
        // Lazy one-time creation; the wrapper built by CreateDelegate is what Java actually
        // invokes.
        if (cb_getLiteral_GetLiteral_Ljava_lang_String_ == null)
            cb_getLiteral_GetLiteral_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetLiteral));
        return cb_getLiteral_GetLiteral_Ljava_lang_String_;
    }

    static IntPtr n_GetLiteral (IntPtr jnienv, IntPtr native__this)
    {
        // Finds the managed peer for the Java receiver without taking its reference, then returns
        // Literal as a new local Java string.
        var __this = Java.Lang.Object.GetObject<HtmlInline> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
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
        var __this = Java.Lang.Object.GetObject<HtmlInline> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // Copies the Java string without releasing the caller's reference; assigning Literal then
        // goes through the virtual setter.
        var literal = JNIEnv.GetString (native_literal, JniHandleOwnership.DoNotTransfer);
        __this.Literal = literal;
    }

    public virtual unsafe string? Literal {
        [Register ("getLiteral", "()Ljava/lang/String;", "GetGetLiteralHandler")]
        get {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLiteral.()Ljava/lang/String;", this, null);
            // Converts the returned Java string and releases its local reference in the same step.
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register ("setLiteral", "(Ljava/lang/String;)V", "GetSetLiteral_Ljava_lang_String_Handler")]
        set {
            // The Java string built here lives only for this call; finally deletes it whether or
            // not setLiteral succeeds.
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
        var __this = Java.Lang.Object.GetObject<HtmlInline> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // Java passed the visitor, so its reference is not taken over; the ! performs no check.
        var visitor = Java.Lang.Object.GetObject<IVisitor> (native_visitor, JniHandleOwnership.DoNotTransfer);
        __this.Accept (visitor!);
    }

    [Register ("accept", "(Lorg/commonmark/node/Visitor;)V", "GetAccept_Lorg_commonmark_node_Visitor_Handler")]
    public override unsafe void Accept (IVisitor visitor)
    {
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // A null visitor is sent as a null handle; any other visitor must be a
            // Java.Lang.Object, or the cast throws.
            __args [0] = new JniArgumentValue (visitor == null ? IntPtr.Zero : ((Java.Lang.Object) visitor).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("accept.(Lorg/commonmark/node/Visitor;)V", this, __args);
        } finally {
            // Prevents the visitor's peer from being collected before the JNI call has finished
            // with its handle.
            GC.KeepAlive (visitor);
        }
    }
}
