/*
 * Lets managed code call a Java SpanFactory, and lets Java call a managed implementation of it.
 * GetSpans passes the configuration and render-props handles to the abstract Java method and wraps
 * the object it returns. The n_GetSpans callback goes the other way: it wraps the Java handles,
 * calls the managed GetSpans, and returns the result to Java as a new local reference. The
 * callback delegate is built on first request and cached in a static field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon {
	[Register ("io/norvinia/markwon/SpanFactory", DoNotGenerateAcw=true)]
	internal class ISpanFactoryInvoker : Java.Lang.Object, global::IO.Norvinia.Markwon.ISpanFactory {

		/// <summary>
		/// Shared peer-members table that binds this invoker to the Java type name; the method call
		/// and the threshold properties depend on it.
		/// </summary>
		static readonly JniPeerMembers _members_io_norvinia_markwon_SpanFactory = new XAPeerMembers ("io/norvinia/markwon/SpanFactory", typeof (ISpanFactoryInvoker));

		static IntPtr java_class_ref {
			get {
				return _members_io_norvinia_markwon_SpanFactory.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_io_norvinia_markwon_SpanFactory; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members_io_norvinia_markwon_SpanFactory.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members_io_norvinia_markwon_SpanFactory.ManagedPeerType; }
		}

		public ISpanFactoryInvoker (IntPtr c, JniHandleOwnership g) : base (c, g) {}
		static Delegate cb_getSpans_GetSpans_Lio_norvinia_markwon_MarkwonConfiguration_Lio_norvinia_markwon_RenderProps__Ljava_lang_Object_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate the first time it is asked for and returns the cached instance
		/// after that.
		/// </summary>
		static Delegate GetGetSpans_Lio_norvinia_markwon_MarkwonConfiguration_Lio_norvinia_markwon_RenderProps_Handler ()
		{
			if (cb_getSpans_GetSpans_Lio_norvinia_markwon_MarkwonConfiguration_Lio_norvinia_markwon_RenderProps__Ljava_lang_Object_ == null)
				cb_getSpans_GetSpans_Lio_norvinia_markwon_MarkwonConfiguration_Lio_norvinia_markwon_RenderProps__Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetSpans_Lio_norvinia_markwon_MarkwonConfiguration_Lio_norvinia_markwon_RenderProps_);
			return cb_getSpans_GetSpans_Lio_norvinia_markwon_MarkwonConfiguration_Lio_norvinia_markwon_RenderProps__Ljava_lang_Object_;
		}

		static IntPtr n_GetSpans_Lio_norvinia_markwon_MarkwonConfiguration_Lio_norvinia_markwon_RenderProps_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::IO.Norvinia.Markwon.ISpanFactory __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.ISpanFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both parameters of the managed GetSpans are non-nullable, so each wrapped argument
			// is asserted non-null with "!" rather than checked.
			global::IO.Norvinia.Markwon.MarkwonConfiguration p0 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.MarkwonConfiguration> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Norvinia.Markwon.IRenderProps p1 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IRenderProps> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetSpans (p0, p1));
		}
#pragma warning restore 0169

		public unsafe global::Java.Lang.Object? GetSpans (global::IO.Norvinia.Markwon.MarkwonConfiguration c, global::IO.Norvinia.Markwon.IRenderProps g)
		{
			try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// The parameters are declared non-nullable, but a null still goes out as a zero handle
			// rather than failing here.
			__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
			__args [1] = new JniArgumentValue ((g == null) ? IntPtr.Zero : ((global::Java.Lang.Object) g).Handle);
			var __rm = _members_io_norvinia_markwon_SpanFactory.InstanceMethods.InvokeAbstractObjectMethod ("getSpans.(Lio/norvinia/markwon/MarkwonConfiguration;Lio/norvinia/markwon/RenderProps;)Ljava/lang/Object;", this, __args);
			// The wrapper takes over the local reference that Java returned.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both argument wrappers alive until Java returns, so their handles are not
				// released during the call.
				GC.KeepAlive (c);
				GC.KeepAlive (g);
			}
		}

	}
}
