/*
 * Exposes the Java class MarkwonInlineParser and its two nested builder interfaces to managed code
 * through JNI. Each managed method packs its arguments into a JniArgumentValue array, calls the
 * Java method by its name and JNI signature through a JniPeerMembers table, and turns the returned
 * reference back into a managed object, string or primitive. In the other direction, each virtual
 * method has a lazily cached static delegate and a static n_ callback, so Java can reach a managed
 * subclass override; the runtime finds that delegate through the handler name in the method's
 * Register attribute. The nested invoker classes wrap Java objects that implement the builder
 * interfaces when no managed implementation exists. The static FactoryBuilder entry points hand
 * out those wrappers, and a chain of builder calls ends with Build, which returns a commonmark
 * inline parser factory.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon.Inlineparser
{
	/// <summary>
	/// Binds this managed type to the existing Java class of that JNI name. DoNotGenerateAcw=true
	/// means no separate Java wrapper class is produced for this type itself, because the Java
	/// class already is its peer. A managed subclass still gets its own Java wrapper class, which
	/// is why the public constructor passes this.GetType() rather than typeof(MarkwonInlineParser)
	/// when it creates the Java instance.
	/// </summary>
	[global::Android.Runtime.Register ("io/norvinia/markwon/inlineparser/MarkwonInlineParser", DoNotGenerateAcw=true)]
	public class MarkwonInlineParser : global::Java.Lang.Object, global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext, global::Org.Commonmark.Parser.IInlineParser {
		/// <summary>
		/// Per-type table that resolves the Java class and caches method IDs keyed by name plus JNI
		/// signature. Every Java call in this class goes through it, so each signature string below
		/// must match the Java declaration character for character; a mismatch is not caught at
		/// build time and only fails when that method is first called. Being static, it is shared
		/// by all instances and by all managed subclasses of this type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/norvinia/markwon/inlineparser/MarkwonInlineParser", typeof (MarkwonInlineParser));

		/// <summary>
		/// Raw JNI handle of the Java class object, read from the members table. No new reference
		/// is created here; the handle stays owned by the table, so a caller must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps a Java instance that already exists instead of creating one. The runtime calls it
		/// when a Java reference of this class reaches managed code and no managed peer is
		/// registered for it yet. transfer says whether this object takes over the given reference
		/// and must release it, or leaves it to the caller.
		/// </summary>
		protected MarkwonInlineParser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java MarkwonInlineParser from a commonmark inline parser context, a
		/// boolean, a list of inline processors and a list of delimiter processors; what the
		/// boolean controls is decided by the Java constructor, not here. Null lists go to Java as
		/// null references. The base call starts with a zero handle, so the object has no Java peer
		/// until SetHandle runs below.
		/// </summary>
		[Register (".ctor", "(Lorg/commonmark/parser/InlineParserContext;ZLjava/util/List;Ljava/util/List;)V", "")]
		public unsafe MarkwonInlineParser (global::Org.Commonmark.Parser.IInlineParserContext? param0, bool param1, global::System.Collections.Generic.IList<global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor>? param2, global::System.Collections.Generic.IList<global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor>? param3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle at this point means the peer is being built around a Java object
			// that already exists, as when the Java side constructs an instance of a managed
			// subclass and the runtime activates its managed half. Creating a second Java instance
			// in that case would leave two Java objects for one managed object, so the constructor
			// returns early.
			if (Handle != IntPtr.Zero)
				return;

			// Turns each managed list into a local JNI reference to a java.util.List. These two
			// references belong to this constructor and are deleted in the finally block whether
			// construction succeeds or throws.
			global::System.IntPtr native_param2 = global::Android.Runtime.JavaList<global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor>.ToLocalJniHandle (param2);
			global::System.IntPtr native_param3 = global::Android.Runtime.JavaList<global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor>.ToLocalJniHandle (param3);
			try {
				// Four slots in the exact order of the JNI signature: context, boolean, inline
				// processors, delimiter processors. Changing the order of either the array or the
				// signature string sends values to the wrong Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null context is passed as Java null. A non-null context must also be a
				// Java.Lang.Object, because the cast has no fallback: an implementation of the
				// interface that is not a Java peer throws InvalidCastException before Java is
				// reached, and the list references are then still released by the finally block.
				__args [0] = new JniArgumentValue ((param0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) param0).Handle);
				__args [1] = new JniArgumentValue (param1);
				__args [2] = new JniArgumentValue (native_param2);
				__args [3] = new JniArgumentValue (native_param3);
				// Starts creating the Java instance for the runtime type this.GetType(), so a
				// managed subclass is created as its own Java wrapper class rather than as the
				// base Java class. The same signature string is used here and in
				// FinishCreateInstance, and both must name the same Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/commonmark/parser/InlineParserContext;ZLjava/util/List;Ljava/util/List;)V", this.GetType (), __args);
				// TransferLocalRef makes this object take over the returned local reference:
				// SetHandle keeps a long-lived reference of its own and releases the local one, so
				// nothing else may delete __r. Attaching the handle before FinishCreateInstance
				// lets that call find this object as the Java instance to finish.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/commonmark/parser/InlineParserContext;ZLjava/util/List;Ljava/util/List;)V", this, __args);
			} finally {
				// The list references are deleted only after FinishCreateInstance, because the
				// Java constructor still reads them during that call; deleting them earlier would
				// hand Java dangling references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_param2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_param3);
				// KeepAlive keeps the managed context and list wrappers reachable until here, so a
				// garbage collection during the JNI calls cannot finalize them and release the
				// Java objects whose handles were just passed. param1 is a plain bool and needs no
				// such guard.
				global::System.GC.KeepAlive (param0);
				global::System.GC.KeepAlive (param2);
				global::System.GC.KeepAlive (param3);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of addBracket; it stays null until the runtime
		/// first asks for the handler and is then reused for every later registration.
		/// </summary>
		static Delegate? cb_addBracket_AddBracket_Lorg_commonmark_internal_Bracket__V;
#pragma warning disable 0169
		static Delegate GetAddBracket_Lorg_commonmark_internal_Bracket_Handler ()
		{
			if (cb_addBracket_AddBracket_Lorg_commonmark_internal_Bracket__V == null)
				cb_addBracket_AddBracket_Lorg_commonmark_internal_Bracket__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddBracket_Lorg_commonmark_internal_Bracket_);
			return cb_addBracket_AddBracket_Lorg_commonmark_internal_Bracket__V;
		}

		/// <summary>
		/// Runs when Java calls addBracket on an instance that has a managed peer. Both references
		/// are borrowed from the calling Java frame, hence DoNotTransfer: this code must not
		/// release them. The final call is virtual, so it reaches the managed subclass override.
		/// The ! operators only silence nullable warnings; a Java null bracket still arrives as
		/// null.
		/// </summary>
		static void n_AddBracket_Lorg_commonmark_internal_Bracket_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bracket)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var bracket = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Internal.Bracket> (native_bracket, JniHandleOwnership.DoNotTransfer)!;
			__this.AddBracket (bracket);
		}
#pragma warning restore 0169

		/// <summary>
		/// The first two Register values name the Java method and its JNI signature; the third
		/// names the handler above, which links a Java-side call back to a managed override of this
		/// method.
		/// </summary>
		[Register ("addBracket", "(Lorg/commonmark/internal/Bracket;)V", "GetAddBracket_Lorg_commonmark_internal_Bracket_Handler")]
		public virtual unsafe void AddBracket (global::Org.Commonmark.Internal.Bracket? param0)
		{
			// try/finally exists only for KeepAlive; the handle needs no deletion because it
			// belongs to the bracket's own wrapper.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null bracket becomes a zero handle, which Java receives as null; any behavior
				// for null is the Java method's.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) param0) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) param0).Handle);
				// Dispatches virtually when this object's type is exactly MarkwonInlineParser, and
				// non-virtually to the Java implementation when it is a managed subclass. That way
				// a managed override that calls base.AddBracket reaches the Java code instead of
				// looping back through n_AddBracket into itself. The same rule holds for every
				// InvokeVirtual call in this class.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addBracket.(Lorg/commonmark/internal/Bracket;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (param0);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of block, filled on first request by
		/// GetBlockHandler.
		/// </summary>
		static Delegate? cb_block_Block_Lorg_commonmark_node_Node_;
#pragma warning disable 0169
		static Delegate GetBlockHandler ()
		{
			if (cb_block_Block_Lorg_commonmark_node_Node_ == null)
				cb_block_Block_Lorg_commonmark_node_Node_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Block);
			return cb_block_Block_Lorg_commonmark_node_Node_;
		}

		/// <summary>
		/// The managed override's node is returned to Java as a new local reference, which the JNI
		/// caller then owns; a null node is returned as a zero handle, which Java sees as null.
		/// </summary>
		static IntPtr n_Block (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Block ());
		}
#pragma warning restore 0169

		[Register ("block", "()Lorg/commonmark/node/Node;", "GetBlockHandler")]
		public virtual unsafe global::Org.Commonmark.Node.Node? Block ()
		{
			// The id joins the Java method name and its JNI signature with a dot, the key the
			// members table uses to find and cache the method ID.
			const string __id = "block.()Lorg/commonmark/node/Node;";
			// No arguments, so null is passed where the argument pointer would go.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef lets GetObject take over and release the local reference Java
			// returned. If that Java node already has a managed peer, the existing peer is
			// returned rather than a new wrapper; a Java null gives null.
			return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static Java method, so there is no instance and no virtual or non-virtual choice; the
		/// call goes straight to the Java class. No handler name is registered because static
		/// methods cannot be overridden from Java.
		/// </summary>
		[Register ("factoryBuilder", "()Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;", "")]
		public static unsafe global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder FactoryBuilder ()
		{
			const string __id = "factoryBuilder.()Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// The result is typed as the interface. When the Java builder object has no managed
			// peer, GetObject wraps it in IFactoryBuilderInvoker, the type named in the
			// interface's Register attribute.
			return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Same path as FactoryBuilder, but the Java method returns the FactoryBuilderNoDefaults
		/// variant, so the wrapper created for it is IFactoryBuilderNoDefaultsInvoker and the
		/// caller also gets IncludeDefaults.
		/// </summary>
		[Register ("factoryBuilderNoDefaults", "()Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilderNoDefaults;", "")]
		public static unsafe global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilderNoDefaults FactoryBuilderNoDefaults ()
		{
			const string __id = "factoryBuilderNoDefaults.()Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilderNoDefaults;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilderNoDefaults> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getLinkReferenceDefinition, created on
		/// first request.
		/// </summary>
		static Delegate? cb_getLinkReferenceDefinition_GetLinkReferenceDefinition_Ljava_lang_String__Lorg_commonmark_node_LinkReferenceDefinition_;
#pragma warning disable 0169
		static Delegate GetGetLinkReferenceDefinition_Ljava_lang_String_Handler ()
		{
			if (cb_getLinkReferenceDefinition_GetLinkReferenceDefinition_Ljava_lang_String__Lorg_commonmark_node_LinkReferenceDefinition_ == null)
				cb_getLinkReferenceDefinition_GetLinkReferenceDefinition_Ljava_lang_String__Lorg_commonmark_node_LinkReferenceDefinition_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetLinkReferenceDefinition_Ljava_lang_String_);
			return cb_getLinkReferenceDefinition_GetLinkReferenceDefinition_Ljava_lang_String__Lorg_commonmark_node_LinkReferenceDefinition_;
		}

		/// <summary>
		/// label is turned into a managed string without taking over Java's reference to it. The
		/// managed result goes back to Java as a new local reference, or as null.
		/// </summary>
		static IntPtr n_GetLinkReferenceDefinition_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_label)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var label = global::Android.Runtime.JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetLinkReferenceDefinition (label));
		}
#pragma warning restore 0169

		[Register ("getLinkReferenceDefinition", "(Ljava/lang/String;)Lorg/commonmark/node/LinkReferenceDefinition;", "GetGetLinkReferenceDefinition_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Commonmark.Node.LinkReferenceDefinition? GetLinkReferenceDefinition (string? param0)
		{
			// NewString creates a local Java string reference, or returns a zero handle for a null
			// label. This method owns that reference and deletes it in the finally block, so it is
			// released even if the Java call throws.
			IntPtr native_param0 = JNIEnv.NewString (param0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_param0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLinkReferenceDefinition.(Ljava/lang/String;)Lorg/commonmark/node/LinkReferenceDefinition;", this, __args);
				// A Java null result, when no definition is returned, comes back as null; a found
				// definition comes back as its managed peer, reused if one is already registered.
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.LinkReferenceDefinition> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_param0);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of index; ints cross JNI unchanged, so the
		/// delegate needs no reference handling.
		/// </summary>
		static Delegate? cb_index_Index_I;
#pragma warning disable 0169
		static Delegate GetIndexHandler ()
		{
			if (cb_index_Index_I == null)
				cb_index_Index_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Index);
			return cb_index_Index_I;
		}

		/// <summary>
		/// Returns the managed override's int straight to Java; no conversion and no references are
		/// involved.
		/// </summary>
		static int n_Index (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Index ();
		}
#pragma warning restore 0169

		[Register ("index", "()I", "GetIndexHandler")]
		public virtual unsafe int Index ()
		{
			const string __id = "index.()I";
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of input, created on first request.
		/// </summary>
		static Delegate? cb_input_Input_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetInputHandler ()
		{
			if (cb_input_Input_Ljava_lang_String_ == null)
				cb_input_Input_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Input);
			return cb_input_Input_Ljava_lang_String_;
		}

		/// <summary>
		/// The managed override's string is handed to Java as a new local string reference, which
		/// the JNI caller owns; a null string becomes a Java null.
		/// </summary>
		static IntPtr n_Input (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Input ());
		}
#pragma warning restore 0169

		[Register ("input", "()Ljava/lang/String;", "GetInputHandler")]
		public virtual unsafe string? Input ()
		{
			const string __id = "input.()Ljava/lang/String;";
			// With no arguments, the argument pointer is null.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetString turns the Java string into a managed string and, because of
			// TransferLocalRef, deletes the local reference Java returned; a Java null yields
			// null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of lastBracket, created on first request.
		/// </summary>
		static Delegate? cb_lastBracket_LastBracket_Lorg_commonmark_internal_Bracket_;
#pragma warning disable 0169
		static Delegate GetLastBracketHandler ()
		{
			if (cb_lastBracket_LastBracket_Lorg_commonmark_internal_Bracket_ == null)
				cb_lastBracket_LastBracket_Lorg_commonmark_internal_Bracket_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_LastBracket);
			return cb_lastBracket_LastBracket_Lorg_commonmark_internal_Bracket_;
		}

		/// <summary>
		/// Returns the override's bracket to Java as a new local reference, or null when the
		/// override returns null.
		/// </summary>
		static IntPtr n_LastBracket (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.LastBracket ());
		}
#pragma warning restore 0169

		[Register ("lastBracket", "()Lorg/commonmark/internal/Bracket;", "GetLastBracketHandler")]
		public virtual unsafe global::Org.Commonmark.Internal.Bracket? LastBracket ()
		{
			const string __id = "lastBracket.()Lorg/commonmark/internal/Bracket;";
			// Follows the virtual/non-virtual rule described for AddBracket; the returned local
			// reference is taken over by GetObject on the next line.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Internal.Bracket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of lastDelimiter, created on first request.
		/// </summary>
		static Delegate? cb_lastDelimiter_LastDelimiter_Lorg_commonmark_internal_Delimiter_;
#pragma warning disable 0169
		static Delegate GetLastDelimiterHandler ()
		{
			if (cb_lastDelimiter_LastDelimiter_Lorg_commonmark_internal_Delimiter_ == null)
				cb_lastDelimiter_LastDelimiter_Lorg_commonmark_internal_Delimiter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_LastDelimiter);
			return cb_lastDelimiter_LastDelimiter_Lorg_commonmark_internal_Delimiter_;
		}

		/// <summary>
		/// Returns the override's delimiter to Java as a new local reference, or null when the
		/// override returns null.
		/// </summary>
		static IntPtr n_LastDelimiter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.LastDelimiter ());
		}
#pragma warning restore 0169

		[Register ("lastDelimiter", "()Lorg/commonmark/internal/Delimiter;", "GetLastDelimiterHandler")]
		public virtual unsafe global::Org.Commonmark.Internal.Delimiter? LastDelimiter ()
		{
			const string __id = "lastDelimiter.()Lorg/commonmark/internal/Delimiter;";
			// Returned Delimiter references are taken over by GetObject, which reuses a registered
			// peer for the same Java delimiter when one exists.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Internal.Delimiter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of match, created on first request.
		/// </summary>
		static Delegate? cb_match_Match_Ljava_util_regex_Pattern__Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetMatch_Ljava_util_regex_Pattern_Handler ()
		{
			if (cb_match_Match_Ljava_util_regex_Pattern__Ljava_lang_String_ == null)
				cb_match_Match_Ljava_util_regex_Pattern__Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Match_Ljava_util_regex_Pattern_);
			return cb_match_Match_Ljava_util_regex_Pattern__Ljava_lang_String_;
		}

		/// <summary>
		/// re is borrowed from Java and resolved to its managed Pattern peer without taking
		/// ownership; the override's string result goes back as a new Java string, or null.
		/// </summary>
		static IntPtr n_Match_Ljava_util_regex_Pattern_ (IntPtr jnienv, IntPtr native__this, IntPtr native_re)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var re = global::Java.Lang.Object.GetObject<global::Java.Util.Regex.Pattern> (native_re, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Match (re));
		}
#pragma warning restore 0169

		[Register ("match", "(Ljava/util/regex/Pattern;)Ljava/lang/String;", "GetMatch_Ljava_util_regex_Pattern_Handler")]
		public virtual unsafe string? Match (global::Java.Util.Regex.Pattern? param0)
		{
			// try/finally exists only so KeepAlive runs after the call, including when it throws.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null pattern becomes a zero handle, so Java receives null and decides itself
				// what to do with it.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) param0) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) param0).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("match.(Ljava/util/regex/Pattern;)Ljava/lang/String;", this, __args);
				// The Java string result is converted and its local reference released; a Java
				// null result comes back as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (param0);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of the two-argument parse, created on first
		/// request.
		/// </summary>
		static Delegate? cb_parse_Parse_Ljava_lang_String_Lorg_commonmark_node_Node__V;
#pragma warning disable 0169
		static Delegate GetParse_Ljava_lang_String_Lorg_commonmark_node_Node_Handler ()
		{
			if (cb_parse_Parse_Ljava_lang_String_Lorg_commonmark_node_Node__V == null)
				cb_parse_Parse_Ljava_lang_String_Lorg_commonmark_node_Node__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Parse_Ljava_lang_String_Lorg_commonmark_node_Node_);
			return cb_parse_Parse_Ljava_lang_String_Lorg_commonmark_node_Node__V;
		}

		/// <summary>
		/// Both the content string and the block node are borrowed from the calling Java frame and
		/// are resolved without taking ownership before the override runs.
		/// </summary>
		static void n_Parse_Ljava_lang_String_Lorg_commonmark_node_Node_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content, IntPtr native_block)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var content = global::Android.Runtime.JNIEnv.GetString (native_content, JniHandleOwnership.DoNotTransfer)!;
			var block = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_block, JniHandleOwnership.DoNotTransfer)!;
			__this.Parse (content, block);
		}
#pragma warning restore 0169

		[Register ("parse", "(Ljava/lang/String;Lorg/commonmark/node/Node;)V", "GetParse_Ljava_lang_String_Lorg_commonmark_node_Node_Handler")]
		public virtual unsafe void Parse (string? param0, global::Org.Commonmark.Node.Node? param1)
		{
			// A local Java string for the content, or a zero handle for null, owned by this method
			// until the finally block.
			IntPtr native_param0 = JNIEnv.NewString (param0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_param0);
				// The block node is passed by its wrapper's handle, or as a zero handle for null;
				// unlike the string, this reference is not created here.
				__args [1] = new JniArgumentValue (((global::Java.Lang.Object?) param1) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) param1).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("parse.(Ljava/lang/String;Lorg/commonmark/node/Node;)V", this, __args);
			} finally {
				// Only the string reference made above is deleted; the node's handle belongs to
				// its managed wrapper, which KeepAlive holds reachable until the call has
				// returned.
				JNIEnv.DeleteLocalRef (native_param0);
				global::System.GC.KeepAlive (param1);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of parseLinkDestination, created on first
		/// request.
		/// </summary>
		static Delegate? cb_parseLinkDestination_ParseLinkDestination_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetParseLinkDestinationHandler ()
		{
			if (cb_parseLinkDestination_ParseLinkDestination_Ljava_lang_String_ == null)
				cb_parseLinkDestination_ParseLinkDestination_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ParseLinkDestination);
			return cb_parseLinkDestination_ParseLinkDestination_Ljava_lang_String_;
		}

		/// <summary>
		/// The override's string result reaches Java as a new local string reference, or null.
		/// </summary>
		static IntPtr n_ParseLinkDestination (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ParseLinkDestination ());
		}
#pragma warning restore 0169

		[Register ("parseLinkDestination", "()Ljava/lang/String;", "GetParseLinkDestinationHandler")]
		public virtual unsafe string? ParseLinkDestination ()
		{
			const string __id = "parseLinkDestination.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// A Java null result, for instance when no destination is returned, comes back as
			// null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of parseLinkLabel, created on first request.
		/// </summary>
		static Delegate? cb_parseLinkLabel_ParseLinkLabel_I;
#pragma warning disable 0169
		static Delegate GetParseLinkLabelHandler ()
		{
			if (cb_parseLinkLabel_ParseLinkLabel_I == null)
				cb_parseLinkLabel_ParseLinkLabel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ParseLinkLabel);
			return cb_parseLinkLabel_ParseLinkLabel_I;
		}

		/// <summary>
		/// The override's int is returned to Java unchanged.
		/// </summary>
		static int n_ParseLinkLabel (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ParseLinkLabel ();
		}
#pragma warning restore 0169

		[Register ("parseLinkLabel", "()I", "GetParseLinkLabelHandler")]
		public virtual unsafe int ParseLinkLabel ()
		{
			const string __id = "parseLinkLabel.()I";
			// The int is returned exactly as Java gives it; no range is imposed here.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of parseLinkTitle, created on first request.
		/// </summary>
		static Delegate? cb_parseLinkTitle_ParseLinkTitle_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetParseLinkTitleHandler ()
		{
			if (cb_parseLinkTitle_ParseLinkTitle_Ljava_lang_String_ == null)
				cb_parseLinkTitle_ParseLinkTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ParseLinkTitle);
			return cb_parseLinkTitle_ParseLinkTitle_Ljava_lang_String_;
		}

		/// <summary>
		/// The override's string result reaches Java as a new local string reference, or null.
		/// </summary>
		static IntPtr n_ParseLinkTitle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ParseLinkTitle ());
		}
#pragma warning restore 0169

		[Register ("parseLinkTitle", "()Ljava/lang/String;", "GetParseLinkTitleHandler")]
		public virtual unsafe string? ParseLinkTitle ()
		{
			const string __id = "parseLinkTitle.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Converts the returned Java string and releases its local reference; a Java null
			// gives null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of peek, created on first request.
		/// </summary>
		static Delegate? cb_peek_Peek_C;
#pragma warning disable 0169
		static Delegate GetPeekHandler ()
		{
			if (cb_peek_Peek_C == null)
				cb_peek_Peek_C = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_C) n_Peek);
			return cb_peek_Peek_C;
		}

		/// <summary>
		/// Java char and C# char are both 16-bit UTF-16 code units, so the override's value passes
		/// back without conversion.
		/// </summary>
		static char n_Peek (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Peek ();
		}
#pragma warning restore 0169

		[Register ("peek", "()C", "GetPeekHandler")]
		public virtual unsafe char Peek ()
		{
			const string __id = "peek.()C";
			// InvokeVirtualCharMethod returns the Java char directly, so no reference is created
			// or released.
			var __rm = _members.InstanceMethods.InvokeVirtualCharMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of processDelimiters, created on first
		/// request.
		/// </summary>
		static Delegate? cb_processDelimiters_ProcessDelimiters_Lorg_commonmark_internal_Delimiter__V;
#pragma warning disable 0169
		static Delegate GetProcessDelimiters_Lorg_commonmark_internal_Delimiter_Handler ()
		{
			if (cb_processDelimiters_ProcessDelimiters_Lorg_commonmark_internal_Delimiter__V == null)
				cb_processDelimiters_ProcessDelimiters_Lorg_commonmark_internal_Delimiter__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ProcessDelimiters_Lorg_commonmark_internal_Delimiter_);
			return cb_processDelimiters_ProcessDelimiters_Lorg_commonmark_internal_Delimiter__V;
		}

		/// <summary>
		/// stackBottom is borrowed from Java and resolved to its managed Delimiter peer before the
		/// override runs; a Java null arrives as null.
		/// </summary>
		static void n_ProcessDelimiters_Lorg_commonmark_internal_Delimiter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stackBottom)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var stackBottom = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Internal.Delimiter> (native_stackBottom, JniHandleOwnership.DoNotTransfer)!;
			__this.ProcessDelimiters (stackBottom);
		}
#pragma warning restore 0169

		[Register ("processDelimiters", "(Lorg/commonmark/internal/Delimiter;)V", "GetProcessDelimiters_Lorg_commonmark_internal_Delimiter_Handler")]
		public virtual unsafe void ProcessDelimiters (global::Org.Commonmark.Internal.Delimiter? param0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null delimiter is passed to Java as a null reference; whether that is accepted
				// is up to the Java method.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) param0) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) param0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("processDelimiters.(Lorg/commonmark/internal/Delimiter;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (param0);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of removeLastBracket, created on first
		/// request.
		/// </summary>
		static Delegate? cb_removeLastBracket_RemoveLastBracket_V;
#pragma warning disable 0169
		static Delegate GetRemoveLastBracketHandler ()
		{
			if (cb_removeLastBracket_RemoveLastBracket_V == null)
				cb_removeLastBracket_RemoveLastBracket_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemoveLastBracket);
			return cb_removeLastBracket_RemoveLastBracket_V;
		}

		/// <summary>
		/// No arguments and no result, so the callback only resolves the instance and calls the
		/// override.
		/// </summary>
		static void n_RemoveLastBracket (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RemoveLastBracket ();
		}
#pragma warning restore 0169

		[Register ("removeLastBracket", "()V", "GetRemoveLastBracketHandler")]
		public virtual unsafe void RemoveLastBracket ()
		{
			// With no arguments and no returned reference, the call needs neither an argument
			// array nor a finally block.
			const string __id = "removeLastBracket.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of setIndex, created on first request.
		/// </summary>
		static Delegate? cb_setIndex_SetIndex_I_V;
#pragma warning disable 0169
		static Delegate GetSetIndex_IHandler ()
		{
			if (cb_setIndex_SetIndex_I_V == null)
				cb_setIndex_SetIndex_I_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetIndex_I);
			return cb_setIndex_SetIndex_I_V;
		}

		/// <summary>
		/// index arrives as a plain int and is passed to the override unchanged.
		/// </summary>
		static void n_SetIndex_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetIndex (index);
		}
#pragma warning restore 0169

		[Register ("setIndex", "(I)V", "GetSetIndex_IHandler")]
		public virtual unsafe void SetIndex (int param0)
		{
			// No finally block is needed: an int argument holds no JNI reference and no managed
			// object that must be kept alive.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (param0);
			// The value goes to Java unchecked; any range check against the input is the Java
			// method's.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setIndex.(I)V", this, __args);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of spnl, created on first request.
		/// </summary>
		static Delegate? cb_spnl_Spnl_V;
#pragma warning disable 0169
		static Delegate GetSpnlHandler ()
		{
			if (cb_spnl_Spnl_V == null)
				cb_spnl_Spnl_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Spnl);
			return cb_spnl_Spnl_V;
		}

		/// <summary>
		/// No arguments and no result, so the callback only resolves the instance and calls the
		/// override.
		/// </summary>
		static void n_Spnl (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Spnl ();
		}
#pragma warning restore 0169

		[Register ("spnl", "()V", "GetSpnlHandler")]
		public virtual unsafe void Spnl ()
		{
			// Parameterless void call; the members table resolves it once and reuses the cached
			// method ID later.
			const string __id = "spnl.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// The Java text method is overloaded, so the one-argument and three-argument forms each
		/// have their own cached delegate, handler and callback, told apart by their JNI
		/// signatures.
		/// </summary>
		static Delegate? cb_text_Text_Ljava_lang_String__Lorg_commonmark_node_Text_;
#pragma warning disable 0169
		static Delegate GetText_Ljava_lang_String_Handler ()
		{
			if (cb_text_Text_Ljava_lang_String__Lorg_commonmark_node_Text_ == null)
				cb_text_Text_Ljava_lang_String__Lorg_commonmark_node_Text_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Text_Ljava_lang_String_);
			return cb_text_Text_Ljava_lang_String__Lorg_commonmark_node_Text_;
		}

		/// <summary>
		/// The text string is borrowed from Java and converted before the override runs; the
		/// resulting node goes back as a new local reference, or null.
		/// </summary>
		static IntPtr n_Text_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_text)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var text = global::Android.Runtime.JNIEnv.GetString (native_text, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Text (text));
		}
#pragma warning restore 0169

		[Register ("text", "(Ljava/lang/String;)Lorg/commonmark/node/Text;", "GetText_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Commonmark.Node.Text? Text (string? param0)
		{
			// Local Java string for the argument, or a zero handle for null, deleted in the
			// finally block after the call.
			IntPtr native_param0 = JNIEnv.NewString (param0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_param0);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("text.(Ljava/lang/String;)Lorg/commonmark/node/Text;", this, __args);
				// The Text node Java returns is taken over by GetObject; a Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Text> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_param0);
			}
		}

		/// <summary>
		/// Cached delegate for the three-argument text overload, kept apart from the one-argument
		/// overload's delegate.
		/// </summary>
		static Delegate? cb_text_Text_Ljava_lang_String_II_Lorg_commonmark_node_Text_;
#pragma warning disable 0169
		static Delegate GetText_Ljava_lang_String_IIHandler ()
		{
			if (cb_text_Text_Ljava_lang_String_II_Lorg_commonmark_node_Text_ == null)
				cb_text_Text_Ljava_lang_String_II_Lorg_commonmark_node_Text_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_L) n_Text_Ljava_lang_String_II);
			return cb_text_Text_Ljava_lang_String_II_Lorg_commonmark_node_Text_;
		}

		/// <summary>
		/// The string and both indices come from Java; the indices are passed to the override
		/// unchanged.
		/// </summary>
		static IntPtr n_Text_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_text, int beginIndex, int endIndex)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var text = global::Android.Runtime.JNIEnv.GetString (native_text, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Text (text, beginIndex, endIndex));
		}
#pragma warning restore 0169

		[Register ("text", "(Ljava/lang/String;II)Lorg/commonmark/node/Text;", "GetText_Ljava_lang_String_IIHandler")]
		public virtual unsafe global::Org.Commonmark.Node.Text? Text (string? param0, int param1, int param2)
		{
			// Local Java string for the first argument, or a zero handle for null, owned by this
			// method until the finally block.
			IntPtr native_param0 = JNIEnv.NewString (param0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_param0);
				// The two indices go to Java as plain ints; nothing here checks that they are in
				// order or within the string, which is left to the Java method.
				__args [1] = new JniArgumentValue (param1);
				__args [2] = new JniArgumentValue (param2);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("text.(Ljava/lang/String;II)Lorg/commonmark/node/Text;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Text> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_param0);
			}
		}

		/// <summary>
		/// Managed view of the nested Java FactoryBuilder interface. Every method except Build
		/// returns a builder, so calls can be chained, and Build ends the chain with a commonmark
		/// inline parser factory. The third Register value names the invoker class used to wrap a
		/// Java object implementing this interface.
		/// </summary>
		[Register ("io/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder", "", "IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser/IFactoryBuilderInvoker")]
		public interface IFactoryBuilder : IJavaObject, IDisposable, IJavaPeerable {

			/// <summary>
			/// The connector string points at a handler inside the invoker class, so a managed
			/// class implementing this interface can have its method called from Java through that
			/// handler.
			/// </summary>
			[Register ("addDelimiterProcessor", "(Lorg/commonmark/parser/delimiter/DelimiterProcessor;)Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;", "GetAddDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor_Handler:IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser/IFactoryBuilderInvoker, Android.Markwon")]
			global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder? AddDelimiterProcessor (global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor? p0);

			[Register ("addInlineProcessor", "(Lio/norvinia/markwon/inlineparser/InlineProcessor;)Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;", "GetAddInlineProcessor_Lio_norvinia_markwon_inlineparser_InlineProcessor_Handler:IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser/IFactoryBuilderInvoker, Android.Markwon")]
			global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder? AddInlineProcessor (global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor? p0);

			/// <summary>
			/// Ends a builder chain; the result is what the commonmark parser takes as its inline
			/// parser factory.
			/// </summary>
			[Register ("build", "()Lorg/commonmark/parser/InlineParserFactory;", "GetBuildHandler:IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser/IFactoryBuilderInvoker, Android.Markwon")]
			global::Org.Commonmark.Parser.IInlineParserFactory? Build ();

			/// <summary>
			/// Identifies what to exclude by a java.lang.Class object rather than by a processor
			/// instance, so a caller passes the Java class of the processor type.
			/// </summary>
			[Register ("excludeDelimiterProcessor", "(Ljava/lang/Class;)Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;", "GetExcludeDelimiterProcessor_Ljava_lang_Class_Handler:IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser/IFactoryBuilderInvoker, Android.Markwon")]
			global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder? ExcludeDelimiterProcessor (global::Java.Lang.Class? p0);

			[Register ("excludeInlineProcessor", "(Ljava/lang/Class;)Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;", "GetExcludeInlineProcessor_Ljava_lang_Class_Handler:IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser/IFactoryBuilderInvoker, Android.Markwon")]
			global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder? ExcludeInlineProcessor (global::Java.Lang.Class? p0);

			/// <summary>
			/// Takes a plain boolean; what enabling references changes in the built parser is
			/// decided by the Java builder.
			/// </summary>
			[Register ("referencesEnabled", "(Z)Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;", "GetReferencesEnabled_ZHandler:IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser/IFactoryBuilderInvoker, Android.Markwon")]
			global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder? ReferencesEnabled (bool p0);
		}

		/// <summary>
		/// Wraps a Java object that implements FactoryBuilder when no managed implementation
		/// exists; GetObject creates it through the public (IntPtr, JniHandleOwnership)
		/// constructor. It also hosts the static handlers that the interface's Register attributes
		/// name, for managed implementations called from Java.
		/// </summary>
		[global::Android.Runtime.Register ("io/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder", DoNotGenerateAcw=true)]
		internal class IFactoryBuilderInvoker : global::Java.Lang.Object, global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder {
			/// <summary>
			/// Members table for the FactoryBuilder interface, used to resolve every method this
			/// invoker calls.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder =
				new XAPeerMembers ("io/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder", typeof (IFactoryBuilderInvoker));

			/// <summary>
			/// Raw handle of the Java interface class, owned by the members table and not by the
			/// caller.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get {
					return _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get {
					return _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder.ManagedPeerType;
				}
			}

			/// <summary>
			/// Takes over or borrows the given reference as transfer says; no Java object is
			/// created here.
			/// </summary>
			public IFactoryBuilderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			/// <summary>
			/// Cached delegate for Java-to-managed calls of addDelimiterProcessor on a managed
			/// implementation of the interface.
			/// </summary>
			static Delegate? cb_addDelimiterProcessor_AddDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
#pragma warning disable 0169
			static Delegate GetAddDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor_Handler ()
			{
				if (cb_addDelimiterProcessor_AddDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ == null)
					cb_addDelimiterProcessor_AddDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor_);
				return cb_addDelimiterProcessor_AddDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
			}

			/// <summary>
			/// Resolves the Java builder and processor to their managed peers and calls the
			/// interface method, so a managed implementation receives the call. p0 has no
			/// null-forgiving operator, so a Java null passes through as null.
			/// </summary>
			static IntPtr n_AddDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.AddDelimiterProcessor (p0));
			}
#pragma warning restore 0169

			public unsafe global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder? AddDelimiterProcessor (global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor? p0)
			{
				const string __id = "addDelimiterProcessor.(Lorg/commonmark/parser/delimiter/DelimiterProcessor;)Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null processor becomes a Java null. A non-null processor must also be a
					// Java.Lang.Object; any other implementation of the interface makes this cast
					// throw InvalidCastException before Java is called.
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// InvokeAbstractObjectMethod dispatches virtually on the Java object, since an
					// interface method has no implementation that could be called non-virtually.
					var __rm = _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Cached delegate for Java-to-managed calls of addInlineProcessor, created on first
			/// request.
			/// </summary>
			static Delegate? cb_addInlineProcessor_AddInlineProcessor_Lio_norvinia_markwon_inlineparser_InlineProcessor__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
#pragma warning disable 0169
			static Delegate GetAddInlineProcessor_Lio_norvinia_markwon_inlineparser_InlineProcessor_Handler ()
			{
				if (cb_addInlineProcessor_AddInlineProcessor_Lio_norvinia_markwon_inlineparser_InlineProcessor__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ == null)
					cb_addInlineProcessor_AddInlineProcessor_Lio_norvinia_markwon_inlineparser_InlineProcessor__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddInlineProcessor_Lio_norvinia_markwon_inlineparser_InlineProcessor_);
				return cb_addInlineProcessor_AddInlineProcessor_Lio_norvinia_markwon_inlineparser_InlineProcessor__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
			}

			/// <summary>
			/// Resolves the builder and processor without taking ownership; a Java null processor
			/// arrives as null.
			/// </summary>
			static IntPtr n_AddInlineProcessor_Lio_norvinia_markwon_inlineparser_InlineProcessor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor? p0 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.AddInlineProcessor (p0));
			}
#pragma warning restore 0169

			public unsafe global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder? AddInlineProcessor (global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor? p0)
			{
				const string __id = "addInlineProcessor.(Lio/norvinia/markwon/inlineparser/InlineProcessor;)Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Unlike AddDelimiterProcessor, this cast is checked for null through a
					// nullable cast first, so a null processor is passed to Java as null.
					__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) p0) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Cached delegate for Java-to-managed calls of build, created on first request.
			/// </summary>
			static Delegate? cb_build_Build_Lorg_commonmark_parser_InlineParserFactory_;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build_Build_Lorg_commonmark_parser_InlineParserFactory_ == null)
					cb_build_Build_Lorg_commonmark_parser_InlineParserFactory_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build_Build_Lorg_commonmark_parser_InlineParserFactory_;
			}

			/// <summary>
			/// Returns the managed implementation's factory to Java as a new local reference, or
			/// null.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			public unsafe global::Org.Commonmark.Parser.IInlineParserFactory? Build ()
			{
				const string __id = "build.()Lorg/commonmark/parser/InlineParserFactory;";
				// No arguments; the factory returned by Java is taken over by GetObject on the
				// next line and wrapped by the interface type.
				var __rm = _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.IInlineParserFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached delegate for Java-to-managed calls of excludeDelimiterProcessor, created on
			/// first request.
			/// </summary>
			static Delegate? cb_excludeDelimiterProcessor_ExcludeDelimiterProcessor_Ljava_lang_Class__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
#pragma warning disable 0169
			static Delegate GetExcludeDelimiterProcessor_Ljava_lang_Class_Handler ()
			{
				if (cb_excludeDelimiterProcessor_ExcludeDelimiterProcessor_Ljava_lang_Class__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ == null)
					cb_excludeDelimiterProcessor_ExcludeDelimiterProcessor_Ljava_lang_Class__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExcludeDelimiterProcessor_Ljava_lang_Class_);
				return cb_excludeDelimiterProcessor_ExcludeDelimiterProcessor_Ljava_lang_Class__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
			}

			/// <summary>
			/// The Class argument is borrowed from Java; a Java null reaches the implementation as
			/// null.
			/// </summary>
			static IntPtr n_ExcludeDelimiterProcessor_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Class? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.ExcludeDelimiterProcessor (p0));
			}
#pragma warning restore 0169

			public unsafe global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder? ExcludeDelimiterProcessor (global::Java.Lang.Class? p0)
			{
				const string __id = "excludeDelimiterProcessor.(Ljava/lang/Class;)Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The Class is passed by its handle, or as null; KeepAlive in the finally
					// block keeps its wrapper reachable during the call.
					__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) p0) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Cached delegate for Java-to-managed calls of excludeInlineProcessor, created on
			/// first request.
			/// </summary>
			static Delegate? cb_excludeInlineProcessor_ExcludeInlineProcessor_Ljava_lang_Class__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
#pragma warning disable 0169
			static Delegate GetExcludeInlineProcessor_Ljava_lang_Class_Handler ()
			{
				if (cb_excludeInlineProcessor_ExcludeInlineProcessor_Ljava_lang_Class__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ == null)
					cb_excludeInlineProcessor_ExcludeInlineProcessor_Ljava_lang_Class__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExcludeInlineProcessor_Ljava_lang_Class_);
				return cb_excludeInlineProcessor_ExcludeInlineProcessor_Ljava_lang_Class__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
			}

			/// <summary>
			/// The Class argument is borrowed from Java; a Java null reaches the implementation as
			/// null.
			/// </summary>
			static IntPtr n_ExcludeInlineProcessor_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Class? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.ExcludeInlineProcessor (p0));
			}
#pragma warning restore 0169

			public unsafe global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder? ExcludeInlineProcessor (global::Java.Lang.Class? p0)
			{
				const string __id = "excludeInlineProcessor.(Ljava/lang/Class;)Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The Class is passed by its handle, or as null, with the same keep-alive
					// handling as the delimiter variant.
					__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) p0) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Cached delegate for Java-to-managed calls of referencesEnabled, created on first
			/// request.
			/// </summary>
			static Delegate? cb_referencesEnabled_ReferencesEnabled_Z_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
#pragma warning disable 0169
			static Delegate GetReferencesEnabled_ZHandler ()
			{
				if (cb_referencesEnabled_ReferencesEnabled_Z_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ == null)
					cb_referencesEnabled_ReferencesEnabled_Z_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_ReferencesEnabled_Z);
				return cb_referencesEnabled_ReferencesEnabled_Z_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
			}

			/// <summary>
			/// The boolean arrives as a plain value and the builder result goes back to Java as a
			/// new local reference.
			/// </summary>
			static IntPtr n_ReferencesEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.ReferencesEnabled (p0));
			}
#pragma warning restore 0169

			public unsafe global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder? ReferencesEnabled (bool p0)
			{
				const string __id = "referencesEnabled.(Z)Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;";
				// No try/finally: a boolean argument holds no reference that must be released or
				// kept alive.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

		}

		/// <summary>
		/// Builder variant with one extra method, IncludeDefaults, which returns the plain
		/// FactoryBuilder; every other method is inherited from IFactoryBuilder, so chaining
		/// continues on the base interface after any call.
		/// </summary>
		[Register ("io/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilderNoDefaults", "", "IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser/IFactoryBuilderNoDefaultsInvoker")]
		public interface IFactoryBuilderNoDefaults : global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder {

			/// <summary>
			/// The returned builder is typed as the plain FactoryBuilder, so IncludeDefaults can
			/// appear in a chain only before the other methods.
			/// </summary>
			[Register ("includeDefaults", "()Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;", "GetIncludeDefaultsHandler:IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser/IFactoryBuilderNoDefaultsInvoker, Android.Markwon")]
			global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder? IncludeDefaults ();
		}

		/// <summary>
		/// Wraps a Java object implementing FactoryBuilderNoDefaults when no managed implementation
		/// exists. Its methods are declared on two Java interfaces, so it keeps one members table
		/// for each and resolves every method against the interface that declares it.
		/// </summary>
		[global::Android.Runtime.Register ("io/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilderNoDefaults", DoNotGenerateAcw=true)]
		internal class IFactoryBuilderNoDefaultsInvoker : global::Java.Lang.Object, global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilderNoDefaults {
			/// <summary>
			/// Table for the parent FactoryBuilder interface, used for addDelimiterProcessor,
			/// addInlineProcessor, build, the two exclude methods and referencesEnabled.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder =
				new XAPeerMembers ("io/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder", typeof (IFactoryBuilderNoDefaultsInvoker));

			/// <summary>
			/// Table for FactoryBuilderNoDefaults itself, used for includeDefaults and reported to
			/// the runtime as this invoker's members.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilderNoDefaults =
				new XAPeerMembers ("io/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilderNoDefaults", typeof (IFactoryBuilderNoDefaultsInvoker));

			/// <summary>
			/// Raw handle of the FactoryBuilderNoDefaults interface class, owned by its members
			/// table.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilderNoDefaults.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilderNoDefaults;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get {
					return _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilderNoDefaults.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get {
					return _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilderNoDefaults.ManagedPeerType;
				}
			}

			/// <summary>
			/// Takes over or borrows the given reference as transfer says; no Java object is
			/// created here.
			/// </summary>
			public IFactoryBuilderNoDefaultsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

			/// <summary>
			/// Cached delegate for Java-to-managed calls of includeDefaults, created on first
			/// request.
			/// </summary>
			static Delegate? cb_includeDefaults_IncludeDefaults_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
#pragma warning disable 0169
			static Delegate GetIncludeDefaultsHandler ()
			{
				if (cb_includeDefaults_IncludeDefaults_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ == null)
					cb_includeDefaults_IncludeDefaults_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_IncludeDefaults);
				return cb_includeDefaults_IncludeDefaults_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
			}

			/// <summary>
			/// Resolves the Java builder to its managed peer and returns the managed
			/// implementation's builder to Java as a new local reference, or null.
			/// </summary>
			static IntPtr n_IncludeDefaults (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilderNoDefaults __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilderNoDefaults> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.IncludeDefaults ());
			}
#pragma warning restore 0169

			public unsafe global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder? IncludeDefaults ()
			{
				const string __id = "includeDefaults.()Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;";
				// includeDefaults is declared on the derived interface, so it is resolved through
				// the NoDefaults table.
				var __rm = _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilderNoDefaults.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// This invoker repeats the inherited handlers with its own cached delegates, so a
			/// managed implementation of the derived interface can be called from Java for those
			/// methods too.
			/// </summary>
			static Delegate? cb_addDelimiterProcessor_AddDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
#pragma warning disable 0169
			static Delegate GetAddDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor_Handler ()
			{
				if (cb_addDelimiterProcessor_AddDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ == null)
					cb_addDelimiterProcessor_AddDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor_);
				return cb_addDelimiterProcessor_AddDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
			}

			/// <summary>
			/// __this is resolved as the derived interface and then cast to IFactoryBuilder, which
			/// selects the inherited interface method for the call.
			/// </summary>
			static IntPtr n_AddDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilderNoDefaults __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilderNoDefaults> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (((global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder) __this).AddDelimiterProcessor (p0));
			}
#pragma warning restore 0169

			public unsafe global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder? AddDelimiterProcessor (global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor? p0)
			{
				const string __id = "addDelimiterProcessor.(Lorg/commonmark/parser/delimiter/DelimiterProcessor;)Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A non-null processor that is not a Java.Lang.Object makes this cast throw
					// InvalidCastException before Java is called.
					__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// The inherited method is resolved through the FactoryBuilder table, since
					// that is the Java interface declaring it.
					var __rm = _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Cached delegate for Java-to-managed calls of the inherited addInlineProcessor,
			/// created on first request.
			/// </summary>
			static Delegate? cb_addInlineProcessor_AddInlineProcessor_Lio_norvinia_markwon_inlineparser_InlineProcessor__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
#pragma warning disable 0169
			static Delegate GetAddInlineProcessor_Lio_norvinia_markwon_inlineparser_InlineProcessor_Handler ()
			{
				if (cb_addInlineProcessor_AddInlineProcessor_Lio_norvinia_markwon_inlineparser_InlineProcessor__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ == null)
					cb_addInlineProcessor_AddInlineProcessor_Lio_norvinia_markwon_inlineparser_InlineProcessor__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AddInlineProcessor_Lio_norvinia_markwon_inlineparser_InlineProcessor_);
				return cb_addInlineProcessor_AddInlineProcessor_Lio_norvinia_markwon_inlineparser_InlineProcessor__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
			}

			/// <summary>
			/// Resolves both references without taking ownership and calls the inherited method
			/// through the IFactoryBuilder cast.
			/// </summary>
			static IntPtr n_AddInlineProcessor_Lio_norvinia_markwon_inlineparser_InlineProcessor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilderNoDefaults __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilderNoDefaults> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor? p0 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (((global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder) __this).AddInlineProcessor (p0));
			}
#pragma warning restore 0169

			public unsafe global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder? AddInlineProcessor (global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor? p0)
			{
				const string __id = "addInlineProcessor.(Lio/norvinia/markwon/inlineparser/InlineProcessor;)Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) p0) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// Uses the parent interface's table, like the other inherited methods of this
					// invoker.
					var __rm = _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Cached delegate for Java-to-managed calls of the inherited build, created on first
			/// request.
			/// </summary>
			static Delegate? cb_build_Build_Lorg_commonmark_parser_InlineParserFactory_;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build_Build_Lorg_commonmark_parser_InlineParserFactory_ == null)
					cb_build_Build_Lorg_commonmark_parser_InlineParserFactory_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build_Build_Lorg_commonmark_parser_InlineParserFactory_;
			}

			/// <summary>
			/// Returns the managed implementation's factory to Java as a new local reference, or
			/// null.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilderNoDefaults __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilderNoDefaults> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (((global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder) __this).Build ());
			}
#pragma warning restore 0169

			public unsafe global::Org.Commonmark.Parser.IInlineParserFactory? Build ()
			{
				const string __id = "build.()Lorg/commonmark/parser/InlineParserFactory;";
				// build is declared on FactoryBuilder, so its method ID comes from that table even
				// though this wrapper reports the NoDefaults table.
				var __rm = _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.IInlineParserFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached delegate for Java-to-managed calls of the inherited
			/// excludeDelimiterProcessor, created on first request.
			/// </summary>
			static Delegate? cb_excludeDelimiterProcessor_ExcludeDelimiterProcessor_Ljava_lang_Class__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
#pragma warning disable 0169
			static Delegate GetExcludeDelimiterProcessor_Ljava_lang_Class_Handler ()
			{
				if (cb_excludeDelimiterProcessor_ExcludeDelimiterProcessor_Ljava_lang_Class__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ == null)
					cb_excludeDelimiterProcessor_ExcludeDelimiterProcessor_Ljava_lang_Class__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExcludeDelimiterProcessor_Ljava_lang_Class_);
				return cb_excludeDelimiterProcessor_ExcludeDelimiterProcessor_Ljava_lang_Class__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
			}

			/// <summary>
			/// The Class argument is borrowed from Java; a Java null reaches the implementation as
			/// null.
			/// </summary>
			static IntPtr n_ExcludeDelimiterProcessor_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilderNoDefaults __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilderNoDefaults> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Class? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (((global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder) __this).ExcludeDelimiterProcessor (p0));
			}
#pragma warning restore 0169

			public unsafe global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder? ExcludeDelimiterProcessor (global::Java.Lang.Class? p0)
			{
				const string __id = "excludeDelimiterProcessor.(Ljava/lang/Class;)Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) p0) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// Resolved through the parent interface's table; the Class wrapper is kept
					// alive until the call returns.
					var __rm = _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Cached delegate for Java-to-managed calls of the inherited excludeInlineProcessor,
			/// created on first request.
			/// </summary>
			static Delegate? cb_excludeInlineProcessor_ExcludeInlineProcessor_Ljava_lang_Class__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
#pragma warning disable 0169
			static Delegate GetExcludeInlineProcessor_Ljava_lang_Class_Handler ()
			{
				if (cb_excludeInlineProcessor_ExcludeInlineProcessor_Ljava_lang_Class__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ == null)
					cb_excludeInlineProcessor_ExcludeInlineProcessor_Ljava_lang_Class__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ExcludeInlineProcessor_Ljava_lang_Class_);
				return cb_excludeInlineProcessor_ExcludeInlineProcessor_Ljava_lang_Class__Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
			}

			/// <summary>
			/// The Class argument is borrowed from Java and the call goes to the inherited method
			/// through the IFactoryBuilder cast.
			/// </summary>
			static IntPtr n_ExcludeInlineProcessor_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilderNoDefaults __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilderNoDefaults> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Class? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (((global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder) __this).ExcludeInlineProcessor (p0));
			}
#pragma warning restore 0169

			public unsafe global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder? ExcludeInlineProcessor (global::Java.Lang.Class? p0)
			{
				const string __id = "excludeInlineProcessor.(Ljava/lang/Class;)Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) p0) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// Resolved through the parent interface's table, with the same keep-alive
					// handling as the delimiter variant.
					var __rm = _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Cached delegate for Java-to-managed calls of the inherited referencesEnabled,
			/// created on first request.
			/// </summary>
			static Delegate? cb_referencesEnabled_ReferencesEnabled_Z_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
#pragma warning disable 0169
			static Delegate GetReferencesEnabled_ZHandler ()
			{
				if (cb_referencesEnabled_ReferencesEnabled_Z_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ == null)
					cb_referencesEnabled_ReferencesEnabled_Z_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_ReferencesEnabled_Z);
				return cb_referencesEnabled_ReferencesEnabled_Z_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
			}

			/// <summary>
			/// The boolean arrives as a plain value; the builder result goes back to Java as a new
			/// local reference, or null.
			/// </summary>
			static IntPtr n_ReferencesEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilderNoDefaults __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilderNoDefaults> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (((global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder) __this).ReferencesEnabled (p0));
			}
#pragma warning restore 0169

			public unsafe global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder? ReferencesEnabled (bool p0)
			{
				const string __id = "referencesEnabled.(Z)Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;";
				// No try/finally: the boolean argument holds no reference to release or keep
				// alive.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Resolved through the parent interface's table; the builder Java returns is taken
				// over by GetObject on the next line.
				var __rm = _members_io_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

		}
	}
}
