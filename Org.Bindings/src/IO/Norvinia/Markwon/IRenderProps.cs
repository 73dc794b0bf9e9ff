/*
 * Binds a Java interface of five methods, clear, clearAll, two get overloads and set; all but
 * clearAll take a Prop first, and values travel as plain Java objects. Callers must cast what Get
 * returns, since both get signatures return java.lang.Object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon {

	[Register ("io/norvinia/markwon/RenderProps", "", "IO.Norvinia.Markwon.IRenderPropsInvoker")]
	public partial interface IRenderProps : IJavaObject, IDisposable, IJavaPeerable {
		[Register ("clear", "(Lio/norvinia/markwon/Prop;)V", "GetClear_Lio_norvinia_markwon_Prop_Handler:IO.Norvinia.Markwon.IRenderPropsInvoker, Android.Markwon")]
		void Clear (global::IO.Norvinia.Markwon.Prop? c);

		[Register ("clearAll", "()V", "GetClearAllHandler:IO.Norvinia.Markwon.IRenderPropsInvoker, Android.Markwon")]
		void ClearAll ();

		/// <summary>
		/// Both overloads share the Java name get and are told apart only by JNI signature; this
		/// one takes just the Prop.
		/// </summary>
		[Register ("get", "(Lio/norvinia/markwon/Prop;)Ljava/lang/Object;", "GetGet_Lio_norvinia_markwon_Prop_Handler:IO.Norvinia.Markwon.IRenderPropsInvoker, Android.Markwon")]
		global::Java.Lang.Object? Get (global::IO.Norvinia.Markwon.Prop? c);

		/// <summary>
		/// This get adds a Java object argument, so it maps to a distinct Java method despite
		/// sharing the C# name.
		/// </summary>
		[Register ("get", "(Lio/norvinia/markwon/Prop;Ljava/lang/Object;)Ljava/lang/Object;", "GetGet_Lio_norvinia_markwon_Prop_Ljava_lang_Object_Handler:IO.Norvinia.Markwon.IRenderPropsInvoker, Android.Markwon")]
		global::Java.Lang.Object? Get (global::IO.Norvinia.Markwon.Prop? c, global::Java.Lang.Object? g);

		[Register ("set", "(Lio/norvinia/markwon/Prop;Ljava/lang/Object;)V", "GetSet_Lio_norvinia_markwon_Prop_Ljava_lang_Object_Handler:IO.Norvinia.Markwon.IRenderPropsInvoker, Android.Markwon")]
		void Set (global::IO.Norvinia.Markwon.Prop? c, global::Java.Lang.Object? g);
	}
}
