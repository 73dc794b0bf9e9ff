/*
 * Lets managed code call a Java object that implements the RenderProps interface, and lets Java
 * call a managed implementation of it. Outgoing calls (Clear, ClearAll, both Get overloads, Set)
 * put argument handles into a stack array and invoke the abstract Java method by its JNI name and
 * signature through the shared static peer-members table. Incoming calls arrive at the static n_
 * methods, which wrap the raw Java handles as managed objects without taking ownership and forward
 * to the matching interface method. Each Get...Handler method builds that callback delegate on
 * first request and caches it in a static field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon {
	[Register ("io/norvinia/markwon/RenderProps", DoNotGenerateAcw=true)]
	internal class IRenderPropsInvoker : Java.Lang.Object, global::IO.Norvinia.Markwon.IRenderProps {

		/// <summary>
		/// One table shared by all instances; the class handle, the threshold properties and every
		/// method call read from it, so the type string must match the Java interface's JNI name
		/// exactly.
		/// </summary>
		static readonly JniPeerMembers _members_io_norvinia_markwon_RenderProps = new XAPeerMembers ("io/norvinia/markwon/RenderProps", typeof (IRenderPropsInvoker));

		static IntPtr java_class_ref {
			get {
				return _members_io_norvinia_markwon_RenderProps.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_io_norvinia_markwon_RenderProps; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members_io_norvinia_markwon_RenderProps.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members_io_norvinia_markwon_RenderProps.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing JNI reference c; g tells the base class how to treat that reference,
		/// such as whether the wrapper now owns it.
		/// </summary>
		public IRenderPropsInvoker (IntPtr c, JniHandleOwnership g) : base (c, g) {}
		static Delegate cb_clear_Clear_Lio_norvinia_markwon_Prop__V;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first request and stores it, so later requests return the
		/// same cached instance.
		/// </summary>
		static Delegate GetClear_Lio_norvinia_markwon_Prop_Handler ()
		{
			if (cb_clear_Clear_Lio_norvinia_markwon_Prop__V == null)
				cb_clear_Clear_Lio_norvinia_markwon_Prop__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Clear_Lio_norvinia_markwon_Prop_);
			return cb_clear_Clear_Lio_norvinia_markwon_Prop__V;
		}

		static void n_Clear_Lio_norvinia_markwon_Prop_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer is used because these handles belong to the Java caller's frame, so
			// the wrapper must not delete them. The receiver is asserted non-null with "!", while
			// the Prop argument stays nullable because Java may pass null.
			global::IO.Norvinia.Markwon.IRenderProps __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IRenderProps> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Norvinia.Markwon.Prop? p0 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Prop> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Clear (p0);
		}
#pragma warning restore 0169

		public unsafe void Clear (global::IO.Norvinia.Markwon.Prop? c)
		{
			try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null Prop is sent to Java as a zero handle, which Java sees as null.
			__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
			_members_io_norvinia_markwon_RenderProps.InstanceMethods.InvokeAbstractVoidMethod ("clear.(Lio/norvinia/markwon/Prop;)V", this, __args);
			} finally {
				// Keeps c's wrapper reachable until the Java call returns, so its handle stays
				// valid for the whole call.
				GC.KeepAlive (c);
			}
		}

		static Delegate cb_clearAll_ClearAll_V;
#pragma warning disable 0169
		static Delegate GetClearAllHandler ()
		{
			if (cb_clearAll_ClearAll_V == null)
				cb_clearAll_ClearAll_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearAll);
			return cb_clearAll_ClearAll_V;
		}

		static void n_ClearAll (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.IRenderProps __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IRenderProps> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearAll ();
		}
#pragma warning restore 0169

		public unsafe void ClearAll ()
		{
			// There are no arguments, so no argument array is built and null is passed instead.
			_members_io_norvinia_markwon_RenderProps.InstanceMethods.InvokeAbstractVoidMethod ("clearAll.()V", this, null);
		}

		static Delegate cb_get_Get_Lio_norvinia_markwon_Prop__Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetGet_Lio_norvinia_markwon_Prop_Handler ()
		{
			if (cb_get_Get_Lio_norvinia_markwon_Prop__Ljava_lang_Object_ == null)
				cb_get_Get_Lio_norvinia_markwon_Prop__Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Get_Lio_norvinia_markwon_Prop_);
			return cb_get_Get_Lio_norvinia_markwon_Prop__Ljava_lang_Object_;
		}

		static IntPtr n_Get_Lio_norvinia_markwon_Prop_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IRenderProps __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IRenderProps> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Norvinia.Markwon.Prop? p0 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Prop> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a new local reference and handed back to Java; a
			// null result gives a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.Get (p0));
		}
#pragma warning restore 0169

		public unsafe global::Java.Lang.Object? Get (global::IO.Norvinia.Markwon.Prop? c)
		{
			try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
			var __rm = _members_io_norvinia_markwon_RenderProps.InstanceMethods.InvokeAbstractObjectMethod ("get.(Lio/norvinia/markwon/Prop;)Ljava/lang/Object;", this, __args);
			// TransferLocalRef hands the local reference returned by Java over to the new wrapper,
			// so no separate delete is needed here.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (c);
			}
		}

		static Delegate cb_get_Get_Lio_norvinia_markwon_Prop_Ljava_lang_Object__Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetGet_Lio_norvinia_markwon_Prop_Ljava_lang_Object_Handler ()
		{
			if (cb_get_Get_Lio_norvinia_markwon_Prop_Ljava_lang_Object__Ljava_lang_Object_ == null)
				cb_get_Get_Lio_norvinia_markwon_Prop_Ljava_lang_Object__Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Get_Lio_norvinia_markwon_Prop_Ljava_lang_Object_);
			return cb_get_Get_Lio_norvinia_markwon_Prop_Ljava_lang_Object__Ljava_lang_Object_;
		}

		static IntPtr n_Get_Lio_norvinia_markwon_Prop_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::IO.Norvinia.Markwon.IRenderProps __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IRenderProps> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Norvinia.Markwon.Prop? p0 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Prop> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Get (p0, p1));
		}
#pragma warning restore 0169

		public unsafe global::Java.Lang.Object? Get (global::IO.Norvinia.Markwon.Prop? c, global::Java.Lang.Object? g)
		{
			// Unlike the Prop argument, g is passed as a fresh local reference (zero when g is
			// null). That reference has to be deleted in the finally block after the Java call, or
			// local references would build up.
			IntPtr native_g = JNIEnv.ToLocalJniHandle (g);
			try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
			__args [1] = new JniArgumentValue (native_g);
			var __rm = _members_io_norvinia_markwon_RenderProps.InstanceMethods.InvokeAbstractObjectMethod ("get.(Lio/norvinia/markwon/Prop;Ljava/lang/Object;)Ljava/lang/Object;", this, __args);
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs whether or not the Java call throws, which releases the reference created
				// before the try.
				JNIEnv.DeleteLocalRef (native_g);
				GC.KeepAlive (c);
				GC.KeepAlive (g);
			}
		}

		static Delegate cb_set_Set_Lio_norvinia_markwon_Prop_Ljava_lang_Object__V;
#pragma warning disable 0169
		static Delegate GetSet_Lio_norvinia_markwon_Prop_Ljava_lang_Object_Handler ()
		{
			if (cb_set_Set_Lio_norvinia_markwon_Prop_Ljava_lang_Object__V == null)
				cb_set_Set_Lio_norvinia_markwon_Prop_Ljava_lang_Object__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Set_Lio_norvinia_markwon_Prop_Ljava_lang_Object_);
			return cb_set_Set_Lio_norvinia_markwon_Prop_Ljava_lang_Object__V;
		}

		static void n_Set_Lio_norvinia_markwon_Prop_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::IO.Norvinia.Markwon.IRenderProps __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IRenderProps> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Norvinia.Markwon.Prop? p0 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Prop> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Set (p0, p1);
		}
#pragma warning restore 0169

		public unsafe void Set (global::IO.Norvinia.Markwon.Prop? c, global::Java.Lang.Object? g)
		{
			// The value goes through the same path as in the two-argument Get: a temporary local
			// reference that is deleted in finally once the call has returned.
			IntPtr native_g = JNIEnv.ToLocalJniHandle (g);
			try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
			__args [1] = new JniArgumentValue (native_g);
			_members_io_norvinia_markwon_RenderProps.InstanceMethods.InvokeAbstractVoidMethod ("set.(Lio/norvinia/markwon/Prop;Ljava/lang/Object;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_g);
				GC.KeepAlive (c);
				GC.KeepAlive (g);
			}
		}

	}
}
