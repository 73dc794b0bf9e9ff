/*
 * Exposes the Java commonmark Image node, with its destination and title strings, to managed code.
 * Each property getter and setter calls the matching Java accessor virtually through _members. The
 * static n_ callbacks let Java reach managed overrides of those properties and of Accept. Two
 * constructors exist: the empty one, and one that converts destination and title to Java strings
 * and passes them to the matching Java constructor. Temporary Java strings made for outgoing calls
 * are always freed in finally blocks.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Node;

[Register ("org/commonmark/node/Image", DoNotGenerateAcw = true)]
public class Image : Node
{
    /// <summary>
    /// Shared by every method in this class for looking up Java members by name and signature.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/node/Image", typeof (Image));

    /// <summary>
    /// Five lazily filled delegate caches, one for each of the getters, setters and accept that
    /// Java may call back into.
    /// </summary>
    static Delegate? cb_getDestination_GetDestination_Ljava_lang_String_;
    static Delegate? cb_setDestination_SetDestination_Ljava_lang_String__V;
    static Delegate? cb_getTitle_GetTitle_Ljava_lang_String_;
    static Delegate? cb_setTitle_SetTitle_Ljava_lang_String__V;
    static Delegate? cb_accept_Accept_Lorg_commonmark_node_Visitor__V;

    /// <summary>
    /// Raw JNI class handle, available to other bindings in this assembly.
    /// </summary>
    internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

    [EditorBrowsable (EditorBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers => _members;

    /// <summary>
    /// Together with ThresholdType, tells the base binding which Java class and managed type this
    /// wrapper stands for, so calls on subclasses are dispatched correctly.
    /// </summary>
    [EditorBrowsable (EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    [EditorBrowsable (EditorBrowsableState.Never)]
    protected override Type ThresholdType => _members.ManagedPeerType;

    /// <summary>
    /// Creates a managed wrapper around an existing Java Image handle; transfer controls ownership
    /// of that handle.
    /// </summary>
    protected Image (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    [Register (".ctor", "()V", "")]
    public unsafe Image () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // An already attached handle means the Java object exists, so this constructor must not
        // create another.
        if (Handle != IntPtr.Zero)
            return;

        // Built in two steps. The object is allocated for GetType(), SetHandle takes the local
        // reference, and then the Java constructor runs on the bound peer.
        var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
    }

    [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
    public unsafe Image (string? destination, string? title) : this (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        if (Handle != IntPtr.Zero)
            return;

        // Both strings are converted before the try block; each becomes a local reference that the
        // finally block deletes once the Java constructor has returned.
        var native_destination = JNIEnv.NewString (destination);
        var native_title = JNIEnv.NewString (title);
        try {
            // Argument order matches the signature: destination in slot 0, title in slot 1.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (native_destination);
            __args [1] = new JniArgumentValue (native_title);
            // Goes through the JniPeerMembers property, which in this class returns _members.
            // SetHandle adopts the new object's local reference before FinishCreateInstance runs
            // the two-argument Java constructor.
            SetHandle (
                    JniPeerMembers.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args).Handle,
                    JniHandleOwnership.TransferLocalRef);
            JniPeerMembers.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
        } finally {
            // Deleting these references is safe once FinishCreateInstance has returned, because
            // the Java constructor has finished with them.
            JNIEnv.DeleteLocalRef (native_destination);
            JNIEnv.DeleteLocalRef (native_title);
        }
    }

    static Delegate GetGetDestinationHandler ()
    {
        // Built once and then reused; the runtime asks for this delegate when registering
        // getDestination for a managed subclass.
        if (cb_getDestination_GetDestination_Ljava_lang_String_ == null)
            cb_getDestination_GetDestination_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetDestination));
        return cb_getDestination_GetDestination_Ljava_lang_String_;
    }

    static IntPtr n_GetDestination (IntPtr jnienv, IntPtr native__this)
    {
        // Entry point when Java calls getDestination on a managed-backed Image. It finds the peer
        // without taking the reference and returns a new local Java string.
        var __this = Java.Lang.Object.GetObject<Image> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        return JNIEnv.NewString (__this.Destination);
    }

    static Delegate GetSetDestination_Ljava_lang_String_Handler ()
    {
        if (cb_setDestination_SetDestination_Ljava_lang_String__V == null)
            cb_setDestination_SetDestination_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetDestination_Ljava_lang_String_));
        return cb_setDestination_SetDestination_Ljava_lang_String__V;
    }

    static void n_SetDestination_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_destination)
    {
        var __this = Java.Lang.Object.GetObject<Image> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // The caller keeps its reference (DoNotTransfer); the converted string then passes through
        // the virtual Destination setter.
        var destination = JNIEnv.GetString (native_destination, JniHandleOwnership.DoNotTransfer);
        __this.Destination = destination;
    }

    public virtual unsafe string? Destination {
        [Register ("getDestination", "()Ljava/lang/String;", "GetGetDestinationHandler")]
        get {
            // Calls Java's getDestination virtually; GetString copies the result and frees the
            // returned local reference.
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDestination.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register ("setDestination", "(Ljava/lang/String;)V", "GetSetDestination_Ljava_lang_String_Handler")]
        set {
            // This temporary Java string exists only for the setter call and is deleted in
            // finally, even when the call throws.
            var native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setDestination.(Ljava/lang/String;)V", this, __args);
            } finally {
                JNIEnv.DeleteLocalRef (native_value);
            }
        }
    }

    static Delegate GetGetTitleHandler ()
    {
        if (cb_getTitle_GetTitle_Ljava_lang_String_ == null)
            cb_getTitle_GetTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetTitle));
        return cb_getTitle_GetTitle_Ljava_lang_String_;
    }

    static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
    {
        // Same path as n_GetDestination, but it reads Title.
        var __this = Java.Lang.Object.GetObject<Image> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        return JNIEnv.NewString (__this.Title);
    }

    static Delegate GetSetTitle_Ljava_lang_String_Handler ()
    {
        if (cb_setTitle_SetTitle_Ljava_lang_String__V == null)
            cb_setTitle_SetTitle_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetTitle_Ljava_lang_String_));
        return cb_setTitle_SetTitle_Ljava_lang_String__V;
    }

    static void n_SetTitle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_title)
    {
        var __this = Java.Lang.Object.GetObject<Image> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // Converts the incoming Java string without taking its reference, then assigns it through
        // the virtual Title setter.
        var title = JNIEnv.GetString (native_title, JniHandleOwnership.DoNotTransfer);
        __this.Title = title;
    }

    public virtual unsafe string? Title {
        [Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
        get {
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTitle.()Ljava/lang/String;", this, null);
            // TransferLocalRef makes GetString responsible for freeing the Java string it reads.
            return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register ("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler")]
        set {
            // Freed in finally whether or not setTitle succeeds.
            var native_value = JNIEnv.NewString (value);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_value);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setTitle.(Ljava/lang/String;)V", this, __args);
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
        var __this = Java.Lang.Object.GetObject<Image> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // The visitor's reference stays with the Java caller. The ! does not check for null; a
        // null visitor is simply forwarded.
        var visitor = Java.Lang.Object.GetObject<IVisitor> (native_visitor, JniHandleOwnership.DoNotTransfer);
        __this.Accept (visitor!);
    }

    [Register ("accept", "(Lorg/commonmark/node/Visitor;)V", "GetAccept_Lorg_commonmark_node_Visitor_Handler")]
    public override unsafe void Accept (IVisitor visitor)
    {
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            // Null becomes a null Java reference; otherwise the visitor has to be a
            // Java.Lang.Object, or the cast throws.
            __args [0] = new JniArgumentValue (visitor == null ? IntPtr.Zero : ((Java.Lang.Object) visitor).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("accept.(Lorg/commonmark/node/Visitor;)V", this, __args);
        } finally {
            // Holds the visitor alive until Java returns, so its underlying handle stays valid
            // during the call.
            GC.KeepAlive (visitor);
        }
    }
}
