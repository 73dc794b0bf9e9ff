/*
 * Exposes a Java inline-processor class to .NET so managed code can call into it and subclass it.
 * Every property and protected method forwards through the shared static member table to the Java
 * field or method of the same name, converting strings and object handles on the way in and out.
 * When Java calls a method that a managed subclass overrides, the registered Get…Handler builds a
 * cached delegate to the matching static n_ callback, which finds the managed peer and calls the
 * override. The abstract Parse() and SpecialCharacter() have no shared body; the invoker subclass
 * supplies them for Java objects that have no managed type of their own.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace IO.Norvinia.Markwon.Inlineparser {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']"
	[global::Android.Runtime.Register ("io/norvinia/markwon/inlineparser/InlineProcessor", DoNotGenerateAcw=true)]
	public abstract class InlineProcessor : global::Java.Lang.Object {
		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/method[@name='parse' and count(parameter)=0]"
		[Register ("parse", "()Lorg/commonmark/node/Node;", "GetParseHandler")]
		protected abstract global::Org.Commonmark.Node.Node? Parse ();
		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/method[@name='specialCharacter' and count(parameter)=0]"
		[Register ("specialCharacter", "()C", "GetSpecialCharacterHandler")]
		public abstract char SpecialCharacter ();
		// Metadata.xml XPath field reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/field[@name='block']"
		[Register ("block")]
		protected global::Org.Commonmark.Node.Node? Block {
			// The Java field is looked up by its "name.signature" key. The handle returned is a
			// new local reference, and TransferLocalRef lets the wrapper take it over so it is
			// released rather than leaked. A null field gives a zero handle and therefore a null
			// result.
			get {
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (_members.InstanceFields.GetObjectValue ("block.Lorg/commonmark/node/Node;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// A temporary local reference is made for the value, stored into the field, and then
			// deleted in finally. This happens even if the write throws. The Java field keeps its
			// own reference, so deleting the temporary one does not clear the field.
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("block.Lorg/commonmark/node/Node;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/field[@name='context']"
		[Register ("context")]
		protected global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext? Context {
			// Works the same way as Block. The Java field's declared type is the
			// MarkwonInlineParserContext interface, so the handle is wrapped as the managed
			// interface rather than as a concrete class.
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext> (_members.InstanceFields.GetObjectValue ("context.Lio/norvinia/markwon/inlineparser/MarkwonInlineParserContext;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// The local reference for the context is freed in finally once the field holds it, in
			// the same order as the Block setter.
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("context.Lio/norvinia/markwon/inlineparser/MarkwonInlineParserContext;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/field[@name='index']"
		[Register ("index")]
		protected int Index {
			// Reads the Java int field directly, so no handle is created and nothing has to be
			// freed. Each read is a separate JNI call, so a caller that scans with Index in a loop
			// pays that cost on every access.
			get {
				return _members.InstanceFields.GetInt32Value ("index.I", this);
			}
			// The write goes straight to the Java field, with no managed copy. Java code reading
			// the index sees the new value at once, and so do Peek, Match and the other forwarding
			// methods.
			set {
				_members.InstanceFields.SetValue ("index.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/field[@name='input']"
		[Register ("input")]
		protected string? Input {
			// The Java string is copied into a new .NET string and its local reference is
			// released. Editing the returned string therefore never changes the Java field; only
			// the setter does.
			get {
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("input.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// NewString builds a fresh Java string from the managed value, and it is deleted after
			// the field has stored it. A null value is written as a Java null.
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("input.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Holds the lookup table for this Java class, keyed by the exact "name.signature" strings
		/// used throughout the file. A key that does not match the Java member exactly fails only
		/// at run time, when the member is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/norvinia/markwon/inlineparser/InlineProcessor", typeof (InlineProcessor));

		/// <summary>
		/// Gives internal callers the JNI handle of the Java class object, taken from the same
		/// member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object at this type's member table, so lookups from the base
		/// resolve against this Java class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The member table compares the instance's runtime type with the threshold values to
		/// choose between a virtual and a non-virtual Java call. This lets a managed override that
		/// calls base reach the Java implementation instead of looping back into itself.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Paired with ThresholdClass, this gives the managed side of that comparison; an instance
		/// whose type differs from this is treated as a managed subclass.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java object is wrapped. The transfer argument says whether this
		/// wrapper now owns the handle and must release it.
		/// </summary>
		protected InlineProcessor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/constructor[@name='InlineProcessor' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe InlineProcessor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the Java side created the object first and the
			// runtime is building its managed peer. Returning here avoids creating a second Java
			// instance.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() instead of this class lets a managed subclass get an instance of
			// its own Java counterpart class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is attached before the Java constructor runs, so any overridden method
			// that the constructor calls can be routed back to this managed object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the no-argument Java constructor on the instance started above.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Cached once created, so the runtime gets the same delegate for every registration of
		/// addBracket.
		/// </summary>
		static Delegate? cb_addBracket_AddBracket_Lorg_commonmark_internal_Bracket__V;
		/// <summary>
		/// The Register attribute on AddBracket names this getter. The runtime calls it when
		/// binding Java's addBracket to a managed override.
		/// </summary>
		static Delegate GetAddBracket_Lorg_commonmark_internal_Bracket_Handler ()
		{
			if (cb_addBracket_AddBracket_Lorg_commonmark_internal_Bracket__V == null)
				cb_addBracket_AddBracket_Lorg_commonmark_internal_Bracket__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddBracket_Lorg_commonmark_internal_Bracket_);
			return cb_addBracket_AddBracket_Lorg_commonmark_internal_Bracket__V;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides addBracket. DoNotTransfer is used
		/// because both handles belong to the calling JNI frame, not to this code.
		/// </summary>
		static void n_AddBracket_Lorg_commonmark_internal_Bracket_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bracket)
		{
			global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Internal.Bracket? bracket = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Internal.Bracket> (native_bracket, JniHandleOwnership.DoNotTransfer);
			// The call is dispatched virtually, so a subclass override runs. If the subclass calls
			// base, control returns to Java through the threshold check.
			__this.AddBracket (bracket);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/method[@name='addBracket' and count(parameter)=1 and parameter[1][@type='org.commonmark.internal.Bracket']]"
		[Register ("addBracket", "(Lorg/commonmark/internal/Bracket;)V", "GetAddBracket_Lorg_commonmark_internal_Bracket_Handler")]
		protected virtual unsafe void AddBracket (global::Org.Commonmark.Internal.Bracket? bracket)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null bracket is sent as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((bracket == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bracket).Handle);
				// Runs Java's addBracket, or the Java implementation of a subclass's base call,
				// according to the threshold comparison.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("addBracket.(Lorg/commonmark/internal/Bracket;)V", this, __args);
			} finally {
				// Keeps the bracket wrapper, and with it its Java handle, alive until the Java
				// call has returned.
				GC.KeepAlive (bracket);
			}
		}

		/// <summary>
		/// Lazily created delegate for the lastBracket callback, reused after the first lookup.
		/// </summary>
		static Delegate? cb_lastBracket_LastBracket_Lorg_commonmark_internal_Bracket_;
		static Delegate GetLastBracketHandler ()
		{
			if (cb_lastBracket_LastBracket_Lorg_commonmark_internal_Bracket_ == null)
				cb_lastBracket_LastBracket_Lorg_commonmark_internal_Bracket_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_LastBracket);
			return cb_lastBracket_LastBracket_Lorg_commonmark_internal_Bracket_;
		}

		static IntPtr n_LastBracket (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is handed back to Java as a new local reference, which the JNI
			// return path takes over. A null result becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.LastBracket ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/method[@name='lastBracket' and count(parameter)=0]"
		[Register ("lastBracket", "()Lorg/commonmark/internal/Bracket;", "GetLastBracketHandler")]
		protected virtual unsafe global::Org.Commonmark.Internal.Bracket? LastBracket ()
		{
			// The returned local reference is taken over by the wrapper. A null Java result gives
			// null.
			return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Internal.Bracket> (_members.InstanceMethods.InvokeVirtualObjectMethod ("lastBracket.()Lorg/commonmark/internal/Bracket;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_lastDelimiter_LastDelimiter_Lorg_commonmark_internal_Delimiter_;
		static Delegate GetLastDelimiterHandler ()
		{
			if (cb_lastDelimiter_LastDelimiter_Lorg_commonmark_internal_Delimiter_ == null)
				cb_lastDelimiter_LastDelimiter_Lorg_commonmark_internal_Delimiter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_LastDelimiter);
			return cb_lastDelimiter_LastDelimiter_Lorg_commonmark_internal_Delimiter_;
		}

		static IntPtr n_LastDelimiter (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the override's Delimiter to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.LastDelimiter ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/method[@name='lastDelimiter' and count(parameter)=0]"
		[Register ("lastDelimiter", "()Lorg/commonmark/internal/Delimiter;", "GetLastDelimiterHandler")]
		protected virtual unsafe global::Org.Commonmark.Internal.Delimiter? LastDelimiter ()
		{
			// Same handle handling as LastBracket, wrapped as a Delimiter.
			return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Internal.Delimiter> (_members.InstanceMethods.InvokeVirtualObjectMethod ("lastDelimiter.()Lorg/commonmark/internal/Delimiter;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_match_Match_Ljava_util_regex_Pattern__Ljava_lang_String_;
		static Delegate GetMatch_Ljava_util_regex_Pattern_Handler ()
		{
			if (cb_match_Match_Ljava_util_regex_Pattern__Ljava_lang_String_ == null)
				cb_match_Match_Ljava_util_regex_Pattern__Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Match_Ljava_util_regex_Pattern_);
			return cb_match_Match_Ljava_util_regex_Pattern__Ljava_lang_String_;
		}

		static IntPtr n_Match_Ljava_util_regex_Pattern_ (IntPtr jnienv, IntPtr native__this, IntPtr native_re)
		{
			global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Pattern handle is borrowed from the JNI frame and wrapped without taking
			// ownership.
			global::Java.Util.Regex.Pattern? re = global::Java.Lang.Object.GetObject<global::Java.Util.Regex.Pattern> (native_re, JniHandleOwnership.DoNotTransfer);
			// NewString turns the managed result into a new Java string for the return. A null
			// result goes back as Java null.
			return JNIEnv.NewString (__this.Match (re));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/method[@name='match' and count(parameter)=1 and parameter[1][@type='java.util.regex.Pattern']]"
		[Register ("match", "(Ljava/util/regex/Pattern;)Ljava/lang/String;", "GetMatch_Ljava_util_regex_Pattern_Handler")]
		protected virtual unsafe string? Match (global::Java.Util.Regex.Pattern? re)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((re == null) ? IntPtr.Zero : ((global::Java.Lang.Object) re).Handle);
				// Sends the pattern to Java's match, which works on the Java-side input and index
				// fields rather than on any managed copy.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("match.(Ljava/util/regex/Pattern;)Ljava/lang/String;", this, __args);
				// The Java result string is copied to .NET and its local reference is released; a
				// null result stays null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Pattern wrapper alive until the call has returned.
				GC.KeepAlive (re);
			}
		}

		static Delegate? cb_parse_Parse_Lorg_commonmark_node_Node_;
		static Delegate GetParseHandler ()
		{
			if (cb_parse_Parse_Lorg_commonmark_node_Node_ == null)
				cb_parse_Parse_Lorg_commonmark_node_Node_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Parse);
			return cb_parse_Parse_Lorg_commonmark_node_Node_;
		}

		/// <summary>
		/// Called by Java for the abstract no-argument parse. It reaches the Parse override of
		/// whichever managed subclass owns this instance.
		/// </summary>
		static IntPtr n_Parse (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Node from the override is returned as a new local reference; null maps to a zero
			// handle.
			return JNIEnv.ToLocalJniHandle (__this.Parse ());
		}

		static Delegate? cb_parse_Parse_Lio_norvinia_markwon_inlineparser_MarkwonInlineParserContext__Lorg_commonmark_node_Node_;
		static Delegate GetParse_Lio_norvinia_markwon_inlineparser_MarkwonInlineParserContext_Handler ()
		{
			if (cb_parse_Parse_Lio_norvinia_markwon_inlineparser_MarkwonInlineParserContext__Lorg_commonmark_node_Node_ == null)
				cb_parse_Parse_Lio_norvinia_markwon_inlineparser_MarkwonInlineParserContext__Lorg_commonmark_node_Node_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Parse_Lio_norvinia_markwon_inlineparser_MarkwonInlineParserContext_);
			return cb_parse_Parse_Lio_norvinia_markwon_inlineparser_MarkwonInlineParserContext__Lorg_commonmark_node_Node_;
		}

		/// <summary>
		/// Handles Java calls to parse(context) when a managed subclass overrides that method.
		/// </summary>
		static IntPtr n_Parse_Lio_norvinia_markwon_inlineparser_MarkwonInlineParserContext_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The context is wrapped as the managed interface without taking ownership of the
			// borrowed handle.
			global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext? context = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext> (native_context, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Parse (context));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/method[@name='parse' and count(parameter)=1 and parameter[1][@type='io.norvinia.markwon.inlineparser.MarkwonInlineParserContext']]"
		[Register ("parse", "(Lio/norvinia/markwon/inlineparser/MarkwonInlineParserContext;)Lorg/commonmark/node/Node;", "GetParse_Lio_norvinia_markwon_inlineparser_MarkwonInlineParserContext_Handler")]
		public virtual unsafe global::Org.Commonmark.Node.Node? Parse (global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed to Java as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Calls Java's parse(context). What it does with the context and with the abstract
				// Parse() is decided on the Java side.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("parse.(Lio/norvinia/markwon/inlineparser/MarkwonInlineParserContext;)Lorg/commonmark/node/Node;", this, __args);
				// The returned Node local reference is owned by the wrapper; a null result gives
				// null.
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the context wrapper alive across the JNI call.
				GC.KeepAlive (context);
			}
		}

		static Delegate? cb_parseLinkDestination_ParseLinkDestination_Ljava_lang_String_;
		static Delegate GetParseLinkDestinationHandler ()
		{
			if (cb_parseLinkDestination_ParseLinkDestination_Ljava_lang_String_ == null)
				cb_parseLinkDestination_ParseLinkDestination_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ParseLinkDestination);
			return cb_parseLinkDestination_ParseLinkDestination_Ljava_lang_String_;
		}

		static IntPtr n_ParseLinkDestination (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the override's string result into a new Java string for the return.
			return JNIEnv.NewString (__this.ParseLinkDestination ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/method[@name='parseLinkDestination' and count(parameter)=0]"
		[Register ("parseLinkDestination", "()Ljava/lang/String;", "GetParseLinkDestinationHandler")]
		protected virtual unsafe string? ParseLinkDestination ()
		{
			// Reads the Java string result into .NET and releases the local reference; a null
			// result stays null.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("parseLinkDestination.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_parseLinkLabel_ParseLinkLabel_I;
		static Delegate GetParseLinkLabelHandler ()
		{
			if (cb_parseLinkLabel_ParseLinkLabel_I == null)
				cb_parseLinkLabel_ParseLinkLabel_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ParseLinkLabel);
			return cb_parseLinkLabel_ParseLinkLabel_I;
		}

		static int n_ParseLinkLabel (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// An int needs no conversion, so the override's value is returned to Java as it is.
			return __this.ParseLinkLabel ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/method[@name='parseLinkLabel' and count(parameter)=0]"
		[Register ("parseLinkLabel", "()I", "GetParseLinkLabelHandler")]
		protected virtual unsafe int ParseLinkLabel ()
		{
			// Returns the Java int unchanged, with no handles to manage.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("parseLinkLabel.()I", this, null);
		}

		static Delegate? cb_parseLinkTitle_ParseLinkTitle_Ljava_lang_String_;
		static Delegate GetParseLinkTitleHandler ()
		{
			if (cb_parseLinkTitle_ParseLinkTitle_Ljava_lang_String_ == null)
				cb_parseLinkTitle_ParseLinkTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ParseLinkTitle);
			return cb_parseLinkTitle_ParseLinkTitle_Ljava_lang_String_;
		}

		static IntPtr n_ParseLinkTitle (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed title is sent back as a new Java string; null stays null.
			return JNIEnv.NewString (__this.ParseLinkTitle ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/method[@name='parseLinkTitle' and count(parameter)=0]"
		[Register ("parseLinkTitle", "()Ljava/lang/String;", "GetParseLinkTitleHandler")]
		protected virtual unsafe string? ParseLinkTitle ()
		{
			// Copies the returned Java string into a .NET string.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("parseLinkTitle.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_peek_Peek_C;
		static Delegate GetPeekHandler ()
		{
			if (cb_peek_Peek_C == null)
				cb_peek_Peek_C = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_C) n_Peek);
			return cb_peek_Peek_C;
		}

		static char n_Peek (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The char crosses JNI directly as a UTF-16 code unit, with no conversion.
			return __this.Peek ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/method[@name='peek' and count(parameter)=0]"
		[Register ("peek", "()C", "GetPeekHandler")]
		protected virtual unsafe char Peek ()
		{
			// Returns the Java char result as it is. Which position it reads is decided by the
			// Java code, which uses the Java-side index and input.
			return _members.InstanceMethods.InvokeVirtualCharMethod ("peek.()C", this, null);
		}

		static Delegate? cb_processDelimiters_ProcessDelimiters_Lorg_commonmark_internal_Delimiter__V;
		static Delegate GetProcessDelimiters_Lorg_commonmark_internal_Delimiter_Handler ()
		{
			if (cb_processDelimiters_ProcessDelimiters_Lorg_commonmark_internal_Delimiter__V == null)
				cb_processDelimiters_ProcessDelimiters_Lorg_commonmark_internal_Delimiter__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ProcessDelimiters_Lorg_commonmark_internal_Delimiter_);
			return cb_processDelimiters_ProcessDelimiters_Lorg_commonmark_internal_Delimiter__V;
		}

		static void n_ProcessDelimiters_Lorg_commonmark_internal_Delimiter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_stackBottom)
		{
			global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The stackBottom handle is borrowed and wrapped without ownership; a null handle
			// gives null.
			global::Org.Commonmark.Internal.Delimiter? stackBottom = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Internal.Delimiter> (native_stackBottom, JniHandleOwnership.DoNotTransfer);
			__this.ProcessDelimiters (stackBottom);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/method[@name='processDelimiters' and count(parameter)=1 and parameter[1][@type='org.commonmark.internal.Delimiter']]"
		[Register ("processDelimiters", "(Lorg/commonmark/internal/Delimiter;)V", "GetProcessDelimiters_Lorg_commonmark_internal_Delimiter_Handler")]
		protected virtual unsafe void ProcessDelimiters (global::Org.Commonmark.Internal.Delimiter? stackBottom)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null stackBottom is passed to Java as null.
				__args [0] = new JniArgumentValue ((stackBottom == null) ? IntPtr.Zero : ((global::Java.Lang.Object) stackBottom).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("processDelimiters.(Lorg/commonmark/internal/Delimiter;)V", this, __args);
			} finally {
				// Keeps the Delimiter wrapper alive until processDelimiters returns.
				GC.KeepAlive (stackBottom);
			}
		}

		static Delegate? cb_removeLastBracket_RemoveLastBracket_V;
		static Delegate GetRemoveLastBracketHandler ()
		{
			if (cb_removeLastBracket_RemoveLastBracket_V == null)
				cb_removeLastBracket_RemoveLastBracket_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RemoveLastBracket);
			return cb_removeLastBracket_RemoveLastBracket_V;
		}

		static void n_RemoveLastBracket (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the Java call to the managed override; nothing is passed and nothing
			// returned.
			__this.RemoveLastBracket ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/method[@name='removeLastBracket' and count(parameter)=0]"
		[Register ("removeLastBracket", "()V", "GetRemoveLastBracketHandler")]
		protected virtual unsafe void RemoveLastBracket ()
		{
			// Runs the Java method, which works only on Java-side state of this instance.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("removeLastBracket.()V", this, null);
		}

		static Delegate? cb_specialCharacter_SpecialCharacter_C;
		static Delegate GetSpecialCharacterHandler ()
		{
			if (cb_specialCharacter_SpecialCharacter_C == null)
				cb_specialCharacter_SpecialCharacter_C = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_C) n_SpecialCharacter);
			return cb_specialCharacter_SpecialCharacter_C;
		}

		/// <summary>
		/// Java calls this for the abstract specialCharacter. It reaches the override of the
		/// managed subclass, or the invoker's forwarding override for a plain Java object.
		/// </summary>
		static char n_SpecialCharacter (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SpecialCharacter ();
		}

		static Delegate? cb_spnl_Spnl_V;
		static Delegate GetSpnlHandler ()
		{
			if (cb_spnl_Spnl_V == null)
				cb_spnl_Spnl_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Spnl);
			return cb_spnl_Spnl_V;
		}

		static void n_Spnl (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards the Java call to the managed override of Spnl.
			__this.Spnl ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/method[@name='spnl' and count(parameter)=0]"
		[Register ("spnl", "()V", "GetSpnlHandler")]
		protected virtual unsafe void Spnl ()
		{
			// Runs the Java spnl with no arguments or result; any change it makes is to Java-side
			// fields such as index.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("spnl.()V", this, null);
		}

		static Delegate? cb_text_Text_Ljava_lang_String__Lorg_commonmark_node_Text_;
		static Delegate GetText_Ljava_lang_String_Handler ()
		{
			if (cb_text_Text_Ljava_lang_String__Lorg_commonmark_node_Text_ == null)
				cb_text_Text_Ljava_lang_String__Lorg_commonmark_node_Text_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Text_Ljava_lang_String_);
			return cb_text_Text_Ljava_lang_String__Lorg_commonmark_node_Text_;
		}

		static IntPtr n_Text_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_text)
		{
			global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null Java string gives a null text here; the null-forgiving operator only silences
			// the compiler warning and does not check anything.
			string? text = JNIEnv.GetString (native_text, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Text (text));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/method[@name='text' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("text", "(Ljava/lang/String;)Lorg/commonmark/node/Text;", "GetText_Ljava_lang_String_Handler")]
		protected virtual unsafe global::Org.Commonmark.Node.Text? Text (string? text)
		{
			// Makes a new Java string for the call. Unlike the object parameters, which use
			// GC.KeepAlive, this string is owned here and is deleted in finally.
			IntPtr native_text = JNIEnv.NewString (text);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_text);
				// Java builds the Text node from the string, and the result's local reference is
				// taken over by the wrapper.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("text.(Ljava/lang/String;)Lorg/commonmark/node/Text;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Text> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_text);
			}
		}

		static Delegate? cb_text_Text_Ljava_lang_String_II_Lorg_commonmark_node_Text_;
		static Delegate GetText_Ljava_lang_String_IIHandler ()
		{
			if (cb_text_Text_Ljava_lang_String_II_Lorg_commonmark_node_Text_ == null)
				cb_text_Text_Ljava_lang_String_II_Lorg_commonmark_node_Text_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLII_L) n_Text_Ljava_lang_String_II);
			return cb_text_Text_Ljava_lang_String_II_Lorg_commonmark_node_Text_;
		}

		static IntPtr n_Text_Ljava_lang_String_II (IntPtr jnienv, IntPtr native__this, IntPtr native_text, int start, int end)
		{
			global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.InlineProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// As in the one-argument callback, the string may be null despite the null-forgiving
			// operator.
			string? text = JNIEnv.GetString (native_text, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Text (text, start, end));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/method[@name='text' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("text", "(Ljava/lang/String;II)Lorg/commonmark/node/Text;", "GetText_Ljava_lang_String_IIHandler")]
		protected virtual unsafe global::Org.Commonmark.Node.Text? Text (string? text, int start, int end)
		{
			// A fresh Java string is created for the call and freed in finally, even if the call
			// throws.
			IntPtr native_text = JNIEnv.NewString (text);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_text);
				// start and end are passed unchanged and are not checked against the text length
				// here. For example, Text("abc", 1, 2) sends 1 and 2 as they are, and Java decides
				// what they select.
				__args [1] = new JniArgumentValue (start);
				__args [2] = new JniArgumentValue (end);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("text.(Ljava/lang/String;II)Lorg/commonmark/node/Text;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Text> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_text);
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']"
	[global::Android.Runtime.Register ("io/norvinia/markwon/inlineparser/InlineProcessor", DoNotGenerateAcw=true)]
	internal class InlineProcessorInvoker : InlineProcessor {

		/// <summary>
		/// Used when the runtime wraps a Java object whose class has no managed type.
		/// InlineProcessor is abstract, so it cannot be created directly.
		/// </summary>
		public InlineProcessorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// A separate member table registered with the invoker's type, so the threshold type below
		/// matches instances of this wrapper.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/norvinia/markwon/inlineparser/InlineProcessor", typeof (InlineProcessorInvoker));

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Makes base-class forwarding use the invoker's table rather than the abstract class's
			// table.
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Gives the invoker's own type for the virtual or non-virtual choice made in the
			// inherited methods.
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/method[@name='parse' and count(parameter)=0]"
		[Register ("parse", "()Lorg/commonmark/node/Node;", "GetParseHandler")]
		protected override unsafe global::Org.Commonmark.Node.Node? Parse ()
		{
			// The key must match the Java abstract method's name and signature exactly.
			const string __id = "parse.()Lorg/commonmark/node/Node;";

			// Abstract methods have no Java base body to call non-virtually, so this always
			// dispatches virtually to the Java object's own implementation.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// The Node local reference is taken over by the wrapper; a null result gives null.
			return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='InlineProcessor']/method[@name='specialCharacter' and count(parameter)=0]"
		[Register ("specialCharacter", "()C", "GetSpecialCharacterHandler")]
		public override unsafe char SpecialCharacter ()
		{
			const string __id = "specialCharacter.()C";

			// Always dispatches virtually to the Java object's implementation and returns its char
			// unchanged.
			return _members.InstanceMethods.InvokeAbstractCharMethod (__id, this, null);
		}

	}
}
