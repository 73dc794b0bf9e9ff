/*
 * Binds the Java org.commonmark.node.LinkReferenceDefinition object to a managed peer shaped like
 * Link, with an added Label property. Constructors create the Java object and attach its handle,
 * and the Destination, Label and Title properties and Accept call Java methods by name and JNI
 * signature through _members. The n_* methods carry calls from Java into managed overrides. Every
 * JNI string made for a call is a local reference freed in a finally block, and every string
 * returned from Java is converted with TransferLocalRef so its reference is released too.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Commonmark.Node
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.commonmark.node']/class[@name='LinkReferenceDefinition']"
	[global::Android.Runtime.Register ("org/commonmark/node/LinkReferenceDefinition", DoNotGenerateAcw=true)]
	public class LinkReferenceDefinition : global::Org.Commonmark.Node.Node {

		/// <summary>
		/// Hides Node's class_ref, so JNI lookups made by this type use the LinkReferenceDefinition
		/// class.
		/// </summary>
		internal  new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Binds the Java class name to this managed type. The constructors, accessors and Accept
		/// all resolve their method IDs through this one table, cached by the signature strings
		/// they pass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/node/LinkReferenceDefinition", typeof (LinkReferenceDefinition));

		/// <summary>
		/// Handing back this table means members inherited from Node are invoked against this
		/// class's own method cache.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members read from _members, so the base sees this class's JNI class and
		/// managed type rather than Node's.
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
		/// Used when a Java LinkReferenceDefinition reaches managed code and needs a wrapper; no
		/// Java constructor is run.
		/// </summary>
		protected LinkReferenceDefinition (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.commonmark.node']/class[@name='LinkReferenceDefinition']/constructor[@name='LinkReferenceDefinition' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe LinkReferenceDefinition () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java object already exists, so the constructor
			// leaves it as it is.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() rather than a fixed class lets a managed subclass be created as
			// its own Java class. The handle is attached before FinishCreateInstance, so callbacks
			// made by the Java constructor find this peer.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.commonmark.node']/class[@name='LinkReferenceDefinition']/constructor[@name='LinkReferenceDefinition' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe LinkReferenceDefinition (string? p0, string? p1, string? p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// p0, p1 and p2 are converted in that order and passed to the Java constructor in the
			// same positions, matching the three String parameters of the signature; each local
			// reference is deleted in finally, also when construction fails.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// One slot per signature parameter; the count and order must stay in step with the
				// signature string used in both calls below.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// Start and Finish get the same signature and argument block; if they differed,
				// they would refer to different constructors.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Filled lazily by GetGetDestinationHandler, whose name the Destination getter's Register
		/// attribute gives to the runtime.
		/// </summary>
		static Delegate? cb_getDestination_GetDestination_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetDestinationHandler ()
		{
			if (cb_getDestination_GetDestination_Ljava_lang_String_ == null)
				cb_getDestination_GetDestination_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDestination);
			return cb_getDestination_GetDestination_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs when Java code calls getDestination on an object backed by a managed subclass. It
		/// reads the managed property, so Java receives an override's value, as a fresh Java
		/// string.
		/// </summary>
		static IntPtr n_GetDestination (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.LinkReferenceDefinition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Destination);
		}
#pragma warning restore 0169

		static Delegate? cb_setDestination_SetDestination_Ljava_lang_String__V;
#pragma warning disable 0169
		static Delegate GetSetDestination_Ljava_lang_String_Handler ()
		{
			if (cb_setDestination_SetDestination_Ljava_lang_String__V == null)
				cb_setDestination_SetDestination_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDestination_Ljava_lang_String_);
			return cb_setDestination_SetDestination_Ljava_lang_String__V;
		}

		/// <summary>
		/// Converts the incoming Java string without taking ownership, since the reference belongs
		/// to the caller's JNI frame, and assigns it through the managed setter.
		/// </summary>
		static void n_SetDestination_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_destination)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.LinkReferenceDefinition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var destination = JNIEnv.GetString (native_destination, JniHandleOwnership.DoNotTransfer);
			__this.Destination = destination;
		}
#pragma warning restore 0169

		public virtual unsafe string? Destination {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='LinkReferenceDefinition']/method[@name='getDestination' and count(parameter)=0]"
			[Register ("getDestination", "()Ljava/lang/String;", "GetGetDestinationHandler")]
			get {
			// The key is the name, a dot and the JNI signature; it must match the Java method
			// exactly for the lookup to find it.
			const string __id = "getDestination.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the text and, because of TransferLocalRef, deletes the local
				// reference the call returned.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='LinkReferenceDefinition']/method[@name='setDestination' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDestination", "(Ljava/lang/String;)V", "GetSetDestination_Ljava_lang_String_Handler")]
			set {
				const string __id = "setDestination.(Ljava/lang/String;)V";
				// Freed in finally, so an exception thrown by setDestination does not leak the
				// local reference.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Label has the same cached-delegate arrangement as Destination and Title, and it is the
		/// one property this class has beyond Link's.
		/// </summary>
		static Delegate? cb_getLabel_GetLabel_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetLabelHandler ()
		{
			if (cb_getLabel_GetLabel_Ljava_lang_String_ == null)
				cb_getLabel_GetLabel_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLabel);
			return cb_getLabel_GetLabel_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java for getLabel when the peer is managed; returns the managed Label as a
		/// new Java string reference for the caller.
		/// </summary>
		static IntPtr n_GetLabel (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.LinkReferenceDefinition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Label);
		}
#pragma warning restore 0169

		static Delegate? cb_setLabel_SetLabel_Ljava_lang_String__V;
#pragma warning disable 0169
		static Delegate GetSetLabel_Ljava_lang_String_Handler ()
		{
			if (cb_setLabel_SetLabel_Ljava_lang_String__V == null)
				cb_setLabel_SetLabel_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLabel_Ljava_lang_String_);
			return cb_setLabel_SetLabel_Ljava_lang_String__V;
		}

		/// <summary>
		/// Sets Label from Java, copying the string while leaving its reference with the caller.
		/// </summary>
		static void n_SetLabel_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_label)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.LinkReferenceDefinition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var label = JNIEnv.GetString (native_label, JniHandleOwnership.DoNotTransfer);
			__this.Label = label;
		}
#pragma warning restore 0169

		public virtual unsafe string? Label {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='LinkReferenceDefinition']/method[@name='getLabel' and count(parameter)=0]"
			[Register ("getLabel", "()Ljava/lang/String;", "GetGetLabelHandler")]
			get {
			// Looks up getLabel by name and signature and returns its value as a managed string,
			// releasing the returned reference.
			const string __id = "getLabel.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='LinkReferenceDefinition']/method[@name='setLabel' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setLabel", "(Ljava/lang/String;)V", "GetSetLabel_Ljava_lang_String_Handler")]
			set {
				const string __id = "setLabel.(Ljava/lang/String;)V";
				// The new string reference is needed only for the duration of setLabel and is
				// deleted in finally.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Title handler cache, filled on first request by GetGetTitleHandler.
		/// </summary>
		static Delegate? cb_getTitle_GetTitle_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetTitleHandler ()
		{
			if (cb_getTitle_GetTitle_Ljava_lang_String_ == null)
				cb_getTitle_GetTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTitle);
			return cb_getTitle_GetTitle_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for getTitle, mirroring n_GetDestination.
		/// </summary>
		static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.LinkReferenceDefinition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Title);
		}
#pragma warning restore 0169

		static Delegate? cb_setTitle_SetTitle_Ljava_lang_String__V;
#pragma warning disable 0169
		static Delegate GetSetTitle_Ljava_lang_String_Handler ()
		{
			if (cb_setTitle_SetTitle_Ljava_lang_String__V == null)
				cb_setTitle_SetTitle_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTitle_Ljava_lang_String_);
			return cb_setTitle_SetTitle_Ljava_lang_String__V;
		}

		static void n_SetTitle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_title)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.LinkReferenceDefinition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var title = JNIEnv.GetString (native_title, JniHandleOwnership.DoNotTransfer);
			__this.Title = title;
		}
#pragma warning restore 0169

		public virtual unsafe string? Title {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='LinkReferenceDefinition']/method[@name='getTitle' and count(parameter)=0]"
			[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
			get {
			// Reads Title from Java; GetString releases the result reference.
			const string __id = "getTitle.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='LinkReferenceDefinition']/method[@name='setTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTitle.(Ljava/lang/String;)V";
				// Same create, call and delete sequence as the other setters.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate used when Java calls accept on a managed subclass, cached after the first
		/// request.
		/// </summary>
		static Delegate? cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
#pragma warning disable 0169
		static Delegate GetAccept_Lorg_commonmark_node_Visitor_Handler ()
		{
			if (cb_accept_Accept_Lorg_commonmark_node_Visitor__V == null)
				cb_accept_Accept_Lorg_commonmark_node_Visitor__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Accept_Lorg_commonmark_node_Visitor_);
			return cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
		}

		/// <summary>
		/// Wraps both the node and the visitor as managed objects without taking their references,
		/// then calls the managed Accept, which a subclass may override.
		/// </summary>
		static void n_Accept_Lorg_commonmark_node_Visitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_visitor)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.LinkReferenceDefinition> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var visitor = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (native_visitor, JniHandleOwnership.DoNotTransfer)!;
			__this.Accept (visitor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='LinkReferenceDefinition']/method[@name='accept' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Visitor']]"
		[Register ("accept", "(Lorg/commonmark/node/Visitor;)V", "GetAccept_Lorg_commonmark_node_Visitor_Handler")]
		public override unsafe void Accept (global::Org.Commonmark.Node.IVisitor? visitor)
		{
			const string __id = "accept.(Lorg/commonmark/node/Visitor;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast requires the visitor to be a Java.Lang.Object; a null visitor becomes a
				// null Java reference.
				__args [0] = new JniArgumentValue (visitor == null ? IntPtr.Zero : ((global::Java.Lang.Object) visitor).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the visitor reachable until the Java call ends, because only its raw
				// handle is in the argument block.
				GC.KeepAlive (visitor);
			}
		}

	}
}
