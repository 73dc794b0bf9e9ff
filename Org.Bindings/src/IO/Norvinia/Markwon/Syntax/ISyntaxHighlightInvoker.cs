/*
 * Lets managed code call a Java SyntaxHighlight object through the ISyntaxHighlight interface, and
 * provides the native callback path for the opposite direction. HighlightFormatted converts both
 * strings to Java strings, invokes highlight on the Java object and wraps the CharSequence it
 * returns. The static handler pair does the reverse: Java calls n_Highlight..., which rebuilds the
 * managed arguments, calls HighlightFormatted on the managed object behind the Java reference, and
 * hands back a local JNI reference to the result.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon.Syntax {

	[Register ("io/norvinia/markwon/syntax/SyntaxHighlight", DoNotGenerateAcw=true)]
	internal partial class ISyntaxHighlightInvoker : global::Java.Lang.Object, ISyntaxHighlight {

		static IntPtr java_class_ref {
			get {
				return _members_io_norvinia_markwon_syntax_SyntaxHighlight.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_io_norvinia_markwon_syntax_SyntaxHighlight; }
		}

		/// <summary>
		/// Holds the marshalling delegate once it is built, so later requests for the handler
		/// return the same instance.
		/// </summary>
		static Delegate cb_highlight_Highlight_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetHighlight_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_highlight_Highlight_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_highlight_Highlight_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Highlight_Ljava_lang_String_Ljava_lang_String_);
			return cb_highlight_Highlight_Ljava_lang_String_Ljava_lang_String_;
		}

		static IntPtr n_Highlight_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// DoNotTransfer is used because the incoming references belong to the JNI caller and
			// are released when the native call returns, so they must not be deleted here.
			global::IO.Norvinia.Markwon.Syntax.ISyntaxHighlight __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Syntax.ISyntaxHighlight> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is turned into a new local reference, which Java receives as the
			// method's return value.
			return CharSequence.ToLocalJniHandle (__this.HighlightFormatted (p0, p1));
		}
#pragma warning restore 0169

		public unsafe global::Java.Lang.ICharSequence? HighlightFormatted (string? p0, string? p1)
		{
			// Each NewString creates a JNI local reference that must be freed; the finally block
			// deletes both, even if the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				// The call dispatches virtually on the Java object, so whichever class implements
				// highlight on the Java side is the one that runs.
				var __rm = _members_io_norvinia_markwon_syntax_SyntaxHighlight.InstanceMethods.InvokeAbstractObjectMethod ("highlight.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/CharSequence;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}
}
