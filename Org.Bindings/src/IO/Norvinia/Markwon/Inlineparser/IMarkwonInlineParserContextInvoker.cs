/*
 * Lets managed code call a Java object that implements the inline parser context interface through
 * JNI, and lets Java call into a managed implementation of that interface. Each Java method gets
 * three members: a static getter that creates and caches a callback delegate, a static n_ callback
 * that looks up the managed object behind the Java reference and forwards the call to it, and a
 * public method that packs its arguments and invokes the Java method by name and JNI signature.
 * Every instance shares one static JniPeerMembers for the Java type, which resolves the class and
 * method IDs. Strings cross with NewString and GetString, objects cross as their Handle, and
 * object results are taken with TransferLocalRef so the wrapper owns and releases the returned
 * local reference.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Java.Interop;

namespace IO.Norvinia.Markwon.Inlineparser
{
    /// <summary>
    /// Binds this class to the Java interface's JNI type name. DoNotGenerateAcw = true tells the
    /// Android build not to emit a Java callable wrapper class for it, because the Java type
    /// already exists and this class only wraps instances of it.
    /// </summary>
    [Android.Runtime.RegisterAttribute("io/norvinia/markwon/inlineparser/MarkwonInlineParserContext", DoNotGenerateAcw = true)]
    internal class IMarkwonInlineParserContextInvoker : Java.Lang.Object, IMarkwonInlineParserContext
    {
        /// <summary>
        /// Shared by all instances and all methods below. The JNI type string must match the Java
        /// interface exactly, because every method ID is looked up against that class, and a wrong
        /// name fails only when a method is first called.
        /// </summary>
        private static readonly JniPeerMembers _members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext =
            new XAPeerMembers("io/norvinia/markwon/inlineparser/MarkwonInlineParserContext", typeof(IMarkwonInlineParserContextInvoker));

        /// <summary>
        /// Delegate cache with one field per bound Java method, including one for each of the two
        /// text overloads. Each field starts null and is filled the first time its Get…Handler
        /// runs. The field name spells out the Java method name and its JNI signature.
        /// </summary>
        private static Delegate cb_addBracket_AddBracket_Lorg_commonmark_internal_Bracket__V;
        private static Delegate cb_block_Block_Lorg_commonmark_node_Node_;
        private static Delegate cb_getLinkReferenceDefinition_GetLinkReferenceDefinition_Ljava_lang_String__Lorg_commonmark_node_LinkReferenceDefinition_;
        private static Delegate cb_index_Index_I;
        private static Delegate cb_input_Input_Ljava_lang_String_;
        private static Delegate cb_lastBracket_LastBracket_Lorg_commonmark_internal_Bracket_;
        private static Delegate cb_lastDelimiter_LastDelimiter_Lorg_commonmark_internal_Delimiter_;
        private static Delegate cb_match_Match_Ljava_util_regex_Pattern__Ljava_lang_String_;
        private static Delegate cb_parseLinkDestination_ParseLinkDestination_Ljava_lang_String_;
        private static Delegate cb_parseLinkLabel_ParseLinkLabel_I;
        private static Delegate cb_parseLinkTitle_ParseLinkTitle_Ljava_lang_String_;
        private static Delegate cb_peek_Peek_C;
        private static Delegate cb_processDelimiters_ProcessDelimiters_Lorg_commonmark_internal_Delimiter__V;
        private static Delegate cb_removeLastBracket_RemoveLastBracket_V;
        private static Delegate cb_setIndex_SetIndex_I_V;
        private static Delegate cb_spnl_Spnl_V;
        private static Delegate cb_text_Text_Ljava_lang_String__Lorg_commonmark_node_Text_;
        private static Delegate cb_text_Text_Ljava_lang_String_II_Lorg_commonmark_node_Text_;
        /// <summary>
        /// Returns the JNI class handle of the interface, taken from the shared peer members, so it
        /// refers to the same class the method IDs were resolved against.
        /// </summary>
        private static nint java_class_ref
        {
            get { return _members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Overrides the base Java.Lang.Object so that member lookups go to the interface's peer
        /// members instead of the members of java/lang/Object.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext; }
        }

        /// <summary>
        /// Gives the base class the interface's class handle as its threshold class. ThresholdType
        /// below does the same for the managed peer type, and the base class compares against these
        /// when it dispatches Java calls.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override nint ThresholdClass
        {
            get { return _members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext.JniPeerType.PeerReference.Handle; }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get { return _members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext.ManagedPeerType; }
        }
        /// <summary>
        /// Wraps a Java reference that already exists. The transfer value decides what happens to
        /// the handle passed in: with DoNotTransfer the caller keeps its reference, and with a
        /// Transfer… value the wrapper takes over that reference and releases it.
        /// </summary>
        public IMarkwonInlineParserContextInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// Creates the callback delegate on first use and returns the cached one after that.
        /// JNINativeWrapper.CreateDelegate wraps n_AddBracket… so that a managed exception is
        /// handled at the JNI boundary instead of unwinding into Java frames. The _JniMarshal_PPL_V
        /// shape reads as env and this pointers, one object reference, and a void return.
        /// </summary>
        private static global::System.Delegate GetAddBracket_Lorg_commonmark_internal_Bracket_Handler()
        {
            if (cb_addBracket_AddBracket_Lorg_commonmark_internal_Bracket__V == null)
                cb_addBracket_AddBracket_Lorg_commonmark_internal_Bracket__V = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_AddBracket_Lorg_commonmark_internal_Bracket_);
            return cb_addBracket_AddBracket_Lorg_commonmark_internal_Bracket__V;
        }

        /// <summary>
        /// Entry point when Java calls addBracket on a managed implementation. JNI supplies the
        /// environment, the Java this, and the argument. Both references belong to the JNI call
        /// frame, so they are wrapped with DoNotTransfer and are not deleted here.
        /// </summary>
        private static void n_AddBracket_Lorg_commonmark_internal_Bracket_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Org.Commonmark.Internal.Bracket bracket = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Internal.Bracket>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.AddBracket(bracket);
        }

        /// <summary>
        /// Outbound call to the Java addBracket. A null bracket is sent as IntPtr.Zero, which Java
        /// receives as null.
        /// </summary>
        public unsafe void AddBracket(global::Org.Commonmark.Internal.Bracket bracket)
        {
            try
            {
                // The argument array is stack-allocated with one slot for one parameter. It lives
                // only for this call, needs no heap allocation, and is never stored.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((bracket == null) ? IntPtr.Zero : ((global::Java.Lang.Object)bracket).Handle);
                _members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext.InstanceMethods.InvokeAbstractVoidMethod("addBracket.(Lorg/commonmark/internal/Bracket;)V", (global::Java.Interop.IJavaPeerable)(this), __args);
            }
            finally
            {
                // Keeps the bracket's managed wrapper reachable until the Java call returns.
                // Without this, the wrapper could be collected after its Handle is read and
                // release the reference while Java is still using it.
                global::System.GC.KeepAlive(bracket);
            }
        }

        /// <summary>
        /// Same caching pattern as the other handlers. The _JniMarshal_PP_L shape takes no argument
        /// beyond env and this, and returns an object reference.
        /// </summary>
        private static global::System.Delegate GetBlockHandler()
        {
            if (cb_block_Block_Lorg_commonmark_node_Node_ == null)
                cb_block_Block_Lorg_commonmark_node_Node_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_Block);
            return cb_block_Block_Lorg_commonmark_node_Node_;
        }

        private static IntPtr n_Block(IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Turns the managed result into a new local reference and hands it back to Java as the
            // return value. A null result becomes a zero handle.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.Block());
        }

        public unsafe global::Org.Commonmark.Node.Node Block()
        {
            // Invokes the no-argument block method and adopts the returned local reference with
            // TransferLocalRef. The resulting wrapper therefore owns the reference and no separate
            // delete is needed here.
            return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node>(_members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext.InstanceMethods.InvokeAbstractObjectMethod("block.()Lorg/commonmark/node/Node;", (global::Java.Interop.IJavaPeerable)(this), null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        private static global::System.Delegate GetGetLinkReferenceDefinition_Ljava_lang_String_Handler()
        {
            if (cb_getLinkReferenceDefinition_GetLinkReferenceDefinition_Ljava_lang_String__Lorg_commonmark_node_LinkReferenceDefinition_ == null)
                cb_getLinkReferenceDefinition_GetLinkReferenceDefinition_Ljava_lang_String__Lorg_commonmark_node_LinkReferenceDefinition_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_GetLinkReferenceDefinition_Ljava_lang_String_);
            return cb_getLinkReferenceDefinition_GetLinkReferenceDefinition_Ljava_lang_String__Lorg_commonmark_node_LinkReferenceDefinition_;
        }

        private static IntPtr n_GetLinkReferenceDefinition_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Copies the incoming Java string into a managed string. It uses DoNotTransfer because
            // the reference belongs to the JNI frame of the call.
            string label = global::Android.Runtime.JNIEnv.GetString(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.GetLinkReferenceDefinition(label));
        }

        public unsafe global::Org.Commonmark.Node.LinkReferenceDefinition GetLinkReferenceDefinition(string label)
        {
            // Creates a local reference to a new Java string that this method owns. The finally
            // block deletes it, so repeated calls do not build up local references on the thread.
            IntPtr native_label = global::Android.Runtime.JNIEnv.NewString(label);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_label);
                // The name and signature string must match the Java declaration character for
                // character. "Abstract" here means the call is dispatched virtually to whatever
                // class actually implements the interface.
                var __ret = _members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext.InstanceMethods.InvokeAbstractObjectMethod("getLinkReferenceDefinition.(Ljava/lang/String;)Lorg/commonmark/node/LinkReferenceDefinition;", (global::Java.Interop.IJavaPeerable)(this), __args);
                return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.LinkReferenceDefinition>(__ret.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deletes only this method's local reference to the string. If Java kept the
                // string, it holds its own reference, so the Java object stays valid after this
                // delete.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_label);
            }
        }

        /// <summary>
        /// Handler for an int-returning method. Primitives cross JNI by value, so neither the
        /// callback nor the invoker has any reference to manage.
        /// </summary>
        private static global::System.Delegate GetIndexHandler()
        {
            if (cb_index_Index_I == null)
                cb_index_Index_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_Index);
            return cb_index_Index_I;
        }

        private static int n_Index(IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.Index();
        }

        public unsafe int Index()
        {
            // Returns the Java int unchanged. No conversion or range check happens on the managed
            // side.
            return _members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext.InstanceMethods.InvokeAbstractInt32Method("index.()I", (global::Java.Interop.IJavaPeerable)(this), null);
        }

        private static global::System.Delegate GetInputHandler()
        {
            if (cb_input_Input_Ljava_lang_String_ == null)
                cb_input_Input_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_Input);
            return cb_input_Input_Ljava_lang_String_;
        }

        private static IntPtr n_Input(IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // NewString turns the managed result into a fresh local reference, which becomes the
            // JNI return value that Java receives.
            return global::Android.Runtime.JNIEnv.NewString(__this.Input());
        }

        public unsafe string Input()
        {
            // GetString with TransferLocalRef copies the Java string into a managed string and
            // releases the returned local reference in the same step.
            return global::Android.Runtime.JNIEnv.GetString(_members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext.InstanceMethods.InvokeAbstractObjectMethod("input.()Ljava/lang/String;", (global::Java.Interop.IJavaPeerable)(this), null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        private static global::System.Delegate GetLastBracketHandler()
        {
            if (cb_lastBracket_LastBracket_Lorg_commonmark_internal_Bracket_ == null)
                cb_lastBracket_LastBracket_Lorg_commonmark_internal_Bracket_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_LastBracket);
            return cb_lastBracket_LastBracket_Lorg_commonmark_internal_Bracket_;
        }

        private static IntPtr n_LastBracket(IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Same return path as n_Block. The managed bracket, or null, is converted to a new
            // local reference for Java.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.LastBracket());
        }

        public unsafe global::Org.Commonmark.Internal.Bracket LastBracket()
        {
            // Adopts the returned reference with TransferLocalRef. The Java method's result may be
            // null, in which case the handle is zero.
            return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Internal.Bracket>(_members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext.InstanceMethods.InvokeAbstractObjectMethod("lastBracket.()Lorg/commonmark/internal/Bracket;", (global::Java.Interop.IJavaPeerable)(this), null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        private static global::System.Delegate GetLastDelimiterHandler()
        {
            if (cb_lastDelimiter_LastDelimiter_Lorg_commonmark_internal_Delimiter_ == null)
                cb_lastDelimiter_LastDelimiter_Lorg_commonmark_internal_Delimiter_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_LastDelimiter);
            return cb_lastDelimiter_LastDelimiter_Lorg_commonmark_internal_Delimiter_;
        }

        private static IntPtr n_LastDelimiter(IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Same return path as n_LastBracket, here for the Delimiter result.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.LastDelimiter());
        }

        public unsafe global::Org.Commonmark.Internal.Delimiter LastDelimiter()
        {
            // Invokes lastDelimiter and wraps the result as a Delimiter. This method does not
            // check the result type; it relies on the signature's declared return type.
            return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Internal.Delimiter>(_members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext.InstanceMethods.InvokeAbstractObjectMethod("lastDelimiter.()Lorg/commonmark/internal/Delimiter;", (global::Java.Interop.IJavaPeerable)(this), null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Handler for a method that takes one object and returns an object, the _JniMarshal_PPL_L
        /// shape. Here the input is a Pattern and the result is a string.
        /// </summary>
        private static global::System.Delegate GetMatch_Ljava_util_regex_Pattern_Handler()
        {
            if (cb_match_Match_Ljava_util_regex_Pattern__Ljava_lang_String_ == null)
                cb_match_Match_Ljava_util_regex_Pattern__Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_Match_Ljava_util_regex_Pattern_);
            return cb_match_Match_Ljava_util_regex_Pattern__Ljava_lang_String_;
        }

        private static IntPtr n_Match_Ljava_util_regex_Pattern_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Wraps the incoming Pattern reference without taking ownership, as with the other
            // reference arguments that JNI passes in.
            global::Java.Util.Regex.Pattern pattern = global::Java.Lang.Object.GetObject<global::Java.Util.Regex.Pattern>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.NewString(__this.Match(pattern));
        }

        /// <summary>
        /// Sends the Pattern's handle, or zero for null, and copies the string result into a
        /// managed string.
        /// </summary>
        public unsafe string Match(global::Java.Util.Regex.Pattern pattern)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((pattern == null) ? IntPtr.Zero : ((global::Java.Lang.Object)pattern).Handle);
                var __ret = _members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext.InstanceMethods.InvokeAbstractObjectMethod("match.(Ljava/util/regex/Pattern;)Ljava/lang/String;", (global::Java.Interop.IJavaPeerable)(this), __args);
                // TransferLocalRef releases the returned string reference once it has been copied.
                // A zero handle here produces the managed result for a null Java string.
                return global::Android.Runtime.JNIEnv.GetString(__ret.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the Pattern's wrapper reachable until the Java call is finished, for the
                // same reason as the bracket in AddBracket.
                global::System.GC.KeepAlive(pattern);
            }
        }

        private static global::System.Delegate GetParseLinkDestinationHandler()
        {
            if (cb_parseLinkDestination_ParseLinkDestination_Ljava_lang_String_ == null)
                cb_parseLinkDestination_ParseLinkDestination_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_ParseLinkDestination);
            return cb_parseLinkDestination_ParseLinkDestination_Ljava_lang_String_;
        }

        /// <summary>
        /// Forwards to the managed implementation and converts its string result into a new local
        /// reference for Java.
        /// </summary>
        private static IntPtr n_ParseLinkDestination(IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.NewString(__this.ParseLinkDestination());
        }

        public unsafe string ParseLinkDestination()
        {
            // No arguments, so null is passed in place of an argument array. The string result is
            // copied and its local reference released.
            return global::Android.Runtime.JNIEnv.GetString(_members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext.InstanceMethods.InvokeAbstractObjectMethod("parseLinkDestination.()Ljava/lang/String;", (global::Java.Interop.IJavaPeerable)(this), null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        private static global::System.Delegate GetParseLinkLabelHandler()
        {
            if (cb_parseLinkLabel_ParseLinkLabel_I == null)
                cb_parseLinkLabel_ParseLinkLabel_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_ParseLinkLabel);
            return cb_parseLinkLabel_ParseLinkLabel_I;
        }

        /// <summary>
        /// Callback for an int-returning method with no arguments. The managed result is returned
        /// to Java as it is.
        /// </summary>
        private static int n_ParseLinkLabel(IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.ParseLinkLabel();
        }

        public unsafe int ParseLinkLabel()
        {
            // The int result comes straight from the Java call, with no conversion on the managed
            // side.
            return _members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext.InstanceMethods.InvokeAbstractInt32Method("parseLinkLabel.()I", (global::Java.Interop.IJavaPeerable)(this), null);
        }

        private static global::System.Delegate GetParseLinkTitleHandler()
        {
            if (cb_parseLinkTitle_ParseLinkTitle_Ljava_lang_String_ == null)
                cb_parseLinkTitle_ParseLinkTitle_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_ParseLinkTitle);
            return cb_parseLinkTitle_ParseLinkTitle_Ljava_lang_String_;
        }

        /// <summary>
        /// Same string-returning callback pattern as n_ParseLinkDestination.
        /// </summary>
        private static IntPtr n_ParseLinkTitle(IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.NewString(__this.ParseLinkTitle());
        }

        public unsafe string ParseLinkTitle()
        {
            // Copies the Java string result and releases its local reference in one step.
            return global::Android.Runtime.JNIEnv.GetString(_members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext.InstanceMethods.InvokeAbstractObjectMethod("parseLinkTitle.()Ljava/lang/String;", (global::Java.Interop.IJavaPeerable)(this), null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// The C in _JniMarshal_PP_C stands for a char return. Java char and .NET char are both
        /// 16-bit UTF-16 code units, so the value needs no conversion.
        /// </summary>
        private static global::System.Delegate GetPeekHandler()
        {
            if (cb_peek_Peek_C == null)
                cb_peek_Peek_C = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_C)n_Peek);
            return cb_peek_Peek_C;
        }

        private static char n_Peek(IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return __this.Peek();
        }

        public unsafe char Peek()
        {
            // Returns the Java char as it is. A surrogate code unit comes through as a single char
            // and is not combined with its pair.
            return _members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext.InstanceMethods.InvokeAbstractCharMethod("peek.()C", (global::Java.Interop.IJavaPeerable)(this), null);
        }

        private static global::System.Delegate GetProcessDelimiters_Lorg_commonmark_internal_Delimiter_Handler()
        {
            if (cb_processDelimiters_ProcessDelimiters_Lorg_commonmark_internal_Delimiter__V == null)
                cb_processDelimiters_ProcessDelimiters_Lorg_commonmark_internal_Delimiter__V = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_ProcessDelimiters_Lorg_commonmark_internal_Delimiter_);
            return cb_processDelimiters_ProcessDelimiters_Lorg_commonmark_internal_Delimiter__V;
        }

        /// <summary>
        /// Callback for processDelimiters. The delimiter reference belongs to the JNI frame, so it
        /// is wrapped with DoNotTransfer and not deleted.
        /// </summary>
        private static void n_ProcessDelimiters_Lorg_commonmark_internal_Delimiter_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            global::Org.Commonmark.Internal.Delimiter delimiter = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Internal.Delimiter>(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.ProcessDelimiters(delimiter);
        }

        /// <summary>
        /// Sends the delimiter's handle, or zero for null, to the Java method.
        /// </summary>
        public unsafe void ProcessDelimiters(global::Org.Commonmark.Internal.Delimiter delimiter)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((delimiter == null) ? IntPtr.Zero : ((global::Java.Lang.Object)delimiter).Handle);
                _members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext.InstanceMethods.InvokeAbstractVoidMethod("processDelimiters.(Lorg/commonmark/internal/Delimiter;)V", (global::Java.Interop.IJavaPeerable)(this), __args);
            }
            finally
            {
                // Keeps the delimiter wrapper alive across the Java call so its handle stays valid
                // until the call returns.
                global::System.GC.KeepAlive(delimiter);
            }
        }

        private static global::System.Delegate GetRemoveLastBracketHandler()
        {
            if (cb_removeLastBracket_RemoveLastBracket_V == null)
                cb_removeLastBracket_RemoveLastBracket_V = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_RemoveLastBracket);
            return cb_removeLastBracket_RemoveLastBracket_V;
        }

        /// <summary>
        /// Callback with no argument and no return value. It only resolves the managed object and
        /// forwards the call.
        /// </summary>
        private static void n_RemoveLastBracket(IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.RemoveLastBracket();
        }

        public unsafe void RemoveLastBracket()
        {
            // Void call with no arguments. The null argument pointer is valid because the
            // signature takes no parameters.
            _members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext.InstanceMethods.InvokeAbstractVoidMethod("removeLastBracket.()V", (global::Java.Interop.IJavaPeerable)(this), null);
        }

        private static global::System.Delegate GetSetIndex_IHandler()
        {
            if (cb_setIndex_SetIndex_I_V == null)
                cb_setIndex_SetIndex_I_V = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_SetIndex_I);
            return cb_setIndex_SetIndex_I_V;
        }

        /// <summary>
        /// The int argument arrives by value in p0 and is forwarded unchanged, with no conversion
        /// or range check.
        /// </summary>
        private static void n_SetIndex_I(IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.SetIndex(p0);
        }

        /// <summary>
        /// Needs no try/finally, because an int argument holds no reference that must be kept alive
        /// or released.
        /// </summary>
        public unsafe void SetIndex(int index)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(index);
            _members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext.InstanceMethods.InvokeAbstractVoidMethod("setIndex.(I)V", (global::Java.Interop.IJavaPeerable)(this), __args);
        }

        /// <summary>
        /// Handler for a void method with no arguments, the _JniMarshal_PP_V shape.
        /// </summary>
        private static global::System.Delegate GetSpnlHandler()
        {
            if (cb_spnl_Spnl_V == null)
                cb_spnl_Spnl_V = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_Spnl);
            return cb_spnl_Spnl_V;
        }

        private static void n_Spnl(IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            __this.Spnl();
        }

        public unsafe void Spnl()
        {
            // Forwards straight to the Java spnl method. Nothing is passed and nothing is
            // returned.
            _members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext.InstanceMethods.InvokeAbstractVoidMethod("spnl.()V", (global::Java.Interop.IJavaPeerable)(this), null);
        }

        /// <summary>
        /// Handler for the one-argument text overload. It has its own cache field because the two
        /// text overloads have different JNI signatures.
        /// </summary>
        private static global::System.Delegate GetText_Ljava_lang_String_Handler()
        {
            if (cb_text_Text_Ljava_lang_String__Lorg_commonmark_node_Text_ == null)
                cb_text_Text_Ljava_lang_String__Lorg_commonmark_node_Text_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L)n_Text_Ljava_lang_String_);
            return cb_text_Text_Ljava_lang_String__Lorg_commonmark_node_Text_;
        }

        /// <summary>
        /// Copies the Java string argument, forwards it to the managed Text, and returns the node
        /// as a new local reference.
        /// </summary>
        private static IntPtr n_Text_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string text = global::Android.Runtime.JNIEnv.GetString(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.Text(text));
        }

        /// <summary>
        /// Sends the string as a new local reference and wraps the returned Text node, which takes
        /// ownership of its reference.
        /// </summary>
        public unsafe global::Org.Commonmark.Node.Text Text(string text)
        {
            IntPtr native_text = global::Android.Runtime.JNIEnv.NewString(text);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_text);
                var __ret = _members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext.InstanceMethods.InvokeAbstractObjectMethod("text.(Ljava/lang/String;)Lorg/commonmark/node/Text;", (global::Java.Interop.IJavaPeerable)(this), __args);
                return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Text>(__ret.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Releases the string reference created at the start of the method, even when the
                // Java call throws.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_text);
            }
        }

        /// <summary>
        /// Handler for the three-argument text overload. The _JniMarshal_PPLII_L shape is one
        /// object reference followed by two ints, with an object returned.
        /// </summary>
        private static global::System.Delegate GetText_Ljava_lang_String_IIHandler()
        {
            if (cb_text_Text_Ljava_lang_String_II_Lorg_commonmark_node_Text_ == null)
                cb_text_Text_Ljava_lang_String_II_Lorg_commonmark_node_Text_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PPLII_L)n_Text_Ljava_lang_String_II);
            return cb_text_Text_Ljava_lang_String_II_Lorg_commonmark_node_Text_;
        }

        /// <summary>
        /// p1 and p2 are passed on as start and end in that order. Swapping them would silently
        /// change which argument the managed overload receives.
        /// </summary>
        private static IntPtr n_Text_Ljava_lang_String_II(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
        {
            global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.IMarkwonInlineParserContext>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            string text = global::Android.Runtime.JNIEnv.GetString(native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.Text(text, p1, p2));
        }

        /// <summary>
        /// Fills three argument slots in the order of the (Ljava/lang/String;II) signature. For
        /// example, Text("abc", 0, 2) sends the string handle in slot 0, 0 in slot 1 and 2 in slot
        /// 2. This code does not check start or end; their meaning is up to the Java
        /// implementation.
        /// </summary>
        public unsafe global::Org.Commonmark.Node.Text Text(string text, int start, int end)
        {
            IntPtr native_text = global::Android.Runtime.JNIEnv.NewString(text);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_text);
                __args[1] = new JniArgumentValue(start);
                __args[2] = new JniArgumentValue(end);
                var __ret = _members_io_norvinia_markwon_inlineparser_MarkwonInlineParserContext.InstanceMethods.InvokeAbstractObjectMethod("text.(Ljava/lang/String;II)Lorg/commonmark/node/Text;", (global::Java.Interop.IJavaPeerable)(this), __args);
                return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Text>(__ret.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deletes the string reference created for the call whether or not the call
                // succeeds. The returned Text node keeps its own reference.
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_text);
            }
        }
    }
}
