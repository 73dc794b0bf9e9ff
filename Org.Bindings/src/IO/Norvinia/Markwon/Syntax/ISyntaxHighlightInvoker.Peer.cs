/*
 * Declares the peer members that tie the Java SyntaxHighlight interface to this invoker type, and
 * reports its class and managed type to the Java.Lang.Object base through the threshold overrides.
 * The public constructor wraps an existing Java handle, so the runtime can present a Java-side
 * implementation as ISyntaxHighlight.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon.Syntax {

	internal partial class ISyntaxHighlightInvoker : global::Java.Lang.Object, ISyntaxHighlight
	{

		static readonly JniPeerMembers _members_io_norvinia_markwon_syntax_SyntaxHighlight =
			   new XAPeerMembers ("io/norvinia/markwon/syntax/SyntaxHighlight", typeof (ISyntaxHighlightInvoker));

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return java_class_ref; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_io_norvinia_markwon_syntax_SyntaxHighlight.ManagedPeerType; }
		}

		public ISyntaxHighlightInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
