/*
 * Lets .NET code call Java objects that implement the commonmark BlockParser and
 * BlockParserFactory interfaces, and lets Java call managed implementations of them, through JNI.
 * Each invoker class holds one static JniPeerMembers for its Java interface type. Outbound members
 * pass a JNI "name.signature" string and any arguments, packed as raw handles in a stack array, to
 * an InvokeAbstract*Method call. Inbound, each Get...Handler lazily builds and caches a delegate
 * over a static n_ method. That method turns the Java receiver and arguments into managed objects
 * without taking their handles, calls the interface member, and hands any object result back as a
 * new local reference. Warning 1591, missing XML comments on public members, is turned off for the
 * whole file.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Parser.Block {
	/// <summary>
	/// Binds this proxy to the Java interface type. DoNotGenerateAcw=true makes the build emit no
	/// Java-side wrapper class for it, so instances only wrap Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("org/commonmark/parser/block/BlockParser", DoNotGenerateAcw=true)]
	internal class IBlockParserInvoker : global::Java.Lang.Object, global::Org.Commonmark.Parser.Block.IBlockParser {
		/// <summary>
		/// Shared by every instance of this class. The "name.signature" strings in the members
		/// below are resolved against the Java type named here.
		/// </summary>
		static readonly JniPeerMembers _members_org_commonmark_parser_block_BlockParser =
			new XAPeerMembers ("org/commonmark/parser/block/BlockParser", typeof (IBlockParserInvoker));

		/// <summary>
		/// Returns the JNI class handle of the BlockParser interface, the same value that
		/// ThresholdClass returns.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members_org_commonmark_parser_block_BlockParser.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Makes the base Java.Lang.Object route member lookups through the interface's peer
		/// members instead of through this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_org_commonmark_parser_block_BlockParser; }
		}

		/// <summary>
		/// Together with ThresholdType, points the binding runtime at the Java interface type and
		/// the managed peer type when it dispatches calls on this object.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members_org_commonmark_parser_block_BlockParser.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_org_commonmark_parser_block_BlockParser.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference c. g tells the base class how to treat that reference,
		/// for example whether to take over a local reference.
		/// </summary>
		public IBlockParserInvoker (IntPtr c, JniHandleOwnership g) : base (c, g)
		{
		}

		/// <summary>
		/// Stays null until GetGetBlockHandler first runs. It then holds the delegate that
		/// Java-to-managed calls of getBlock go through.
		/// </summary>
		static global::System.Delegate cb_getBlock_GetBlock_Lorg_commonmark_node_Block_;

		static global::System.Delegate GetGetBlockHandler ()
		{
			// The delegate is built on the first request only; later calls return the cached
			// instance.
			if (cb_getBlock_GetBlock_Lorg_commonmark_node_Block_ == null)
				cb_getBlock_GetBlock_Lorg_commonmark_node_Block_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetBlock));
			return cb_getBlock_GetBlock_Lorg_commonmark_node_Block_;
		}

		/// <summary>
		/// Entry point for calls from Java. DoNotTransfer leaves native__this owned by the JNI
		/// caller, so the managed wrapper found or created here does not free it.
		/// </summary>
		static IntPtr n_GetBlock (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Parser.Block.IBlockParser __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IBlockParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java receives the Block as a fresh local reference, because the managed Block cannot
			// cross JNI as an object.
			return JNIEnv.ToLocalJniHandle (__this.Block);
		}

		public unsafe global::Org.Commonmark.Node.Block Block {
			get {
				// The signature means no parameters and a Block return. It has to match the Java
				// declaration exactly, or the method lookup fails at run time.
				const string __id = "getBlock.()Lorg/commonmark/node/Block;";
				var __rm = _members_org_commonmark_parser_block_BlockParser.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef gives the local reference returned by the call to the wrapper,
				// which becomes responsible for releasing it. The ! only quiets the nullable
				// checker: a Java null still comes back as null.
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Block> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static global::System.Delegate cb_isContainer_IsContainer_Z;

		static global::System.Delegate GetIsContainerHandler ()
		{
			if (cb_isContainer_IsContainer_Z == null)
				cb_isContainer_IsContainer_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsContainer));
			return cb_isContainer_IsContainer_Z;
		}

		/// <summary>
		/// Boolean results need no handle conversion, so the managed value is returned to Java as
		/// it is.
		/// </summary>
		static bool n_IsContainer (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Parser.Block.IBlockParser __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IBlockParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsContainer;
		}

		public unsafe bool IsContainer {
			get {
				const string __id = "isContainer.()Z";
				// "Z" is the JNI code for boolean. The value comes back directly, with no object
				// wrapping.
				return _members_org_commonmark_parser_block_BlockParser.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}

		static global::System.Delegate cb_addLine_AddLine_Ljava_lang_CharSequence__V;

		static global::System.Delegate GetAddLine_Ljava_lang_CharSequence_Handler ()
		{
			if (cb_addLine_AddLine_Ljava_lang_CharSequence__V == null)
				cb_addLine_AddLine_Ljava_lang_CharSequence__V = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_AddLine_Ljava_lang_CharSequence_));
			return cb_addLine_AddLine_Ljava_lang_CharSequence__V;
		}

		static void n_AddLine_Ljava_lang_CharSequence_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Parser.Block.IBlockParser __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IBlockParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The CharSequence argument is wrapped without taking ownership, because Java still
			// owns native_p0 for the length of this call.
			global::Java.Lang.ICharSequence? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.AddLine (p0);
		}

		public unsafe void AddLine (global::Java.Lang.ICharSequence? line)
		{
			const string __id = "addLine.(Ljava/lang/CharSequence;)V";
			// Creates a local reference for line that belongs to this method, which is why the
			// finally block has to delete it. A null line is passed to Java as null.
			IntPtr native_line = CharSequence.ToLocalJniHandle (line);
			try {
				// A one-slot argument array on the stack. It only has to last for the synchronous
				// call below, so nothing is allocated on the heap.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_line);
				_members_org_commonmark_parser_block_BlockParser.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Runs even if the Java method throws, so the local reference is always freed.
				// Skipping it would build up local references in the current JNI frame on every
				// call.
				JNIEnv.DeleteLocalRef (native_line);
				// Stops line from being collected, and its Java peer released, until the Java call
				// has returned.
				global::System.GC.KeepAlive (line);
			}
		}

		static global::System.Delegate cb_canContain_CanContain_Lorg_commonmark_node_Block__Z;

		static global::System.Delegate GetCanContain_Lorg_commonmark_node_Block_Handler ()
		{
			if (cb_canContain_CanContain_Lorg_commonmark_node_Block__Z == null)
				cb_canContain_CanContain_Lorg_commonmark_node_Block__Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_Z (n_CanContain_Lorg_commonmark_node_Block_));
			return cb_canContain_CanContain_Lorg_commonmark_node_Block__Z;
		}

		static bool n_CanContain_Lorg_commonmark_node_Block_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Parser.Block.IBlockParser __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IBlockParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the child Block for the managed implementation, while the handle stays owned
			// by the Java caller.
			global::Org.Commonmark.Node.Block? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Block> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return __this.CanContain (p0);
		}

		public unsafe bool CanContain (global::Org.Commonmark.Node.Block? childBlock)
		{
			const string __id = "canContain.(Lorg/commonmark/node/Block;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The block's own Handle is passed directly, with no new reference, so there is
				// nothing to delete afterwards. A null childBlock becomes IntPtr.Zero, which Java
				// sees as null.
				__args [0] = new JniArgumentValue ((childBlock == null) ? IntPtr.Zero : childBlock.Handle);
				return _members_org_commonmark_parser_block_BlockParser.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			} finally {
				// The reference passed is childBlock's own handle. Keeping the wrapper alive to
				// this point keeps that handle valid throughout the call.
				global::System.GC.KeepAlive (childBlock);
			}
		}

		static global::System.Delegate cb_canHaveLazyContinuationLines_CanHaveLazyContinuationLines_Z;

		static global::System.Delegate GetCanHaveLazyContinuationLinesHandler ()
		{
			if (cb_canHaveLazyContinuationLines_CanHaveLazyContinuationLines_Z == null)
				cb_canHaveLazyContinuationLines_CanHaveLazyContinuationLines_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_CanHaveLazyContinuationLines));
			return cb_canHaveLazyContinuationLines_CanHaveLazyContinuationLines_Z;
		}

		static bool n_CanHaveLazyContinuationLines (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Parser.Block.IBlockParser __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IBlockParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the managed implementation and returns its boolean answer straight to Java.
			return __this.CanHaveLazyContinuationLines ();
		}

		/// <summary>
		/// Unlike IsContainer, this maps to a method rather than a property. It makes the same kind
		/// of boolean call with no arguments.
		/// </summary>
		public unsafe bool CanHaveLazyContinuationLines ()
		{
			const string __id = "canHaveLazyContinuationLines.()Z";
			return _members_org_commonmark_parser_block_BlockParser.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
		}

		static global::System.Delegate cb_closeBlock_CloseBlock_V;

		static global::System.Delegate GetCloseBlockHandler ()
		{
			if (cb_closeBlock_CloseBlock_V == null)
				cb_closeBlock_CloseBlock_V = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_V (n_CloseBlock));
			return cb_closeBlock_CloseBlock_V;
		}

		static void n_CloseBlock (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Parser.Block.IBlockParser __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IBlockParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A void callback, so Java gets nothing back. Any managed exception thrown here goes
			// through the wrapper that JNINativeWrapper.CreateDelegate puts around n_CloseBlock.
			__this.CloseBlock ();
		}

		public unsafe void CloseBlock ()
		{
			const string __id = "closeBlock.()V";
			// Takes no arguments and returns nothing, so no argument array and no result
			// conversion are needed.
			_members_org_commonmark_parser_block_BlockParser.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		static global::System.Delegate cb_parseInlines_ParseInlines_Lorg_commonmark_parser_InlineParser__V;

		static global::System.Delegate GetParseInlines_Lorg_commonmark_parser_InlineParser_Handler ()
		{
			if (cb_parseInlines_ParseInlines_Lorg_commonmark_parser_InlineParser__V == null)
				cb_parseInlines_ParseInlines_Lorg_commonmark_parser_InlineParser__V = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_ParseInlines_Lorg_commonmark_parser_InlineParser_));
			return cb_parseInlines_ParseInlines_Lorg_commonmark_parser_InlineParser__V;
		}

		static void n_ParseInlines_Lorg_commonmark_parser_InlineParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Parser.Block.IBlockParser __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IBlockParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The InlineParser argument is wrapped without ownership, in the same way as the other
			// inbound arguments.
			global::Org.Commonmark.Parser.IInlineParser? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.IInlineParser> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.ParseInlines (p0);
		}

		public unsafe void ParseInlines (global::Org.Commonmark.Parser.IInlineParser? inlineParser)
		{
			const string __id = "parseInlines.(Lorg/commonmark/parser/InlineParser;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The interface value is cast to Java.Lang.Object to reach its Handle. An
				// implementation that does not derive from Java.Lang.Object makes this cast throw
				// InvalidCastException before the call is made.
				__args [0] = new JniArgumentValue ((inlineParser == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inlineParser).Handle);
				_members_org_commonmark_parser_block_BlockParser.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps inlineParser's peer alive while Java uses its handle during the call.
				global::System.GC.KeepAlive (inlineParser);
			}
		}

		static global::System.Delegate cb_tryContinue_TryContinue_Lorg_commonmark_parser_block_ParserState__Lorg_commonmark_parser_block_BlockContinue_;

		static global::System.Delegate GetTryContinue_Lorg_commonmark_parser_block_ParserState_Handler ()
		{
			if (cb_tryContinue_TryContinue_Lorg_commonmark_parser_block_ParserState__Lorg_commonmark_parser_block_BlockContinue_ == null)
				cb_tryContinue_TryContinue_Lorg_commonmark_parser_block_ParserState__Lorg_commonmark_parser_block_BlockContinue_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_TryContinue_Lorg_commonmark_parser_block_ParserState_));
			return cb_tryContinue_TryContinue_Lorg_commonmark_parser_block_ParserState__Lorg_commonmark_parser_block_BlockContinue_;
		}

		static IntPtr n_TryContinue_Lorg_commonmark_parser_block_ParserState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Parser.Block.IBlockParser __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IBlockParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Parser.Block.IParserState? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IParserState> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The BlockContinue from the managed TryContinue is returned as a new local reference
			// that the Java caller receives.
			return JNIEnv.ToLocalJniHandle (__this.TryContinue (p0));
		}

		public unsafe global::Org.Commonmark.Parser.Block.BlockContinue TryContinue (global::Org.Commonmark.Parser.Block.IParserState? parserState)
		{
			// The signature takes a ParserState and returns a BlockContinue. Both types are named
			// by their full slash-separated Java class names.
			const string __id = "tryContinue.(Lorg/commonmark/parser/block/ParserState;)Lorg/commonmark/parser/block/BlockContinue;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((parserState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parserState).Handle);
				var __rm = _members_org_commonmark_parser_block_BlockParser.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The returned local reference passes to the managed BlockContinue wrapper, and a
				// Java null comes back as null.
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.BlockContinue> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps parserState alive until the Java tryContinue has finished with its handle.
				global::System.GC.KeepAlive (parserState);
			}
		}

	}
	/// <summary>
	/// The factory proxy follows the same pattern as IBlockParserInvoker, with one abstract Java
	/// method, tryStart.
	/// </summary>
	[global::Android.Runtime.Register ("org/commonmark/parser/block/BlockParserFactory", DoNotGenerateAcw=true)]
	internal class IBlockParserFactoryInvoker : global::Java.Lang.Object, global::Org.Commonmark.Parser.Block.IBlockParserFactory {
		/// <summary>
		/// Peer members for the BlockParserFactory Java interface, shared by all factory invoker
		/// instances.
		/// </summary>
		static readonly JniPeerMembers _members_org_commonmark_parser_block_BlockParserFactory =
			new XAPeerMembers ("org/commonmark/parser/block/BlockParserFactory", typeof (IBlockParserFactoryInvoker));

		static IntPtr java_class_ref {
			get { return _members_org_commonmark_parser_block_BlockParserFactory.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_org_commonmark_parser_block_BlockParserFactory; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members_org_commonmark_parser_block_BlockParserFactory.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_org_commonmark_parser_block_BlockParserFactory.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java factory reference, with g controlling how the base class takes
		/// over that handle.
		/// </summary>
		public IBlockParserFactoryInvoker (IntPtr c, JniHandleOwnership g) : base (c, g)
		{
		}

		/// <summary>
		/// Cached delegate for Java-to-managed tryStart calls, created on first request by the
		/// handler below.
		/// </summary>
		static global::System.Delegate cb_tryStart_TryStart_Lorg_commonmark_parser_block_ParserState_Lorg_commonmark_parser_block_MatchedBlockParser__Lorg_commonmark_parser_block_BlockStart_;

		static global::System.Delegate GetTryStart_Lorg_commonmark_parser_block_ParserState_Lorg_commonmark_parser_block_MatchedBlockParser_Handler ()
		{
			if (cb_tryStart_TryStart_Lorg_commonmark_parser_block_ParserState_Lorg_commonmark_parser_block_MatchedBlockParser__Lorg_commonmark_parser_block_BlockStart_ == null)
				cb_tryStart_TryStart_Lorg_commonmark_parser_block_ParserState_Lorg_commonmark_parser_block_MatchedBlockParser__Lorg_commonmark_parser_block_BlockStart_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_L (n_TryStart_Lorg_commonmark_parser_block_ParserState_Lorg_commonmark_parser_block_MatchedBlockParser_));
			return cb_tryStart_TryStart_Lorg_commonmark_parser_block_ParserState_Lorg_commonmark_parser_block_MatchedBlockParser__Lorg_commonmark_parser_block_BlockStart_;
		}

		/// <summary>
		/// Takes two object arguments. Each is wrapped without taking ownership before the managed
		/// TryStart runs.
		/// </summary>
		static IntPtr n_TryStart_Lorg_commonmark_parser_block_ParserState_Lorg_commonmark_parser_block_MatchedBlockParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Commonmark.Parser.Block.IBlockParserFactory __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IBlockParserFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Parser.Block.IParserState? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IParserState> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Parser.Block.IMatchedBlockParser? p1 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IMatchedBlockParser> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The BlockStart result goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.TryStart (p0, p1));
		}

		public unsafe global::Org.Commonmark.Parser.Block.BlockStart TryStart (global::Org.Commonmark.Parser.Block.IParserState? parserState, global::Org.Commonmark.Parser.Block.IMatchedBlockParser? matchedBlockParser)
		{
			const string __id = "tryStart.(Lorg/commonmark/parser/block/ParserState;Lorg/commonmark/parser/block/MatchedBlockParser;)Lorg/commonmark/parser/block/BlockStart;";
			try {
				// Two stack slots, filled in the order of the Java signature: ParserState first,
				// then MatchedBlockParser. Swapping them would pass each object as the wrong
				// parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((parserState == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parserState).Handle);
				__args [1] = new JniArgumentValue ((matchedBlockParser == null) ? IntPtr.Zero : ((global::Java.Lang.Object) matchedBlockParser).Handle);
				var __rm = _members_org_commonmark_parser_block_BlockParserFactory.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The caller gets a managed BlockStart that owns the returned local reference, or
				// null if Java returned null.
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.BlockStart> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Both arguments are kept alive until the call returns, because only their handles
				// were put into the argument array.
				global::System.GC.KeepAlive (parserState);
				global::System.GC.KeepAlive (matchedBlockParser);
			}
		}

	}
}
