/*
 * Exposes the abstract Java BlockStart class so C# code can both call it and subclass it. Outgoing
 * calls go through the shared _members table. The static None and Of factories call Java static
 * methods, and the internal BlockStartInvoker implements the abstract methods by calling the Java
 * object's own code. Incoming calls from Java arrive at the static n_ callbacks, which find the
 * managed object behind the Java reference and run its override of AtColumn, AtIndex or
 * ReplaceActiveBlockParser. Each callback delegate is built on first use by the Get…Handler method
 * named in the member's Register attribute, then cached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Parser.Block {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.commonmark.parser.block']/class[@name='BlockStart']"
	[global::Android.Runtime.Register ("org/commonmark/parser/block/BlockStart", DoNotGenerateAcw=true)]
	public abstract class BlockStart : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle, taken from the shared member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member table keyed by the Java class name; the static methods and the constructor
		/// resolve their ids here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/parser/block/BlockStart", typeof (BlockStart));

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this peer takes ownership of it.
		/// </summary>
		protected BlockStart (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.commonmark.parser.block']/class[@name='BlockStart']/constructor[@name='BlockStart' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		protected unsafe BlockStart () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached, so the body stops instead
			// of creating another one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() lets a managed subclass get its own Java counterpart; the handle is
				// set before FinishCreateInstance runs the Java "()V" constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate for atColumn. A static field keeps one instance, reused on
		/// every request and reachable while Java may call through it.
		/// </summary>
		static Delegate? cb_atColumn_AtColumn_I_Lorg_commonmark_parser_block_BlockStart_;

		/// <summary>
		/// The third Register argument names GetAtColumn_IHandler, which links Java's atColumn to
		/// the managed override.
		/// </summary>
		[Register ("atColumn", "(I)Lorg/commonmark/parser/block/BlockStart;", "GetAtColumn_IHandler")]
		public abstract global::Org.Commonmark.Parser.Block.BlockStart? AtColumn (int p0);

		static Delegate GetAtColumn_IHandler ()
		{
			// Built on the first request; later requests return the same cached delegate.
			if (cb_atColumn_AtColumn_I_Lorg_commonmark_parser_block_BlockStart_ == null)
				cb_atColumn_AtColumn_I_Lorg_commonmark_parser_block_BlockStart_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_AtColumn_I);
			return cb_atColumn_AtColumn_I_Lorg_commonmark_parser_block_BlockStart_;
		}

		static IntPtr n_AtColumn_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// DoNotTransfer because native__this belongs to the Java caller; the lookup result is
			// treated as non-null.
			global::Org.Commonmark.Parser.Block.BlockStart __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.BlockStart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the managed result into a new local reference for Java to
			// receive; a null result becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.AtColumn (p0));
		}

		/// <summary>
		/// Same caching pattern as atColumn, here for atIndex.
		/// </summary>
		static Delegate? cb_atIndex_AtIndex_I_Lorg_commonmark_parser_block_BlockStart_;

		[Register ("atIndex", "(I)Lorg/commonmark/parser/block/BlockStart;", "GetAtIndex_IHandler")]
		public abstract global::Org.Commonmark.Parser.Block.BlockStart? AtIndex (int p0);

		static Delegate GetAtIndex_IHandler ()
		{
			if (cb_atIndex_AtIndex_I_Lorg_commonmark_parser_block_BlockStart_ == null)
				cb_atIndex_AtIndex_I_Lorg_commonmark_parser_block_BlockStart_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_AtIndex_I);
			return cb_atIndex_AtIndex_I_Lorg_commonmark_parser_block_BlockStart_;
		}

		static IntPtr n_AtIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Org.Commonmark.Parser.Block.BlockStart __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.BlockStart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The int index is forwarded unchanged to the managed override, and its result is
			// returned as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.AtIndex (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.parser.block']/class[@name='BlockStart']/method[@name='none' and count(parameter)=0]"
		[Register ("none", "()Lorg/commonmark/parser/block/BlockStart;", "")]
		public static unsafe global::Org.Commonmark.Parser.Block.BlockStart? None ()
		{
			const string __id = "none.()Lorg/commonmark/parser/block/BlockStart;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.BlockStart> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.parser.block']/class[@name='BlockStart']/method[@name='of' and count(parameter)=1 and parameter[1][@type='org.commonmark.parser.block.BlockParser[]']]"
		[Register ("of", "([Lorg/commonmark/parser/block/BlockParser;)Lorg/commonmark/parser/block/BlockStart;", "")]
		public static unsafe global::Org.Commonmark.Parser.Block.BlockStart? Of (params global::Org.Commonmark.Parser.Block.IBlockParser?[]? parsers)
		{
			const string __id = "of.([Lorg/commonmark/parser/block/BlockParser;)Lorg/commonmark/parser/block/BlockStart;";
			// NewArray copies the managed parsers into a new Java array; thanks to params, Of(a,
			// b) sends a two-element array and Of() sends an empty one.
			IntPtr native_parsers = JNIEnv.NewArray<global::Org.Commonmark.Parser.Block.IBlockParser> (parsers);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_parsers);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.BlockStart> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The Java array is created only when parsers is non-null, so copy-back and
				// release happen only then. CopyArray writes the Java array's elements back into
				// the managed array before the local reference is deleted.
				if (parsers != null) {
					JNIEnv.CopyArray<global::Org.Commonmark.Parser.Block.IBlockParser> (native_parsers, parsers);
					JNIEnv.DeleteLocalRef (native_parsers);
				}
				// Keeps the managed array, and the parser peers it holds, reachable until the Java
				// call has returned.
				global::System.GC.KeepAlive (parsers);
			}
		}

		/// <summary>
		/// Cached delegate for the replaceActiveBlockParser callback, created on first request.
		/// </summary>
		static Delegate? cb_replaceActiveBlockParser_ReplaceActiveBlockParser_Lorg_commonmark_parser_block_BlockStart_;

		[Register ("replaceActiveBlockParser", "()Lorg/commonmark/parser/block/BlockStart;", "GetReplaceActiveBlockParserHandler")]
		public abstract global::Org.Commonmark.Parser.Block.BlockStart? ReplaceActiveBlockParser ();

		static Delegate GetReplaceActiveBlockParserHandler ()
		{
			if (cb_replaceActiveBlockParser_ReplaceActiveBlockParser_Lorg_commonmark_parser_block_BlockStart_ == null)
				cb_replaceActiveBlockParser_ReplaceActiveBlockParser_Lorg_commonmark_parser_block_BlockStart_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ReplaceActiveBlockParser);
			return cb_replaceActiveBlockParser_ReplaceActiveBlockParser_Lorg_commonmark_parser_block_BlockStart_;
		}

		static IntPtr n_ReplaceActiveBlockParser (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Parser.Block.BlockStart __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.BlockStart> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java passes no arguments; the managed result goes back as a new local reference, or
			// a zero handle for null.
			return JNIEnv.ToLocalJniHandle (__this.ReplaceActiveBlockParser ());
		}
	}

	/// <summary>
	/// Concrete subclass the runtime can instantiate when a Java BlockStart reaches C# without a
	/// managed subclass, since BlockStart itself is abstract. It is registered under the same Java
	/// class name but has its own member table keyed to this type.
	/// </summary>
	[global::Android.Runtime.Register ("org/commonmark/parser/block/BlockStart", DoNotGenerateAcw=true)]
	internal class BlockStartInvoker : BlockStart {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/parser/block/BlockStart", typeof (BlockStartInvoker));

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Used when wrapping a Java object; the transfer mode says whether this wrapper owns the
		/// reference.
		/// </summary>
		public BlockStartInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
		[Register ("atColumn", "(I)Lorg/commonmark/parser/block/BlockStart;", "GetAtColumn_IHandler")]
		public override unsafe global::Org.Commonmark.Parser.Block.BlockStart? AtColumn (int p0)
		{
			const string __id = "atColumn.(I)Lorg/commonmark/parser/block/BlockStart;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// InvokeAbstractObjectMethod dispatches through the Java object's own class, so the
			// Java subclass's implementation runs.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.BlockStart> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("atIndex", "(I)Lorg/commonmark/parser/block/BlockStart;", "GetAtIndex_IHandler")]
		public override unsafe global::Org.Commonmark.Parser.Block.BlockStart? AtIndex (int p0)
		{
			const string __id = "atIndex.(I)Lorg/commonmark/parser/block/BlockStart;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// Same virtual dispatch as AtColumn, for atIndex with the int forwarded unchanged.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.BlockStart> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("replaceActiveBlockParser", "()Lorg/commonmark/parser/block/BlockStart;", "GetReplaceActiveBlockParserHandler")]
		public override unsafe global::Org.Commonmark.Parser.Block.BlockStart? ReplaceActiveBlockParser ()
		{
			const string __id = "replaceActiveBlockParser.()Lorg/commonmark/parser/block/BlockStart;";
			// No arguments, so the argument pointer is null; the result is wrapped and its local
			// reference released.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.BlockStart> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
