/*
 * Binds the Java class org/commonmark/node/Emphasis, an inline node holding the delimiter text
 * that opened and closed the emphasis, so managed code can build, read and visit such nodes. Each
 * Java method has a managed member that calls it through _members by JNI signature. Each method
 * also has a static n_ callback with a cached delegate, so Java calls can reach a managed
 * override. Strings cross the boundary as JNI local references: references this code creates are
 * deleted or handed back to Java, and returned ones are converted and released.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Node {
	[global::Android.Runtime.Register ("org/commonmark/node/Emphasis", DoNotGenerateAcw=true)]
	public class Emphasis : global::Org.Commonmark.Node.Node, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// One lookup table per type, keyed by Java class name and managed type; all members below
		/// resolve their Java methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/node/Emphasis", typeof (Emphasis));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Emphasis; transfer controls who owns the reference.
		/// </summary>
		protected Emphasis (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Emphasis ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means Java already created the object and is activating this peer.
			if (Handle != IntPtr.Zero)
				return;

			// Creates the Java object for GetType(), so a managed subclass gets its own Java-side
			// type, then runs the no-argument constructor.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe Emphasis (string? delimiter)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Converts the delimiter to a Java string local reference that is only needed for the
			// constructor call.
			IntPtr native_delimiter = JNIEnv.NewString (delimiter);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_delimiter);
				// Both the start and finish steps get the same arguments, since the Java
				// constructor runs in FinishCreateInstance after SetHandle has taken the new
				// object.
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs even when construction throws, so the temporary Java string reference never
				// leaks.
				JNIEnv.DeleteLocalRef (native_delimiter);
			}
		}

		static Delegate? cb_getClosingDelimiter_GetClosingDelimiter_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Built on first request and cached; named by the Register attribute on the
		/// ClosingDelimiter getter.
		/// </summary>
		static Delegate GetGetClosingDelimiterHandler ()
		{
			if (cb_getClosingDelimiter_GetClosingDelimiter_Ljava_lang_String_ is null)
				cb_getClosingDelimiter_GetClosingDelimiter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetClosingDelimiter);
			return cb_getClosingDelimiter_GetClosingDelimiter_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java: reads the managed property, so an override can answer, and returns a
		/// new Java string reference for Java to use.
		/// </summary>
		static IntPtr n_GetClosingDelimiter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Emphasis> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ClosingDelimiter);
		}
#pragma warning restore 0169

		public virtual unsafe string? ClosingDelimiter {
			[global::Android.Runtime.Register ("getClosingDelimiter", "()Ljava/lang/String;", "GetGetClosingDelimiterHandler")]
			get {
				const string __id = "getClosingDelimiter.()Ljava/lang/String;";
				// The Java method returns a local reference to a string.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString release the local reference after copying the
				// text into a managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getOpeningDelimiter_GetOpeningDelimiter_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Cached delegate for n_GetOpeningDelimiter, found through the getter's Register
		/// attribute.
		/// </summary>
		static Delegate GetGetOpeningDelimiterHandler ()
		{
			if (cb_getOpeningDelimiter_GetOpeningDelimiter_Ljava_lang_String_ is null)
				cb_getOpeningDelimiter_GetOpeningDelimiter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOpeningDelimiter);
			return cb_getOpeningDelimiter_GetOpeningDelimiter_Ljava_lang_String_;
		}

		/// <summary>
		/// Returns the managed OpeningDelimiter value to Java as a newly created Java string.
		/// </summary>
		static IntPtr n_GetOpeningDelimiter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Emphasis> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.OpeningDelimiter);
		}
#pragma warning restore 0169

		public virtual unsafe string? OpeningDelimiter {
			[global::Android.Runtime.Register ("getOpeningDelimiter", "()Ljava/lang/String;", "GetGetOpeningDelimiterHandler")]
			get {
				const string __id = "getOpeningDelimiter.()Ljava/lang/String;";
				// Invokes Java's getOpeningDelimiter and receives a local reference to the result.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the Java string to managed text and releases the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
#pragma warning disable 0169
		/// <summary>
		/// Cached once; lets the runtime bind Java's accept to n_Accept for managed overrides.
		/// </summary>
		static Delegate GetAccept_Lorg_commonmark_node_Visitor_Handler ()
		{
			if (cb_accept_Accept_Lorg_commonmark_node_Visitor__V is null)
				cb_accept_Accept_Lorg_commonmark_node_Visitor__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Accept_Lorg_commonmark_node_Visitor_);
			return cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
		}

		static void n_Accept_Lorg_commonmark_node_Visitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_visitor)
		{
			// Looks up the managed peers of this and visitor without owning their references, then
			// calls Accept virtually.
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Emphasis> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var visitor = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (native_visitor, JniHandleOwnership.DoNotTransfer);
			__this.Accept (visitor);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("accept", "(Lorg/commonmark/node/Visitor;)V", "GetAccept_Lorg_commonmark_node_Visitor_Handler")]
		public override unsafe void Accept (global::Org.Commonmark.Node.IVisitor? visitor)
		{
			const string __id = "accept.(Lorg/commonmark/node/Visitor;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null visitor becomes Java null; any other must be a Java.Lang.Object for this
				// cast to succeed.
				__args [0] = new JniArgumentValue (visitor == null ? IntPtr.Zero : ((global::Java.Lang.Object) visitor).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the visitor alive until Java has finished with its handle.
				GC.KeepAlive (visitor);
			}
		}

		static Delegate? cb_setDelimiter_SetDelimiter_Ljava_lang_String__V;
#pragma warning disable 0169
		/// <summary>
		/// Created on first use and reused; named by SetDelimiter's Register attribute.
		/// </summary>
		static Delegate GetSetDelimiter_Ljava_lang_String_Handler ()
		{
			if (cb_setDelimiter_SetDelimiter_Ljava_lang_String__V is null)
				cb_setDelimiter_SetDelimiter_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDelimiter_Ljava_lang_String_);
			return cb_setDelimiter_SetDelimiter_Ljava_lang_String__V;
		}

		/// <summary>
		/// Called from Java with a string it still owns, so GetString copies it without releasing
		/// it, and the managed SetDelimiter runs.
		/// </summary>
		static void n_SetDelimiter_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_delimiter)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Emphasis> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var delimiter = JNIEnv.GetString (native_delimiter, JniHandleOwnership.DoNotTransfer);
			__this.SetDelimiter (delimiter!);
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("setDelimiter", "(Ljava/lang/String;)V", "GetSetDelimiter_Ljava_lang_String_Handler")]
		public virtual unsafe void SetDelimiter (string? delimiter)
		{
			const string __id = "setDelimiter.(Ljava/lang/String;)V";
			// The temporary Java string exists only for this call and is deleted in finally, even
			// if the call throws.
			IntPtr native_delimiter = JNIEnv.NewString (delimiter);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_delimiter);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_delimiter);
			}
		}

	}
}
