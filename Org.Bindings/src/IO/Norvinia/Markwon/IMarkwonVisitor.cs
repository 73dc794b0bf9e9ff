/*
 * Exposes a Java visitor interface, used for walking a CommonMark node tree into a spannable
 * builder, to .NET. It also exposes three Java interfaces nested under it: a block handler, a
 * builder and a per-node visitor. Each nested interface has an internal invoker class that wraps a
 * Java object implementing it. A managed call on an invoker goes out to Java through a shared
 * JniPeerMembers table, looked up by method name and JNI signature. Each invoker also has static
 * n_ callbacks that Java calls to reach a managed implementation; the runtime finds them through
 * the handler names in each Register attribute. Arguments cross as JNI handles, and GC.KeepAlive
 * holds the managed wrappers until every outgoing call has returned.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon {

	// Metadata.xml XPath interface reference: path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonVisitor']"
	[Register ("io/norvinia/markwon/MarkwonVisitor", "", "IO.Norvinia.Markwon.IMarkwonVisitorInvoker")]
	public interface IMarkwonVisitor : global::Org.Commonmark.Node.IVisitor, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonVisitor']/method[@name='blockEnd' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Node']]"
		[Register ("blockEnd", "(Lorg/commonmark/node/Node;)V", "GetBlockEnd_Lorg_commonmark_node_Node_Handler:IO.Norvinia.Markwon.IMarkwonVisitorInvoker, Android.Markwon")]
		void BlockEnd (global::Org.Commonmark.Node.Node p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonVisitor']/method[@name='blockStart' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Node']]"
		[Register ("blockStart", "(Lorg/commonmark/node/Node;)V", "GetBlockStart_Lorg_commonmark_node_Node_Handler:IO.Norvinia.Markwon.IMarkwonVisitorInvoker, Android.Markwon")]
		void BlockStart (global::Org.Commonmark.Node.Node p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonVisitor']/method[@name='builder' and count(parameter)=0]"
		[Register ("builder", "()Lio/norvinia/markwon/SpannableBuilder;", "GetBuilderHandler:IO.Norvinia.Markwon.IMarkwonVisitorInvoker, Android.Markwon")]
		global::IO.Norvinia.Markwon.SpannableBuilder Builder ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonVisitor']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler:IO.Norvinia.Markwon.IMarkwonVisitorInvoker, Android.Markwon")]
		void Clear ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonVisitor']/method[@name='configuration' and count(parameter)=0]"
		[Register ("configuration", "()Lio/norvinia/markwon/MarkwonConfiguration;", "GetConfigurationHandler:IO.Norvinia.Markwon.IMarkwonVisitorInvoker, Android.Markwon")]
		global::IO.Norvinia.Markwon.MarkwonConfiguration Configuration ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonVisitor']/method[@name='ensureNewLine' and count(parameter)=0]"
		[Register ("ensureNewLine", "()V", "GetEnsureNewLineHandler:IO.Norvinia.Markwon.IMarkwonVisitorInvoker, Android.Markwon")]
		void EnsureNewLine ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonVisitor']/method[@name='forceNewLine' and count(parameter)=0]"
		[Register ("forceNewLine", "()V", "GetForceNewLineHandler:IO.Norvinia.Markwon.IMarkwonVisitorInvoker, Android.Markwon")]
		void ForceNewLine ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonVisitor']/method[@name='hasNext' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Node']]"
		[Register ("hasNext", "(Lorg/commonmark/node/Node;)Z", "GetHasNext_Lorg_commonmark_node_Node_Handler:IO.Norvinia.Markwon.IMarkwonVisitorInvoker, Android.Markwon")]
		bool HasNext (global::Org.Commonmark.Node.Node p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonVisitor']/method[@name='length' and count(parameter)=0]"
		[Register ("length", "()I", "GetLengthHandler:IO.Norvinia.Markwon.IMarkwonVisitorInvoker, Android.Markwon")]
		int Length ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonVisitor']/method[@name='renderProps' and count(parameter)=0]"
		[Register ("renderProps", "()Lio/norvinia/markwon/RenderProps;", "GetRenderPropsHandler:IO.Norvinia.Markwon.IMarkwonVisitorInvoker, Android.Markwon")]
		global::IO.Norvinia.Markwon.IRenderProps RenderProps ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonVisitor']/method[@name='setSpans' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.Object']]"
		[Register ("setSpans", "(ILjava/lang/Object;)V", "GetSetSpans_ILjava_lang_Object_Handler:IO.Norvinia.Markwon.IMarkwonVisitorInvoker, Android.Markwon")]
		void SetSpans (int p0, global::Java.Lang.Object p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonVisitor']/method[@name='setSpansForNode' and count(parameter)=2 and parameter[1][@type='java.lang.Class&lt;N&gt;'] and parameter[2][@type='int']]"
		[Register ("setSpansForNode", "(Ljava/lang/Class;I)V", "GetSetSpansForNode_Ljava_lang_Class_IHandler:IO.Norvinia.Markwon.IMarkwonVisitorInvoker, Android.Markwon")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"N extends org.commonmark.node.Node"})]
		void SetSpansForNode (global::Java.Lang.Class p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonVisitor']/method[@name='setSpansForNode' and count(parameter)=2 and parameter[1][@type='N extends org.commonmark.node.Node'] and parameter[2][@type='int']]"
		[Register ("setSpansForNode", "(Lorg/commonmark/node/Node;I)V", "GetSetSpansForNode_Lorg_commonmark_node_Node_IHandler:IO.Norvinia.Markwon.IMarkwonVisitorInvoker, Android.Markwon")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"N extends org.commonmark.node.Node"})]
		void SetSpansForNode (global::Java.Lang.Object p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonVisitor']/method[@name='setSpansForNodeOptional' and count(parameter)=2 and parameter[1][@type='java.lang.Class&lt;N&gt;'] and parameter[2][@type='int']]"
		[Register ("setSpansForNodeOptional", "(Ljava/lang/Class;I)V", "GetSetSpansForNodeOptional_Ljava_lang_Class_IHandler:IO.Norvinia.Markwon.IMarkwonVisitorInvoker, Android.Markwon")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"N extends org.commonmark.node.Node"})]
		void SetSpansForNodeOptional (global::Java.Lang.Class p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonVisitor']/method[@name='setSpansForNodeOptional' and count(parameter)=2 and parameter[1][@type='N extends org.commonmark.node.Node'] and parameter[2][@type='int']]"
		[Register ("setSpansForNodeOptional", "(Lorg/commonmark/node/Node;I)V", "GetSetSpansForNodeOptional_Lorg_commonmark_node_Node_IHandler:IO.Norvinia.Markwon.IMarkwonVisitorInvoker, Android.Markwon")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"N extends org.commonmark.node.Node"})]
		void SetSpansForNodeOptional (global::Java.Lang.Object p0, int p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonVisitor']/method[@name='visitChildren' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Node']]"
		[Register ("visitChildren", "(Lorg/commonmark/node/Node;)V", "GetVisitChildren_Lorg_commonmark_node_Node_Handler:IO.Norvinia.Markwon.IMarkwonVisitorInvoker, Android.Markwon")]
		void VisitChildren (global::Org.Commonmark.Node.Node p0);

		/// <summary>
		/// Maps the Java interface MarkwonVisitor$BlockHandler to this wrapper class.
		/// DoNotGenerateAcw=true means no Java class is produced for it, because it only wraps Java
		/// objects that already exist.
		/// </summary>
		[global::Android.Runtime.Register ("io/norvinia/markwon/MarkwonVisitor$BlockHandler", DoNotGenerateAcw=true)]
		internal class IBlockHandlerInvoker : global::Java.Lang.Object, IBlockHandler {

			/// <summary>
			/// A single member table is shared by every instance of this invoker. It caches the
			/// Java class lookup and the method IDs, keyed by "name.signature" strings.
			/// typeof(IBlockHandlerInvoker) records which managed type stands for that Java type.
			/// </summary>
			static readonly JniPeerMembers _members_io_norvinia_markwon_MarkwonVisitor_BlockHandler = new XAPeerMembers ("io/norvinia/markwon/MarkwonVisitor$BlockHandler", typeof (IBlockHandlerInvoker));

			/// <summary>
			/// Resolves to the same JNI class handle that ThresholdClass returns, taken from the
			/// shared member table.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members_io_norvinia_markwon_MarkwonVisitor_BlockHandler.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Points all instance method calls at the shared table, so lookups such as
			/// "blockEnd.(...)V" resolve against the BlockHandler Java interface rather than the
			/// object's concrete Java class.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members_io_norvinia_markwon_MarkwonVisitor_BlockHandler; }
			}

			/// <summary>
			/// Reports the Java class this peer binds to, as a raw JNI handle.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members_io_norvinia_markwon_MarkwonVisitor_BlockHandler.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Reports the managed type paired with that Java class in the shared table.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members_io_norvinia_markwon_MarkwonVisitor_BlockHandler.ManagedPeerType; }
			}

			/// <summary>
			/// Used when an existing Java object must be wrapped; g tells the base class whether
			/// the wrapper takes ownership of the JNI reference in c.
			/// </summary>
			public IBlockHandlerInvoker (IntPtr c, global::Android.Runtime.JniHandleOwnership g) : base (c, g) {}
			/// <summary>
			/// Cached delegate for the blockEnd callback. It stays null until the first handler
			/// request and is then kept in this static field, which keeps the delegate handed to
			/// native code alive.
			/// </summary>
			static Delegate cb_blockEnd_BlockEnd_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node__V;
#pragma warning disable 0169
			static Delegate GetBlockEnd_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node_Handler ()
			{
				// Creates the delegate on first use only. The cast fixes a marshaling delegate
				// type whose shape matches n_BlockEnd's parameters and void return.
				if (cb_blockEnd_BlockEnd_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node__V == null)
					cb_blockEnd_BlockEnd_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_BlockEnd_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node_);
				return cb_blockEnd_BlockEnd_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node__V;
			}

			/// <summary>
			/// Native entry point for Java calls to blockEnd on a managed implementation. Every
			/// handle it receives is a JNI local reference owned by the calling Java frame, so each
			/// is wrapped with DoNotTransfer.
			/// </summary>
			static void n_BlockEnd_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				// Finds the managed object behind the Java this. The jnienv overload is used
				// because this is the receiver of the call.
				global::IO.Norvinia.Markwon.IMarkwonVisitor.IBlockHandler __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor.IBlockHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The ! only silences nullable analysis and adds no runtime check.
				global::IO.Norvinia.Markwon.IMarkwonVisitor p0 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				global::Org.Commonmark.Node.Node p1 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_p1, JniHandleOwnership.DoNotTransfer)!;
				// Hands the call to the managed implementation with both arguments as managed
				// wrappers.
				__this.BlockEnd (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Calls blockEnd on the wrapped Java object.
			/// </summary>
			public unsafe void BlockEnd (global::IO.Norvinia.Markwon.IMarkwonVisitor p0, global::Org.Commonmark.Node.Node p1)
			{
				try {
					// Stack-allocated argument array with one slot per Java parameter, in
					// declaration order.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// A null argument becomes a zero handle, which JNI treats as Java null. A
					// non-null argument must derive from Java.Lang.Object, because otherwise this
					// cast throws.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					// The string must match the Java method name and JNI signature exactly, or the
					// lookup fails at run time. The abstract invoke dispatches virtually, so the
					// Java object's own implementation runs.
					_members_io_norvinia_markwon_MarkwonVisitor_BlockHandler.InstanceMethods.InvokeAbstractVoidMethod ("blockEnd.(Lio/norvinia/markwon/MarkwonVisitor;Lorg/commonmark/node/Node;)V", this, __args);
				} finally {
					// Taking .Handle leaves nothing else referencing the wrappers, so these calls
					// keep them, and the Java references they hold, alive until the JNI call has
					// returned.
					global::System.GC.KeepAlive (p0);
					global::System.GC.KeepAlive (p1);
				}
			}

			/// <summary>
			/// Cached delegate for the blockStart callback, filled lazily the same way as the
			/// blockEnd one.
			/// </summary>
			static Delegate cb_blockStart_BlockStart_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node__V;
#pragma warning disable 0169
			/// <summary>
			/// Named in the IBlockHandler.BlockStart Register attribute; this is how the runtime
			/// binds Java's blockStart to n_BlockStart.
			/// </summary>
			static Delegate GetBlockStart_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node_Handler ()
			{
				if (cb_blockStart_BlockStart_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node__V == null)
					cb_blockStart_BlockStart_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_BlockStart_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node_);
				return cb_blockStart_BlockStart_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node__V;
			}

			/// <summary>
			/// Java-to-managed path for blockStart. It wraps the receiver and both arguments
			/// without taking ownership of their local references.
			/// </summary>
			static void n_BlockStart_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::IO.Norvinia.Markwon.IMarkwonVisitor.IBlockHandler __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor.IBlockHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::IO.Norvinia.Markwon.IMarkwonVisitor p0 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				global::Org.Commonmark.Node.Node p1 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_p1, JniHandleOwnership.DoNotTransfer)!;
				// Passes the visitor and the node on in the same order Java sent them.
				__this.BlockStart (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Managed-to-Java path for blockStart, built the same way as BlockEnd: two handle
			/// slots, a name.signature lookup and a virtual call.
			/// </summary>
			public unsafe void BlockStart (global::IO.Norvinia.Markwon.IMarkwonVisitor p0, global::Org.Commonmark.Node.Node p1)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					// Only the method name differs from the blockEnd call; both signatures take a
					// MarkwonVisitor and a Node and return void.
					_members_io_norvinia_markwon_MarkwonVisitor_BlockHandler.InstanceMethods.InvokeAbstractVoidMethod ("blockStart.(Lio/norvinia/markwon/MarkwonVisitor;Lorg/commonmark/node/Node;)V", this, __args);
				} finally {
					// Keeps both wrappers reachable through the call, as in BlockEnd.
					global::System.GC.KeepAlive (p0);
					global::System.GC.KeepAlive (p1);
				}
			}

		}

		/// <summary>
		/// Wraps Java objects implementing MarkwonVisitor$Builder. As with the block-handler
		/// invoker, no Java class is produced for it.
		/// </summary>
		[global::Android.Runtime.Register ("io/norvinia/markwon/MarkwonVisitor$Builder", DoNotGenerateAcw=true)]
		internal class IBuilderInvoker : global::Java.Lang.Object, IBuilder {

			/// <summary>
			/// The member table for the Builder interface, shared by all instances and used for
			/// every outgoing call below.
			/// </summary>
			static readonly JniPeerMembers _members_io_norvinia_markwon_MarkwonVisitor_Builder = new XAPeerMembers ("io/norvinia/markwon/MarkwonVisitor$Builder", typeof (IBuilderInvoker));

			static IntPtr java_class_ref {
				get { return _members_io_norvinia_markwon_MarkwonVisitor_Builder.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Routes instance method lookups through the Builder member table.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members_io_norvinia_markwon_MarkwonVisitor_Builder; }
			}

			/// <summary>
			/// JNI class handle of MarkwonVisitor$Builder.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members_io_norvinia_markwon_MarkwonVisitor_Builder.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// The managed type registered for that Java class.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members_io_norvinia_markwon_MarkwonVisitor_Builder.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Builder; g decides whether this wrapper owns the reference in
			/// c.
			/// </summary>
			public IBuilderInvoker (IntPtr c, global::Android.Runtime.JniHandleOwnership g) : base (c, g) {}
			/// <summary>
			/// Cached delegate for blockHandler; null until first requested.
			/// </summary>
			static Delegate cb_blockHandler_BlockHandler_Lio_norvinia_markwon_MarkwonVisitor_BlockHandler__Lio_norvinia_markwon_MarkwonVisitor_Builder_;
#pragma warning disable 0169
			/// <summary>
			/// The IBuilder.BlockHandler Register attribute names this getter.
			/// </summary>
			static Delegate GetBlockHandler_Lio_norvinia_markwon_MarkwonVisitor_BlockHandler_Handler ()
			{
				// This callback returns an object, so it uses a delegate type with a handle-sized
				// return, unlike the void callbacks of the block handler.
				if (cb_blockHandler_BlockHandler_Lio_norvinia_markwon_MarkwonVisitor_BlockHandler__Lio_norvinia_markwon_MarkwonVisitor_Builder_ == null)
					cb_blockHandler_BlockHandler_Lio_norvinia_markwon_MarkwonVisitor_BlockHandler__Lio_norvinia_markwon_MarkwonVisitor_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_BlockHandler_Lio_norvinia_markwon_MarkwonVisitor_BlockHandler_);
				return cb_blockHandler_BlockHandler_Lio_norvinia_markwon_MarkwonVisitor_BlockHandler__Lio_norvinia_markwon_MarkwonVisitor_Builder_;
			}

			/// <summary>
			/// Java-to-managed path for blockHandler. Unlike the void callbacks, it returns a JNI
			/// handle to Java.
			/// </summary>
			static IntPtr n_BlockHandler_Lio_norvinia_markwon_MarkwonVisitor_BlockHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Norvinia.Markwon.IMarkwonVisitor.IBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor.IBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The block handler arrives as a Java object and is wrapped through the
				// IBlockHandler mapping, so a Java-side implementation comes back as an
				// IBlockHandlerInvoker.
				global::IO.Norvinia.Markwon.IMarkwonVisitor.IBlockHandler p0 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor.IBlockHandler> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				// ToLocalJniHandle turns the returned builder into a new local reference, which
				// the Java frame releases when the native call returns.
				return JNIEnv.ToLocalJniHandle (__this.BlockHandler (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Calls blockHandler on the Java builder and returns the builder Java hands back, so
			/// calls can be chained.
			/// </summary>
			public unsafe global::IO.Norvinia.Markwon.IMarkwonVisitor.IBuilder BlockHandler (global::IO.Norvinia.Markwon.IMarkwonVisitor.IBlockHandler p0)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// The object invoke returns a JniObjectReference holding a local reference to
					// the Java result.
					var __rm = _members_io_norvinia_markwon_MarkwonVisitor_Builder.InstanceMethods.InvokeAbstractObjectMethod ("blockHandler.(Lio/norvinia/markwon/MarkwonVisitor$BlockHandler;)Lio/norvinia/markwon/MarkwonVisitor$Builder;", this, __args);
					// TransferLocalRef gives ownership of that local reference to GetObject, so no
					// separate delete is needed here.
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor.IBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the handler wrapper alive until Java has received its handle.
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Cached delegate for build, filled on first request.
			/// </summary>
			static Delegate cb_build_Build_Lio_norvinia_markwon_MarkwonConfiguration_Lio_norvinia_markwon_RenderProps__Lio_norvinia_markwon_MarkwonVisitor_;
#pragma warning disable 0169
			/// <summary>
			/// Bound by name from the IBuilder.Build Register attribute.
			/// </summary>
			static Delegate GetBuild_Lio_norvinia_markwon_MarkwonConfiguration_Lio_norvinia_markwon_RenderProps_Handler ()
			{
				if (cb_build_Build_Lio_norvinia_markwon_MarkwonConfiguration_Lio_norvinia_markwon_RenderProps__Lio_norvinia_markwon_MarkwonVisitor_ == null)
					cb_build_Build_Lio_norvinia_markwon_MarkwonConfiguration_Lio_norvinia_markwon_RenderProps__Lio_norvinia_markwon_MarkwonVisitor_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Build_Lio_norvinia_markwon_MarkwonConfiguration_Lio_norvinia_markwon_RenderProps_);
				return cb_build_Build_Lio_norvinia_markwon_MarkwonConfiguration_Lio_norvinia_markwon_RenderProps__Lio_norvinia_markwon_MarkwonVisitor_;
			}

			/// <summary>
			/// Java-to-managed path for build. It wraps the configuration and render props, then
			/// returns the resulting visitor as a fresh local reference.
			/// </summary>
			static IntPtr n_Build_Lio_norvinia_markwon_MarkwonConfiguration_Lio_norvinia_markwon_RenderProps_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::IO.Norvinia.Markwon.IMarkwonVisitor.IBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor.IBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::IO.Norvinia.Markwon.MarkwonConfiguration p0 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.MarkwonConfiguration> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				// Render props are wrapped through the IRenderProps interface mapping, matching
				// the Java parameter type RenderProps.
				global::IO.Norvinia.Markwon.IRenderProps p1 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IRenderProps> (native_p1, JniHandleOwnership.DoNotTransfer)!;
				// The visitor produced by the managed Build is converted to a handle Java can own
				// for the rest of its frame.
				return JNIEnv.ToLocalJniHandle (__this.Build (p0, p1));
			}
#pragma warning restore 0169

			/// <summary>
			/// Asks the Java builder for a visitor made from the given configuration and render
			/// props.
			/// </summary>
			public unsafe global::IO.Norvinia.Markwon.IMarkwonVisitor Build (global::IO.Norvinia.Markwon.MarkwonConfiguration p0, global::IO.Norvinia.Markwon.IRenderProps p1)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					// The signature string encodes both parameter types and the MarkwonVisitor
					// return type. Changing either C# parameter type without changing this string
					// breaks the lookup.
					var __rm = _members_io_norvinia_markwon_MarkwonVisitor_Builder.InstanceMethods.InvokeAbstractObjectMethod ("build.(Lio/norvinia/markwon/MarkwonConfiguration;Lio/norvinia/markwon/RenderProps;)Lio/norvinia/markwon/MarkwonVisitor;", this, __args);
					// The returned visitor is wrapped as IMarkwonVisitor and takes over the local
					// reference, as in BlockHandler.
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (p0);
					global::System.GC.KeepAlive (p1);
				}
			}

			/// <summary>
			/// Cached delegate for on, filled on first request.
			/// </summary>
			static Delegate cb_on_On_Ljava_lang_Class_Lio_norvinia_markwon_MarkwonVisitor_NodeVisitor__Lio_norvinia_markwon_MarkwonVisitor_Builder_;
#pragma warning disable 0169
			/// <summary>
			/// Named in the IBuilder.On Register attribute.
			/// </summary>
			static Delegate GetOn_Ljava_lang_Class_Lio_norvinia_markwon_MarkwonVisitor_NodeVisitor_Handler ()
			{
				if (cb_on_On_Ljava_lang_Class_Lio_norvinia_markwon_MarkwonVisitor_NodeVisitor__Lio_norvinia_markwon_MarkwonVisitor_Builder_ == null)
					cb_on_On_Ljava_lang_Class_Lio_norvinia_markwon_MarkwonVisitor_NodeVisitor__Lio_norvinia_markwon_MarkwonVisitor_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_On_Ljava_lang_Class_Lio_norvinia_markwon_MarkwonVisitor_NodeVisitor_);
				return cb_on_On_Ljava_lang_Class_Lio_norvinia_markwon_MarkwonVisitor_NodeVisitor__Lio_norvinia_markwon_MarkwonVisitor_Builder_;
			}

			/// <summary>
			/// Java-to-managed path for on: a node class and a node visitor in, a builder out.
			/// </summary>
			static IntPtr n_On_Ljava_lang_Class_Lio_norvinia_markwon_MarkwonVisitor_NodeVisitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::IO.Norvinia.Markwon.IMarkwonVisitor.IBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor.IBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The node class arrives as a plain Java.Lang.Class, because the Java type
				// parameter N does not appear in the C# signature.
				global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				global::IO.Norvinia.Markwon.IMarkwonVisitor.INodeVisitor p1 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor.INodeVisitor> (native_p1, JniHandleOwnership.DoNotTransfer)!;
				// The builder returned by the managed On goes back to Java as a local reference.
				return JNIEnv.ToLocalJniHandle (__this.On (p0, p1));
			}
#pragma warning restore 0169

			/// <summary>
			/// Registers p1 with the Java builder for node class p0. The generic bound N extends
			/// Node is recorded only in the Register and JavaTypeParameters attributes, not in
			/// these C# types.
			/// </summary>
			public unsafe global::IO.Norvinia.Markwon.IMarkwonVisitor.IBuilder On (global::Java.Lang.Class p0, global::IO.Norvinia.Markwon.IMarkwonVisitor.INodeVisitor p1)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					// The JNI signature takes a raw java.lang.Class and a NodeVisitor and returns
					// the Builder.
					var __rm = _members_io_norvinia_markwon_MarkwonVisitor_Builder.InstanceMethods.InvokeAbstractObjectMethod ("on.(Ljava/lang/Class;Lio/norvinia/markwon/MarkwonVisitor$NodeVisitor;)Lio/norvinia/markwon/MarkwonVisitor$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor.IBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Both the class wrapper and the visitor wrapper are kept alive through the
					// call.
					global::System.GC.KeepAlive (p0);
					global::System.GC.KeepAlive (p1);
				}
			}

		}

		/// <summary>
		/// Wraps Java objects implementing MarkwonVisitor$NodeVisitor, again without producing a
		/// Java class.
		/// </summary>
		[global::Android.Runtime.Register ("io/norvinia/markwon/MarkwonVisitor$NodeVisitor", DoNotGenerateAcw=true)]
		internal class INodeVisitorInvoker : global::Java.Lang.Object, INodeVisitor {

			/// <summary>
			/// Member table for NodeVisitor, shared by all instances of this invoker.
			/// </summary>
			static readonly JniPeerMembers _members_io_norvinia_markwon_MarkwonVisitor_NodeVisitor = new XAPeerMembers ("io/norvinia/markwon/MarkwonVisitor$NodeVisitor", typeof (INodeVisitorInvoker));

			static IntPtr java_class_ref {
				get { return _members_io_norvinia_markwon_MarkwonVisitor_NodeVisitor.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Directs visit lookups to the NodeVisitor member table.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members_io_norvinia_markwon_MarkwonVisitor_NodeVisitor; }
			}

			/// <summary>
			/// JNI class handle of MarkwonVisitor$NodeVisitor.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members_io_norvinia_markwon_MarkwonVisitor_NodeVisitor.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type paired with the NodeVisitor Java class.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members_io_norvinia_markwon_MarkwonVisitor_NodeVisitor.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java node visitor; g carries ownership of c.
			/// </summary>
			public INodeVisitorInvoker (IntPtr c, global::Android.Runtime.JniHandleOwnership g) : base (c, g) {}
			/// <summary>
			/// Cached delegate for visit, created on first request.
			/// </summary>
			static Delegate cb_visit_Visit_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node__V;
#pragma warning disable 0169
			/// <summary>
			/// The INodeVisitor.Visit Register attribute names this getter.
			/// </summary>
			static Delegate GetVisit_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node_Handler ()
			{
				if (cb_visit_Visit_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node__V == null)
					cb_visit_Visit_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Visit_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node_);
				return cb_visit_Visit_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node__V;
			}

			/// <summary>
			/// Java-to-managed path for visit. The node arrives typed only as Object, because the
			/// Java parameter is the type variable N.
			/// </summary>
			static void n_Visit_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::IO.Norvinia.Markwon.IMarkwonVisitor.INodeVisitor __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor.INodeVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::IO.Norvinia.Markwon.IMarkwonVisitor p0 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				// Wrapping as Java.Lang.Object keeps the node's wrapper general, so a managed
				// implementation has to cast it to a specific node type itself.
				global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer)!;
				// Passes the visitor and the node on to the managed implementation.
				__this.Visit (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// Calls visit on the wrapped Java visitor. It differs from the other outgoing calls in
			/// how p1 is passed.
			/// </summary>
			public unsafe void Visit (global::IO.Norvinia.Markwon.IMarkwonVisitor p0, global::Java.Lang.Object p1)
			{
				// The node is turned into a new local reference here instead of having its Handle
				// read directly. That reference belongs to this method until the finally block.
				IntPtr native_p1 = JNIEnv.ToLocalJniHandle (p1);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// The JNI signature declares Node for this slot, so p1 needs to wrap a Java
					// Node. The C# type Java.Lang.Object does not enforce this.
					__args [1] = new JniArgumentValue (native_p1);
					_members_io_norvinia_markwon_MarkwonVisitor_NodeVisitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lio/norvinia/markwon/MarkwonVisitor;Lorg/commonmark/node/Node;)V", this, __args);
				} finally {
					// Releases the local reference from ToLocalJniHandle even when the Java call
					// throws, so repeated calls on one thread do not pile up local references.
					JNIEnv.DeleteLocalRef (native_p1);
					global::System.GC.KeepAlive (p0);
					// KeepAlive still covers p1, because the local reference made above was
					// derived from its handle.
					global::System.GC.KeepAlive (p1);
				}
			}

		}

		/// <summary>
		/// The third Register argument names the invoker class the runtime uses when a Java object
		/// implementing BlockHandler must be seen as IBlockHandler.
		/// </summary>
		[global::Android.Runtime.Register ("io/norvinia/markwon/MarkwonVisitor$BlockHandler", "", "IO.Norvinia.Markwon.IMarkwonVisitor/IBlockHandlerInvoker")]
		public interface IBlockHandler : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			/// <summary>
			/// The connector string names the handler getter and the assembly that holds it, and it
			/// ties Java's blockEnd to that callback for managed implementations.
			/// </summary>
			[Register ("blockEnd", "(Lio/norvinia/markwon/MarkwonVisitor;Lorg/commonmark/node/Node;)V", "GetBlockEnd_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node_Handler:IO.Norvinia.Markwon.IMarkwonVisitor/IBlockHandlerInvoker, Android.Markwon")]
			void BlockEnd (global::IO.Norvinia.Markwon.IMarkwonVisitor p0, global::Org.Commonmark.Node.Node p1);

			/// <summary>
			/// Same binding for blockStart. Both methods receive the visitor together with the
			/// node, so a handler can write through the visitor's own members.
			/// </summary>
			[Register ("blockStart", "(Lio/norvinia/markwon/MarkwonVisitor;Lorg/commonmark/node/Node;)V", "GetBlockStart_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node_Handler:IO.Norvinia.Markwon.IMarkwonVisitor/IBlockHandlerInvoker, Android.Markwon")]
			void BlockStart (global::IO.Norvinia.Markwon.IMarkwonVisitor p0, global::Org.Commonmark.Node.Node p1);
		}

		/// <summary>
		/// Java objects implementing the Builder interface are wrapped by IBuilderInvoker.
		/// </summary>
		[global::Android.Runtime.Register ("io/norvinia/markwon/MarkwonVisitor$Builder", "", "IO.Norvinia.Markwon.IMarkwonVisitor/IBuilderInvoker")]
		public interface IBuilder : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			/// <summary>
			/// Sets a block handler and returns a builder, which lets configuration calls chain.
			/// </summary>
			[Register ("blockHandler", "(Lio/norvinia/markwon/MarkwonVisitor$BlockHandler;)Lio/norvinia/markwon/MarkwonVisitor$Builder;", "GetBlockHandler_Lio_norvinia_markwon_MarkwonVisitor_BlockHandler_Handler:IO.Norvinia.Markwon.IMarkwonVisitor/IBuilderInvoker, Android.Markwon")]
			global::IO.Norvinia.Markwon.IMarkwonVisitor.IBuilder BlockHandler (global::IO.Norvinia.Markwon.IMarkwonVisitor.IBlockHandler p0);

			/// <summary>
			/// Produces a visitor from a configuration and render props.
			/// </summary>
			[Register ("build", "(Lio/norvinia/markwon/MarkwonConfiguration;Lio/norvinia/markwon/RenderProps;)Lio/norvinia/markwon/MarkwonVisitor;", "GetBuild_Lio_norvinia_markwon_MarkwonConfiguration_Lio_norvinia_markwon_RenderProps_Handler:IO.Norvinia.Markwon.IMarkwonVisitor/IBuilderInvoker, Android.Markwon")]
			global::IO.Norvinia.Markwon.IMarkwonVisitor Build (global::IO.Norvinia.Markwon.MarkwonConfiguration p0, global::IO.Norvinia.Markwon.IRenderProps p1);

			/// <summary>
			/// The JavaTypeParameters attribute records the bound N extends Node, which the C#
			/// signature erases to Class and INodeVisitor.
			/// </summary>
			[Register ("on", "(Ljava/lang/Class;Lio/norvinia/markwon/MarkwonVisitor$NodeVisitor;)Lio/norvinia/markwon/MarkwonVisitor$Builder;", "GetOn_Ljava_lang_Class_Lio_norvinia_markwon_MarkwonVisitor_NodeVisitor_Handler:IO.Norvinia.Markwon.IMarkwonVisitor/IBuilderInvoker, Android.Markwon")]
			[global::Java.Interop.JavaTypeParameters (new string [] {"N extends org.commonmark.node.Node"})]
			global::IO.Norvinia.Markwon.IMarkwonVisitor.IBuilder On (global::Java.Lang.Class p0, global::IO.Norvinia.Markwon.IMarkwonVisitor.INodeVisitor p1);
		}

		/// <summary>
		/// Java objects implementing NodeVisitor are wrapped by INodeVisitorInvoker. The type
		/// parameter N is kept only as metadata.
		/// </summary>
		[global::Android.Runtime.Register ("io/norvinia/markwon/MarkwonVisitor$NodeVisitor", "", "IO.Norvinia.Markwon.IMarkwonVisitor/INodeVisitorInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"N extends org.commonmark.node.Node"})]
		public interface INodeVisitor : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			// p1 is the node being visited, erased from N to Java.Lang.Object. The Java signature
			// still declares org.commonmark.node.Node.
			[Register ("visit", "(Lio/norvinia/markwon/MarkwonVisitor;Lorg/commonmark/node/Node;)V", "GetVisit_Lio_norvinia_markwon_MarkwonVisitor_Lorg_commonmark_node_Node_Handler:IO.Norvinia.Markwon.IMarkwonVisitor/INodeVisitorInvoker, Android.Markwon")]
			void Visit (global::IO.Norvinia.Markwon.IMarkwonVisitor p0, global::Java.Lang.Object p1);
		}
	}
}
