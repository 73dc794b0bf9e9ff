/*
 * Bridges a Java object that implements the io/norvinia/markwon/MarkwonVisitor interface to the
 * managed IMarkwonVisitor interface, in both directions. Managed calls on an
 * IMarkwonVisitorInvoker become JNI calls on the wrapped Java object. Each such method packs its
 * arguments into a stack buffer of JniArgumentValue and finds the Java method by a
 * name-and-descriptor key. Calls from Java arrive in static n_ callbacks, which find the managed
 * peer of the Java receiver, wrap the raw handles as managed objects and call the interface
 * member. Each callback is built once into a delegate by its Get...Handler method and kept in a
 * static field shared by all instances.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon {

	/// <summary>
	/// DoNotGenerateAcw=true means no Android callable wrapper class is produced for this type. The
	/// Java name given here is the existing interface this peer type binds to.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("io/norvinia/markwon/MarkwonVisitor", DoNotGenerateAcw=true)]
	internal class IMarkwonVisitorInvoker : global::Java.Lang.Object, global::IO.Norvinia.Markwon.IMarkwonVisitor {
		/// <summary>
		/// Member lookup table for the MarkwonVisitor Java type. Every non-Visit forwarder and the
		/// threshold properties go through it. Being static, one table serves all invoker
		/// instances.
		/// </summary>
		static readonly JniPeerMembers _members_io_norvinia_markwon_MarkwonVisitor = new XAPeerMembers ("io/norvinia/markwon/MarkwonVisitor", typeof (IMarkwonVisitorInvoker));
		/// <summary>
		/// Second lookup table, bound to org/commonmark/node/Visitor and registered with the same
		/// managed peer type. Only the Visit forwarders use it, because the visit methods belong to
		/// that Java type rather than to MarkwonVisitor.
		/// </summary>
		static readonly JniPeerMembers _members_org_commonmark_node_Visitor = new XAPeerMembers ("org/commonmark/node/Visitor", typeof (IMarkwonVisitorInvoker));

		static IntPtr java_class_ref {
			get {
				return _members_io_norvinia_markwon_MarkwonVisitor.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Reports the MarkwonVisitor table as this peer's members, so base-class code that
		/// consults JniPeerMembers works against that Java interface.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_io_norvinia_markwon_MarkwonVisitor; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which managed type this peer stands for. Both come from the same MarkwonVisitor table,
		/// so they always agree.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members_io_norvinia_markwon_MarkwonVisitor.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members_io_norvinia_markwon_MarkwonVisitor.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing JNI reference c. The ownership value g says whether the new peer takes
		/// over that reference and later frees it, or only borrows it. The base constructor applies
		/// that choice; the invoker never creates a Java object itself.
		/// </summary>
		public IMarkwonVisitorInvoker (IntPtr c, JniHandleOwnership g) : base (c, g) {}

		/// <summary>
		/// Cached callback delegate for blockEnd. It is null until the handler below first runs;
		/// after that, the same delegate is handed out on every request.
		/// </summary>
		static Delegate cb_blockEnd_BlockEnd_Lorg_commonmark_node_Node__V;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate lazily, so construction happens on first request only.
		/// _JniMarshal_PPL_V names the native shape: two pointers (JNI environment and receiver),
		/// one object reference, and a void result, matching n_BlockEnd's (IntPtr, IntPtr, IntPtr)
		/// parameters. Two concurrent first calls may each build a delegate. The later assignment
		/// wins, and both wrap the same static method, so either one works.
		/// </summary>
		static Delegate GetBlockEnd_Lorg_commonmark_node_Node_Handler ()
		{
			if (cb_blockEnd_BlockEnd_Lorg_commonmark_node_Node__V == null)
				cb_blockEnd_BlockEnd_Lorg_commonmark_node_Node__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_BlockEnd_Lorg_commonmark_node_Node_);
			return cb_blockEnd_BlockEnd_Lorg_commonmark_node_Node__V;
		}

		/// <summary>
		/// Entry point that Java's blockEnd call reaches when the visitor is implemented in managed
		/// code.
		/// </summary>
		static void n_BlockEnd_Lorg_commonmark_node_Node_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Finds the managed object already paired with the Java receiver. DoNotTransfer leaves
			// the incoming local reference owned by the JNI caller, which releases it when the
			// native call returns. The ! asserts that a receiver exists.
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The node argument is wrapped the same way, also without taking ownership. It is
			// typed nullable because Java may pass null.
			global::Org.Commonmark.Node.Node? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatches through IMarkwonVisitor to whichever managed object implements it.
			__this.BlockEnd (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java direction: forwards BlockEnd to the wrapped Java object's blockEnd
		/// method.
		/// </summary>
		public unsafe void BlockEnd (global::Org.Commonmark.Node.Node? p0)
		{
			// JNI lookup key: the method name, a dot, then the descriptor.
			// (Lorg/commonmark/node/Node;)V means one Node argument and a void result. It must
			// match the Java declaration exactly for the lookup to find the method.
			const string __id = "blockEnd.(Lorg/commonmark/node/Node;)V";
			try {
				// One-slot argument buffer on the stack. It is reclaimed when the method returns,
				// so no heap allocation happens per call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null node is sent as IntPtr.Zero, which Java receives as null. Otherwise the
				// wrapper's existing handle is used directly, with no new reference created.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// InvokeAbstractVoidMethod dispatches virtually, so the Java object's own
				// implementation of blockEnd runs.
				_members_io_norvinia_markwon_MarkwonVisitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the Java call has returned. Without it, the managed
				// wrapper could be collected mid-call and its handle released while Java still
				// uses it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached blockStart callback delegate, shared by all instances and filled on first
		/// request.
		/// </summary>
		static Delegate cb_blockStart_BlockStart_Lorg_commonmark_node_Node__V;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as the blockEnd handler, with the same PPL_V native shape.
		/// </summary>
		static Delegate GetBlockStart_Lorg_commonmark_node_Node_Handler ()
		{
			if (cb_blockStart_BlockStart_Lorg_commonmark_node_Node__V == null)
				cb_blockStart_BlockStart_Lorg_commonmark_node_Node__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_BlockStart_Lorg_commonmark_node_Node_);
			return cb_blockStart_BlockStart_Lorg_commonmark_node_Node__V;
		}

		/// <summary>
		/// Java-to-managed bridge for blockStart: it unwraps the receiver and the node, then calls
		/// BlockStart on the managed implementation.
		/// </summary>
		static void n_BlockStart_Lorg_commonmark_node_Node_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Node? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BlockStart (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards BlockStart to Java blockStart. Argument packing and lifetime handling are the
		/// same as in BlockEnd; only the lookup key differs.
		/// </summary>
		public unsafe void BlockStart (global::Org.Commonmark.Node.Node? p0)
		{
			const string __id = "blockStart.(Lorg/commonmark/node/Node;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_io_norvinia_markwon_MarkwonVisitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the builder callback. Its shape, _JniMarshal_PP_L, takes only the
		/// environment and receiver and returns an object reference.
		/// </summary>
		static Delegate cb_builder_Builder_Lio_norvinia_markwon_SpannableBuilder_;
#pragma warning disable 0169
		static Delegate GetBuilderHandler ()
		{
			if (cb_builder_Builder_Lio_norvinia_markwon_SpannableBuilder_ == null)
				cb_builder_Builder_Lio_norvinia_markwon_SpannableBuilder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Builder);
			return cb_builder_Builder_Lio_norvinia_markwon_SpannableBuilder_;
		}

		/// <summary>
		/// Called from Java to obtain the builder from a managed implementation.
		/// </summary>
		static IntPtr n_Builder (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the managed result into a new JNI local reference that
			// becomes the native method's return value for Java.
			return JNIEnv.ToLocalJniHandle (__this.Builder ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the wrapped Java object for its SpannableBuilder. The descriptor
		/// ()Lio/norvinia/markwon/SpannableBuilder; means no arguments and an object result.
		/// </summary>
		public unsafe global::IO.Norvinia.Markwon.SpannableBuilder Builder ()
		{
			const string __id = "builder.()Lio/norvinia/markwon/SpannableBuilder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				// InvokeAbstractObjectMethod returns a JniObjectReference that holds a local
				// reference to the Java result.
				var __rm = _members_io_norvinia_markwon_MarkwonVisitor.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef hands that local reference to the wrapper, which takes charge
				// of releasing it, so repeated calls do not pile up local references.
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.SpannableBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for clear. _JniMarshal_PP_V is the shape with only environment and
		/// receiver and no result.
		/// </summary>
		static Delegate cb_clear_Clear_V;
#pragma warning disable 0169
		static Delegate GetClearHandler ()
		{
			if (cb_clear_Clear_V == null)
				cb_clear_Clear_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Clear);
			return cb_clear_Clear_V;
		}

		/// <summary>
		/// Java's clear call lands here and is passed to the managed Clear.
		/// </summary>
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Clear ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards Clear to Java. With no arguments, null is passed in place of an argument
		/// buffer, and the finally block has nothing to keep alive.
		/// </summary>
		public unsafe void Clear ()
		{
			const string __id = "clear.()V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				_members_io_norvinia_markwon_MarkwonVisitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for configuration, with the same PP_L shape as builder.
		/// </summary>
		static Delegate cb_configuration_Configuration_Lio_norvinia_markwon_MarkwonConfiguration_;
#pragma warning disable 0169
		static Delegate GetConfigurationHandler ()
		{
			if (cb_configuration_Configuration_Lio_norvinia_markwon_MarkwonConfiguration_ == null)
				cb_configuration_Configuration_Lio_norvinia_markwon_MarkwonConfiguration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Configuration);
			return cb_configuration_Configuration_Lio_norvinia_markwon_MarkwonConfiguration_;
		}

		/// <summary>
		/// Returns the managed implementation's configuration to Java as a fresh local reference.
		/// </summary>
		static IntPtr n_Configuration (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Configuration ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Fetches the MarkwonConfiguration from the Java object. The return part of the
		/// descriptor, Lio/norvinia/markwon/MarkwonConfiguration;, is part of the key, so the
		/// lookup needs the exact Java return type.
		/// </summary>
		public unsafe global::IO.Norvinia.Markwon.MarkwonConfiguration Configuration ()
		{
			const string __id = "configuration.()Lio/norvinia/markwon/MarkwonConfiguration;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				var __rm = _members_io_norvinia_markwon_MarkwonVisitor.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Wraps the returned local reference and moves its ownership to the wrapper.
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.MarkwonConfiguration> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Cached ensureNewLine delegate, built on first request.
		/// </summary>
		static Delegate cb_ensureNewLine_EnsureNewLine_V;
#pragma warning disable 0169
		static Delegate GetEnsureNewLineHandler ()
		{
			if (cb_ensureNewLine_EnsureNewLine_V == null)
				cb_ensureNewLine_EnsureNewLine_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_EnsureNewLine);
			return cb_ensureNewLine_EnsureNewLine_V;
		}

		/// <summary>
		/// Bridge from Java ensureNewLine to the managed EnsureNewLine; there are no arguments to
		/// convert.
		/// </summary>
		static void n_EnsureNewLine (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.EnsureNewLine ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards EnsureNewLine to Java using descriptor ()V: no arguments, no result.
		/// </summary>
		public unsafe void EnsureNewLine ()
		{
			const string __id = "ensureNewLine.()V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				_members_io_norvinia_markwon_MarkwonVisitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached forceNewLine delegate, shared by all instances.
		/// </summary>
		static Delegate cb_forceNewLine_ForceNewLine_V;
#pragma warning disable 0169
		static Delegate GetForceNewLineHandler ()
		{
			if (cb_forceNewLine_ForceNewLine_V == null)
				cb_forceNewLine_ForceNewLine_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ForceNewLine);
			return cb_forceNewLine_ForceNewLine_V;
		}

		/// <summary>
		/// Bridge from Java forceNewLine into the managed interface.
		/// </summary>
		static void n_ForceNewLine (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ForceNewLine ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards ForceNewLine. It is built exactly like EnsureNewLine and differs only in the
		/// Java method named by its key.
		/// </summary>
		public unsafe void ForceNewLine ()
		{
			const string __id = "forceNewLine.()V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				_members_io_norvinia_markwon_MarkwonVisitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached hasNext delegate. _JniMarshal_PPL_Z takes one node reference and returns a
		/// boolean.
		/// </summary>
		static Delegate cb_hasNext_HasNext_Lorg_commonmark_node_Node__Z;
#pragma warning disable 0169
		static Delegate GetHasNext_Lorg_commonmark_node_Node_Handler ()
		{
			if (cb_hasNext_HasNext_Lorg_commonmark_node_Node__Z == null)
				cb_hasNext_HasNext_Lorg_commonmark_node_Node__Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_HasNext_Lorg_commonmark_node_Node_);
			return cb_hasNext_HasNext_Lorg_commonmark_node_Node__Z;
		}

		/// <summary>
		/// Java's hasNext call: the node is unwrapped, and the managed HasNext answer goes straight
		/// back as the native boolean result.
		/// </summary>
		static bool n_HasNext_Lorg_commonmark_node_Node_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Node? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __double_ret = __this.HasNext (p0);
			return __double_ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java hasNext(Node). The trailing Z in the descriptor selects a boolean result.
		/// </summary>
		public unsafe bool HasNext (global::Org.Commonmark.Node.Node? p0)
		{
			const string __id = "hasNext.(Lorg/commonmark/node/Node;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// InvokeAbstractBooleanMethod yields a plain bool, so there is no result reference
				// to release.
				var __rm = _members_io_norvinia_markwon_MarkwonVisitor.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// The node wrapper is held until Java has produced its answer.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached length delegate; the PP_I shape returns a 32-bit int.
		/// </summary>
		static Delegate cb_length_Length_I;
#pragma warning disable 0169
		static Delegate GetLengthHandler ()
		{
			if (cb_length_Length_I == null)
				cb_length_Length_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Length);
			return cb_length_Length_I;
		}

		/// <summary>
		/// Passes the managed Length value straight back to Java; an int needs no reference
		/// handling.
		/// </summary>
		static int n_Length (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.Length ();
			return __ret;
		}
#pragma warning restore 0169

		public unsafe int Length ()
		{
			const string __id = "length.()I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				var __rm = _members_io_norvinia_markwon_MarkwonVisitor.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached renderProps delegate, with the PP_L shape.
		/// </summary>
		static Delegate cb_renderProps_RenderProps_Lio_norvinia_markwon_RenderProps_;
#pragma warning disable 0169
		static Delegate GetRenderPropsHandler ()
		{
			if (cb_renderProps_RenderProps_Lio_norvinia_markwon_RenderProps_ == null)
				cb_renderProps_RenderProps_Lio_norvinia_markwon_RenderProps_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_RenderProps);
			return cb_renderProps_RenderProps_Lio_norvinia_markwon_RenderProps_;
		}

		/// <summary>
		/// Hands the managed RenderProps result back to Java as a new local reference.
		/// </summary>
		static IntPtr n_RenderProps (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.RenderProps ());
		}
#pragma warning restore 0169

		/// <summary>
		/// The managed result is typed as the IRenderProps interface, while the descriptor names
		/// io/norvinia/markwon/RenderProps. GetObject&lt;IRenderProps&gt; wraps the returned Java
		/// object for that interface.
		/// </summary>
		public unsafe global::IO.Norvinia.Markwon.IRenderProps RenderProps ()
		{
			const string __id = "renderProps.()Lio/norvinia/markwon/RenderProps;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [0];
				var __rm = _members_io_norvinia_markwon_MarkwonVisitor.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Ownership of the returned local reference moves to the wrapper.
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IRenderProps> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Cached setSpans delegate. _JniMarshal_PPIL_V carries an int and then an object
		/// reference, in the same order as the Java parameters.
		/// </summary>
		static Delegate cb_setSpans_SetSpans_ILjava_lang_Object__V;
#pragma warning disable 0169
		static Delegate GetSetSpans_ILjava_lang_Object_Handler ()
		{
			if (cb_setSpans_SetSpans_ILjava_lang_Object__V == null)
				cb_setSpans_SetSpans_ILjava_lang_Object__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_SetSpans_ILjava_lang_Object_);
			return cb_setSpans_SetSpans_ILjava_lang_Object__V;
		}

		/// <summary>
		/// Java's setSpans(int, Object) lands here. The int arrives unchanged, the object is
		/// wrapped as Java.Lang.Object, and both go to the managed SetSpans.
		/// </summary>
		static void n_SetSpans_ILjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetSpans (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards SetSpans to Java, keeping the argument order of descriptor
		/// (ILjava/lang/Object;)V: slot 0 holds the int and slot 1 holds the object handle.
		/// </summary>
		public unsafe void SetSpans (int p0, global::Java.Lang.Object? p1)
		{
			const string __id = "setSpans.(ILjava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The primitive value is copied into its slot and needs no lifetime handling.
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members_io_norvinia_markwon_MarkwonVisitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Only the object argument needs keeping alive, because the int was copied.
				GC.KeepAlive (p1);
			}
		}

		/// <summary>
		/// Cached delegate for the setSpansForNode overload whose first parameter is a
		/// java.lang.Class.
		/// </summary>
		static Delegate cb_setSpansForNode_SetSpansForNode_Ljava_lang_Class_I_V;
#pragma warning disable 0169
		static Delegate GetSetSpansForNode_Ljava_lang_Class_IHandler ()
		{
			if (cb_setSpansForNode_SetSpansForNode_Ljava_lang_Class_I_V == null)
				cb_setSpansForNode_SetSpansForNode_Ljava_lang_Class_I_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SetSpansForNode_Ljava_lang_Class_I);
			return cb_setSpansForNode_SetSpansForNode_Ljava_lang_Class_I_V;
		}

		/// <summary>
		/// Receives the Class overload from Java. Because p0 is typed Class here, C# overload
		/// resolution picks the Class form of SetSpansForNode, which keeps the two Java overloads
		/// apart.
		/// </summary>
		static void n_SetSpansForNode_Ljava_lang_Class_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSpansForNode (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls setSpansForNode(Class, int) on Java. The descriptor, not the C# name, decides
		/// which Java overload runs.
		/// </summary>
		public unsafe void SetSpansForNode (global::Java.Lang.Class? p0, int p1)
		{
			const string __id = "setSpansForNode.(Ljava/lang/Class;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The Class argument is passed by its existing handle, or as IntPtr.Zero for null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members_io_norvinia_markwon_MarkwonVisitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the setSpansForNode overload that takes a Node.
		/// </summary>
		static Delegate cb_setSpansForNode_SetSpansForNode_Lorg_commonmark_node_Node_I_V;
#pragma warning disable 0169
		static Delegate GetSetSpansForNode_Lorg_commonmark_node_Node_IHandler ()
		{
			if (cb_setSpansForNode_SetSpansForNode_Lorg_commonmark_node_Node_I_V == null)
				cb_setSpansForNode_SetSpansForNode_Lorg_commonmark_node_Node_I_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SetSpansForNode_Lorg_commonmark_node_Node_I);
			return cb_setSpansForNode_SetSpansForNode_Lorg_commonmark_node_Node_I_V;
		}

		/// <summary>
		/// Receives setSpansForNode(Node, int). The node is wrapped as plain Java.Lang.Object, so
		/// the call goes to the Object-typed SetSpansForNode rather than the Class one.
		/// </summary>
		static void n_SetSpansForNode_Lorg_commonmark_node_Node_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSpansForNode (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed overload for the Node-taking Java method. Its parameter is typed
		/// Java.Lang.Object, while the descriptor below names a Node parameter.
		/// </summary>
		public unsafe void SetSpansForNode (global::Java.Lang.Object? p0, int p1)
		{
			const string __id = "setSpansForNode.(Lorg/commonmark/node/Node;I)V";
			// Unlike the Class overload, this one gets its handle from ToLocalJniHandle, which
			// creates a new local reference. The reference is made before the try so the finally
			// can always release it.
			var native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members_io_norvinia_markwon_MarkwonVisitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Deletes the local reference made above. Without this, each call would leave one
				// more local reference in the current JNI frame, and that frame has limited room.
				JNIEnv.DeleteLocalRef (native_p0);
				// KeepAlive runs after the delete, so the managed object outlives the whole call.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the Class overload of setSpansForNodeOptional.
		/// </summary>
		static Delegate cb_setSpansForNodeOptional_SetSpansForNodeOptional_Ljava_lang_Class_I_V;
#pragma warning disable 0169
		static Delegate GetSetSpansForNodeOptional_Ljava_lang_Class_IHandler ()
		{
			if (cb_setSpansForNodeOptional_SetSpansForNodeOptional_Ljava_lang_Class_I_V == null)
				cb_setSpansForNodeOptional_SetSpansForNodeOptional_Ljava_lang_Class_I_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SetSpansForNodeOptional_Ljava_lang_Class_I);
			return cb_setSpansForNodeOptional_SetSpansForNodeOptional_Ljava_lang_Class_I_V;
		}

		/// <summary>
		/// Java entry for setSpansForNodeOptional(Class, int). The Class-typed p0 selects the
		/// matching managed overload.
		/// </summary>
		static void n_SetSpansForNodeOptional_Ljava_lang_Class_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSpansForNodeOptional (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java setSpansForNodeOptional(Class, int), mirroring the Class form of
		/// SetSpansForNode.
		/// </summary>
		public unsafe void SetSpansForNodeOptional (global::Java.Lang.Class? p0, int p1)
		{
			const string __id = "setSpansForNodeOptional.(Ljava/lang/Class;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members_io_norvinia_markwon_MarkwonVisitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for the Node overload of setSpansForNodeOptional.
		/// </summary>
		static Delegate cb_setSpansForNodeOptional_SetSpansForNodeOptional_Lorg_commonmark_node_Node_I_V;
#pragma warning disable 0169
		static Delegate GetSetSpansForNodeOptional_Lorg_commonmark_node_Node_IHandler ()
		{
			if (cb_setSpansForNodeOptional_SetSpansForNodeOptional_Lorg_commonmark_node_Node_I_V == null)
				cb_setSpansForNodeOptional_SetSpansForNodeOptional_Lorg_commonmark_node_Node_I_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_SetSpansForNodeOptional_Lorg_commonmark_node_Node_I);
			return cb_setSpansForNodeOptional_SetSpansForNodeOptional_Lorg_commonmark_node_Node_I_V;
		}

		/// <summary>
		/// Java entry for setSpansForNodeOptional(Node, int). Wrapping p0 as Java.Lang.Object sends
		/// the call to the Object-typed overload.
		/// </summary>
		static void n_SetSpansForNodeOptional_Lorg_commonmark_node_Node_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetSpansForNodeOptional (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Node-descriptor overload that takes Java.Lang.Object. Like the Node form of
		/// SetSpansForNode, it makes and frees its own local reference.
		/// </summary>
		public unsafe void SetSpansForNodeOptional (global::Java.Lang.Object? p0, int p1)
		{
			const string __id = "setSpansForNodeOptional.(Lorg/commonmark/node/Node;I)V";
			var native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				_members_io_norvinia_markwon_MarkwonVisitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Frees the local reference in every case, including when the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached visitChildren delegate.
		/// </summary>
		static Delegate cb_visitChildren_VisitChildren_Lorg_commonmark_node_Node__V;
#pragma warning disable 0169
		static Delegate GetVisitChildren_Lorg_commonmark_node_Node_Handler ()
		{
			if (cb_visitChildren_VisitChildren_Lorg_commonmark_node_Node__V == null)
				cb_visitChildren_VisitChildren_Lorg_commonmark_node_Node__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_VisitChildren_Lorg_commonmark_node_Node_);
			return cb_visitChildren_VisitChildren_Lorg_commonmark_node_Node__V;
		}

		/// <summary>
		/// Java's visitChildren reaches the managed VisitChildren with the wrapped node.
		/// </summary>
		static void n_VisitChildren_Lorg_commonmark_node_Node_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Node? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.VisitChildren (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards VisitChildren to Java. It is declared on MarkwonVisitor, so it uses that table
		/// rather than the Visitor one.
		/// </summary>
		public unsafe void VisitChildren (global::Org.Commonmark.Node.Node? p0)
		{
			const string __id = "visitChildren.(Lorg/commonmark/node/Node;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_io_norvinia_markwon_MarkwonVisitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(BlockQuote). Each visit overload below follows this pattern,
		/// with one delegate field per node type.
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_BlockQuote__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_BlockQuote_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_BlockQuote__V == null)
				cb_visit_Visit_Lorg_commonmark_node_BlockQuote__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_BlockQuote_);
			return cb_visit_Visit_Lorg_commonmark_node_BlockQuote__V;
		}

		/// <summary>
		/// Java calls this for visit(BlockQuote) on a managed visitor.
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_BlockQuote_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the node as its concrete commonmark type so that the next call selects that
			// type's overload. The receiver is then cast to IVisitor, because Visit is declared on
			// that parent interface; going through it also reaches an implementation written
			// explicitly for IVisitor.
			global::Org.Commonmark.Node.BlockQuote? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.BlockQuote> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(BlockQuote) to the Java object.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.BlockQuote? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/BlockQuote;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Visit forwarders resolve through the Visitor table, since the Java visit methods
				// belong to org/commonmark/node/Visitor.
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(BulletList), created on first request by the handler below.
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_BulletList__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_BulletList_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_BulletList__V == null)
				cb_visit_Visit_Lorg_commonmark_node_BulletList__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_BulletList_);
			return cb_visit_Visit_Lorg_commonmark_node_BulletList__V;
		}

		/// <summary>
		/// Java-to-managed path for visit(BulletList). Receiver and node are looked up without
		/// taking ownership of either reference.
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_BulletList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.BulletList? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.BulletList> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(BulletList). The descriptor names the concrete node class, so each
		/// managed overload maps to exactly one Java overload.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.BulletList? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/BulletList;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(Code).
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_Code__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_Code_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_Code__V == null)
				cb_visit_Visit_Lorg_commonmark_node_Code__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_Code_);
			return cb_visit_Visit_Lorg_commonmark_node_Code__V;
		}

		/// <summary>
		/// Java entry for visit(Code). The node is wrapped as Code, so the IVisitor call selects
		/// the Code overload.
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_Code_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Code? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Code> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(Code) to Java through the Visitor table.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.Code? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/Code;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(CustomBlock).
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_CustomBlock__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_CustomBlock_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_CustomBlock__V == null)
				cb_visit_Visit_Lorg_commonmark_node_CustomBlock__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_CustomBlock_);
			return cb_visit_Visit_Lorg_commonmark_node_CustomBlock__V;
		}

		/// <summary>
		/// Java entry for visit(CustomBlock); the same receiver and node unwrapping as the other
		/// visit callbacks.
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_CustomBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.CustomBlock? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.CustomBlock> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(CustomBlock). As in every visit forwarder, a null block is sent as a Java
		/// null.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.CustomBlock? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/CustomBlock;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(CustomNode).
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_CustomNode__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_CustomNode_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_CustomNode__V == null)
				cb_visit_Visit_Lorg_commonmark_node_CustomNode__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_CustomNode_);
			return cb_visit_Visit_Lorg_commonmark_node_CustomNode__V;
		}

		/// <summary>
		/// Java entry for visit(CustomNode). The receiver lookup returns the managed object paired
		/// with this Java visitor.
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_CustomNode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.CustomNode? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.CustomNode> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(CustomNode). The finally keeps the node wrapper alive even if the Java
		/// call throws.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.CustomNode? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/CustomNode;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(Document).
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_Document__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_Document_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_Document__V == null)
				cb_visit_Visit_Lorg_commonmark_node_Document__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_Document_);
			return cb_visit_Visit_Lorg_commonmark_node_Document__V;
		}

		/// <summary>
		/// Java entry for visit(Document), dispatched through IVisitor.
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_Document_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Document? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Document> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(Document) using descriptor (Lorg/commonmark/node/Document;)V.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.Document? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/Document;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(Emphasis).
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_Emphasis__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_Emphasis_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_Emphasis__V == null)
				cb_visit_Visit_Lorg_commonmark_node_Emphasis__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_Emphasis_);
			return cb_visit_Visit_Lorg_commonmark_node_Emphasis__V;
		}

		/// <summary>
		/// Java entry for visit(Emphasis). The node is wrapped as Emphasis to pick that overload.
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_Emphasis_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Emphasis? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Emphasis> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(Emphasis) to the Java object's implementation.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.Emphasis? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/Emphasis;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(FencedCodeBlock).
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_FencedCodeBlock__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_FencedCodeBlock_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_FencedCodeBlock__V == null)
				cb_visit_Visit_Lorg_commonmark_node_FencedCodeBlock__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_FencedCodeBlock_);
			return cb_visit_Visit_Lorg_commonmark_node_FencedCodeBlock__V;
		}

		/// <summary>
		/// Java entry for visit(FencedCodeBlock).
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_FencedCodeBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.FencedCodeBlock? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.FencedCodeBlock> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(FencedCodeBlock). Its lookup key differs from the IndentedCodeBlock one
		/// only in the node class it names.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.FencedCodeBlock? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/FencedCodeBlock;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(HardLineBreak).
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_HardLineBreak__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_HardLineBreak_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_HardLineBreak__V == null)
				cb_visit_Visit_Lorg_commonmark_node_HardLineBreak__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_HardLineBreak_);
			return cb_visit_Visit_Lorg_commonmark_node_HardLineBreak__V;
		}

		/// <summary>
		/// Java entry for visit(HardLineBreak); neither reference is owned by this callback.
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_HardLineBreak_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.HardLineBreak? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.HardLineBreak> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(HardLineBreak) through the Visitor table.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.HardLineBreak? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/HardLineBreak;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(Heading).
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_Heading__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_Heading_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_Heading__V == null)
				cb_visit_Visit_Lorg_commonmark_node_Heading__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_Heading_);
			return cb_visit_Visit_Lorg_commonmark_node_Heading__V;
		}

		/// <summary>
		/// Java entry for visit(Heading). The node is wrapped as Heading for overload selection.
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_Heading_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Heading? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Heading> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(Heading) to Java.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.Heading? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/Heading;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(HtmlBlock).
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_HtmlBlock__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_HtmlBlock_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_HtmlBlock__V == null)
				cb_visit_Visit_Lorg_commonmark_node_HtmlBlock__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_HtmlBlock_);
			return cb_visit_Visit_Lorg_commonmark_node_HtmlBlock__V;
		}

		/// <summary>
		/// Java entry for visit(HtmlBlock).
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_HtmlBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.HtmlBlock? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.HtmlBlock> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(HtmlBlock). The node's existing handle is reused, so there is no local
		/// reference to delete afterward.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.HtmlBlock? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/HtmlBlock;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(HtmlInline).
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_HtmlInline__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_HtmlInline_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_HtmlInline__V == null)
				cb_visit_Visit_Lorg_commonmark_node_HtmlInline__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_HtmlInline_);
			return cb_visit_Visit_Lorg_commonmark_node_HtmlInline__V;
		}

		/// <summary>
		/// Java entry for visit(HtmlInline).
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_HtmlInline_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.HtmlInline? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.HtmlInline> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(HtmlInline) to Java.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.HtmlInline? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/HtmlInline;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(Image).
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_Image__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_Image_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_Image__V == null)
				cb_visit_Visit_Lorg_commonmark_node_Image__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_Image_);
			return cb_visit_Visit_Lorg_commonmark_node_Image__V;
		}

		/// <summary>
		/// Java entry for visit(Image). The node is wrapped as Image before the IVisitor dispatch.
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_Image_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Image? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Image> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(Image) using the Visitor lookup table.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.Image? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/Image;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(IndentedCodeBlock).
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_IndentedCodeBlock__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_IndentedCodeBlock_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_IndentedCodeBlock__V == null)
				cb_visit_Visit_Lorg_commonmark_node_IndentedCodeBlock__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_IndentedCodeBlock_);
			return cb_visit_Visit_Lorg_commonmark_node_IndentedCodeBlock__V;
		}

		/// <summary>
		/// Java entry for visit(IndentedCodeBlock).
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_IndentedCodeBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.IndentedCodeBlock? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IndentedCodeBlock> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(IndentedCodeBlock) to the Java object.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.IndentedCodeBlock? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/IndentedCodeBlock;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(Link).
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_Link__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_Link_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_Link__V == null)
				cb_visit_Visit_Lorg_commonmark_node_Link__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_Link_);
			return cb_visit_Visit_Lorg_commonmark_node_Link__V;
		}

		/// <summary>
		/// Java entry for visit(Link), wrapping the node as Link.
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_Link_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Link? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Link> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(Link). The node stays reachable until Java returns.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.Link? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/Link;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(LinkReferenceDefinition).
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_LinkReferenceDefinition__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_LinkReferenceDefinition_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_LinkReferenceDefinition__V == null)
				cb_visit_Visit_Lorg_commonmark_node_LinkReferenceDefinition__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_LinkReferenceDefinition_);
			return cb_visit_Visit_Lorg_commonmark_node_LinkReferenceDefinition__V;
		}

		/// <summary>
		/// Java entry for visit(LinkReferenceDefinition).
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_LinkReferenceDefinition_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.LinkReferenceDefinition? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.LinkReferenceDefinition> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(LinkReferenceDefinition). As with every overload, the class name in the
		/// key must match the Java parameter type exactly.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.LinkReferenceDefinition? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/LinkReferenceDefinition;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(ListItem).
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_ListItem__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_ListItem_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_ListItem__V == null)
				cb_visit_Visit_Lorg_commonmark_node_ListItem__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_ListItem_);
			return cb_visit_Visit_Lorg_commonmark_node_ListItem__V;
		}

		/// <summary>
		/// Java entry for visit(ListItem).
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_ListItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.ListItem? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.ListItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(ListItem) to Java.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.ListItem? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/ListItem;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(OrderedList).
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_OrderedList__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_OrderedList_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_OrderedList__V == null)
				cb_visit_Visit_Lorg_commonmark_node_OrderedList__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_OrderedList_);
			return cb_visit_Visit_Lorg_commonmark_node_OrderedList__V;
		}

		/// <summary>
		/// Java entry for visit(OrderedList). The node is wrapped as OrderedList to choose that
		/// overload.
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_OrderedList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.OrderedList? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.OrderedList> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(OrderedList) through the Visitor table.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.OrderedList? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/OrderedList;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(Paragraph).
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_Paragraph__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_Paragraph_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_Paragraph__V == null)
				cb_visit_Visit_Lorg_commonmark_node_Paragraph__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_Paragraph_);
			return cb_visit_Visit_Lorg_commonmark_node_Paragraph__V;
		}

		/// <summary>
		/// Java entry for visit(Paragraph).
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_Paragraph_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Paragraph? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Paragraph> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(Paragraph) to the Java object.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.Paragraph? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/Paragraph;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(SoftLineBreak).
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_SoftLineBreak__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_SoftLineBreak_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_SoftLineBreak__V == null)
				cb_visit_Visit_Lorg_commonmark_node_SoftLineBreak__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_SoftLineBreak_);
			return cb_visit_Visit_Lorg_commonmark_node_SoftLineBreak__V;
		}

		/// <summary>
		/// Java entry for visit(SoftLineBreak).
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_SoftLineBreak_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.SoftLineBreak? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.SoftLineBreak> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(SoftLineBreak). A null argument still reaches Java, as a null reference.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.SoftLineBreak? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/SoftLineBreak;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(StrongEmphasis).
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_StrongEmphasis__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_StrongEmphasis_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_StrongEmphasis__V == null)
				cb_visit_Visit_Lorg_commonmark_node_StrongEmphasis__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_StrongEmphasis_);
			return cb_visit_Visit_Lorg_commonmark_node_StrongEmphasis__V;
		}

		/// <summary>
		/// Java entry for visit(StrongEmphasis). It is kept distinct from Emphasis by the concrete
		/// wrapper type.
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_StrongEmphasis_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.StrongEmphasis? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.StrongEmphasis> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(StrongEmphasis) to Java.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.StrongEmphasis? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/StrongEmphasis;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(Text).
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_Text__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_Text_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_Text__V == null)
				cb_visit_Visit_Lorg_commonmark_node_Text__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_Text_);
			return cb_visit_Visit_Lorg_commonmark_node_Text__V;
		}

		/// <summary>
		/// Java entry for visit(Text).
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_Text_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Text? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Text> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(Text) to the Java object through the Visitor table.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.Text? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/Text;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached delegate for visit(ThematicBreak), the last of the per-node-type fields.
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_ThematicBreak__V;
#pragma warning disable 0169
		static Delegate GetVisit_Lorg_commonmark_node_ThematicBreak_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_ThematicBreak__V == null)
				cb_visit_Visit_Lorg_commonmark_node_ThematicBreak__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_ThematicBreak_);
			return cb_visit_Visit_Lorg_commonmark_node_ThematicBreak__V;
		}

		/// <summary>
		/// Java entry for visit(ThematicBreak). It is dispatched through IVisitor like every other
		/// visit callback.
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_ThematicBreak_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.ThematicBreak? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.ThematicBreak> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Org.Commonmark.Node.IVisitor) __this).Visit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards visit(ThematicBreak) to Java.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.ThematicBreak? p0)
		{
			const string __id = "visit.(Lorg/commonmark/node/ThematicBreak;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the node wrapper alive until the Java call returns or throws.
				GC.KeepAlive (p0);
			}
		}

	}
}
