/*
 * Binds a Java interface with one method, getSpans, which takes a MarkwonConfiguration and a
 * RenderProps and returns a bare java.lang.Object, so callers must check what type comes back.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon {

	[Register ("io/norvinia/markwon/SpanFactory", "", "IO.Norvinia.Markwon.ISpanFactoryInvoker")]
	public partial interface ISpanFactory : IJavaObject, IDisposable, IJavaPeerable {
		[Register ("getSpans", "(Lio/norvinia/markwon/MarkwonConfiguration;Lio/norvinia/markwon/RenderProps;)Ljava/lang/Object;", "GetGetSpans_Lio_norvinia_markwon_MarkwonConfiguration_Lio_norvinia_markwon_RenderProps_Handler:IO.Norvinia.Markwon.ISpanFactoryInvoker, Android.Markwon")]
		global::Java.Lang.Object? GetSpans (global::IO.Norvinia.Markwon.MarkwonConfiguration c, global::IO.Norvinia.Markwon.IRenderProps g);
	}
}
