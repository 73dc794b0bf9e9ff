/*
 * Wraps a Java object that implements org.commonmark.parser.InlineParserContext so managed code
 * can call it, and holds the entry points Java uses when the context is a managed implementation.
 * Outbound calls go through the shared member table: each one turns its arguments into JNI
 * handles, invokes the abstract Java method named by its JNI signature string, and wraps the local
 * reference that comes back as a managed object or list. The static n_ methods work the other way
 * round. They borrow the incoming handles, call the managed implementation and return a fresh
 * local reference, and a getter builds and caches the delegate for each one.
 */
using System;

namespace Org.Commonmark.Parser;

/// <summary>
/// Provides access to data required for <see cref="Org.Commonmark.Parser.IInlineParser" /> implementations.
/// </summary>
[global::Android.Runtime.Register ("org/commonmark/parser/InlineParserContext", DoNotGenerateAcw=true)]
internal class IInlineParserContextInvoker : global::Java.Lang.Object, IInlineParserContext {

	/// <summary>
	/// Lookup table for the Java interface, keyed by the same JNI class name as the Register
	/// attribute; every call below finds its Java method here by name and signature, so each
	/// signature string must match the Java declaration exactly or the lookup fails at call time.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members_org_commonmark_parser_InlineParserContext = new global::Android.Runtime.XAPeerMembers ("org/commonmark/parser/InlineParserContext", typeof (IInlineParserContextInvoker));

	/// <summary>
	/// JNI handle of the Java interface class, taken from the same member table.
	/// </summary>
	static IntPtr java_class_ref {
		get => _members_org_commonmark_parser_InlineParserContext.JniPeerType.PeerReference.Handle;
	}

	/// <summary>
	/// Hands the base Java.Lang.Object this interface's member table, so the base class and this
	/// wrapper share one lookup cache.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members_org_commonmark_parser_InlineParserContext; }
	}

	/// <summary>
	/// The Java class and managed type that the base class works with; both come from the same
	/// table so they describe the same interface.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get { return _members_org_commonmark_parser_InlineParserContext.JniPeerType.PeerReference.Handle; }
	}

	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members_org_commonmark_parser_InlineParserContext.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership of
	/// that reference or leaves it with the caller.
	/// </summary>
	public IInlineParserContextInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

	/// <summary>
	/// All custom <see cref="Org.Commonmark.Parser.Delimiter.IDelimiterProcessor">IDelimiterProcessors</see> used for extensions (e.g. strikethrough
	/// or subscript) or for overriding standard emphasis processing.
	/// </summary>
    // Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.parser']/interface[@name='InlineParserContext']/method[@name='getCustomDelimiterProcessors' and count(parameter)=0]"
	public unsafe global::System.Collections.Generic.IList<global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor>? CustomDelimiterProcessors {
		get {
			// Name plus JNI signature: no parameters, returns java.util.List.
			const string __id = "getCustomDelimiterProcessors.()Ljava/util/List;";
			// No arguments, so null is passed in place of an argument array; the result arrives as
			// a local reference.
			global::Java.Interop.JniObjectReference __rm = _members_org_commonmark_parser_InlineParserContext.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// TransferLocalRef lets the managed list wrapper take over the local reference, so
			// nothing here has to delete it.
			return global::Android.Runtime.JavaList<global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
	}

	/// <summary>
	/// Cached delegate for the Java-to-managed getCustomDelimiterProcessors call; it stays null
	/// until the handler getter first runs.
	/// </summary>
	static Delegate? cb_getCustomDelimiterProcessors_GetCustomDelimiterProcessors_Ljava_util_List_;
#pragma warning disable 0169
	/// <summary>
	/// Creates the delegate on first request by wrapping n_GetCustomDelimiterProcessors with
	/// JNINativeWrapper, stores it in the field above and returns the stored one on later calls.
	/// </summary>
	static Delegate GetGetCustomDelimiterProcessorsHandler ()
	{
		if (cb_getCustomDelimiterProcessors_GetCustomDelimiterProcessors_Ljava_util_List_ is null)
			cb_getCustomDelimiterProcessors_GetCustomDelimiterProcessors_Ljava_util_List_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCustomDelimiterProcessors);
		return cb_getCustomDelimiterProcessors_GetCustomDelimiterProcessors_Ljava_util_List_;
	}

	/// <summary>
	/// Runs when Java calls getCustomDelimiterProcessors on a managed implementation; the this
	/// handle is borrowed with DoNotTransfer because Java still owns it.
	/// </summary>
	static IntPtr n_GetCustomDelimiterProcessors (IntPtr jnienv, IntPtr native__this)
	{
		global::Org.Commonmark.Parser.IInlineParserContext __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.IInlineParserContext> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// The managed list is turned into a new local reference, which becomes the Java method's
		// return value.
		return global::Android.Runtime.JavaList<global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor>.ToLocalJniHandle (__this.CustomDelimiterProcessors);
	}
#pragma warning restore 0169

	/// <summary>
	/// Get the <see cref="Org.Commonmark.Node.LinkReferenceDefinition" /> for the link label (if defined).
	/// </summary>
    // Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.parser']/interface[@name='InlineParserContext']/method[@name='getLinkReferenceDefinition' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	public unsafe global::Org.Commonmark.Node.LinkReferenceDefinition? GetLinkReferenceDefinition (string? label)
	{
		// The label is copied into a new Java string; its local reference is deleted in the
		// finally block, so repeated lookups don't fill the local reference table even when the
		// Java call throws.
		IntPtr native_label = global::Android.Runtime.JNIEnv.NewString (label);
		try {
			// A single argument slot on the stack, valid only for the length of this call.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_label);
			const string __id = "getLinkReferenceDefinition.(Ljava/lang/String;)Lorg/commonmark/node/LinkReferenceDefinition;";
			global::Java.Interop.JniObjectReference __rm = _members_org_commonmark_parser_InlineParserContext.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// The returned definition wrapper takes over the local reference through
			// TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.LinkReferenceDefinition>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_label);
		}
	}

	static Delegate? cb_getLinkReferenceDefinition_GetLinkReferenceDefinition_Ljava_lang_String__Lorg_commonmark_node_LinkReferenceDefinition_;
#pragma warning disable 0169
	static Delegate GetGetLinkReferenceDefinition_Ljava_lang_String_Handler ()
	{
		if (cb_getLinkReferenceDefinition_GetLinkReferenceDefinition_Ljava_lang_String__Lorg_commonmark_node_LinkReferenceDefinition_ is null)
			cb_getLinkReferenceDefinition_GetLinkReferenceDefinition_Ljava_lang_String__Lorg_commonmark_node_LinkReferenceDefinition_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetLinkReferenceDefinition_Ljava_lang_String_);
		return cb_getLinkReferenceDefinition_GetLinkReferenceDefinition_Ljava_lang_String__Lorg_commonmark_node_LinkReferenceDefinition_;
	}

	/// <summary>
	/// Java-to-managed entry for getLinkReferenceDefinition: this and the label string are both
	/// borrowed with DoNotTransfer, and the label is copied into a managed string before the
	/// managed lookup runs.
	/// </summary>
	static IntPtr n_GetLinkReferenceDefinition_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Org.Commonmark.Parser.IInlineParserContext __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.IInlineParserContext> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// The managed result goes back to Java as a fresh local reference.
		return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetLinkReferenceDefinition (p0));
	}
#pragma warning restore 0169

}
