/*
 * Wraps the Java node class org/commonmark/node/Text, a Node subclass that holds a literal string
 * and takes part in visitor dispatch. The two constructors create the Java object, either empty or
 * with a literal, and bind this instance to it. Literal reads and writes go through the Java
 * getter and setter, with managed strings turned into temporary Java strings and freed afterwards.
 * Static callbacks let Java reach overrides of getLiteral, setLiteral and accept in managed
 * subclasses.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Node {
	// Metadata.xml XPath class reference: path="/package[@name='org.commonmark.node']/class[@name='Text']"
	[global::Android.Runtime.Register ("org/commonmark/node/Text", DoNotGenerateAcw=true)]
	public class Text : global::Org.Commonmark.Node.Node {

		/// <summary>
		/// Member table for org/commonmark/node/Text, separate from the one in Node, so ids here
		/// resolve against this class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/commonmark/node/Text", typeof (Text));

		/// <summary>
		/// Declared new because Node has its own class_ref; the name used picks which class handle
		/// is returned.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java Text object, as the runtime does when GetObject meets one without
		/// a peer.
		/// </summary>
		protected Text (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='org.commonmark.node']/class[@name='Text']/constructor[@name='Text' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Text () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Leaves an instance already bound to a Java object alone.
			if (Handle != IntPtr.Zero)
				return;

			// The no-argument signature passes a null argument array; the handle is bound between
			// the start and finish steps so construction callbacks find this instance.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='org.commonmark.node']/class[@name='Text']/constructor[@name='Text' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe Text (string? @literal) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Constructor taking one Java String for the literal.
			const string __id = "(Ljava/lang/String;)V";

			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed string into a new local Java string that must be freed after the
			// constructor call.
			var native_literal = JNIEnv.NewString (@literal);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_literal);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Deleting the temporary after construction is enough because the Java object
				// holds its own reference to the string.
				JNIEnv.DeleteLocalRef (native_literal);
			}
		}

		/// <summary>
		/// Handler caches for getLiteral and setLiteral, used only when a managed subclass
		/// overrides Literal.
		/// </summary>
		static Delegate? cb_getLiteral_GetLiteral_Ljava_lang_String_;
		private static Delegate GetGetLiteralHandler ()
		{
			if (cb_getLiteral_GetLiteral_Ljava_lang_String_ is null)
				cb_getLiteral_GetLiteral_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLiteral);
			return cb_getLiteral_GetLiteral_Ljava_lang_String_;
		}

		static IntPtr n_GetLiteral (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Node.Text __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Text> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java expects a String reference back, so the managed value is turned into a new
			// local Java string, which JNI frees when the native call returns.
			return JNIEnv.NewString (__this.Literal);
		}

		static Delegate? cb_setLiteral_SetLiteral_Ljava_lang_String__V;
		private static Delegate GetSetLiteral_Ljava_lang_String_Handler ()
		{
			if (cb_setLiteral_SetLiteral_Ljava_lang_String__V is null)
				cb_setLiteral_SetLiteral_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLiteral_Ljava_lang_String_);
			return cb_setLiteral_SetLiteral_Ljava_lang_String__V;
		}

		static void n_SetLiteral_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_literal)
		{
			global::Org.Commonmark.Node.Text __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Text> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer because the argument reference belongs to the Java caller and must not
			// be freed here.
			string? @literal = JNIEnv.GetString (native_literal, JniHandleOwnership.DoNotTransfer);
			__this.Literal = @literal;
		}

		/// <summary>
		/// Literal is one property over two Java methods, so overriding it in a subclass replaces
		/// both the getter and the setter seen from Java.
		/// </summary>
		public virtual unsafe string? Literal {
			// Metadata.xml XPath method reference: path="/package[@name='org.commonmark.node']/class[@name='Text']/method[@name='getLiteral' and count(parameter)=0]"
			[Register ("getLiteral", "()Ljava/lang/String;", "GetGetLiteralHandler")]
			get {
				const string __id = "getLiteral.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetString free the returned reference after copying it
				// into a managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/package[@name='org.commonmark.node']/class[@name='Text']/method[@name='setLiteral' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setLiteral", "(Ljava/lang/String;)V", "GetSetLiteral_Ljava_lang_String_Handler")]
			set {
				const string __id = "setLiteral.(Ljava/lang/String;)V";
				// The setter makes a temporary Java string, passes it to setLiteral and frees it
				// in finally even if the call throws.
				var native_literal = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_literal);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_literal);
				}
			}
		}

		static Delegate? cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
		private static Delegate GetAccept_Lorg_commonmark_node_Visitor_Handler ()
		{
			if (cb_accept_Accept_Lorg_commonmark_node_Visitor__V is null)
				cb_accept_Accept_Lorg_commonmark_node_Visitor__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Accept_Lorg_commonmark_node_Visitor_);
			return cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
		}

		static void n_Accept_Lorg_commonmark_node_Visitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_visitor)
		{
			global::Org.Commonmark.Node.Text __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Text> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The visitor is found as a managed IVisitor wrapper around the Java visitor handle,
			// without taking ownership of it.
			global::Org.Commonmark.Node.IVisitor? visitor = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (native_visitor, JniHandleOwnership.DoNotTransfer)!;
			__this.Accept (visitor);
		}
#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/package[@name='org.commonmark.node']/class[@name='Text']/method[@name='accept' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Visitor']]"
		[Register ("accept", "(Lorg/commonmark/node/Visitor;)V", "GetAccept_Lorg_commonmark_node_Visitor_Handler")]
		public override unsafe void Accept (global::Org.Commonmark.Node.IVisitor? visitor)
		{
			// Accept overrides Node's version and passes the visitor's handle, or zero for null,
			// to the Java accept method; KeepAlive holds the wrapper until that call ends.
			const string __id = "accept.(Lorg/commonmark/node/Visitor;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (visitor == null ? IntPtr.Zero : ((global::Java.Lang.Object) visitor).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (visitor);
			}
		}
#pragma warning restore

	}
}
