/*
 * Wraps a Java object that implements the LinkResolver interface so it can be used from C# as
 * ILinkResolver. Resolve forwards a C# call to the Java method, and the n_Resolve callback carries
 * Java calls the other way into a managed implementation; both go through the shared
 * _members_io_norvinia_markwon_LinkResolver lookup.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon {
	/// <java-name>
	/// io/norvinia/markwon/LinkResolver
	/// </java-name>
	[global::Android.Runtime.Register ("io/norvinia/markwon/LinkResolver", DoNotGenerateAcw=true)]
	internal class ILinkResolverInvoker : global::Java.Lang.Object, global::IO.Norvinia.Markwon.ILinkResolver {
		/// <summary>
		/// Method lookup for the Java interface, shared by all invoker instances.
		/// </summary>
		static readonly JniPeerMembers _members_io_norvinia_markwon_LinkResolver = new XAPeerMembers ("io/norvinia/markwon/LinkResolver", typeof (ILinkResolverInvoker));

		static IntPtr java_class_ref {
			get { return _members_io_norvinia_markwon_LinkResolver.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members_io_norvinia_markwon_LinkResolver; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members_io_norvinia_markwon_LinkResolver.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_io_norvinia_markwon_LinkResolver.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether the invoker takes ownership
		/// of it.
		/// </summary>
		public ILinkResolverInvoker (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

#pragma warning disable 0169
		static Delegate? cb_resolve_Resolve_Landroid_view_View_Ljava_lang_String__V;
#pragma warning restore 0169

		/// <summary>
		/// Builds the callback delegate once and caches it.
		/// </summary>
		static Delegate GetResolve_Landroid_view_View_Ljava_lang_String_Handler ()
		{
			if (cb_resolve_Resolve_Landroid_view_View_Ljava_lang_String__V == null)
				cb_resolve_Resolve_Landroid_view_View_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Resolve_Landroid_view_View_Ljava_lang_String_);
			return cb_resolve_Resolve_Landroid_view_View_Ljava_lang_String__V;
		}

		/// <summary>
		/// Converts the Java view and string into managed values; a Java null still comes through
		/// as null despite the !.
		/// </summary>
		static void n_Resolve_Landroid_view_View_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.ILinkResolver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			__this.Resolve (p0, p1);
		}

		public unsafe void Resolve (global::Android.Views.View? p0, string? p1)
		{
			const string __id = "resolve.(Landroid/view/View;Ljava/lang/String;)V";
			// Creates a Java string local reference for p1; a null p1 becomes a zero handle.
			var native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// InvokeAbstractVoidMethod always dispatches virtually, so the Java object's own
				// implementation runs.
				_members_io_norvinia_markwon_LinkResolver.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Frees the string reference even if the call fails; KeepAlive keeps p0's wrapper
				// alive until the call has returned.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
			}
		}

	}
}
