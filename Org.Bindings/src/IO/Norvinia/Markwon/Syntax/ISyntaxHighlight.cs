using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon.Syntax {

	[Register ("io/norvinia/markwon/syntax/SyntaxHighlight", "", "IO.Norvinia.Markwon.Syntax.ISyntaxHighlightInvoker")]
	public partial interface ISyntaxHighlight : IJavaObject, IDisposable, IJavaPeerable {
		/// <summary>
		/// The managed name is HighlightFormatted because the return is an ICharSequence. The Java
		/// method is still highlight.
		/// </summary>
		[Register ("highlight", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/CharSequence;", "GetHighlight_Ljava_lang_String_Ljava_lang_String_Handler:IO.Norvinia.Markwon.Syntax.ISyntaxHighlightInvoker, Android.Markwon")]
		global::Java.Lang.ICharSequence? HighlightFormatted (string? p0, string? p1);
	}
}
