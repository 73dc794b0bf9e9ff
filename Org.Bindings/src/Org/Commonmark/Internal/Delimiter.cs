/*
 * Wraps the Java class org/commonmark/internal/Delimiter, which also implements the parser's
 * delimiter-run interface, so its four fields, its constructor and four virtual queries can be
 * used from managed code. The fields are read and written straight on the Java object through the
 * shared member table, with Next and Previous letting callers walk from one delimiter to its
 * neighbours. Each query is paired with a cached delegate and a static callback, so a managed
 * subclass that overrides CanClose, CanOpen, Length or OriginalLength is reached when Java calls
 * that method. The constructor builds the Java object and binds this instance to it before the
 * Java constructor body runs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Internal {
	// Metadata.xml XPath class reference: path="/package[@name='org.commonmark.internal']/class[@name='Delimiter']"
	[global::Android.Runtime.Register ("org/commonmark/internal/Delimiter", DoNotGenerateAcw=true)]
	public class Delimiter : global::Java.Lang.Object, global::Org.Commonmark.Parser.Delimiter.IDelimiterRun {

		/// <summary>
		/// Resolves every field and method id in this file against
		/// org/commonmark/internal/Delimiter and caches the results for reuse.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/commonmark/internal/Delimiter", typeof (Delimiter));

		/// <summary>
		/// The JNI code C is a 16-bit char, which maps one-to-one to a C# char.
		/// </summary>
		[Register ("delimiterChar")]
		public char DelimiterChar {
			get {
				const string __id = "delimiterChar.C";

				var __v = _members.InstanceFields.GetCharValue (__id, this);
				return __v;
			}
			set {
				const string __id = "delimiterChar.C";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// Next and Previous point to neighbouring Delimiter objects, so a chain can be walked
		/// either way until a field reads null.
		/// </summary>
		[Register ("next")]
		public global::Org.Commonmark.Internal.Delimiter? Next {
			get {
				const string __id = "next.Lorg/commonmark/internal/Delimiter;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Internal.Delimiter> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "next.Lorg/commonmark/internal/Delimiter;";

				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// A Java null in this field yields null here, and the setter frees its temporary local
		/// reference after the Java field takes its own.
		/// </summary>
		[Register ("node")]
		public global::Org.Commonmark.Node.Text? Node {
			get {
				const string __id = "node.Lorg/commonmark/node/Text;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Text> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "node.Lorg/commonmark/node/Text;";

				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same marshalling as Next, for the link in the other direction.
		/// </summary>
		[Register ("previous")]
		public global::Org.Commonmark.Internal.Delimiter? Previous {
			get {
				const string __id = "previous.Lorg/commonmark/internal/Delimiter;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Internal.Delimiter> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "previous.Lorg/commonmark/internal/Delimiter;";

				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static IntPtr class_ref {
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
		/// Used by the runtime to wrap an existing Java Delimiter without running a Java
		/// constructor.
		/// </summary>
		protected Delimiter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='org.commonmark.internal']/class[@name='Delimiter']/constructor[@name='Delimiter' and count(parameter)=5]"
		[Register (".ctor", "(Lorg/commonmark/node/Text;CZZLorg/commonmark/internal/Delimiter;)V", "")]
		public unsafe Delimiter (global::Org.Commonmark.Node.Text? node, char delimiterChar, bool canOpen, bool canClose, global::Org.Commonmark.Internal.Delimiter? previous) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The signature decodes as Text, char, boolean, boolean, Delimiter, returning void,
			// and it must match the argument array below slot for slot.
			const string __id = "(Lorg/commonmark/node/Text;CZZLorg/commonmark/internal/Delimiter;)V";

			// An instance already bound to a Java object keeps it, so this constructor does not
			// create a second Java Delimiter.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (node == null ? IntPtr.Zero : ((global::Java.Lang.Object) node).Handle);
				__args [1] = new JniArgumentValue (delimiterChar);
				__args [2] = new JniArgumentValue (canOpen);
				__args [3] = new JniArgumentValue (canClose);
				__args [4] = new JniArgumentValue (previous == null ? IntPtr.Zero : ((global::Java.Lang.Object) previous).Handle);
				// Passing GetType lets a managed subclass get a Java object of its own matching
				// Java type instead of a plain Delimiter.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The handle is set before FinishCreateInstance runs the Java constructor, so
				// callbacks made during construction can find this managed instance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The node and previous wrappers must stay alive until the Java constructor has
				// used their handles.
				global::System.GC.KeepAlive (node);
				global::System.GC.KeepAlive (previous);
			}
		}

		/// <summary>
		/// Built once on first request and reused afterwards, so each registration of canClose gets
		/// the same delegate.
		/// </summary>
		static Delegate? cb_canClose_CanClose_Z;
		private static Delegate GetCanCloseHandler ()
		{
			if (cb_canClose_CanClose_Z is null)
				cb_canClose_CanClose_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CanClose);
			return cb_canClose_CanClose_Z;
		}

		/// <summary>
		/// Entry point when Java calls canClose on an object with a managed peer: it finds the peer
		/// from the raw handle without taking ownership and runs the virtual CanClose, so an
		/// override in a subclass is the code that answers.
		/// </summary>
		static bool n_CanClose (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Internal.Delimiter __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Internal.Delimiter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CanClose ();
		}

		// Metadata.xml XPath method reference: path="/package[@name='org.commonmark.internal']/class[@name='Delimiter']/method[@name='canClose' and count(parameter)=0]"
		[Register ("canClose", "()Z", "GetCanCloseHandler")]
		public virtual unsafe bool CanClose ()
		{
			const string __id = "canClose.()Z";

			// If this instance is a managed subclass, the call goes non-virtually to the Java
			// implementation, so an override that calls base does not loop back through
			// n_CanClose.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Same lazy cache and callback pair as canClose, for canOpen.
		/// </summary>
		static Delegate? cb_canOpen_CanOpen_Z;
		private static Delegate GetCanOpenHandler ()
		{
			if (cb_canOpen_CanOpen_Z is null)
				cb_canOpen_CanOpen_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CanOpen);
			return cb_canOpen_CanOpen_Z;
		}

		static bool n_CanOpen (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Internal.Delimiter __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Internal.Delimiter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CanOpen ();
		}

		// Metadata.xml XPath method reference: path="/package[@name='org.commonmark.internal']/class[@name='Delimiter']/method[@name='canOpen' and count(parameter)=0]"
		[Register ("canOpen", "()Z", "GetCanOpenHandler")]
		public virtual unsafe bool CanOpen ()
		{
			const string __id = "canOpen.()Z";

			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		static Delegate? cb_length_Length_I;
		private static Delegate GetLengthHandler ()
		{
			if (cb_length_Length_I is null)
				cb_length_Length_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Length);
			return cb_length_Length_I;
		}

		static int n_Length (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Internal.Delimiter __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Internal.Delimiter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Length ();
		}

		// Metadata.xml XPath method reference: path="/package[@name='org.commonmark.internal']/class[@name='Delimiter']/method[@name='length' and count(parameter)=0]"
		[Register ("length", "()I", "GetLengthHandler")]
		public virtual unsafe int Length ()
		{
			const string __id = "length.()I";

			// Returns whatever the Java length method reports, with no managed adjustment.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Cache and callback for originalLength, built the same way as the other three.
		/// </summary>
		static Delegate? cb_originalLength_OriginalLength_I;
		private static Delegate GetOriginalLengthHandler ()
		{
			if (cb_originalLength_OriginalLength_I is null)
				cb_originalLength_OriginalLength_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_OriginalLength);
			return cb_originalLength_OriginalLength_I;
		}

		static int n_OriginalLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Internal.Delimiter __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Internal.Delimiter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OriginalLength ();
		}

		// Metadata.xml XPath method reference: path="/package[@name='org.commonmark.internal']/class[@name='Delimiter']/method[@name='originalLength' and count(parameter)=0]"
		[Register ("originalLength", "()I", "GetOriginalLengthHandler")]
		public virtual unsafe int OriginalLength ()
		{
			const string __id = "originalLength.()I";

			// Marshalled like Length; the two are separate Java methods, and nothing here derives
			// one value from the other.
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			return __rm;
		}

	}
}
