/*
 * Bridges org.commonmark.parser.InlineParser between managed code and Java. Parse sends the input
 * text as a new Java string together with the block node's existing handle to the abstract Java
 * parse method, then releases the string reference and keeps the block alive until the call ends.
 * In the other direction, n_Parse_... converts the Java string and node into managed values and
 * calls the managed Parse. It returns nothing, so no reference goes back to Java.
 */
using System;

namespace Org.Commonmark.Parser;

/// <summary>
/// Parser for inline content (text, links, emphasized text, etc).
/// </summary>
[global::Android.Runtime.Register ("org/commonmark/parser/InlineParser", DoNotGenerateAcw=true)]
internal class IInlineParserInvoker : global::Java.Lang.Object, IInlineParser {

	/// <summary>
	/// Member table for the Java InlineParser interface, used to look up parse by its signature.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members_org_commonmark_parser_InlineParser = new global::Android.Runtime.XAPeerMembers ("org/commonmark/parser/InlineParser", typeof (IInlineParserInvoker));

	/// <summary>
	/// JNI handle of the Java InlineParser interface class.
	/// </summary>
	static IntPtr java_class_ref {
		get => _members_org_commonmark_parser_InlineParser.JniPeerType.PeerReference.Handle;
	}

	/// <summary>
	/// Shares this interface's member table with the base Java.Lang.Object.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members_org_commonmark_parser_InlineParser; }
	}

	/// <summary>
	/// Java class and managed type the base class works with, both from the same table.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get { return _members_org_commonmark_parser_InlineParser.JniPeerType.PeerReference.Handle; }
	}

	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members_org_commonmark_parser_InlineParser.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java parser reference; transfer says whether this wrapper takes ownership
	/// of it.
	/// </summary>
	public IInlineParserInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

	/// <summary>
	/// Parse the specified input text into inline nodes, adding them as child nodes of the given block node.<para><code>block</code> is typically a paragraph or heading, which is a block node that contains inline content represented as text.
	/// </para></summary>
	/// <param name="input">The inline text.</param>
	/// <param name="block">The block node to add inline nodes to as children.</param>
    // Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.parser']/interface[@name='InlineParser']/method[@name='parse' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.commonmark.node.Node']]"
	public unsafe void Parse (string? input, global::Org.Commonmark.Node.Node? block)
	{
		// The input is copied into a new Java string; the finally block deletes its local
		// reference whether or not parse throws.
		IntPtr native_input = global::Android.Runtime.JNIEnv.NewString (input);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_input);
			// The block's existing handle is passed directly, or zero when block is null, so it
			// needs no reference cleanup.
			__args [1] = new global::Java.Interop.JniArgumentValue (block == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) block).Handle);
			const string __id = "parse.(Ljava/lang/String;Lorg/commonmark/node/Node;)V";
			// parse is void, so there is no result to wrap.
			_members_org_commonmark_parser_InlineParser.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_input);
			// Keeps the managed block reachable until here, so its handle stays valid for the
			// whole Java call.
			global::System.GC.KeepAlive (block);
		}
	}

	/// <summary>
	/// Cached delegate for the Java-to-managed parse call; it stays null until first requested.
	/// </summary>
	static Delegate? cb_parse_Parse_Ljava_lang_String_Lorg_commonmark_node_Node__V;
#pragma warning disable 0169
	/// <summary>
	/// Builds the JNINativeWrapper delegate for n_Parse_... on first use and returns the cached one
	/// after that.
	/// </summary>
	static Delegate GetParse_Ljava_lang_String_Lorg_commonmark_node_Node_Handler ()
	{
		if (cb_parse_Parse_Ljava_lang_String_Lorg_commonmark_node_Node__V is null)
			cb_parse_Parse_Ljava_lang_String_Lorg_commonmark_node_Node__V = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Parse_Ljava_lang_String_Lorg_commonmark_node_Node_);
		return cb_parse_Parse_Ljava_lang_String_Lorg_commonmark_node_Node__V;
	}

	/// <summary>
	/// Java-to-managed entry for parse: every handle is borrowed with DoNotTransfer, and the input
	/// is copied into a managed string.
	/// </summary>
	static void n_Parse_Ljava_lang_String_Lorg_commonmark_node_Node_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
	{
		global::Org.Commonmark.Parser.IInlineParser __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.IInlineParser> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// The block may come through as null when Java passes a null node, and it is handed on
		// unchanged.
		global::Org.Commonmark.Node.Node? p1 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.Parse (p0, p1);
	}
#pragma warning restore 0169

}
