/*
 * Exposes the Java HtmlWriter class of the CommonMark library to .NET as a managed peer, with
 * calls going in both directions. Each public or protected method packs its arguments into a JNI
 * argument array, calls the matching Java method through the shared _members table, and then frees
 * the local references it created. Calls coming from Java go through a lazily cached delegate and
 * an n_ method, which finds the managed peer and calls the same virtual method, so a managed
 * override receives them. The constructor must finish binding the Java object before any other
 * member is used, because every call dispatches on Handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Renderer.Html {
	/// <summary>
	/// <para>HTML writer that appends tags, text and raw content to an <code>Appendable</code>. </para>
	/// </summary>
	/// <remarks><para>HTML writer that appends tags, text and raw content to an <code>Appendable</code>. </para></remarks>
	/// <jni-signature>Lorg/commonmark/renderer/html/HtmlWriter;</jni-signature>
	[global::Android.Runtime.Register ("org/commonmark/renderer/html/HtmlWriter", DoNotGenerateAcw=true)]
	public class HtmlWriter : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI handle of the Java class, read from the member table on each access rather than
		/// stored in a field of its own.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Per-type table that resolves and caches the Java class and method IDs by JNI signature.
		/// Every Java call in this class goes through it, so each signature string passed to it
		/// must match its Java method exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/renderer/html/HtmlWriter", typeof (HtmlWriter));
		/// <summary>
		/// Gives the base Java.Lang.Object this class's member table, which ties managed dispatch
		/// to the HtmlWriter Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, marks the class boundary the runtime uses to choose between
		/// virtual and non-virtual Java calls when a managed subclass is involved.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object. The transfer value decides whether this peer
		/// takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected HtmlWriter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Appendable;)V", "")]
		public unsafe HtmlWriter (global::Java.Lang.IAppendable? appendable)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this peer, for example
			// when Java created it and the runtime built the managed side. Making a second Java
			// instance here would be wrong, so construction stops.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The single slot holds the appendable's Java reference, or a null reference when
				// no appendable is given.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((appendable == null) ? IntPtr.Zero : ((global::Java.Lang.Object) appendable).Handle);
				// Passing GetType() instead of the declared type lets a managed subclass be
				// created as its own Java peer class. Binding the handle between the start and
				// finish steps attaches this object before construction completes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Appendable;)V", GetType (), __args);
				// TransferLocalRef hands the new local reference to this peer, which keeps its own
				// reference from then on.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Appendable;)V", this, __args);
			} finally {
				// Keeps the appendable's managed object alive until the Java constructor has used
				// its handle, so a collection cannot release it partway through the call.
				GC.KeepAlive (appendable);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for Java-to-managed calls of append. It is built on the first request and
		/// reused afterward.
		/// </summary>
		static Delegate? cb_append_Append_Ljava_lang_String__V;
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Named as the handler getter in Append's Register attribute. The delegate it returns
		/// wraps n_Append_Ljava_lang_String_ through JNINativeWrapper.
		/// </summary>
		static Delegate GetAppend_Ljava_lang_String_Handler ()
		{
			if (cb_append_Append_Ljava_lang_String__V is null)
				cb_append_Append_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Append_Ljava_lang_String_);
			return cb_append_Append_Ljava_lang_String__V;
		}
#pragma warning restore 0169

		/// <summary>
		/// Entry point when Java calls append on a managed subclass. It finds the existing peer and
		/// converts the Java string without taking ownership of either reference, since both stay
		/// with the Java caller. It then dispatches virtually so that an override runs.
		/// </summary>
		static void n_Append_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_s)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? s = Android.Runtime.JNIEnv.GetString (native_s, JniHandleOwnership.DoNotTransfer);
			__this.Append (s);
		}

		[global::Android.Runtime.Register ("append", "(Ljava/lang/String;)V", "GetAppend_Ljava_lang_String_Handler")]
		protected virtual unsafe void Append (string? s)
		{
			// The managed string is turned into a new Java local reference that this method owns
			// and must release.
			IntPtr native_s = JNIEnv.NewString (s);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_s);
				// Dispatch depends on the runtime type of this object. This means a subclass that
				// overrides Append and calls the base method reaches the Java implementation
				// rather than its own override again.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("append.(Ljava/lang/String;)V", this, __args);
			} finally {
				// Releasing the reference in finally frees it even when the Java method throws.
				JNIEnv.DeleteLocalRef (native_s);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for the line callback, filled on its first request just like the append
		/// delegate.
		/// </summary>
		static Delegate? cb_line_Line_V;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetLineHandler ()
		{
			if (cb_line_Line_V is null)
				cb_line_Line_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Line);
			return cb_line_Line_V;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java callback for line. There are no arguments to convert, so it only resolves the peer
		/// and dispatches.
		/// </summary>
		static void n_Line (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Line ();
		}

		[global::Android.Runtime.Register ("line", "()V", "GetLineHandler")]
		public virtual unsafe void Line ()
		{
			// With no arguments, a null argument pointer is passed instead of an argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("line.()V", this, null);
		}

#pragma warning disable 0169
		static Delegate? cb_raw_Raw_Ljava_lang_String__V;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetRaw_Ljava_lang_String_Handler ()
		{
			if (cb_raw_Raw_Ljava_lang_String__V is null)
				cb_raw_Raw_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Raw_Ljava_lang_String_);
			return cb_raw_Raw_Ljava_lang_String__V;
		}
#pragma warning restore 0169

		/// <summary>
		/// Converts the Java string the same way the append callback does, but dispatches to Raw.
		/// </summary>
		static void n_Raw_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_s)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? s = Android.Runtime.JNIEnv.GetString (native_s, JniHandleOwnership.DoNotTransfer);
			__this.Raw (s);
		}

		[global::Android.Runtime.Register ("raw", "(Ljava/lang/String;)V", "GetRaw_Ljava_lang_String_Handler")]
		public virtual unsafe void Raw (string? s)
		{
			// Raw takes the string through the same path as Append; only the Java method name in
			// the signature differs.
			IntPtr native_s = JNIEnv.NewString (s);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_s);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("raw.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_s);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_tag_Tag_Ljava_lang_String__V;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetTag_Ljava_lang_String_Handler ()
		{
			if (cb_tag_Tag_Ljava_lang_String__V is null)
				cb_tag_Tag_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Tag_Ljava_lang_String_);
			return cb_tag_Tag_Ljava_lang_String__V;
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback for the one-argument tag overload. Overloads are told apart only by their JNI
		/// signatures, so each overload has its own delegate and handler.
		/// </summary>
		static void n_Tag_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? name = Android.Runtime.JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			__this.Tag (name);
		}

		[global::Android.Runtime.Register ("tag", "(Ljava/lang/String;)V", "GetTag_Ljava_lang_String_Handler")]
		public virtual unsafe void Tag (string? name)
		{
			// The name becomes a local reference that is deleted in finally, whatever the Java
			// call does.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("tag.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_tag_Tag_Ljava_lang_String_Ljava_util_Map__V;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetTag_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_tag_Tag_Ljava_lang_String_Ljava_util_Map__V is null)
				cb_tag_Tag_Ljava_lang_String_Ljava_util_Map__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Tag_Ljava_lang_String_Ljava_util_Map_);
			return cb_tag_Tag_Ljava_lang_String_Ljava_util_Map__V;
		}
#pragma warning restore 0169

		static void n_Tag_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_attrs)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? name = Android.Runtime.JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java map as a string-to-string IDictionary without taking ownership of the
			// reference Java passed in.
			System.Collections.Generic.IDictionary<string, string>? attrs = Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_attrs, JniHandleOwnership.DoNotTransfer);
			__this.Tag (name, attrs);
		}

		[global::Android.Runtime.Register ("tag", "(Ljava/lang/String;Ljava/util/Map;)V", "GetTag_Ljava_lang_String_Ljava_util_Map_Handler")]
		public virtual unsafe void Tag (string? name, System.Collections.Generic.IDictionary<string, string>? attrs)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			// Turns the managed dictionary into a Java map local reference. Both this reference
			// and the name reference are deleted in finally.
			IntPtr native_attrs = JavaDictionary<string, string>.ToLocalJniHandle (attrs);
			try {
				// Slot order must follow the signature: slot 0 is the name and slot 1 is the map.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_attrs);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("tag.(Ljava/lang/String;Ljava/util/Map;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_attrs);
				// Keeps attrs reachable until the Java call has finished with the map reference
				// made from it.
				GC.KeepAlive (attrs);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_tag_Tag_Ljava_lang_String_Ljava_util_Map_Z_V;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetTag_Ljava_lang_String_Ljava_util_Map_ZHandler ()
		{
			if (cb_tag_Tag_Ljava_lang_String_Ljava_util_Map_Z_V is null)
				cb_tag_Tag_Ljava_lang_String_Ljava_util_Map_Z_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLZ_V) n_Tag_Ljava_lang_String_Ljava_util_Map_Z);
			return cb_tag_Tag_Ljava_lang_String_Ljava_util_Map_Z_V;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java passes voidElement as a plain bool, so only the name and the map need converting.
		/// </summary>
		static void n_Tag_Ljava_lang_String_Ljava_util_Map_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_name, IntPtr native_attrs, bool voidElement)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? name = Android.Runtime.JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			System.Collections.Generic.IDictionary<string, string>? attrs = Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_attrs, JniHandleOwnership.DoNotTransfer);
			__this.Tag (name, attrs, voidElement);
		}

		[global::Android.Runtime.Register ("tag", "(Ljava/lang/String;Ljava/util/Map;Z)V", "GetTag_Ljava_lang_String_Ljava_util_Map_ZHandler")]
		public virtual unsafe void Tag (string? name, System.Collections.Generic.IDictionary<string, string>? attrs, bool voidElement)
		{
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_attrs = JavaDictionary<string, string>.ToLocalJniHandle (attrs);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_name);
				__args [1] = new JniArgumentValue (native_attrs);
				// The bool in slot 2 is passed by value and needs no release, unlike the two
				// reference arguments in slots 0 and 1.
				__args [2] = new JniArgumentValue (voidElement);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("tag.(Ljava/lang/String;Ljava/util/Map;Z)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_attrs);
				GC.KeepAlive (attrs);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_text_Text_Ljava_lang_String__V;
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetText_Ljava_lang_String_Handler ()
		{
			if (cb_text_Text_Ljava_lang_String__V is null)
				cb_text_Text_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Text_Ljava_lang_String_);
			return cb_text_Text_Ljava_lang_String__V;
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback for text. It converts the string without ownership and calls Text on the peer,
		/// so an override sees the incoming text.
		/// </summary>
		static void n_Text_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_text)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? text = Android.Runtime.JNIEnv.GetString (native_text, JniHandleOwnership.DoNotTransfer);
			__this.Text (text);
		}

		[global::Android.Runtime.Register ("text", "(Ljava/lang/String;)V", "GetText_Ljava_lang_String_Handler")]
		public virtual unsafe void Text (string? text)
		{
			// Text sends its argument through the same single-string path as Append and Raw; only
			// the signature string picks a different Java method.
			IntPtr native_text = JNIEnv.NewString (text);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_text);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("text.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_text);
			}
		}

	}
}
