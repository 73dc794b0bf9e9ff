/*
 * Exposes the Java class io/norvinia/markwon/Prop to C# and forwards each call over JNI. Every
 * instance method comes as a set: a public virtual wrapper packs its arguments into a
 * stack-allocated JniArgumentValue array and invokes the Java method through the shared static
 * _members; a static n_ callback lets Java reach a managed override; and a getter builds that
 * callback's delegate on first use and caches it. References follow one pattern: arguments turned
 * into new local references are deleted in finally blocks, returned local references are handed to
 * the wrapper with TransferLocalRef, and GC.KeepAlive keeps managed arguments alive until the JNI
 * call ends. The two static Of overloads call Java static factories and wrap the result.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Prop']"
	[global::Android.Runtime.Register ("io/norvinia/markwon/Prop", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public class Prop : global::Java.Lang.Object {
		// Binds the JNI class name to this managed type. Every property, wrapper and factory below
		// resolves the class and method IDs through this one instance, so the string must match
		// the Java class exactly or the class lookup fails.
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/norvinia/markwon/Prop", typeof (Prop));

		// Hides the base class_ref and returns the JNI class handle of io/norvinia/markwon/Prop
		// itself, resolved through _members.
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		// managed type these bindings were declared for.
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Wraps a Java object that already exists; transfer says whether this wrapper takes
		// ownership of javaReference and must release it.
		protected Prop (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Holds the cached delegate for n_Clear; it stays null until the connector below is first
		// asked for it.
		static Delegate? cb_clear_Clear_Lio_norvinia_markwon_RenderProps__V;
#pragma warning disable 0169
		// The Register attribute on Clear names this method as its connector. It creates the
		// delegate once and returns the same instance on every later call.
		static Delegate GetClear_Lio_norvinia_markwon_RenderProps_Handler ()
		{
			if (cb_clear_Clear_Lio_norvinia_markwon_RenderProps__V is null)
				cb_clear_Clear_Lio_norvinia_markwon_RenderProps__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Clear_Lio_norvinia_markwon_RenderProps_);
			return cb_clear_Clear_Lio_norvinia_markwon_RenderProps__V;
		}

		// Entry point when Java calls clear on an object whose managed type overrides Clear. Both
		// handles belong to the calling JNI frame, hence DoNotTransfer; props becomes null when
		// Java passed null.
		static void n_Clear_Lio_norvinia_markwon_RenderProps_ (IntPtr jnienv, IntPtr native__this, IntPtr native_props)
		{
			global::IO.Norvinia.Markwon.Prop __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Prop> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Norvinia.Markwon.IRenderProps? props = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IRenderProps> (native_props, JniHandleOwnership.DoNotTransfer);
			// The call dispatches virtually, so a managed override of Clear runs here.
			__this.Clear (props);
		}
#pragma warning restore 0169

		// Maps this method to Java clear with the JNI signature (RenderProps)V. The same name and
		// signature must appear in __id below.
		[global::Android.Runtime.Register ("clear", "(Lio/norvinia/markwon/RenderProps;)V", "GetClear_Lio_norvinia_markwon_RenderProps_Handler")]
		public virtual unsafe void Clear (global::IO.Norvinia.Markwon.IRenderProps? props)
		{
			// The key is the method name plus its JNI signature; _members uses it to look up the
			// Java method ID.
			const string __id = "clear.(Lio/norvinia/markwon/RenderProps;)V";
			try {
				// Reserves one slot per Java parameter; stackalloc keeps the array off the managed
				// heap for this single call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null props is sent to Java as a null reference. A non-null props is cast to
				// Java.Lang.Object to get its handle, so an IRenderProps implementation that is
				// not a Java.Lang.Object makes this cast throw InvalidCastException.
				__args [0] = new JniArgumentValue ((props == null) ? IntPtr.Zero : ((global::Java.Lang.Object) props).Handle);
				// InvokeVirtualVoidMethod compares this object's managed type with the declaring
				// type. For a plain Prop it makes a virtual Java call. For a managed subclass it
				// calls Prop.clear non-virtually, so base.Clear from an override does not dispatch
				// back into that override.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps props reachable until the Java call returns, so a collection cannot
				// release its borrowed handle in the middle of the call.
				global::System.GC.KeepAlive (props);
			}
		}

		static Delegate? cb_get_Get_Lio_norvinia_markwon_RenderProps__Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetGet_Lio_norvinia_markwon_RenderProps_Handler ()
		{
			if (cb_get_Get_Lio_norvinia_markwon_RenderProps__Ljava_lang_Object_ is null)
				cb_get_Get_Lio_norvinia_markwon_RenderProps__Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Get_Lio_norvinia_markwon_RenderProps_);
			return cb_get_Get_Lio_norvinia_markwon_RenderProps__Ljava_lang_Object_;
		}

		// Java-to-managed path for get(RenderProps). ToLocalJniHandle turns the managed result
		// into a new local reference, and JNI hands that reference back to the Java caller as the
		// return value.
		static IntPtr n_Get_Lio_norvinia_markwon_RenderProps_ (IntPtr jnienv, IntPtr native__this, IntPtr native_props)
		{
			global::IO.Norvinia.Markwon.Prop __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Prop> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Norvinia.Markwon.IRenderProps? props = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IRenderProps> (native_props, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Get (props));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("get", "(Lio/norvinia/markwon/RenderProps;)Ljava/lang/Object;", "GetGet_Lio_norvinia_markwon_RenderProps_Handler")]
		public virtual unsafe global::Java.Lang.Object Get (global::IO.Norvinia.Markwon.IRenderProps? props)
		{
			const string __id = "get.(Lio/norvinia/markwon/RenderProps;)Ljava/lang/Object;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((props == null) ? IntPtr.Zero : ((global::Java.Lang.Object) props).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it, so the caller is left owning no JNI reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (props);
			}
		}

		static Delegate? cb_get_Get_Lio_norvinia_markwon_RenderProps_Ljava_lang_Object__Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetGet_Lio_norvinia_markwon_RenderProps_Ljava_lang_Object_Handler ()
		{
			if (cb_get_Get_Lio_norvinia_markwon_RenderProps_Ljava_lang_Object__Ljava_lang_Object_ is null)
				cb_get_Get_Lio_norvinia_markwon_RenderProps_Ljava_lang_Object__Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Get_Lio_norvinia_markwon_RenderProps_Ljava_lang_Object_);
			return cb_get_Get_Lio_norvinia_markwon_RenderProps_Ljava_lang_Object__Ljava_lang_Object_;
		}

		// Works like the one-argument callback but also wraps defValue; a null Java default
		// arrives here as null.
		static IntPtr n_Get_Lio_norvinia_markwon_RenderProps_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_props, IntPtr native_defValue)
		{
			global::IO.Norvinia.Markwon.Prop __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Prop> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Norvinia.Markwon.IRenderProps? props = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IRenderProps> (native_props, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? defValue = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_defValue, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Get (props, defValue));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("get", "(Lio/norvinia/markwon/RenderProps;Ljava/lang/Object;)Ljava/lang/Object;", "GetGet_Lio_norvinia_markwon_RenderProps_Ljava_lang_Object_Handler")]
		public virtual unsafe global::Java.Lang.Object Get (global::IO.Norvinia.Markwon.IRenderProps? props, global::Java.Lang.Object? defValue)
		{
			const string __id = "get.(Lio/norvinia/markwon/RenderProps;Ljava/lang/Object;)Ljava/lang/Object;";
			// defValue gets a fresh local reference made here, while props only lends its existing
			// handle. This method owns that new reference and deletes it in the finally block.
			IntPtr native_defValue = JNIEnv.ToLocalJniHandle (defValue);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((props == null) ? IntPtr.Zero : ((global::Java.Lang.Object) props).Handle);
				__args [1] = new JniArgumentValue (native_defValue);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Deletes the local reference made for defValue even if the Java call throws;
				// without this, each call would leave one local reference behind.
				JNIEnv.DeleteLocalRef (native_defValue);
				global::System.GC.KeepAlive (props);
				global::System.GC.KeepAlive (defValue);
			}
		}

		static Delegate? cb_name_Name_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetNameHandler ()
		{
			if (cb_name_Name_Ljava_lang_String_ is null)
				cb_name_Name_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Name);
			return cb_name_Name_Ljava_lang_String_;
		}

		// Java-to-managed path for name(). JNIEnv.NewString turns the managed string into a new
		// Java string reference, which is returned to Java.
		static IntPtr n_Name (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.Prop __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Prop> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Name ());
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("name", "()Ljava/lang/String;", "GetNameHandler")]
		public virtual unsafe string? Name ()
		{
			const string __id = "name.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Passes no argument array. GetString copies the Java string into a managed string and
			// releases the returned local reference.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Static factory over Java's of(Class, String). Static calls have no instance, so it goes
		// through StaticMethods and has no virtual-dispatch check and no callback.
		[global::Android.Runtime.Register ("of", "(Ljava/lang/Class;Ljava/lang/String;)Lio/norvinia/markwon/Prop;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public unsafe static global::IO.Norvinia.Markwon.Prop? Of (global::Java.Lang.Class? c, string? name)
		{
			// The name must first become a Java string; this local reference is released in the
			// finally block.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				__args [1] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("of.(Ljava/lang/Class;Ljava/lang/String;)Lio/norvinia/markwon/Prop;", __args);
				// The result is typed as nullable with no non-null assertion, so a null result
				// from Java comes back to the caller as null.
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Prop> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				// c only lends its handle, so c must stay reachable until the call ends.
				// native_name is a raw handle and is deleted directly instead.
				global::System.GC.KeepAlive (c);
			}
		}

		// Overload without a Class argument; it handles the string the same way as the
		// two-argument Of.
		[global::Android.Runtime.Register ("of", "(Ljava/lang/String;)Lio/norvinia/markwon/Prop;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public unsafe static global::IO.Norvinia.Markwon.Prop? Of (string? name)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("of.(Ljava/lang/String;)Lio/norvinia/markwon/Prop;", __args);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Prop> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static Delegate? cb_require_Require_Lio_norvinia_markwon_RenderProps__Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetRequire_Lio_norvinia_markwon_RenderProps_Handler ()
		{
			if (cb_require_Require_Lio_norvinia_markwon_RenderProps__Ljava_lang_Object_ is null)
				cb_require_Require_Lio_norvinia_markwon_RenderProps__Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Require_Lio_norvinia_markwon_RenderProps_);
			return cb_require_Require_Lio_norvinia_markwon_RenderProps__Ljava_lang_Object_;
		}

		// Java-to-managed path for require(RenderProps), which mirrors the get callback: borrowed
		// argument handles come in and a new local reference goes out.
		static IntPtr n_Require_Lio_norvinia_markwon_RenderProps_ (IntPtr jnienv, IntPtr native__this, IntPtr native_props)
		{
			global::IO.Norvinia.Markwon.Prop __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Prop> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Norvinia.Markwon.IRenderProps? props = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IRenderProps> (native_props, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Require (props));
		}
#pragma warning restore 0169

		// Calls the Java require method. It differs from the one-argument Get only in the Java
		// method it names, and it handles the result the same way.
		[global::Android.Runtime.Register ("require", "(Lio/norvinia/markwon/RenderProps;)Ljava/lang/Object;", "GetRequire_Lio_norvinia_markwon_RenderProps_Handler")]
		public virtual unsafe global::Java.Lang.Object Require (global::IO.Norvinia.Markwon.IRenderProps? props)
		{
			const string __id = "require.(Lio/norvinia/markwon/RenderProps;)Ljava/lang/Object;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((props == null) ? IntPtr.Zero : ((global::Java.Lang.Object) props).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (props);
			}
		}

		static Delegate? cb_set_Set_Lio_norvinia_markwon_RenderProps_Ljava_lang_Object__V;
#pragma warning disable 0169
		static Delegate GetSet_Lio_norvinia_markwon_RenderProps_Ljava_lang_Object_Handler ()
		{
			if (cb_set_Set_Lio_norvinia_markwon_RenderProps_Ljava_lang_Object__V is null)
				cb_set_Set_Lio_norvinia_markwon_RenderProps_Ljava_lang_Object__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Set_Lio_norvinia_markwon_RenderProps_Ljava_lang_Object_);
			return cb_set_Set_Lio_norvinia_markwon_RenderProps_Ljava_lang_Object__V;
		}

		// Java-to-managed path for set. Both props and value are wrapped from borrowed handles,
		// and a null value from Java arrives as null.
		static void n_Set_Lio_norvinia_markwon_RenderProps_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_props, IntPtr native_value)
		{
			global::IO.Norvinia.Markwon.Prop __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Prop> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::IO.Norvinia.Markwon.IRenderProps? props = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IRenderProps> (native_props, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object? value = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Set (props, value);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("set", "(Lio/norvinia/markwon/RenderProps;Ljava/lang/Object;)V", "GetSet_Lio_norvinia_markwon_RenderProps_Ljava_lang_Object_Handler")]
		public virtual unsafe void Set (global::IO.Norvinia.Markwon.IRenderProps? props, global::Java.Lang.Object? value)
		{
			const string __id = "set.(Lio/norvinia/markwon/RenderProps;Ljava/lang/Object;)V";
			// value gets a new local reference owned by this method, which deletes it in the
			// finally block after the call.
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((props == null) ? IntPtr.Zero : ((global::Java.Lang.Object) props).Handle);
				__args [1] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Runs whether or not the Java call throws, so the local reference for value is
				// never left behind. The KeepAlive calls then hold props and value until this
				// point.
				JNIEnv.DeleteLocalRef (native_value);
				global::System.GC.KeepAlive (props);
				global::System.GC.KeepAlive (value);
			}
		}
	}
}
