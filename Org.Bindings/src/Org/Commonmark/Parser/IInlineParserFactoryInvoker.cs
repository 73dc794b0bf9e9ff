/*
 * Connects managed code and Java for org.commonmark.parser.InlineParserFactory in both directions.
 * The outbound Create passes the context's existing Java handle to the abstract Java create method
 * and wraps the parser that Java returns. The static n_Create handles calls from Java on a managed
 * factory: it resolves both handles to managed peers without taking ownership, runs the managed
 * Create and returns the parser as a new local reference. Its delegate is built on first request
 * and then reused from a static field.
 */
using System;

namespace Org.Commonmark.Parser;

/// <summary>
/// Factory for creating new inline parser instances of a specific type.
/// </summary>
[global::Android.Runtime.Register ("org/commonmark/parser/InlineParserFactory", DoNotGenerateAcw=true)]
internal class IInlineParserFactoryInvoker : global::Java.Lang.Object, IInlineParserFactory {

	/// <summary>
	/// Member table for the Java factory interface; the create signature below is looked up through
	/// it.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members_org_commonmark_parser_InlineParserFactory = new global::Android.Runtime.XAPeerMembers ("org/commonmark/parser/InlineParserFactory", typeof (IInlineParserFactoryInvoker));

	/// <summary>
	/// JNI handle of the Java factory interface class.
	/// </summary>
	static IntPtr java_class_ref {
		get => _members_org_commonmark_parser_InlineParserFactory.JniPeerType.PeerReference.Handle;
	}

	/// <summary>
	/// Shares the factory's member table with the base Java.Lang.Object.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members_org_commonmark_parser_InlineParserFactory; }
	}

	/// <summary>
	/// Java class and managed type the base class works with, both taken from the same table.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get { return _members_org_commonmark_parser_InlineParserFactory.JniPeerType.PeerReference.Handle; }
	}

	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members_org_commonmark_parser_InlineParserFactory.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java factory reference; transfer says whether this wrapper becomes its
	/// owner.
	/// </summary>
	public IInlineParserFactoryInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

	/// <summary>
	/// Create a new inline parser instance, which is used for one invocation of
	/// <see cref="Org.Commonmark.Parser.IInlineParser.Parse(string, Org.Commonmark.Node.Node)" />.
	/// </summary>
    // Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.parser']/interface[@name='InlineParserFactory']/method[@name='create' and count(parameter)=1 and parameter[1][@type='org.commonmark.parser.InlineParserContext']]"
	public unsafe global::Org.Commonmark.Parser.IInlineParser? Create (global::Org.Commonmark.Parser.IInlineParserContext? context)
	{
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// A null context is sent as a zero handle; otherwise the peer's existing Java
			// reference is passed as is, so no new local reference is made and none has to be
			// deleted afterwards.
			__args [0] = new global::Java.Interop.JniArgumentValue (context == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			const string __id = "create.(Lorg/commonmark/parser/InlineParserContext;)Lorg/commonmark/parser/InlineParser;";
			global::Java.Interop.JniObjectReference __rm = _members_org_commonmark_parser_InlineParserFactory.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			// The returned parser wrapper takes over the local reference through TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.IInlineParser>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps the managed context reachable until the Java call has returned, so the handle
			// passed above stays valid for the whole call.
			global::System.GC.KeepAlive (context);
		}
	}

	/// <summary>
	/// Cached delegate for the Java-to-managed create call; it stays null until first requested.
	/// </summary>
	static Delegate? cb_create_Create_Lorg_commonmark_parser_InlineParserContext__Lorg_commonmark_parser_InlineParser_;
#pragma warning disable 0169
	/// <summary>
	/// Wraps n_Create_... with JNINativeWrapper the first time and returns the stored delegate
	/// after that.
	/// </summary>
	static Delegate GetCreate_Lorg_commonmark_parser_InlineParserContext_Handler ()
	{
		if (cb_create_Create_Lorg_commonmark_parser_InlineParserContext__Lorg_commonmark_parser_InlineParser_ is null)
			cb_create_Create_Lorg_commonmark_parser_InlineParserContext__Lorg_commonmark_parser_InlineParser_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Create_Lorg_commonmark_parser_InlineParserContext_);
		return cb_create_Create_Lorg_commonmark_parser_InlineParserContext__Lorg_commonmark_parser_InlineParser_;
	}

	/// <summary>
	/// Runs when Java calls create on a managed factory; both incoming handles are borrowed with
	/// DoNotTransfer, so Java keeps ownership of them.
	/// </summary>
	static IntPtr n_Create_Lorg_commonmark_parser_InlineParserContext_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		global::Org.Commonmark.Parser.IInlineParserFactory __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.IInlineParserFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		global::Org.Commonmark.Parser.IInlineParserContext p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.IInlineParserContext> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// The created parser is returned to Java as its own local reference.
		return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Create (p0));
	}
#pragma warning restore 0169

}
