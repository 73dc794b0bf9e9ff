/*
 * Managed face of a Java callback whose single method, resolve, receives an Android View and a
 * string and returns nothing; Java reaches C# implementations through the handler the registration
 * names.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon {

	[Register ("io/norvinia/markwon/LinkResolver", "", "IO.Norvinia.Markwon.ILinkResolverInvoker")]
	public partial interface ILinkResolver : IJavaObject, IDisposable, IJavaPeerable {
		[Register ("resolve", "(Landroid/view/View;Ljava/lang/String;)V", "GetResolve_Landroid_view_View_Ljava_lang_String_Handler:IO.Norvinia.Markwon.ILinkResolverInvoker, Android.Markwon")]
		void Resolve (global::Android.Views.View? p0, string? p1);
	}
}
