/*
 * Wraps the Java class org/commonmark/internal/Bracket so managed code can read and write its six
 * instance fields and call its two static factory methods. Every property and method goes through
 * the shared _members table, which finds the Java field or method by a name-plus-signature string
 * and marshals values across JNI. Object-valued fields are wrapped as Text, Bracket or Delimiter
 * peers on read and are turned back into temporary JNI references on write. Image and Link take
 * the same four arguments and differ only in which Java method they invoke.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Internal {
	// Metadata.xml XPath class reference: path="/package[@name='org.commonmark.internal']/class[@name='Bracket']"
	[global::Android.Runtime.Register ("org/commonmark/internal/Bracket", DoNotGenerateAcw=true)]
	public class Bracket : global::Java.Lang.Object {

		/// <summary>
		/// One table per class holds the cached JNI class reference and the field and method IDs
		/// that all members here look up, so each lookup string is resolved against
		/// org/commonmark/internal/Bracket rather than a base class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/commonmark/internal/Bracket", typeof (Bracket));

		/// <summary>
		/// The id "allowed.Z" is the Java field name followed by its JNI type code, Z for boolean,
		/// and each get or set reads or writes the live Java field directly, with no managed copy
		/// cached.
		/// </summary>
		[Register ("allowed")]
		public bool Allowed {
			get {
				const string __id = "allowed.Z";

				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "allowed.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// Same scheme as Allowed: "bracketAfter.Z" names a boolean field that is read and written
		/// on the Java object itself.
		/// </summary>
		[Register ("bracketAfter")]
		public bool BracketAfter {
			get {
				const string __id = "bracketAfter.Z";

				var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}
			set {
				const string __id = "bracketAfter.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		[Register ("index")]
		public int Index {
			get {
				const string __id = "index.I";

				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "index.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// The signature "Lorg/commonmark/node/Text;" must match the Java field's declared type
		/// exactly, or the field lookup fails when the property is first used.
		/// </summary>
		[Register ("node")]
		public global::Org.Commonmark.Node.Text? Node {
			get {
				const string __id = "node.Lorg/commonmark/node/Text;";

				// GetObjectValue returns a new local reference, and TransferLocalRef passes its
				// ownership to GetObject, which releases it once the managed wrapper is found or
				// made, and a Java null yields null.
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Text> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "node.Lorg/commonmark/node/Text;";

				// ToLocalJniHandle makes a temporary local reference for the value; the Java field
				// keeps its own reference after the set, so the finally block deletes the
				// temporary even if SetValue throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Previous holds another Bracket, so callers can follow it from bracket to bracket until
		/// the field reads null.
		/// </summary>
		[Register ("previous")]
		public global::Org.Commonmark.Internal.Bracket? Previous {
			get {
				const string __id = "previous.Lorg/commonmark/internal/Bracket;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Internal.Bracket> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "previous.Lorg/commonmark/internal/Bracket;";

				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Read and written the same way as Node, but typed as the internal Delimiter class.
		/// </summary>
		[Register ("previousDelimiter")]
		public global::Org.Commonmark.Internal.Delimiter? PreviousDelimiter {
			get {
				const string __id = "previousDelimiter.Lorg/commonmark/internal/Delimiter;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Internal.Delimiter> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "previousDelimiter.Lorg/commonmark/internal/Delimiter;";

				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Raw handle of the Java class from the shared member table, exposed inside the assembly
		/// for code that needs the class reference directly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base Object which Java class and managed type
		/// this layer binds, which the runtime uses to choose between virtual and non-virtual Java
		/// calls.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java Bracket that already exists, for example when
		/// GetObject meets a handle with no managed peer yet.
		/// </summary>
		protected Bracket (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/package[@name='org.commonmark.internal']/class[@name='Bracket']/method[@name='image' and count(parameter)=4 and parameter[1][@type='org.commonmark.node.Text'] and parameter[2][@type='int'] and parameter[3][@type='org.commonmark.internal.Bracket'] and parameter[4][@type='org.commonmark.internal.Delimiter']]"
		[Register ("image", "(Lorg/commonmark/node/Text;ILorg/commonmark/internal/Bracket;Lorg/commonmark/internal/Delimiter;)Lorg/commonmark/internal/Bracket;", "")]
		public static unsafe global::Org.Commonmark.Internal.Bracket Image (global::Org.Commonmark.Node.Text node, int index, global::Org.Commonmark.Internal.Bracket previous, global::Org.Commonmark.Internal.Delimiter previousDelimiter)
		{
			// Static call with four arguments: the Text node, the int index, a previous Bracket
			// and a previous Delimiter; the trailing return type in the signature is Bracket.
			const string __id = "image.(Lorg/commonmark/node/Text;ILorg/commonmark/internal/Bracket;Lorg/commonmark/internal/Delimiter;)Lorg/commonmark/internal/Bracket;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				// A null managed argument is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (node == null ? IntPtr.Zero : ((global::Java.Lang.Object) node).Handle);
				__args [1] = new JniArgumentValue (index);
				__args [2] = new JniArgumentValue (previous == null ? IntPtr.Zero : ((global::Java.Lang.Object) previous).Handle);
				__args [3] = new JniArgumentValue (previousDelimiter == null ? IntPtr.Zero : ((global::Java.Lang.Object) previousDelimiter).Handle);
				// The result comes back as a local reference whose ownership passes to GetObject,
				// and the null-forgiving mark only silences the compiler; it does not check the
				// value.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Internal.Bracket> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the managed wrappers reachable until the Java call returns, so a
				// collection during the call cannot finalize them and release the handles that
				// were passed.
				global::System.GC.KeepAlive (node);
				global::System.GC.KeepAlive (previous);
				global::System.GC.KeepAlive (previousDelimiter);
			}
		}

		// Metadata.xml XPath method reference: path="/package[@name='org.commonmark.internal']/class[@name='Bracket']/method[@name='link' and count(parameter)=4 and parameter[1][@type='org.commonmark.node.Text'] and parameter[2][@type='int'] and parameter[3][@type='org.commonmark.internal.Bracket'] and parameter[4][@type='org.commonmark.internal.Delimiter']]"
		[Register ("link", "(Lorg/commonmark/node/Text;ILorg/commonmark/internal/Bracket;Lorg/commonmark/internal/Delimiter;)Lorg/commonmark/internal/Bracket;", "")]
		public static unsafe global::Org.Commonmark.Internal.Bracket Link (global::Org.Commonmark.Node.Text node, int index, global::Org.Commonmark.Internal.Bracket previous, global::Org.Commonmark.Internal.Delimiter previousDelimiter)
		{
			// Identical marshalling to Image; only the Java method name in the id differs, so both
			// must keep the same parameter order.
			const string __id = "link.(Lorg/commonmark/node/Text;ILorg/commonmark/internal/Bracket;Lorg/commonmark/internal/Delimiter;)Lorg/commonmark/internal/Bracket;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (node == null ? IntPtr.Zero : ((global::Java.Lang.Object) node).Handle);
				__args [1] = new JniArgumentValue (index);
				__args [2] = new JniArgumentValue (previous == null ? IntPtr.Zero : ((global::Java.Lang.Object) previous).Handle);
				__args [3] = new JniArgumentValue (previousDelimiter == null ? IntPtr.Zero : ((global::Java.Lang.Object) previousDelimiter).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Internal.Bracket> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (node);
				global::System.GC.KeepAlive (previous);
				global::System.GC.KeepAlive (previousDelimiter);
			}
		}

	}
}
