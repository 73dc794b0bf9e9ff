/*
 * Exposes the Java commonmark Parser and its nested Builder to managed code over JNI. Each bound
 * method takes the same path: a name-plus-signature id, arguments packed into a stackalloc
 * JniArgumentValue array, dispatch through the class's JniPeerMembers, and the returned local
 * reference wrapped as a managed object. Objects go across as their existing handles and are kept
 * alive with GC.KeepAlive. Strings and sets are turned into temporary local references, which are
 * deleted in finally. For the opposite direction, each virtual method has a static n_ callback and
 * a cached delegate whose getter is named in its Register attribute, so calls made from Java reach
 * managed overrides. A caller gets a Builder from InvokeBuilder or new Builder(), chains
 * configuration calls, calls Build, and then calls Parse or ParseReader to get the root Node.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Parser {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.commonmark.parser']/class[@name='Parser']"
	[global::Android.Runtime.Register ("org/commonmark/parser/Parser", DoNotGenerateAcw=true)]
	public class Parser : global::Java.Lang.Object {
		/// <summary>
		/// Per-class JNI metadata for org/commonmark/parser/Parser; Builder declares its own,
		/// because the nested Java class has a separate name.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("org/commonmark/parser/Parser", typeof (Parser));

		/// <summary>
		/// Returns the JNI class handle that _members resolved for Parser.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base class this class's member tables, so inherited calls
		/// resolve against the Parser Java class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle that the base class associates with this binding type.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass; the base class compares the instance's runtime
		/// type against it.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only wraps an existing Java Parser; managed code gets new instances through
		/// Builder.Build.
		/// </summary>
		protected Parser (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.parser']/class[@name='Parser']/method[@name='builder' and count(parameter)=0]"
		[global::Android.Runtime.Register ("builder", "()Lorg/commonmark/parser/Parser$Builder;", "")]
		public static unsafe global::Org.Commonmark.Parser.Parser.Builder InvokeBuilder ()
		{
			// Static Java method builder() that takes no arguments and returns Parser$Builder.
			const string __id = "builder.()Lorg/commonmark/parser/Parser$Builder;";
			// Null argument pointer because the Java method has no parameters; no receiver is
			// passed for a static call.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// The Builder wrapper takes ownership of the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Parser.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached marshaling delegate for parse; it stays null until the handler getter first runs.
		/// </summary>
		static Delegate cb_parse_Parse_Ljava_lang_String__Lorg_commonmark_node_Node_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Parse names this getter as its connector, so the runtime calls
		/// it by name when it binds the Java native method to managed code.
		/// </summary>
		static Delegate GetParse_Ljava_lang_String_Handler ()
		{
			if (cb_parse_Parse_Ljava_lang_String__Lorg_commonmark_node_Node_ == null)
				cb_parse_Parse_Ljava_lang_String__Lorg_commonmark_node_Node_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Parse_Ljava_lang_String_);
			return cb_parse_Parse_Ljava_lang_String__Lorg_commonmark_node_Node_;
		}

		/// <summary>
		/// Entered when Java calls parse on an object that has a managed peer; it forwards to the
		/// virtual Parse, so a managed override runs.
		/// </summary>
		static IntPtr n_Parse_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_input)
		{
			global::Org.Commonmark.Parser.Parser __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Parser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string without taking ownership of the
			// caller's reference.
			string? input = JNIEnv.GetString (native_input, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Node __result = __this.Parse (input);
			// Returns a fresh local reference to the result node, which the JVM side takes over.
			return JNIEnv.ToLocalJniHandle (__result);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.parser']/class[@name='Parser']/method[@name='parse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("parse", "(Ljava/lang/String;)Lorg/commonmark/node/Node;", "GetParse_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Commonmark.Node.Node Parse (string? input)
		{
			// Selects parse(String), which returns the root Node.
			const string __id = "parse.(Ljava/lang/String;)Lorg/commonmark/node/Node;";
			// Creates a Java string local reference that this method owns and must delete.
			IntPtr native_input = JNIEnv.NewString (input);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_input);
				// Virtual dispatch, so a Java subclass's override of parse is honoured.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Node wrapper owns the result's local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws, so the temporary string reference is always
				// released.
				JNIEnv.DeleteLocalRef (native_input);
			}
		}

		/// <summary>
		/// Cached marshaling delegate for parseReader, filled lazily by the getter below.
		/// </summary>
		static Delegate cb_parseReader_ParseReader_Ljava_io_Reader__Lorg_commonmark_node_Node_;
#pragma warning disable 0169
		static Delegate GetParseReader_Ljava_io_Reader_Handler ()
		{
			if (cb_parseReader_ParseReader_Ljava_io_Reader__Lorg_commonmark_node_Node_ == null)
				cb_parseReader_ParseReader_Ljava_io_Reader__Lorg_commonmark_node_Node_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ParseReader_Ljava_io_Reader_);
			return cb_parseReader_ParseReader_Ljava_io_Reader__Lorg_commonmark_node_Node_;
		}

		/// <summary>
		/// Java-to-managed path for parseReader: the Reader handle is borrowed and wrapped, then
		/// passed to the virtual ParseReader.
		/// </summary>
		static IntPtr n_ParseReader_Ljava_io_Reader_ (IntPtr jnienv, IntPtr native__this, IntPtr native_input)
		{
			global::Org.Commonmark.Parser.Parser __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Parser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero handle yields a null Reader here, which is passed through unchanged.
			global::Java.IO.Reader? input = global::Java.Lang.Object.GetObject<global::Java.IO.Reader> (native_input, JniHandleOwnership.DoNotTransfer);
			global::Org.Commonmark.Node.Node __result = __this.ParseReader (input);
			return JNIEnv.ToLocalJniHandle (__result);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.parser']/class[@name='Parser']/method[@name='parseReader' and count(parameter)=1 and parameter[1][@type='java.io.Reader']]"
		[global::Android.Runtime.Register ("parseReader", "(Ljava/io/Reader;)Lorg/commonmark/node/Node;", "GetParseReader_Ljava_io_Reader_Handler")]
		public virtual unsafe global::Org.Commonmark.Node.Node ParseReader (global::Java.IO.Reader? input)
		{
			// Selects parseReader(Reader); unlike Parse, the argument is an existing Java object,
			// so no temporary reference is created.
			const string __id = "parseReader.(Ljava/io/Reader;)Lorg/commonmark/node/Node;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Reader's own handle is passed directly, and null maps to IntPtr.Zero.
				__args [0] = new JniArgumentValue ((input == null) ? IntPtr.Zero : ((global::Java.Lang.Object) input).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Prevents the Reader wrapper from being collected, and its handle released,
				// before Java has finished with the call.
				GC.KeepAlive (input);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.commonmark.parser']/class[@name='Parser']/class[@name='Parser.Builder']"
		[global::Android.Runtime.Register ("org/commonmark/parser/Parser$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Member tables for the nested Java class Parser$Builder, separate from the outer
			/// Parser's _members.
			/// </summary>
			static readonly JniPeerMembers _members =
				new XAPeerMembers ("org/commonmark/parser/Parser$Builder", typeof (Builder));

			/// <summary>
			/// Returns the JNI class handle that Builder's own _members resolved.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a Builder instance that already exists on the Java side, such as the one
			/// InvokeBuilder returns.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='org.commonmark.parser']/class[@name='Parser']/class[@name='Parser.Builder']/constructor[@name='Parser.Builder' and count(parameter)=0]"
			[global::Android.Runtime.Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a handle is already set, the Java object already exists and must not be
				// created a second time.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				// The runtime type is passed rather than Builder, so a managed subclass gets its
				// own Java counterpart class.
				var __rm = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// Binds the newly allocated Java object to this wrapper before the constructor
				// runs, so callbacks during construction find the peer.
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the object that StartCreateInstance
				// allocated.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// Delegate for the build callback, created on first request.
			/// </summary>
			static Delegate cb_build_Build_Lorg_commonmark_parser_Parser_;
#pragma warning disable 0169
			/// <summary>
			/// Connector named by Build's Register attribute; it uses the two-pointer signature
			/// because build takes no arguments.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build_Build_Lorg_commonmark_parser_Parser_ == null)
					cb_build_Build_Lorg_commonmark_parser_Parser_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build_Build_Lorg_commonmark_parser_Parser_;
			}

			/// <summary>
			/// Java-to-managed path for build: resolves the receiver and returns the managed Build
			/// result as a new local reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Commonmark.Parser.Parser.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Parser.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Org.Commonmark.Parser.Parser __result = __this.Build ();
				return JNIEnv.ToLocalJniHandle (__result);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.parser']/class[@name='Parser']/class[@name='Parser.Builder']/method[@name='build' and count(parameter)=0]"
			[global::Android.Runtime.Register ("build", "()Lorg/commonmark/parser/Parser;", "GetBuildHandler")]
			public virtual unsafe global::Org.Commonmark.Parser.Parser Build ()
			{
				// Selects build(), which returns the configured Parser.
				const string __id = "build.()Lorg/commonmark/parser/Parser;";
				// No arguments, so a null argument pointer is passed; virtual dispatch respects
				// Java subclasses.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The result is wrapped through Parser's protected handle constructor, taking
				// ownership of the local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Parser> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate for customBlockParserFactory, cached after first creation.
			/// </summary>
			static Delegate cb_customBlockParserFactory_CustomBlockParserFactory_Lorg_commonmark_parser_block_BlockParserFactory__Lorg_commonmark_parser_Parser_Builder_;
#pragma warning disable 0169
			static Delegate GetCustomBlockParserFactory_Lorg_commonmark_parser_block_BlockParserFactory_Handler ()
			{
				if (cb_customBlockParserFactory_CustomBlockParserFactory_Lorg_commonmark_parser_block_BlockParserFactory__Lorg_commonmark_parser_Parser_Builder_ == null)
					cb_customBlockParserFactory_CustomBlockParserFactory_Lorg_commonmark_parser_block_BlockParserFactory__Lorg_commonmark_parser_Parser_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CustomBlockParserFactory_Lorg_commonmark_parser_block_BlockParserFactory_);
				return cb_customBlockParserFactory_CustomBlockParserFactory_Lorg_commonmark_parser_block_BlockParserFactory__Lorg_commonmark_parser_Parser_Builder_;
			}

			/// <summary>
			/// Java-to-managed path: the factory handle is borrowed, resolved to
			/// IBlockParserFactory, and passed to the virtual method.
			/// </summary>
			static IntPtr n_CustomBlockParserFactory_Lorg_commonmark_parser_block_BlockParserFactory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_blockParserFactory)
			{
				global::Org.Commonmark.Parser.Parser.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Parser.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Org.Commonmark.Parser.Block.IBlockParserFactory? blockParserFactory = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IBlockParserFactory> (native_blockParserFactory, JniHandleOwnership.DoNotTransfer);
				global::Org.Commonmark.Parser.Parser.Builder __result = __this.CustomBlockParserFactory (blockParserFactory);
				return JNIEnv.ToLocalJniHandle (__result);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.parser']/class[@name='Parser']/class[@name='Parser.Builder']/method[@name='customBlockParserFactory' and count(parameter)=1 and parameter[1][@type='org.commonmark.parser.block.BlockParserFactory']]"
			[global::Android.Runtime.Register ("customBlockParserFactory", "(Lorg/commonmark/parser/block/BlockParserFactory;)Lorg/commonmark/parser/Parser$Builder;", "GetCustomBlockParserFactory_Lorg_commonmark_parser_block_BlockParserFactory_Handler")]
			public virtual unsafe global::Org.Commonmark.Parser.Parser.Builder CustomBlockParserFactory (global::Org.Commonmark.Parser.Block.IBlockParserFactory? blockParserFactory)
			{
				// customBlockParserFactory returns a Builder, which lets calls be chained.
				const string __id = "customBlockParserFactory.(Lorg/commonmark/parser/block/BlockParserFactory;)Lorg/commonmark/parser/Parser$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The factory is cast to Java.Lang.Object to reach its handle; null is sent as
					// IntPtr.Zero.
					__args [0] = new JniArgumentValue ((blockParserFactory == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blockParserFactory).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wraps whatever Builder handle Java returns, taking ownership of that local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Parser.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the factory's managed peer, and so its handle, alive through the JNI
					// call.
					GC.KeepAlive (blockParserFactory);
				}
			}

			/// <summary>
			/// Delegate for customDelimiterProcessor, created on first request.
			/// </summary>
			static Delegate cb_customDelimiterProcessor_CustomDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor__Lorg_commonmark_parser_Parser_Builder_;
#pragma warning disable 0169
			static Delegate GetCustomDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor_Handler ()
			{
				if (cb_customDelimiterProcessor_CustomDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor__Lorg_commonmark_parser_Parser_Builder_ == null)
					cb_customDelimiterProcessor_CustomDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor__Lorg_commonmark_parser_Parser_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CustomDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor_);
				return cb_customDelimiterProcessor_CustomDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor__Lorg_commonmark_parser_Parser_Builder_;
			}

			/// <summary>
			/// Java-to-managed path: resolves the delimiter processor without taking ownership and
			/// forwards to the virtual method.
			/// </summary>
			static IntPtr n_CustomDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_delimiterProcessor)
			{
				global::Org.Commonmark.Parser.Parser.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Parser.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor? delimiterProcessor = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor> (native_delimiterProcessor, JniHandleOwnership.DoNotTransfer);
				global::Org.Commonmark.Parser.Parser.Builder __result = __this.CustomDelimiterProcessor (delimiterProcessor);
				return JNIEnv.ToLocalJniHandle (__result);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.parser']/class[@name='Parser']/class[@name='Parser.Builder']/method[@name='customDelimiterProcessor' and count(parameter)=1 and parameter[1][@type='org.commonmark.parser.delimiter.DelimiterProcessor']]"
			[global::Android.Runtime.Register ("customDelimiterProcessor", "(Lorg/commonmark/parser/delimiter/DelimiterProcessor;)Lorg/commonmark/parser/Parser$Builder;", "GetCustomDelimiterProcessor_Lorg_commonmark_parser_delimiter_DelimiterProcessor_Handler")]
			public virtual unsafe global::Org.Commonmark.Parser.Parser.Builder CustomDelimiterProcessor (global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor? delimiterProcessor)
			{
				// Selects customDelimiterProcessor(DelimiterProcessor), which returns Builder for
				// chaining.
				const string __id = "customDelimiterProcessor.(Lorg/commonmark/parser/delimiter/DelimiterProcessor;)Lorg/commonmark/parser/Parser$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The processor's existing handle is passed, or IntPtr.Zero for null.
					__args [0] = new JniArgumentValue ((delimiterProcessor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) delimiterProcessor).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Parser.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Holds the processor wrapper reachable until the call completes.
					GC.KeepAlive (delimiterProcessor);
				}
			}

			/// <summary>
			/// Delegate for enabledBlockTypes, cached after first creation.
			/// </summary>
			static Delegate cb_enabledBlockTypes_EnabledBlockTypes_Ljava_util_Set__Lorg_commonmark_parser_Parser_Builder_;
#pragma warning disable 0169
			static Delegate GetEnabledBlockTypes_Ljava_util_Set_Handler ()
			{
				if (cb_enabledBlockTypes_EnabledBlockTypes_Ljava_util_Set__Lorg_commonmark_parser_Parser_Builder_ == null)
					cb_enabledBlockTypes_EnabledBlockTypes_Ljava_util_Set__Lorg_commonmark_parser_Parser_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_EnabledBlockTypes_Ljava_util_Set_);
				return cb_enabledBlockTypes_EnabledBlockTypes_Ljava_util_Set__Lorg_commonmark_parser_Parser_Builder_;
			}

			/// <summary>
			/// Java-to-managed path: the Java Set is exposed to the managed override as an
			/// ICollection view of Class objects.
			/// </summary>
			static IntPtr n_EnabledBlockTypes_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_enabledBlockTypes)
			{
				global::Org.Commonmark.Parser.Parser.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Parser.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Wraps the borrowed Set handle; the reference is not taken over, because Java
				// still owns it.
				global::System.Collections.Generic.ICollection<global::Java.Lang.Class> enabledBlockTypes = global::Android.Runtime.JavaSet<global::Java.Lang.Class>.FromJniHandle (native_enabledBlockTypes, JniHandleOwnership.DoNotTransfer)!;
				global::Org.Commonmark.Parser.Parser.Builder __result = __this.EnabledBlockTypes (enabledBlockTypes);
				return JNIEnv.ToLocalJniHandle (__result);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.parser']/class[@name='Parser']/class[@name='Parser.Builder']/method[@name='enabledBlockTypes' and count(parameter)=1 and parameter[1][@type='java.util.Set&lt;java.lang.Class&lt;? extends org.commonmark.node.Block&gt;&gt;']]"
			[global::Android.Runtime.Register ("enabledBlockTypes", "(Ljava/util/Set;)Lorg/commonmark/parser/Parser$Builder;", "GetEnabledBlockTypes_Ljava_util_Set_Handler")]
			public virtual unsafe global::Org.Commonmark.Parser.Parser.Builder EnabledBlockTypes (global::System.Collections.Generic.ICollection<global::Java.Lang.Class>? enabledBlockTypes)
			{
				// The JNI signature erases the generic Set element type to plain java.util.Set.
				const string __id = "enabledBlockTypes.(Ljava/util/Set;)Lorg/commonmark/parser/Parser$Builder;";
				// Builds a Java Set local reference from the managed collection; this method owns
				// it and must delete it.
				IntPtr native_enabledBlockTypes = global::Android.Runtime.JavaSet<global::Java.Lang.Class>.ToLocalJniHandle (enabledBlockTypes);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_enabledBlockTypes);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The Builder wrapper owns the returned local reference.
					return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Parser.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the temporary Set reference whether or not the Java call succeeded.
					JNIEnv.DeleteLocalRef (native_enabledBlockTypes);
					// Keeps the managed collection alive until after the Java call and cleanup.
					GC.KeepAlive (enabledBlockTypes);
				}
			}

			/// <summary>
			/// Delegate for extensions, created on first request.
			/// </summary>
			static Delegate cb_extensions_Extensions_Ljava_lang_Iterable__Lorg_commonmark_parser_Parser_Builder_;
#pragma warning disable 0169
			static Delegate GetExtensions_Ljava_lang_Iterable_Handler ()
			{
				if (cb_extensions_Extensions_Ljava_lang_Iterable__Lorg_commonmark_parser_Parser_Builder_ == null)
					cb_extensions_Extensions_Ljava_lang_Iterable__Lorg_commonmark_parser_Parser_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Extensions_Ljava_lang_Iterable_);
				return cb_extensions_Extensions_Ljava_lang_Iterable__Lorg_commonmark_parser_Parser_Builder_;
			}

			/// <summary>
			/// Java-to-managed path: the Iterable handle is borrowed and wrapped as IIterable
			/// before being forwarded.
			/// </summary>
			static IntPtr n_Extensions_Ljava_lang_Iterable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extensions)
			{
				global::Org.Commonmark.Parser.Parser.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Parser.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.IIterable? extensions = global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (native_extensions, JniHandleOwnership.DoNotTransfer);
				global::Org.Commonmark.Parser.Parser.Builder __result = __this.Extensions (extensions);
				return JNIEnv.ToLocalJniHandle (__result);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.parser']/class[@name='Parser']/class[@name='Parser.Builder']/method[@name='extensions' and count(parameter)=1 and parameter[1][@type='java.lang.Iterable&lt;? extends org.commonmark.parser.Parser.ParserExtension&gt;']]"
			[global::Android.Runtime.Register ("extensions", "(Ljava/lang/Iterable;)Lorg/commonmark/parser/Parser$Builder;", "GetExtensions_Ljava_lang_Iterable_Handler")]
			public virtual unsafe global::Org.Commonmark.Parser.Parser.Builder Extensions (global::Java.Lang.IIterable? extensions)
			{
				// extensions takes a java.lang.Iterable, so the caller must supply a Java-side
				// iterable object, not a managed list.
				const string __id = "extensions.(Ljava/lang/Iterable;)Lorg/commonmark/parser/Parser$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Null extensions become IntPtr.Zero; otherwise the object's existing handle
					// is passed.
					__args [0] = new JniArgumentValue ((extensions == null) ? IntPtr.Zero : ((global::Java.Lang.Object) extensions).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Parser.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the iterable wrapper alive until Java returns.
					GC.KeepAlive (extensions);
				}
			}

			/// <summary>
			/// Delegate for inlineParserFactory, cached after first use.
			/// </summary>
			static Delegate cb_inlineParserFactory_InlineParserFactory_Lorg_commonmark_parser_InlineParserFactory__Lorg_commonmark_parser_Parser_Builder_;
#pragma warning disable 0169
			static Delegate GetInlineParserFactory_Lorg_commonmark_parser_InlineParserFactory_Handler ()
			{
				if (cb_inlineParserFactory_InlineParserFactory_Lorg_commonmark_parser_InlineParserFactory__Lorg_commonmark_parser_Parser_Builder_ == null)
					cb_inlineParserFactory_InlineParserFactory_Lorg_commonmark_parser_InlineParserFactory__Lorg_commonmark_parser_Parser_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_InlineParserFactory_Lorg_commonmark_parser_InlineParserFactory_);
				return cb_inlineParserFactory_InlineParserFactory_Lorg_commonmark_parser_InlineParserFactory__Lorg_commonmark_parser_Parser_Builder_;
			}

			/// <summary>
			/// Java-to-managed path: resolves the borrowed inline parser factory handle and
			/// forwards to the virtual method.
			/// </summary>
			static IntPtr n_InlineParserFactory_Lorg_commonmark_parser_InlineParserFactory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inlineParserFactory)
			{
				global::Org.Commonmark.Parser.Parser.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Parser.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Org.Commonmark.Parser.IInlineParserFactory? inlineParserFactory = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.IInlineParserFactory> (native_inlineParserFactory, JniHandleOwnership.DoNotTransfer);
				global::Org.Commonmark.Parser.Parser.Builder __result = __this.InlineParserFactory (inlineParserFactory);
				return JNIEnv.ToLocalJniHandle (__result);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.parser']/class[@name='Parser']/class[@name='Parser.Builder']/method[@name='inlineParserFactory' and count(parameter)=1 and parameter[1][@type='org.commonmark.parser.InlineParserFactory']]"
			[global::Android.Runtime.Register ("inlineParserFactory", "(Lorg/commonmark/parser/InlineParserFactory;)Lorg/commonmark/parser/Parser$Builder;", "GetInlineParserFactory_Lorg_commonmark_parser_InlineParserFactory_Handler")]
			public virtual unsafe global::Org.Commonmark.Parser.Parser.Builder InlineParserFactory (global::Org.Commonmark.Parser.IInlineParserFactory? inlineParserFactory)
			{
				// Selects inlineParserFactory(InlineParserFactory), which returns Builder for
				// chaining.
				const string __id = "inlineParserFactory.(Lorg/commonmark/parser/InlineParserFactory;)Lorg/commonmark/parser/Parser$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The factory's handle is passed as is, and null maps to IntPtr.Zero.
					__args [0] = new JniArgumentValue ((inlineParserFactory == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inlineParserFactory).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Parser.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Prevents the factory wrapper from being collected while Java uses its
					// handle.
					GC.KeepAlive (inlineParserFactory);
				}
			}

			/// <summary>
			/// Delegate for postProcessor, created on first request.
			/// </summary>
			static Delegate cb_postProcessor_PostProcessor_Lorg_commonmark_parser_PostProcessor__Lorg_commonmark_parser_Parser_Builder_;
#pragma warning disable 0169
			static Delegate GetPostProcessor_Lorg_commonmark_parser_PostProcessor_Handler ()
			{
				if (cb_postProcessor_PostProcessor_Lorg_commonmark_parser_PostProcessor__Lorg_commonmark_parser_Parser_Builder_ == null)
					cb_postProcessor_PostProcessor_Lorg_commonmark_parser_PostProcessor__Lorg_commonmark_parser_Parser_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_PostProcessor_Lorg_commonmark_parser_PostProcessor_);
				return cb_postProcessor_PostProcessor_Lorg_commonmark_parser_PostProcessor__Lorg_commonmark_parser_Parser_Builder_;
			}

			/// <summary>
			/// Java-to-managed path: the post-processor handle is borrowed and resolved to
			/// IPostProcessor; for a pure Java implementation this yields an IPostProcessorInvoker.
			/// </summary>
			static IntPtr n_PostProcessor_Lorg_commonmark_parser_PostProcessor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_postProcessor)
			{
				global::Org.Commonmark.Parser.Parser.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Parser.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Org.Commonmark.Parser.IPostProcessor? postProcessor = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.IPostProcessor> (native_postProcessor, JniHandleOwnership.DoNotTransfer);
				global::Org.Commonmark.Parser.Parser.Builder __result = __this.PostProcessor (postProcessor);
				return JNIEnv.ToLocalJniHandle (__result);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.parser']/class[@name='Parser']/class[@name='Parser.Builder']/method[@name='postProcessor' and count(parameter)=1 and parameter[1][@type='org.commonmark.parser.PostProcessor']]"
			[global::Android.Runtime.Register ("postProcessor", "(Lorg/commonmark/parser/PostProcessor;)Lorg/commonmark/parser/Parser$Builder;", "GetPostProcessor_Lorg_commonmark_parser_PostProcessor_Handler")]
			public virtual unsafe global::Org.Commonmark.Parser.Parser.Builder PostProcessor (global::Org.Commonmark.Parser.IPostProcessor? postProcessor)
			{
				// Selects postProcessor(PostProcessor), which returns Builder for chaining.
				const string __id = "postProcessor.(Lorg/commonmark/parser/PostProcessor;)Lorg/commonmark/parser/Parser$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Sends the post-processor's handle, or IntPtr.Zero for null.
					__args [0] = new JniArgumentValue ((postProcessor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) postProcessor).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Parser.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the post-processor's managed peer reachable until the JNI call has
					// returned.
					GC.KeepAlive (postProcessor);
				}
			}

		}
	}
}
