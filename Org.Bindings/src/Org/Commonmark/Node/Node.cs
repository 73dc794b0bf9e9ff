/*
 * Wraps the abstract Java org.commonmark.node.Node so .NET code can read a node's parent, child
 * and sibling links, rearrange them and pass a visitor to accept, all over JNI. Each member works
 * in two directions: the public method calls the Java method through the shared _members table,
 * and a matching Get…Handler and n_… pair lets Java call a managed override of that member, with
 * the handler creating and caching one delegate per method. Because Node is abstract, NodeInvoker
 * is the concrete type used to wrap a Java Node whose class has no managed type, and it supplies
 * the body of Accept.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Node
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.commonmark.node']/class[@name='Node']"
	[global::Android.Runtime.Register ("org/commonmark/node/Node", DoNotGenerateAcw=true)]
	public abstract class Node : global::Java.Lang.Object
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='Node']/method[@name='getFirstChild' and count(parameter)=0]"
		public virtual unsafe global::Org.Commonmark.Node.Node? FirstChild {
			// Calls the Java getter virtually and wraps the returned local reference;
			// TransferLocalRef hands that reference to the wrapper machinery to release, and a
			// null Java result comes back as null.
			[Register ("getFirstChild", "()Lorg/commonmark/node/Node;", "GetGetFirstChildHandler")]
			get {
				const string __id = "getFirstChild.()Lorg/commonmark/node/Node;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='Node']/method[@name='getLastChild' and count(parameter)=0]"
		public virtual unsafe global::Org.Commonmark.Node.Node? LastChild {
			// Same pattern as FirstChild, calling the Java getLastChild.
			[Register ("getLastChild", "()Lorg/commonmark/node/Node;", "GetGetLastChildHandler")]
			get {
				const string __id = "getLastChild.()Lorg/commonmark/node/Node;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='Node']/method[@name='getNext' and count(parameter)=0]"
		public virtual unsafe global::Org.Commonmark.Node.Node? Next {
			// Same pattern as FirstChild, calling the Java getNext.
			[Register ("getNext", "()Lorg/commonmark/node/Node;", "GetGetNextHandler")]
			get {
				const string __id = "getNext.()Lorg/commonmark/node/Node;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='Node']/method[@name='getParent' and count(parameter)=0]"
		public virtual unsafe global::Org.Commonmark.Node.Node? Parent {
			// Same pattern as FirstChild, calling the Java getParent.
			[Register ("getParent", "()Lorg/commonmark/node/Node;", "GetGetParentHandler")]
			get {
				const string __id = "getParent.()Lorg/commonmark/node/Node;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='Node']/method[@name='getPrevious' and count(parameter)=0]"
		public virtual unsafe global::Org.Commonmark.Node.Node? Previous {
			// Same pattern as FirstChild, calling the Java getPrevious.
			[Register ("getPrevious", "()Lorg/commonmark/node/Node;", "GetGetPreviousHandler")]
			get {
				const string __id = "getPrevious.()Lorg/commonmark/node/Node;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// One cached delegate per overridable method, filled lazily by its Get…Handler; the
		/// remaining caches are declared beside their handlers below.
		/// </summary>
		static Delegate? cb_getFirstChild_GetFirstChild_Lorg_commonmark_node_Node_;
#pragma warning disable 0169
		/// <summary>
		/// Per-class JNI method table keyed to the Java Node class; each public member below looks
		/// up its Java method by signature string through it.
		/// </summary>
		static global::Java.Interop.JniPeerMembers _members {
			get;
		} = new global::Android.Runtime.XAPeerMembers ("org/commonmark/node/Node", typeof (Node));
		/// <summary>
		/// The new modifier hides the base class's class_ref, so code here gets the handle of the
		/// Java Node class.
		/// </summary>
		internal static new nint class_ref { get => _members.JniPeerType.PeerReference.Handle; }

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Together with ThresholdType, tells the invoke helpers when a call may dispatch
		/// virtually; for a managed subclass they call Node's Java implementation directly, so
		/// overrides that call base do not recurse.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

#pragma warning restore 0169

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer decides whether
		/// this wrapper owns the reference.
		/// </summary>
		protected Node (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.commonmark.node']/class[@name='Node']/constructor[@name='Node' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Node () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// When the runtime constructs the wrapper for a Java object that already exists, the
			// handle is set before this body runs and no new Java object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			// Uses the runtime type, so a managed subclass gets an instance of its own Java peer
			// class rather than of Node.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The wrapper takes over the new local reference and keeps its own reference for its
			// lifetime.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs after SetHandle, so the wrapper is already bound to its Java object when
			// construction completes.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Named in the Register attribute of FirstChild; the runtime calls it when registering
		/// native methods for a managed subclass and gets the same cached delegate each time.
		/// </summary>
		static Delegate GetGetFirstChildHandler ()
		{
			if (cb_getFirstChild_GetFirstChild_Lorg_commonmark_node_Node_ == null)
				cb_getFirstChild_GetFirstChild_Lorg_commonmark_node_Node_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFirstChild);
			return cb_getFirstChild_GetFirstChild_Lorg_commonmark_node_Node_;
		}

		/// <summary>
		/// Called from Java on a managed subclass: it finds the managed peer, reads FirstChild
		/// (which may be overridden) and returns a new local reference for Java to own; a null node
		/// becomes a null reference.
		/// </summary>
		static IntPtr n_GetFirstChild (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Node.Node __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.FirstChild);
		}

		static Delegate? cb_getLastChild_GetLastChild_Lorg_commonmark_node_Node_;

		static Delegate GetGetLastChildHandler ()
		{
			if (cb_getLastChild_GetLastChild_Lorg_commonmark_node_Node_ == null)
				cb_getLastChild_GetLastChild_Lorg_commonmark_node_Node_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLastChild);
			return cb_getLastChild_GetLastChild_Lorg_commonmark_node_Node_;
		}

		/// <summary>
		/// Same as n_GetFirstChild, for LastChild.
		/// </summary>
		static IntPtr n_GetLastChild (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Node.Node __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.LastChild);
		}

		static Delegate? cb_getNext_GetNext_Lorg_commonmark_node_Node_;

		static Delegate GetGetNextHandler ()
		{
			if (cb_getNext_GetNext_Lorg_commonmark_node_Node_ == null)
				cb_getNext_GetNext_Lorg_commonmark_node_Node_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNext);
			return cb_getNext_GetNext_Lorg_commonmark_node_Node_;
		}

		/// <summary>
		/// Same as n_GetFirstChild, for Next.
		/// </summary>
		static IntPtr n_GetNext (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Node.Node __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Next);
		}

		static Delegate? cb_getParent_GetParent_Lorg_commonmark_node_Node_;

		static Delegate GetGetParentHandler ()
		{
			if (cb_getParent_GetParent_Lorg_commonmark_node_Node_ == null)
				cb_getParent_GetParent_Lorg_commonmark_node_Node_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetParent);
			return cb_getParent_GetParent_Lorg_commonmark_node_Node_;
		}

		/// <summary>
		/// Same as n_GetFirstChild, for Parent.
		/// </summary>
		static IntPtr n_GetParent (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Node.Node __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Parent);
		}

		static Delegate? cb_getPrevious_GetPrevious_Lorg_commonmark_node_Node_;

		static Delegate GetGetPreviousHandler ()
		{
			if (cb_getPrevious_GetPrevious_Lorg_commonmark_node_Node_ == null)
				cb_getPrevious_GetPrevious_Lorg_commonmark_node_Node_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPrevious);
			return cb_getPrevious_GetPrevious_Lorg_commonmark_node_Node_;
		}

		/// <summary>
		/// Same as n_GetFirstChild, for Previous.
		/// </summary>
		static IntPtr n_GetPrevious (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Node.Node __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Previous);
		}

		/// <summary>
		/// Accept has no body here, but its Register attribute still names a handler, so Java can
		/// reach a managed subclass's override through n_Accept_Lorg_commonmark_node_Visitor_;
		/// NodeInvoker provides the call into Java.
		/// </summary>
		static Delegate? cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='Node']/method[@name='accept' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Visitor']]"
		[Register ("accept", "(Lorg/commonmark/node/Visitor;)V", "GetAccept_Lorg_commonmark_node_Visitor_Handler")]
		public abstract void Accept (global::Org.Commonmark.Node.IVisitor? p0);

		static Delegate GetAccept_Lorg_commonmark_node_Visitor_Handler ()
		{
			if (cb_accept_Accept_Lorg_commonmark_node_Visitor__V == null)
				cb_accept_Accept_Lorg_commonmark_node_Visitor__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Accept_Lorg_commonmark_node_Visitor_);
			return cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
		}

		/// <summary>
		/// Both JNI references belong to the Java caller; GetObject reuses or creates the managed
		/// wrappers without taking ownership.
		/// </summary>
		static void n_Accept_Lorg_commonmark_node_Visitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.Node __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.IVisitor? p0 = (global::Org.Commonmark.Node.IVisitor?)global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Accept (p0);
		}

		static Delegate? cb_appendChild_AppendChild_Lorg_commonmark_node_Node__V;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='Node']/method[@name='appendChild' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Node']]"
		[Register ("appendChild", "(Lorg/commonmark/node/Node;)V", "GetAppendChild_Lorg_commonmark_node_Node_Handler")]
		public virtual unsafe void AppendChild (global::Org.Commonmark.Node.Node? child)
		{
			// Calls the Java appendChild virtually; the child's handle is passed as is, and a null
			// child is sent as a null reference.
			const string __id = "appendChild.(Lorg/commonmark/node/Node;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((child == null) ? IntPtr.Zero : ((global::Java.Lang.Object) child).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the child wrapper until Java returns, so its handle stays valid for the
				// whole call.
				global::System.GC.KeepAlive (child);
			}
		}

		static Delegate GetAppendChild_Lorg_commonmark_node_Node_Handler ()
		{
			if (cb_appendChild_AppendChild_Lorg_commonmark_node_Node__V == null)
				cb_appendChild_AppendChild_Lorg_commonmark_node_Node__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AppendChild_Lorg_commonmark_node_Node_);
			return cb_appendChild_AppendChild_Lorg_commonmark_node_Node__V;
		}

		/// <summary>
		/// Entry point from Java for a managed override of AppendChild; it wraps both references
		/// without owning them and forwards the call.
		/// </summary>
		static void n_AppendChild_Lorg_commonmark_node_Node_ (IntPtr jnienv, IntPtr native__this, IntPtr native_child)
		{
			global::Org.Commonmark.Node.Node __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Node? child = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_child, JniHandleOwnership.DoNotTransfer)!;
			__this.AppendChild (child);
		}

		static Delegate? cb_insertAfter_InsertAfter_Lorg_commonmark_node_Node__V;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='Node']/method[@name='insertAfter' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Node']]"
		[Register ("insertAfter", "(Lorg/commonmark/node/Node;)V", "GetInsertAfter_Lorg_commonmark_node_Node_Handler")]
		public virtual unsafe void InsertAfter (global::Org.Commonmark.Node.Node? sibling)
		{
			// Same one-argument pattern as AppendChild, calling the Java insertAfter on this node
			// with the given sibling.
			const string __id = "insertAfter.(Lorg/commonmark/node/Node;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((sibling == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sibling).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (sibling);
			}
		}

		static Delegate GetInsertAfter_Lorg_commonmark_node_Node_Handler ()
		{
			if (cb_insertAfter_InsertAfter_Lorg_commonmark_node_Node__V == null)
				cb_insertAfter_InsertAfter_Lorg_commonmark_node_Node__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_InsertAfter_Lorg_commonmark_node_Node_);
			return cb_insertAfter_InsertAfter_Lorg_commonmark_node_Node__V;
		}

		/// <summary>
		/// Java-side entry for a managed InsertAfter override.
		/// </summary>
		static void n_InsertAfter_Lorg_commonmark_node_Node_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sibling)
		{
			global::Org.Commonmark.Node.Node __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Node? sibling = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_sibling, JniHandleOwnership.DoNotTransfer)!;
			__this.InsertAfter (sibling);
		}

		static Delegate? cb_insertBefore_InsertBefore_Lorg_commonmark_node_Node__V;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='Node']/method[@name='insertBefore' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Node']]"
		[Register ("insertBefore", "(Lorg/commonmark/node/Node;)V", "GetInsertBefore_Lorg_commonmark_node_Node_Handler")]
		public virtual unsafe void InsertBefore (global::Org.Commonmark.Node.Node? sibling)
		{
			// Same one-argument pattern as AppendChild, calling the Java insertBefore.
			const string __id = "insertBefore.(Lorg/commonmark/node/Node;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((sibling == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sibling).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (sibling);
			}
		}

		static Delegate GetInsertBefore_Lorg_commonmark_node_Node_Handler ()
		{
			if (cb_insertBefore_InsertBefore_Lorg_commonmark_node_Node__V == null)
				cb_insertBefore_InsertBefore_Lorg_commonmark_node_Node__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_InsertBefore_Lorg_commonmark_node_Node_);
			return cb_insertBefore_InsertBefore_Lorg_commonmark_node_Node__V;
		}

		/// <summary>
		/// Java-side entry for a managed InsertBefore override.
		/// </summary>
		static void n_InsertBefore_Lorg_commonmark_node_Node_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sibling)
		{
			global::Org.Commonmark.Node.Node __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Node? sibling = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_sibling, JniHandleOwnership.DoNotTransfer)!;
			__this.InsertBefore (sibling);
		}

		static Delegate? cb_prependChild_PrependChild_Lorg_commonmark_node_Node__V;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='Node']/method[@name='prependChild' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Node']]"
		[Register ("prependChild", "(Lorg/commonmark/node/Node;)V", "GetPrependChild_Lorg_commonmark_node_Node_Handler")]
		public virtual unsafe void PrependChild (global::Org.Commonmark.Node.Node? child)
		{
			// Same one-argument pattern as AppendChild, calling the Java prependChild.
			const string __id = "prependChild.(Lorg/commonmark/node/Node;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((child == null) ? IntPtr.Zero : ((global::Java.Lang.Object) child).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (child);
			}
		}

		static Delegate GetPrependChild_Lorg_commonmark_node_Node_Handler ()
		{
			if (cb_prependChild_PrependChild_Lorg_commonmark_node_Node__V == null)
				cb_prependChild_PrependChild_Lorg_commonmark_node_Node__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_PrependChild_Lorg_commonmark_node_Node_);
			return cb_prependChild_PrependChild_Lorg_commonmark_node_Node__V;
		}

		/// <summary>
		/// Java-side entry for a managed PrependChild override.
		/// </summary>
		static void n_PrependChild_Lorg_commonmark_node_Node_ (IntPtr jnienv, IntPtr native__this, IntPtr native_child)
		{
			global::Org.Commonmark.Node.Node __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Node? child = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_child, JniHandleOwnership.DoNotTransfer)!;
			__this.PrependChild (child);
		}

		static Delegate? cb_setParent_SetParent_Lorg_commonmark_node_Node__V;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='Node']/method[@name='setParent' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Node']]"
		[Register ("setParent", "(Lorg/commonmark/node/Node;)V", "GetSetParent_Lorg_commonmark_node_Node_Handler")]
		protected virtual unsafe void SetParent (global::Org.Commonmark.Node.Node? parent)
		{
			// Protected, so only subclasses can call it; otherwise it follows the AppendChild
			// pattern, with a null parent sent as a null reference.
			const string __id = "setParent.(Lorg/commonmark/node/Node;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((parent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (parent);
			}
		}

		static Delegate GetSetParent_Lorg_commonmark_node_Node_Handler ()
		{
			if (cb_setParent_SetParent_Lorg_commonmark_node_Node__V == null)
				cb_setParent_SetParent_Lorg_commonmark_node_Node__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetParent_Lorg_commonmark_node_Node_);
			return cb_setParent_SetParent_Lorg_commonmark_node_Node__V;
		}

		/// <summary>
		/// Java-side entry for a managed SetParent override.
		/// </summary>
		static void n_SetParent_Lorg_commonmark_node_Node_ (IntPtr jnienv, IntPtr native__this, IntPtr native_parent)
		{
			global::Org.Commonmark.Node.Node __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Node? parent = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_parent, JniHandleOwnership.DoNotTransfer)!;
			__this.SetParent (parent);
		}

		static Delegate? cb_toStringAttributes_ToStringAttributes_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='Node']/method[@name='toStringAttributes' and count(parameter)=0]"
		[Register ("toStringAttributes", "()Ljava/lang/String;", "GetToStringAttributesHandler")]
		protected virtual unsafe string? ToStringAttributes ()
		{
			// Takes no arguments, so no argument buffer or KeepAlive is needed.
			const string __id = "toStringAttributes.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetString converts the Java string to a .NET string and releases the local
			// reference; a null Java string gives null.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetToStringAttributesHandler ()
		{
			if (cb_toStringAttributes_ToStringAttributes_Ljava_lang_String_ == null)
				cb_toStringAttributes_ToStringAttributes_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToStringAttributes);
			return cb_toStringAttributes_ToStringAttributes_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry point from Java for a managed ToStringAttributes override.
		/// </summary>
		static IntPtr n_ToStringAttributes (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Node.Node __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString turns the managed result into a Java string reference that is returned to
			// the caller.
			return JNIEnv.NewString (__this.ToStringAttributes ());
		}

		static Delegate? cb_unlink_Unlink_V;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='Node']/method[@name='unlink' and count(parameter)=0]"
		[Register ("unlink", "()V", "GetUnlinkHandler")]
		public virtual unsafe void Unlink ()
		{
			// Calls the Java unlink virtually with no arguments; what unlinking changes in the
			// tree is decided entirely on the Java side.
			const string __id = "unlink.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		static Delegate GetUnlinkHandler ()
		{
			if (cb_unlink_Unlink_V == null)
				cb_unlink_Unlink_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Unlink);
			return cb_unlink_Unlink_V;
		}

		/// <summary>
		/// Java-side entry for a managed Unlink override.
		/// </summary>
		static void n_Unlink (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Node.Node __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Unlink ();
		}

	}

	/// <summary>
	/// Concrete wrapper for a Java Node whose actual class has no managed type; it is registered
	/// under the same Java class name and is used because the abstract Node cannot be instantiated.
	/// </summary>
	[global::Android.Runtime.Register ("org/commonmark/node/Node", DoNotGenerateAcw=true)]
	internal class NodeInvoker : Node {

		/// <summary>
		/// Separate table keyed to NodeInvoker, so ThresholdType reports NodeInvoker and calls from
		/// invoker instances are not treated as coming from a managed subclass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/node/Node", typeof (NodeInvoker));

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// Always wraps an existing Java object, because an invoker is only created around a
		/// reference that Java already holds.
		/// </summary>
		public NodeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='Node']/method[@name='accept' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Visitor']]"
		[Register ("accept", "(Lorg/commonmark/node/Visitor;)V", "GetAccept_Lorg_commonmark_node_Visitor_Handler")]
		public override unsafe void Accept (global::Org.Commonmark.Node.IVisitor? p0)
		{
			const string __id = "accept.(Lorg/commonmark/node/Visitor;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// InvokeAbstractVoidMethod always dispatches virtually, because Node has no Java
				// body for accept that could be called directly; this reaches the accept of the
				// object's actual Java class.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
