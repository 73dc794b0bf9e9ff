/*
 * Exposes the Java org.commonmark.node.OrderedList class to managed code as a peer object, and
 * every public member forwards through JNI. C# calls to Delimiter, StartNumber and Accept look up
 * a Java method by name and signature in the shared _members table and invoke it on the Java
 * instance. The static n_ methods work in the other direction: when Java invokes one of these
 * methods on an object whose managed type is a subclass, the runtime reaches the managed code
 * through the delegate that the matching Get...Handler builds and caches. Construction must set
 * the Java handle before any member call, because every member acts on that handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Node {

	/// <summary>
	/// <para>An ordered list (block node). </para>
	/// </summary>
	/// <altmember cref="T:Org.Commonmark.Node.ListBlock" />
	/// <altmember cref="T:Org.Commonmark.Node.ListItem" />
	// Metadata.xml XPath class reference: path="/api/package[@name='org.commonmark.node']/class[@name='OrderedList']"
	[global::Android.Runtime.Register ("org/commonmark/node/OrderedList", DoNotGenerateAcw=true)]
	public class OrderedList : global::Org.Commonmark.Node.ListBlock
	{
		/// <summary>
		/// Ties this managed type to its JNI class name and resolves method IDs from the
		/// "name.signature" strings used below. One table per type is shared by all instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/node/OrderedList", typeof (global::Org.Commonmark.Node.OrderedList));

		/// <summary>
		/// JNI handle of the Java class itself, not of any instance. The new modifier hides the
		/// base type's member of the same name, so each binding reports its own class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Handed to the base peer code so that member lookups for this object use this type's
		/// table rather than the one for ListBlock.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class and managed type here are compared with the object's actual type. When
		/// the object is a managed subclass, calls go to this class's Java implementation. This
		/// keeps a managed override that calls base from looping back into itself.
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
		/// Used by the runtime to wrap a Java object that already exists. The transfer argument
		/// says whether this peer takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected OrderedList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.commonmark.node']/class[@name='OrderedList']/constructor[@name='OrderedList' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe OrderedList () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the base constructor already attached this peer to an
			// existing Java object. Creating a second Java object would then be wrong.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference __result;
				// Creates the Java object for GetType() rather than for OrderedList. A managed
				// subclass therefore gets a Java counterpart that can call back into its
				// overrides.
				__result = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Adopts the local reference returned by creation as this peer's handle. The
				// handle must be in place before FinishCreateInstance runs the Java constructor on
				// it.
				SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		/// <summary>
		/// Delegate for the Java-to-managed getDelimiter path. It starts null and is built on first
		/// request, then reused.
		/// </summary>
		static Delegate? cb_getDelimiter_GetDelimiter_C;
#pragma warning disable 0169
		/// <summary>
		/// The getter's Register attribute names this method. The runtime calls it to obtain the
		/// native callback when Java must reach a managed override of Delimiter.
		/// </summary>
		static Delegate GetGetDelimiterHandler ()
		{
			if (cb_getDelimiter_GetDelimiter_C == null)
				cb_getDelimiter_GetDelimiter_C = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_C) n_GetDelimiter);
			return cb_getDelimiter_GetDelimiter_C;
		}

		/// <summary>
		/// Runs when Java calls getDelimiter. It maps the raw object pointer back to its managed
		/// peer without taking ownership of the caller's reference. It then reads the managed
		/// property, so an override in a subclass supplies the value.
		/// </summary>
		static char n_GetDelimiter (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Node.OrderedList __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.OrderedList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Delimiter;
		}
#pragma warning restore 0169

		static Delegate? cb_setDelimiter_SetDelimiter_C_V;
#pragma warning disable 0169
		static Delegate GetSetDelimiter_CHandler ()
		{
			if (cb_setDelimiter_SetDelimiter_C_V == null)
				cb_setDelimiter_SetDelimiter_C_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPC_V) n_SetDelimiter_C);
			return cb_setDelimiter_SetDelimiter_C_V;
		}

		/// <summary>
		/// Setter counterpart of n_GetDelimiter. The char arrives by value and is stored through
		/// the managed property, so an override of the setter runs.
		/// </summary>
		static void n_SetDelimiter_C (IntPtr jnienv, IntPtr native__this, char delimiter)
		{
			global::Org.Commonmark.Node.OrderedList __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.OrderedList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Delimiter = delimiter;
		}
#pragma warning restore 0169

		/// <summary>
		/// Nothing is stored on the managed side: both accessors call the Java object. A value set
		/// from Java is therefore seen here, and the reverse also holds.
		/// </summary>
		public virtual unsafe char Delimiter {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='OrderedList']/method[@name='getDelimiter' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDelimiter", "()C", "GetGetDelimiterHandler")]
			get {
				const string __id = "getDelimiter.()C";
		
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualCharMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='OrderedList']/method[@name='setDelimiter' and count(parameter)=1 and parameter[1][@type='char']]"
			[global::Android.Runtime.Register ("setDelimiter", "(C)V", "GetSetDelimiter_CHandler")]
			set {
				const string __id = "setDelimiter.(C)V";
		
				try {
					// A single stack slot carries the char to the JNI call and lasts only for this
					// call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same callback pattern as Delimiter, applied to the int pair getStartNumber and
		/// setStartNumber.
		/// </summary>
		static Delegate? cb_getStartNumber_GetStartNumber_I;
#pragma warning disable 0169
		static Delegate GetGetStartNumberHandler ()
		{
			if (cb_getStartNumber_GetStartNumber_I == null)
				cb_getStartNumber_GetStartNumber_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStartNumber);
			return cb_getStartNumber_GetStartNumber_I;
		}

		static int n_GetStartNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Node.OrderedList __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.OrderedList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.StartNumber;
		}
#pragma warning restore 0169

		static Delegate? cb_setStartNumber_SetStartNumber_I_V;
#pragma warning disable 0169
		static Delegate GetSetStartNumber_IHandler ()
		{
			if (cb_setStartNumber_SetStartNumber_I_V == null)
				cb_setStartNumber_SetStartNumber_I_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetStartNumber_I);
			return cb_setStartNumber_SetStartNumber_I_V;
		}

		static void n_SetStartNumber_I (IntPtr jnienv, IntPtr native__this, int startNumber)
		{
			global::Org.Commonmark.Node.OrderedList __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.OrderedList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StartNumber = startNumber;
		}
#pragma warning restore 0169

		/// <summary>
		/// Like Delimiter, reads and writes go straight to the Java object. The int is passed
		/// through unchanged and is not range-checked here, so any value, zero or negative, reaches
		/// Java as given.
		/// </summary>
		public virtual unsafe int StartNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='OrderedList']/method[@name='getStartNumber' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getStartNumber", "()I", "GetGetStartNumberHandler")]
			get {
				const string __id = "getStartNumber.()I";
		
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			
			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='OrderedList']/method[@name='setStartNumber' and count(parameter)=1 and parameter[1][@type='int']]"
			[global::Android.Runtime.Register ("setStartNumber", "(I)V", "GetSetStartNumber_IHandler")]
			set {
				const string __id = "setStartNumber.(I)V";
		
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
#pragma warning disable 0169
		static Delegate GetAccept_Lorg_commonmark_node_Visitor_Handler ()
		{
			if (cb_accept_Accept_Lorg_commonmark_node_Visitor__V == null)
				cb_accept_Accept_Lorg_commonmark_node_Visitor__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Accept_Lorg_commonmark_node_Visitor_);
			return cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
		}

		/// <summary>
		/// Java-side entry for accept. The visitor pointer is looked up as a managed IVisitor
		/// without taking ownership, and then the managed Accept runs, so an override receives the
		/// call.
		/// </summary>
		static void n_Accept_Lorg_commonmark_node_Visitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_visitor)
		{
			global::Org.Commonmark.Node.OrderedList __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.OrderedList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.IVisitor? visitor = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (native_visitor, JniHandleOwnership.DoNotTransfer);
			__this.Accept (visitor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='OrderedList']/method[@name='accept' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Visitor']]"
		[global::Android.Runtime.Register ("accept", "(Lorg/commonmark/node/Visitor;)V", "GetAccept_Lorg_commonmark_node_Visitor_Handler")]
		public override unsafe void Accept (global::Org.Commonmark.Node.IVisitor? visitor)
		{
			const string __id = "accept.(Lorg/commonmark/node/Visitor;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null visitor is sent to Java as a null reference. Any other visitor is cast to
				// Java.Lang.Object to read its handle, so an IVisitor that is not one throws
				// InvalidCastException before the call.
				__args [0] = new JniArgumentValue ((visitor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) visitor).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed visitor reachable until the Java call returns, so a collection
				// cannot release its handle mid-call.
				global::System.GC.KeepAlive (visitor);
			}
		}
		
	}
}
