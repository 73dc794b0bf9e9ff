/*
 * Exposes the Java org.commonmark.node.StrongEmphasis class as a managed peer, with string
 * delimiters marshalled across JNI. Each C# string sent to Java becomes a Java string local
 * reference, which is deleted in a finally block once the call ends. Strings coming back from Java
 * are copied into managed strings, and the local reference is released at the same time. The
 * opening and closing delimiters are read through separate getters, while the only setter takes
 * one string, so how the two getters relate to that string is decided by the Java class. The
 * static n_ methods let Java calls reach managed overrides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Node {

	/// <summary>
	/// <para>A strong emphasis node (inline node), e.g. <c> __strong__ </c>. </para>
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='org.commonmark.node']/class[@name='StrongEmphasis']"
	[global::Android.Runtime.Register ("org/commonmark/node/StrongEmphasis", DoNotGenerateAcw=true)]
	public class StrongEmphasis : global::Org.Commonmark.Node.Node, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// Resolves the Java StrongEmphasis class and the methods named by the signature strings
		/// below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/node/StrongEmphasis", typeof (global::Org.Commonmark.Node.StrongEmphasis));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected StrongEmphasis (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.commonmark.node']/class[@name='StrongEmphasis']/constructor[@name='StrongEmphasis' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe StrongEmphasis () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the peer is already bound to a Java object, neither constructor creates another
			// one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference __result;
				__result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.commonmark.node']/class[@name='StrongEmphasis']/constructor[@name='StrongEmphasis' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe StrongEmphasis (string? delimiter) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Converts the managed delimiter into a Java string local reference that this
			// constructor owns until its finally block.
			IntPtr native_delimiter = JNIEnv.NewString (delimiter);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_delimiter);
				// The signature string selects the Java constructor that takes a String, and the
				// same argument slot is passed again to FinishCreateInstance.
				var __result = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Deletes the Java string in every case, including when creation throws. The Java
				// object keeps its own reference if it stored the value.
				JNIEnv.DeleteLocalRef (native_delimiter);
			}
		}
		static Delegate? cb_getClosingDelimiter_GetClosingDelimiter_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetClosingDelimiterHandler ()
		{
			if (cb_getClosingDelimiter_GetClosingDelimiter_Ljava_lang_String_ == null)
				cb_getClosingDelimiter_GetClosingDelimiter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetClosingDelimiter);
			return cb_getClosingDelimiter_GetClosingDelimiter_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java for getClosingDelimiter. It reads the managed property so an override
		/// decides the value, then returns a new Java string local reference for the Java caller to
		/// use.
		/// </summary>
		static IntPtr n_GetClosingDelimiter (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Node.StrongEmphasis __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.StrongEmphasis> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ClosingDelimiter);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only on the managed side: the value can only be read here. Each read calls Java and
		/// copies the result into a new managed string.
		/// </summary>
		public virtual unsafe string? ClosingDelimiter {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='StrongEmphasis']/method[@name='getClosingDelimiter' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getClosingDelimiter", "()Ljava/lang/String;", "GetGetClosingDelimiterHandler")]
			get {
				const string __id = "getClosingDelimiter.()Ljava/lang/String;";
		
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets GetString release the Java string reference after
					// copying it, so repeated reads do not build up local references.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_getOpeningDelimiter_GetOpeningDelimiter_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetOpeningDelimiterHandler ()
		{
			if (cb_getOpeningDelimiter_GetOpeningDelimiter_Ljava_lang_String_ == null)
				cb_getOpeningDelimiter_GetOpeningDelimiter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOpeningDelimiter);
			return cb_getOpeningDelimiter_GetOpeningDelimiter_Ljava_lang_String_;
		}

		static IntPtr n_GetOpeningDelimiter (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Node.StrongEmphasis __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.StrongEmphasis> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.OpeningDelimiter);
		}
#pragma warning restore 0169

		/// <summary>
		/// Works like ClosingDelimiter, but calls getOpeningDelimiter.
		/// </summary>
		public virtual unsafe string? OpeningDelimiter {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='StrongEmphasis']/method[@name='getOpeningDelimiter' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getOpeningDelimiter", "()Ljava/lang/String;", "GetGetOpeningDelimiterHandler")]
			get {
				const string __id = "getOpeningDelimiter.()Ljava/lang/String;";
		
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
#pragma warning disable 0169
		/// <summary>
		/// Built on first request, then cached for every later registration of the accept callback.
		/// </summary>
		static Delegate GetAccept_Lorg_commonmark_node_Visitor_Handler ()
		{
			if (cb_accept_Accept_Lorg_commonmark_node_Visitor__V == null)
				cb_accept_Accept_Lorg_commonmark_node_Visitor__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Accept_Lorg_commonmark_node_Visitor_);
			return cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
		}

		static void n_Accept_Lorg_commonmark_node_Visitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_visitor)
		{
			global::Org.Commonmark.Node.StrongEmphasis __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.StrongEmphasis> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.IVisitor? visitor = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (native_visitor, JniHandleOwnership.DoNotTransfer);
			__this.Accept (visitor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='StrongEmphasis']/method[@name='accept' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Visitor']]"
		[global::Android.Runtime.Register ("accept", "(Lorg/commonmark/node/Visitor;)V", "GetAccept_Lorg_commonmark_node_Visitor_Handler")]
		public override unsafe void Accept (global::Org.Commonmark.Node.IVisitor? visitor)
		{
			const string __id = "accept.(Lorg/commonmark/node/Visitor;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The visitor must be a Java.Lang.Object to supply a handle. A null visitor is
				// sent as a Java null.
				__args [0] = new JniArgumentValue ((visitor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) visitor).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Prevents the visitor from being collected while Java is still using its handle.
				global::System.GC.KeepAlive (visitor);
			}
		}
		
		/// <summary>
		/// Delegate that routes Java calls of setDelimiter into the managed SetDelimiter.
		/// </summary>
		static Delegate? cb_setDelimiter_SetDelimiter_Ljava_lang_String__V;
#pragma warning disable 0169
		static Delegate GetSetDelimiter_Ljava_lang_String_Handler ()
		{
			if (cb_setDelimiter_SetDelimiter_Ljava_lang_String__V == null)
				cb_setDelimiter_SetDelimiter_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDelimiter_Ljava_lang_String_);
			return cb_setDelimiter_SetDelimiter_Ljava_lang_String__V;
		}

		/// <summary>
		/// Called from Java for setDelimiter. It copies the Java string with DoNotTransfer, because
		/// the reference belongs to the caller and must not be freed here, and then calls the
		/// managed method so an override runs.
		/// </summary>
		static void n_SetDelimiter_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_delimiter)
		{
			global::Org.Commonmark.Node.StrongEmphasis __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.StrongEmphasis> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? delimiter = JNIEnv.GetString (native_delimiter, JniHandleOwnership.DoNotTransfer);
			__this.SetDelimiter (delimiter);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='StrongEmphasis']/method[@name='setDelimiter' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("setDelimiter", "(Ljava/lang/String;)V", "GetSetDelimiter_Ljava_lang_String_Handler")]
		public virtual unsafe void SetDelimiter (string? delimiter)
		{
			const string __id = "setDelimiter.(Ljava/lang/String;)V";
			// This local reference is owned by this method and is deleted in the finally block
			// whether or not the Java call throws.
			IntPtr native_delimiter = JNIEnv.NewString (delimiter);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_delimiter);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Frees the Java copy of the delimiter. Anything the Java method kept is held
				// through its own reference.
				JNIEnv.DeleteLocalRef (native_delimiter);
			}
		}
		
	}
}
