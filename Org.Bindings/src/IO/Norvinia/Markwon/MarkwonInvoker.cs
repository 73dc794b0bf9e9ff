/*
 * Lets C# call the abstract Java class io/norvinia/markwon/Markwon when a Java instance has no
 * more specific managed wrapper. Each override packs its arguments into a stack-allocated JNI
 * argument array and calls the Java method through the shared member table, using a
 * "name.(signature)" key. Any returned local reference is wrapped as a managed peer that takes
 * ownership of it. Managed strings become temporary Java strings that are deleted in finally
 * blocks, and object arguments are kept alive until the call returns. Parse returns the node type
 * that Render accepts, and the spanned results of Render and ToMarkdown are the type
 * SetParsedMarkdown takes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon
{
    /// <summary>
    /// The Register attribute binds this type to the Java class name, and DoNotGenerateAcw stops a
    /// Java-side wrapper class from being produced for it.
    /// </summary>
    [Android.Runtime.Register("io/norvinia/markwon/Markwon", DoNotGenerateAcw=true)]
    internal class MarkwonInvoker : global::IO.Norvinia.Markwon.Markwon {
        /// <summary>
        /// One static table for every instance; it resolves and caches Java method IDs by their
        /// string keys, so each key below must match the Java name and JNI signature exactly or the
        /// lookup fails at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("io/norvinia/markwon/Markwon", typeof (MarkwonInvoker));
        /// <summary>
        /// Called when the runtime wraps an existing Java handle; transfer tells the base class
        /// whether it takes over that reference or makes its own.
        /// </summary>
        public MarkwonInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) { }
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }
        public override unsafe global::System.Collections.Generic.IList<global::IO.Norvinia.Markwon.IMarkwonPlugin> Plugins {
            [Register ("getPlugins", "()Ljava/util/List;", "GetGetPluginsHandler")]
            get {
                // No arguments, so the argument pointer is null; the abstract-method call
                // dispatches virtually to the Java object's real implementation.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getPlugins.()Ljava/util/List;", this, null);
                // TransferLocalRef hands the returned local reference to the list wrapper, which
                // takes ownership of it, so this method must not delete it.
                return global::Android.Runtime.JavaList<global::IO.Norvinia.Markwon.IMarkwonPlugin>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        [Register ("configuration", "()Lio/norvinia/markwon/MarkwonConfiguration;", "GetConfigurationHandler")]
        public override unsafe global::IO.Norvinia.Markwon.MarkwonConfiguration Configuration ()
        {
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("configuration.()Lio/norvinia/markwon/MarkwonConfiguration;", this, null);
            return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.MarkwonConfiguration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        [Register ("getPlugin", "(Ljava/lang/Class;)Lio/norvinia/markwon/MarkwonPlugin;", "GetGetPlugin_Ljava_lang_Class_Handler")]
        [global::Java.Interop.JavaTypeParameters (new string [] {"P extends io.norvinia.markwon.MarkwonPlugin"})]
        public override unsafe global::Java.Lang.Object GetPlugin (global::Java.Lang.Class pluginType)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null class is passed as a zero handle, which Java receives as null; the cast
                // to Java.Lang.Object is what exposes Handle.
                __args [0] = new JniArgumentValue ((pluginType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pluginType).Handle);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getPlugin.(Ljava/lang/Class;)Lio/norvinia/markwon/MarkwonPlugin;", this, __args);
                // The Java method's generic P is erased to its bound, so the result comes back as
                // a plain Java.Lang.Object that callers must convert to the plugin type they asked
                // for.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the managed Class peer reachable until the Java call ends, so its handle
                // is not released while Java is still using it.
                global::System.GC.KeepAlive (pluginType);
            }
        }
        [Register ("hasPlugin", "(Ljava/lang/Class;)Z", "GetHasPlugin_Ljava_lang_Class_Handler")]
        public override unsafe bool HasPlugin (global::Java.Lang.Class pluginType)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((pluginType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pluginType).Handle);
                // A primitive boolean result, so there is no handle to wrap or own.
                return _members.InstanceMethods.InvokeAbstractBooleanMethod ("hasPlugin.(Ljava/lang/Class;)Z", this, __args);
            } finally {
                global::System.GC.KeepAlive (pluginType);
            }
        }
        [Register ("parse", "(Ljava/lang/String;)Lorg/commonmark/node/Node;", "GetParse_Ljava_lang_String_Handler")]
        public override unsafe global::Org.Commonmark.Node.Node Parse (string input)
        {
            // Creates a Java string local reference from the managed string; it lives only for
            // this call.
            IntPtr native_input = JNIEnv.NewString (input);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_input);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("parse.(Ljava/lang/String;)Lorg/commonmark/node/Node;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Deleted in finally so the local reference is freed even when the Java call
                // throws.
                JNIEnv.DeleteLocalRef (native_input);
            }
        }
        [Register ("render", "(Lorg/commonmark/node/Node;)Landroid/text/Spanned;", "GetRender_Lorg_commonmark_node_Node_Handler")]
        public override unsafe global::Android.Text.ISpanned Render (global::Org.Commonmark.Node.Node node)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Node already derives from a Java object type, so its Handle is read directly
                // without a cast.
                __args [0] = new JniArgumentValue ((node == null) ? IntPtr.Zero : node.Handle);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("render.(Lorg/commonmark/node/Node;)Landroid/text/Spanned;", this, __args);
                // The result is requested as the ISpanned interface, so the runtime supplies a
                // managed object that implements it over the returned handle.
                return global::Java.Lang.Object.GetObject<global::Android.Text.ISpanned> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (node);
            }
        }
        [Register ("requirePlugin", "(Ljava/lang/Class;)Lio/norvinia/markwon/MarkwonPlugin;", "GetRequirePlugin_Ljava_lang_Class_Handler")]
        [global::Java.Interop.JavaTypeParameters (new string [] {"P extends io.norvinia.markwon.MarkwonPlugin"})]
        public override unsafe global::Java.Lang.Object RequirePlugin (global::Java.Lang.Class pluginType)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((pluginType == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pluginType).Handle);
                // Same argument and return handling as GetPlugin; only the Java method key
                // differs.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("requirePlugin.(Ljava/lang/Class;)Lio/norvinia/markwon/MarkwonPlugin;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                global::System.GC.KeepAlive (pluginType);
            }
        }
        [Register ("setMarkdown", "(Landroid/widget/TextView;Ljava/lang/String;)V", "GetSetMarkdown_Landroid_widget_TextView_Ljava_lang_String_Handler")]
        public override unsafe void SetMarkdown (global::Android.Widget.TextView textView, string markdown)
        {
            IntPtr native_markdown = JNIEnv.NewString (markdown);
            try {
                // Two slots, filled in the order of the Java signature: the view first, then the
                // text.
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((textView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) textView).Handle);
                __args [1] = new JniArgumentValue (native_markdown);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("setMarkdown.(Landroid/widget/TextView;Ljava/lang/String;)V", this, __args);
            } finally {
                // Both cleanups run after the call whatever its outcome: the temporary string is
                // freed and the view stays reachable until then.
                JNIEnv.DeleteLocalRef (native_markdown);
                global::System.GC.KeepAlive (textView);
            }
        }
        [Register ("setParsedMarkdown", "(Landroid/widget/TextView;Landroid/text/Spanned;)V", "GetSetParsedMarkdown_Landroid_widget_TextView_Landroid_text_Spanned_Handler")]
        public override unsafe void SetParsedMarkdown (global::Android.Widget.TextView textView, global::Android.Text.ISpanned markdown)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((textView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) textView).Handle);
                // ISpanned is an interface, so it is cast to Java.Lang.Object to get its handle;
                // null becomes a zero handle.
                __args [1] = new JniArgumentValue ((markdown == null) ? IntPtr.Zero : ((global::Java.Lang.Object) markdown).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod ("setParsedMarkdown.(Landroid/widget/TextView;Landroid/text/Spanned;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (textView);
                // Both managed arguments are kept alive, because either one could otherwise be
                // collected while Java is still using its handle.
                global::System.GC.KeepAlive (markdown);
            }
        }
        [Register ("toMarkdown", "(Ljava/lang/String;)Landroid/text/Spanned;", "GetToMarkdown_Ljava_lang_String_Handler")]
        public override unsafe global::Android.Text.ISpanned ToMarkdown (string input)
        {
            IntPtr native_input = JNIEnv.NewString (input);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_input);
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("toMarkdown.(Ljava/lang/String;)Landroid/text/Spanned;", this, __args);
                // As in Render, the returned spanned text is wrapped through the ISpanned
                // interface, and the wrapper takes ownership of the local reference.
                return global::Java.Lang.Object.GetObject<global::Android.Text.ISpanned> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_input);
            }
        }
    }
}
