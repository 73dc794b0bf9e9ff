/*
 * Exposes the Java BlockContinue class to C# as a managed peer. One static member table, keyed by
 * the JNI class name, serves every call. The constructor uses it to create the Java object and
 * attach its handle. The four static factories use it to call the matching Java static method by a
 * "name.signature" id and wrap the returned reference as a BlockContinue, or null when no object
 * comes back.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Parser.Block {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.commonmark.parser.block']/class[@name='BlockContinue']"
	[Register ("org/commonmark/parser/block/BlockContinue", DoNotGenerateAcw=true)]
	public class BlockContinue : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle, read from the shared member table so every caller uses the same
		/// class reference.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Binds the Java class name to this managed type; every method id below is resolved
		/// through this table, so the name must agree with the Register attribute.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/parser/block/BlockContinue", typeof (BlockContinue));

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding layer stands for.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this peer takes over that
		/// reference or leaves it with the caller.
		/// </summary>
		protected BlockContinue (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.commonmark.parser.block']/class[@name='BlockContinue']/constructor[@name='BlockContinue' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		protected unsafe BlockContinue () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the peer was already attached to a Java object before this
			// body ran, so the body stops instead of creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() rather than typeof(BlockContinue) lets a managed subclass be
				// created with its own Java type; SetHandle runs before FinishCreateInstance, so
				// the Java "()V" constructor runs against an object already bound to this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.parser.block']/class[@name='BlockContinue']/method[@name='none' and count(parameter)=0]"
		[Register ("none", "()Lorg/commonmark/parser/block/BlockContinue;", "")]
		public static unsafe global::Org.Commonmark.Parser.Block.BlockContinue? None ()
		{
			const string __id = "none.()Lorg/commonmark/parser/block/BlockContinue;";
			// The argument pointer is null because "none" takes no parameters.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// TransferLocalRef hands the returned local reference to GetObject, which releases it
			// after wrapping; a zero handle yields null.
			return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.BlockContinue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.parser.block']/class[@name='BlockContinue']/method[@name='atColumn' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("atColumn", "(I)Lorg/commonmark/parser/block/BlockContinue;", "")]
		public static unsafe global::Org.Commonmark.Parser.Block.BlockContinue? AtColumn (int offset)
		{
			const string __id = "atColumn.(I)Lorg/commonmark/parser/block/BlockContinue;";
			// One stack slot carries the int offset to the Java "atColumn(int)" call, with no
			// managed allocation.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (offset);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.BlockContinue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.parser.block']/class[@name='BlockContinue']/method[@name='atIndex' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("atIndex", "(I)Lorg/commonmark/parser/block/BlockContinue;", "")]
		public static unsafe global::Org.Commonmark.Parser.Block.BlockContinue? AtIndex (int index)
		{
			// The index is passed unchanged with no range check here, e.g. AtIndex(3) sends 3 to
			// "atIndex(int)".
			const string __id = "atIndex.(I)Lorg/commonmark/parser/block/BlockContinue;";
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (index);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.BlockContinue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.parser.block']/class[@name='BlockContinue']/method[@name='finished' and count(parameter)=0]"
		[Register ("finished", "()Lorg/commonmark/parser/block/BlockContinue;", "")]
		public static unsafe global::Org.Commonmark.Parser.Block.BlockContinue? Finished ()
		{
			const string __id = "finished.()Lorg/commonmark/parser/block/BlockContinue;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.BlockContinue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
