/*
 * Exposes the Java org.commonmark.node.Link object to C# as a managed peer. Each constructor
 * creates the Java object and binds its handle, and the Destination and Title properties and
 * Accept forward to the matching Java methods through the shared _members table, keyed by JNI name
 * and signature strings. Strings cross the boundary as JNI local references that are created for
 * each call and deleted in finally blocks, or handed to JNIEnv.GetString with TransferLocalRef so
 * it releases them. The static n_* methods run the other way, when Java calls these methods on an
 * object whose managed peer overrides them, and the Get*Handler methods build and cache their
 * delegates on first request.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Commonmark.Node
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.commonmark.node']/class[@name='Link']"
	[global::Android.Runtime.Register ("org/commonmark/node/Link", DoNotGenerateAcw=true)]
	public class Link : global::Org.Commonmark.Node.Node {

		/// <summary>
		/// Hides the base class's class_ref, so code in this type resolves the JNI class
		/// org/commonmark/node/Link rather than the parent's class.
		/// </summary>
		internal  new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// One table per type that ties the Java class name to this managed type and caches method
		/// and constructor IDs by the signature strings used below; every member of this class
		/// routes its JNI calls through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/node/Link", typeof (Link));

		/// <summary>
		/// Returning this type's table makes calls made through the base class resolve against the
		/// Link class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members, so the base sees Link's own
		/// JNI class and managed type.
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
		/// Wraps an existing Java Link that arrives as a raw reference, without running a Java
		/// constructor; transfer says whether this peer takes over that reference or leaves it with
		/// the caller.
		/// </summary>
		protected Link (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.commonmark.node']/class[@name='Link']/constructor[@name='Link' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Link () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle can already be set when the Java side created the object first and this
			// constructor runs while its peer is activated; in that case no second Java object is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			// Creation is split so the handle is bound before the Java constructor runs.
			// StartCreateInstance allocates the object for GetType(), so a managed subclass gets
			// its own Java class, and SetHandle takes ownership of the returned local reference.
			// Only then does FinishCreateInstance run the ()V constructor, which can already call
			// back into this peer.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.commonmark.node']/class[@name='Link']/constructor[@name='Link' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe Link (string? destination, string? title) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become JNI local references here and are released in the finally block
			// even when creation throws, so repeated construction doesn't fill the local reference
			// table.
			IntPtr native_destination = JNIEnv.NewString (destination);
			IntPtr native_title = JNIEnv.NewString (title);
			try {
				// The slots must follow the signature's order, destination then title; swapping
				// them would pass the title as the destination.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_destination);
				__args [1] = new JniArgumentValue (native_title);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_destination);
				JNIEnv.DeleteLocalRef (native_title);
			}
		}

		/// <summary>
		/// Filled on first use by GetGetDestinationHandler, whose name appears in the getter's
		/// Register attribute; that is how the runtime finds it when a managed subclass overrides
		/// Destination.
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
		/// Runs when Java calls getDestination on an object whose peer is managed. The peer is
		/// looked up without taking the caller's reference, and the managed value, which may come
		/// from an override, is returned as a new Java string reference.
		/// </summary>
		static IntPtr n_GetDestination (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Link> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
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
		/// Handles Java's setDestination the same way; DoNotTransfer leaves the incoming string
		/// reference with the Java caller.
		/// </summary>
		static void n_SetDestination_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_destination)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Link> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var destination = JNIEnv.GetString (native_destination, JniHandleOwnership.DoNotTransfer);
			__this.Destination = destination;
		}
#pragma warning restore 0169

		public virtual unsafe string? Destination {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='Link']/method[@name='getDestination' and count(parameter)=0]"
			[Register ("getDestination", "()Ljava/lang/String;", "GetGetDestinationHandler")]
			get {
			// The ID joins the Java method name and its JNI signature with a dot, and _members
			// looks the method up by this key.
			const string __id = "getDestination.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes GetString delete the returned local reference after
				// copying its text into a managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='Link']/method[@name='setDestination' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setDestination", "(Ljava/lang/String;)V", "GetSetDestination_Ljava_lang_String_Handler")]
			set {
				const string __id = "setDestination.(Ljava/lang/String;)V";
				// The local reference lives only for this call and is freed in finally even if the
				// Java setter throws.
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
		/// Title uses the same lazy caching as Destination; these two handler names are the ones
		/// its accessors register.
		/// </summary>
		static Delegate? cb_getTitle_GetTitle_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetTitleHandler ()
		{
			if (cb_getTitle_GetTitle_Ljava_lang_String_ == null)
				cb_getTitle_GetTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTitle);
			return cb_getTitle_GetTitle_Ljava_lang_String_;
		}

		static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Link> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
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
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Link> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var title = JNIEnv.GetString (native_title, JniHandleOwnership.DoNotTransfer);
			__this.Title = title;
		}
#pragma warning restore 0169

		public virtual unsafe string? Title {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='Link']/method[@name='getTitle' and count(parameter)=0]"
			[Register ("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
			get {
			const string __id = "getTitle.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='Link']/method[@name='setTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler")]
			set {
				const string __id = "setTitle.(Ljava/lang/String;)V";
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

		static Delegate? cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
#pragma warning disable 0169
		static Delegate GetAccept_Lorg_commonmark_node_Visitor_Handler ()
		{
			if (cb_accept_Accept_Lorg_commonmark_node_Visitor__V == null)
				cb_accept_Accept_Lorg_commonmark_node_Visitor__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Accept_Lorg_commonmark_node_Visitor_);
			return cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
		}

		static void n_Accept_Lorg_commonmark_node_Visitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_visitor)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Link> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var visitor = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (native_visitor, JniHandleOwnership.DoNotTransfer)!;
			__this.Accept (visitor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='Link']/method[@name='accept' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Visitor']]"
		[Register ("accept", "(Lorg/commonmark/node/Visitor;)V", "GetAccept_Lorg_commonmark_node_Visitor_Handler")]
		public override unsafe void Accept (global::Org.Commonmark.Node.IVisitor? visitor)
		{
			const string __id = "accept.(Lorg/commonmark/node/Visitor;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// IVisitor implementations must derive from Java.Lang.Object, or this cast throws
				// InvalidCastException; a null visitor is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (visitor == null ? IntPtr.Zero : ((global::Java.Lang.Object) visitor).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the raw handle sits in __args, so KeepAlive stops the managed visitor, and
				// with it that handle, from being collected before the Java call returns.
				GC.KeepAlive (visitor);
			}
		}

	}
}
