/*
 * Lets .NET code and Java code call each other through the commonmark Visitor interface, with one
 * visit overload per node type. Calls from .NET go through the Visit methods. Each packs the
 * node's JNI handle into a one-slot argument buffer and invokes the abstract Java method by its
 * name and JNI descriptor through the shared static peer-members table. Calls from Java arrive at
 * the static n_ methods, which wrap the receiver and argument handles as managed objects and
 * forward to the managed IVisitor. Each Get...Handler creates the delegate for its n_ method on
 * first request and caches it in a static field. All instances and all overloads share the
 * peer-members field, so lookups made for one Java object serve every other.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Node {
	/// <summary>
	/// Binds the class to the existing Java interface org/commonmark/node/Visitor.
	/// DoNotGenerateAcw=true means no Java-side wrapper class is emitted for this type, so the name
	/// given here must match a real Java type.
	/// </summary>
	[Register ("org/commonmark/node/Visitor", DoNotGenerateAcw=true)]
	internal class IVisitorInvoker : Java.Lang.Object, global::Org.Commonmark.Node.IVisitor {
		/// <summary>
		/// Built once from the JNI class name and this invoker type and shared by every instance.
		/// It resolves the Java class and serves the method lookups that InvokeAbstractVoidMethod
		/// performs from each signature string.
		/// </summary>
		static readonly JniPeerMembers _members_org_commonmark_node_Visitor = new XAPeerMembers ("org/commonmark/node/Visitor", typeof (IVisitorInvoker));

		/// <summary>
		/// Raw JNI handle of the Visitor interface class, read through the shared peer-members
		/// field. That field keeps ownership of the class reference, so callers must not delete it.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members_org_commonmark_node_Visitor.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_org_commonmark_node_Visitor; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members_org_commonmark_node_Visitor.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members_org_commonmark_node_Visitor.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference and creates no Java object. transfer tells the base
		/// whether this wrapper takes over the reference, for example TransferLocalRef, or leaves
		/// it with the caller, with DoNotTransfer.
		/// </summary>
		public IVisitorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}


		/// <summary>
		/// Cached marshalling delegate for the Java-to-.NET BlockQuote callback. It is null until
		/// the handler below is first asked for it. Holding it in a static field keeps the delegate
		/// reachable for as long as the type is loaded.
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_BlockQuote__V;
		/// <summary>
		/// Returns the delegate wrapping n_Visit_Lorg_commonmark_node_BlockQuote_ and creates it on
		/// the first call; later calls return the same instance. Nothing in this class calls it.
		/// </summary>
		static Delegate GetVisit_Lorg_commonmark_node_BlockQuote_Handler ()
		{
			// The cast to _JniMarshal_PPL_V fixes the native shape to the one n_ has: three
			// pointer-sized parameters (environment, receiver, argument) and a void result. A
			// mismatch here would not compile.
			if (cb_visit_Visit_Lorg_commonmark_node_BlockQuote__V == null)
				cb_visit_Visit_Lorg_commonmark_node_BlockQuote__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_BlockQuote_);
			return cb_visit_Visit_Lorg_commonmark_node_BlockQuote__V;
		}

		/// <summary>
		/// Entry point when Java calls visit(BlockQuote) on a visitor implemented in managed code.
		/// jnienv is the calling thread's JNI environment, native__this is the receiver and
		/// native_p0 is the node, all passed as raw handles.
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_BlockQuote_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer leaves the reference owned by the JNI call, so the wrapper does not
			// release it. The ! only silences the nullable warning and performs no check.
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// p0 is nullable, so a Java null (a zero handle) reaches the managed visitor as null
			// and does not fail here.
			global::Org.Commonmark.Node.BlockQuote? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.BlockQuote> (native_p0, JniHandleOwnership.DoNotTransfer);
			// C# picks the overload from p0's declared type, BlockQuote, so this call always lands
			// in Visit(BlockQuote). Changing the local's type would route the call to a different
			// overload.
			__this.Visit (p0);
		}

		/// <summary>
		/// Calls visit(BlockQuote) on the wrapped Java object for a node held in managed code.
		/// Nothing is returned, and any effect happens on the Java side.
		/// </summary>
		public unsafe void Visit (global::Org.Commonmark.Node.BlockQuote? p0)
		{
			try {
				// One argument slot allocated on the stack, with no heap allocation. The pointer
				// is valid only inside this method, which is why the method is unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null node is sent as IntPtr.Zero, which Java receives as null. Otherwise the
				// node's JNI handle is read through its Java.Lang.Object base.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The signature string is the Java method name, a dot, and the JNI descriptor: one
				// parameter of type org.commonmark.node.BlockQuote, with V for a void return.
				// Abstract dispatch runs the implementation on the Java object's own class. The
				// descriptor must match the interface exactly or the lookup fails at run time.
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/BlockQuote;)V", this, __args);
			} finally {
				// Keeps p0 reachable until Java returns. Without it the node could be collected
				// after its handle was read, releasing the reference mid-call. Placing it in
				// finally makes it run even when the Java call throws.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Same lazy cache as the BlockQuote delegate, for the BulletList callback. Each node type
		/// needs its own field because each n_ method is a separate native entry point.
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_BulletList__V;
		static Delegate GetVisit_Lorg_commonmark_node_BulletList_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_BulletList__V == null)
				cb_visit_Visit_Lorg_commonmark_node_BulletList__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_BulletList_);
			return cb_visit_Visit_Lorg_commonmark_node_BulletList__V;
		}

		/// <summary>
		/// Java's visit(BulletList) arrives here. The receiver and node are wrapped as managed
		/// peers without taking ownership of their references.
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_BulletList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.BulletList? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.BulletList> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Visit (p0);
		}

		public unsafe void Visit (global::Org.Commonmark.Node.BulletList? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Only the parameter type in the descriptor differs from the BlockQuote call. The
				// descriptor alone chooses which Java overload runs, so it must name the same type
				// as p0.
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/BulletList;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_visit_Visit_Lorg_commonmark_node_Code__V;
		static Delegate GetVisit_Lorg_commonmark_node_Code_Handler ()
		{
			// On the first request the field is null and the delegate is built. Afterwards this
			// branch is skipped and the stored delegate is returned.
			if (cb_visit_Visit_Lorg_commonmark_node_Code__V == null)
				cb_visit_Visit_Lorg_commonmark_node_Code__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_Code_);
			return cb_visit_Visit_Lorg_commonmark_node_Code__V;
		}

		/// <summary>
		/// Full path, for example: Java calls visit(Code) on a managed visitor, this method wraps
		/// both handles, and Visit(Code) runs on the managed object before Java's call returns.
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_Code_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Code? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Code> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Visit (p0);
		}

		public unsafe void Visit (global::Org.Commonmark.Node.Code? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Descriptor for the Code overload: one org.commonmark.node.Code parameter and a
				// void return.
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/Code;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cache for the CustomBlock callback delegate, filled by the handler below on first use.
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_CustomBlock__V;
		static Delegate GetVisit_Lorg_commonmark_node_CustomBlock_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_CustomBlock__V == null)
				cb_visit_Visit_Lorg_commonmark_node_CustomBlock__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_CustomBlock_);
			return cb_visit_Visit_Lorg_commonmark_node_CustomBlock__V;
		}

		static void n_Visit_Lorg_commonmark_node_CustomBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The node is requested as CustomBlock, so the managed visitor sees it through that
			// type in its Visit(CustomBlock) overload.
			global::Org.Commonmark.Node.CustomBlock? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.CustomBlock> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Visit (p0);
		}

		public unsafe void Visit (global::Org.Commonmark.Node.CustomBlock? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The C# overload is chosen at compile time. A node whose static type is
				// CustomBlock is therefore sent through this descriptor, even if its runtime type
				// is a subclass.
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/CustomBlock;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the CustomNode callback. Once set, it keeps the delegate alive for
		/// the lifetime of the type.
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_CustomNode__V;
		static Delegate GetVisit_Lorg_commonmark_node_CustomNode_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_CustomNode__V == null)
				cb_visit_Visit_Lorg_commonmark_node_CustomNode__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_CustomNode_);
			return cb_visit_Visit_Lorg_commonmark_node_CustomNode__V;
		}

		/// <summary>
		/// Java's visit(CustomNode) callback. It follows the same unwrap-and-forward steps as the
		/// other n_ methods, with CustomNode as the argument type.
		/// </summary>
		static void n_Visit_Lorg_commonmark_node_CustomNode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.CustomNode? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.CustomNode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Visit (p0);
		}

		public unsafe void Visit (global::Org.Commonmark.Node.CustomNode? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// If the Java implementation throws, the exception propagates out of
				// InvokeAbstractVoidMethod after the finally block has run.
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/CustomNode;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_visit_Visit_Lorg_commonmark_node_Document__V;
		static Delegate GetVisit_Lorg_commonmark_node_Document_Handler ()
		{
			// First call builds the Document callback delegate, and later calls reuse it.
			if (cb_visit_Visit_Lorg_commonmark_node_Document__V == null)
				cb_visit_Visit_Lorg_commonmark_node_Document__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_Document_);
			return cb_visit_Visit_Lorg_commonmark_node_Document__V;
		}

		static void n_Visit_Lorg_commonmark_node_Document_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Document? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Document> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Hands the Document node to the managed visitor. Whatever that visitor does, such as
			// walking child nodes, happens inside this callback before the Java call returns.
			__this.Visit (p0);
		}

		public unsafe void Visit (global::Org.Commonmark.Node.Document? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Example: a non-null Document whose wrapper holds handle h puts h in the slot,
				// while null puts IntPtr.Zero.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/Document;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for the Emphasis callback, null until first requested.
		/// </summary>
		static Delegate cb_visit_Visit_Lorg_commonmark_node_Emphasis__V;
		static Delegate GetVisit_Lorg_commonmark_node_Emphasis_Handler ()
		{
			if (cb_visit_Visit_Lorg_commonmark_node_Emphasis__V == null)
				cb_visit_Visit_Lorg_commonmark_node_Emphasis__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_Emphasis_);
			return cb_visit_Visit_Lorg_commonmark_node_Emphasis__V;
		}

		static void n_Visit_Lorg_commonmark_node_Emphasis_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Resolves the Java receiver to its managed IVisitor peer so the call can continue in
			// managed code.
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Emphasis? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Emphasis> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Visit (p0);
		}

		public unsafe void Visit (global::Org.Commonmark.Node.Emphasis? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Descriptor naming org.commonmark.node.Emphasis, matched against the Java
				// interface when the method is looked up.
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/Emphasis;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_visit_Visit_Lorg_commonmark_node_FencedCodeBlock__V;
		static Delegate GetVisit_Lorg_commonmark_node_FencedCodeBlock_Handler ()
		{
			// Delegate creation for FencedCodeBlock happens only when the field is still null.
			if (cb_visit_Visit_Lorg_commonmark_node_FencedCodeBlock__V == null)
				cb_visit_Visit_Lorg_commonmark_node_FencedCodeBlock__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_FencedCodeBlock_);
			return cb_visit_Visit_Lorg_commonmark_node_FencedCodeBlock__V;
		}

		static void n_Visit_Lorg_commonmark_node_FencedCodeBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the FencedCodeBlock argument without taking ownership. A zero handle gives
			// null.
			global::Org.Commonmark.Node.FencedCodeBlock? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.FencedCodeBlock> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Visit (p0);
		}

		public unsafe void Visit (global::Org.Commonmark.Node.FencedCodeBlock? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/FencedCodeBlock;)V", this, __args);
			} finally {
				// Holds the FencedCodeBlock wrapper, and with it the Java reference, until the
				// Java method has returned or thrown.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_visit_Visit_Lorg_commonmark_node_HardLineBreak__V;
		static Delegate GetVisit_Lorg_commonmark_node_HardLineBreak_Handler ()
		{
			// Lazy creation of the HardLineBreak callback delegate, stored for every later
			// request.
			if (cb_visit_Visit_Lorg_commonmark_node_HardLineBreak__V == null)
				cb_visit_Visit_Lorg_commonmark_node_HardLineBreak__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_HardLineBreak_);
			return cb_visit_Visit_Lorg_commonmark_node_HardLineBreak__V;
		}

		static void n_Visit_Lorg_commonmark_node_HardLineBreak_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The node type requested here decides which managed overload the next line calls.
			global::Org.Commonmark.Node.HardLineBreak? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.HardLineBreak> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Visit (p0);
		}

		public unsafe void Visit (global::Org.Commonmark.Node.HardLineBreak? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Descriptor for visit(HardLineBreak). A null p0 still goes through this call,
				// reaching Java as null.
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/HardLineBreak;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_visit_Visit_Lorg_commonmark_node_Heading__V;
		static Delegate GetVisit_Lorg_commonmark_node_Heading_Handler ()
		{
			// First request builds the Heading delegate, and later requests reuse the cached one.
			if (cb_visit_Visit_Lorg_commonmark_node_Heading__V == null)
				cb_visit_Visit_Lorg_commonmark_node_Heading__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_Heading_);
			return cb_visit_Visit_Lorg_commonmark_node_Heading__V;
		}

		static void n_Visit_Lorg_commonmark_node_Heading_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Heading? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Heading> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the managed Visit(Heading) overload on the unwrapped receiver. The receiver
			// itself is never null-checked here.
			__this.Visit (p0);
		}

		public unsafe void Visit (global::Org.Commonmark.Node.Heading? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Looks up visit with a single org.commonmark.node.Heading parameter and runs it
				// on the wrapped Java object.
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/Heading;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_visit_Visit_Lorg_commonmark_node_HtmlBlock__V;
		static Delegate GetVisit_Lorg_commonmark_node_HtmlBlock_Handler ()
		{
			// Cache fill for the HtmlBlock callback delegate.
			if (cb_visit_Visit_Lorg_commonmark_node_HtmlBlock__V == null)
				cb_visit_Visit_Lorg_commonmark_node_HtmlBlock__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_HtmlBlock_);
			return cb_visit_Visit_Lorg_commonmark_node_HtmlBlock__V;
		}

		static void n_Visit_Lorg_commonmark_node_HtmlBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// HtmlBlock argument wrapped as a borrowed reference. The JNI call still owns it after
			// this method returns.
			global::Org.Commonmark.Node.HtmlBlock? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.HtmlBlock> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Visit (p0);
		}

		public unsafe void Visit (global::Org.Commonmark.Node.HtmlBlock? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The HtmlBlock descriptor differs from the HtmlInline one below only in the class
				// name. Each selects its own Java overload.
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/HtmlBlock;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_visit_Visit_Lorg_commonmark_node_HtmlInline__V;
		static Delegate GetVisit_Lorg_commonmark_node_HtmlInline_Handler ()
		{
			// Cache fill for the HtmlInline callback delegate.
			if (cb_visit_Visit_Lorg_commonmark_node_HtmlInline__V == null)
				cb_visit_Visit_Lorg_commonmark_node_HtmlInline__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_HtmlInline_);
			return cb_visit_Visit_Lorg_commonmark_node_HtmlInline__V;
		}

		static void n_Visit_Lorg_commonmark_node_HtmlInline_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the HtmlInline argument as its managed peer, or null for a zero handle.
			global::Org.Commonmark.Node.HtmlInline? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.HtmlInline> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Visit (p0);
		}

		public unsafe void Visit (global::Org.Commonmark.Node.HtmlInline? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Descriptor for visit(HtmlInline), the inline counterpart of the HtmlBlock call
				// above.
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/HtmlInline;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_visit_Visit_Lorg_commonmark_node_Image__V;
		static Delegate GetVisit_Lorg_commonmark_node_Image_Handler ()
		{
			// The Image callback delegate is created once and kept in the static field.
			if (cb_visit_Visit_Lorg_commonmark_node_Image__V == null)
				cb_visit_Visit_Lorg_commonmark_node_Image__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_Image_);
			return cb_visit_Visit_Lorg_commonmark_node_Image__V;
		}

		static void n_Visit_Lorg_commonmark_node_Image_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Image? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Image> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards the Image node to the managed visitor's Visit(Image) overload.
			__this.Visit (p0);
		}

		public unsafe void Visit (global::Org.Commonmark.Node.Image? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null-to-zero mapping as every other overload, so Java receives null for a
				// null Image.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/Image;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_visit_Visit_Lorg_commonmark_node_IndentedCodeBlock__V;
		static Delegate GetVisit_Lorg_commonmark_node_IndentedCodeBlock_Handler ()
		{
			// Builds the IndentedCodeBlock callback delegate on first request.
			if (cb_visit_Visit_Lorg_commonmark_node_IndentedCodeBlock__V == null)
				cb_visit_Visit_Lorg_commonmark_node_IndentedCodeBlock__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_IndentedCodeBlock_);
			return cb_visit_Visit_Lorg_commonmark_node_IndentedCodeBlock__V;
		}

		static void n_Visit_Lorg_commonmark_node_IndentedCodeBlock_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Requests the argument as IndentedCodeBlock so overload resolution on the next line
			// picks Visit(IndentedCodeBlock).
			global::Org.Commonmark.Node.IndentedCodeBlock? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IndentedCodeBlock> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Visit (p0);
		}

		public unsafe void Visit (global::Org.Commonmark.Node.IndentedCodeBlock? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Descriptor naming org.commonmark.node.IndentedCodeBlock, distinct from the
				// FencedCodeBlock descriptor above.
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/IndentedCodeBlock;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_visit_Visit_Lorg_commonmark_node_Link__V;
		static Delegate GetVisit_Lorg_commonmark_node_Link_Handler ()
		{
			// Cached delegate for the Link callback, created on the first request.
			if (cb_visit_Visit_Lorg_commonmark_node_Link__V == null)
				cb_visit_Visit_Lorg_commonmark_node_Link__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_Link_);
			return cb_visit_Visit_Lorg_commonmark_node_Link__V;
		}

		static void n_Visit_Lorg_commonmark_node_Link_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Link? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Link> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Managed Visit(Link) runs synchronously inside Java's call.
			__this.Visit (p0);
		}

		public unsafe void Visit (global::Org.Commonmark.Node.Link? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Looks up visit with an org.commonmark.node.Link parameter. A mistyped descriptor
				// would fail only at run time, on the first call.
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/Link;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_visit_Visit_Lorg_commonmark_node_LinkReferenceDefinition__V;
		static Delegate GetVisit_Lorg_commonmark_node_LinkReferenceDefinition_Handler ()
		{
			// Builds the LinkReferenceDefinition callback delegate once.
			if (cb_visit_Visit_Lorg_commonmark_node_LinkReferenceDefinition__V == null)
				cb_visit_Visit_Lorg_commonmark_node_LinkReferenceDefinition__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_LinkReferenceDefinition_);
			return cb_visit_Visit_Lorg_commonmark_node_LinkReferenceDefinition__V;
		}

		static void n_Visit_Lorg_commonmark_node_LinkReferenceDefinition_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the LinkReferenceDefinition argument without taking over its reference.
			global::Org.Commonmark.Node.LinkReferenceDefinition? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.LinkReferenceDefinition> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Visit (p0);
		}

		public unsafe void Visit (global::Org.Commonmark.Node.LinkReferenceDefinition? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/LinkReferenceDefinition;)V", this, __args);
			} finally {
				// Keeps the LinkReferenceDefinition wrapper alive across the Java call so its
				// handle stays valid.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_visit_Visit_Lorg_commonmark_node_ListItem__V;
		static Delegate GetVisit_Lorg_commonmark_node_ListItem_Handler ()
		{
			// The ListItem callback delegate is created on first request and reused afterwards.
			if (cb_visit_Visit_Lorg_commonmark_node_ListItem__V == null)
				cb_visit_Visit_Lorg_commonmark_node_ListItem__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_ListItem_);
			return cb_visit_Visit_Lorg_commonmark_node_ListItem__V;
		}

		static void n_Visit_Lorg_commonmark_node_ListItem_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.ListItem? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.ListItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the managed Visit(ListItem) overload.
			__this.Visit (p0);
		}

		public unsafe void Visit (global::Org.Commonmark.Node.ListItem? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Descriptor for visit(ListItem). The one-slot buffer holds the item's handle or
				// zero.
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/ListItem;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_visit_Visit_Lorg_commonmark_node_OrderedList__V;
		static Delegate GetVisit_Lorg_commonmark_node_OrderedList_Handler ()
		{
			// Cache fill for the OrderedList callback delegate.
			if (cb_visit_Visit_Lorg_commonmark_node_OrderedList__V == null)
				cb_visit_Visit_Lorg_commonmark_node_OrderedList__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_OrderedList_);
			return cb_visit_Visit_Lorg_commonmark_node_OrderedList__V;
		}

		static void n_Visit_Lorg_commonmark_node_OrderedList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// OrderedList argument as a borrowed, possibly null, managed peer.
			global::Org.Commonmark.Node.OrderedList? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.OrderedList> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Visit (p0);
		}

		public unsafe void Visit (global::Org.Commonmark.Node.OrderedList? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Descriptor for visit(OrderedList), separate from the BulletList overload.
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/OrderedList;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_visit_Visit_Lorg_commonmark_node_Paragraph__V;
		static Delegate GetVisit_Lorg_commonmark_node_Paragraph_Handler ()
		{
			// Creates the Paragraph callback delegate on first request.
			if (cb_visit_Visit_Lorg_commonmark_node_Paragraph__V == null)
				cb_visit_Visit_Lorg_commonmark_node_Paragraph__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_Paragraph_);
			return cb_visit_Visit_Lorg_commonmark_node_Paragraph__V;
		}

		static void n_Visit_Lorg_commonmark_node_Paragraph_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Paragraph? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Paragraph> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls Visit(Paragraph) on the managed visitor unwrapped from the Java receiver.
			__this.Visit (p0);
		}

		public unsafe void Visit (global::Org.Commonmark.Node.Paragraph? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Invokes visit(Paragraph) on the Java object. The result type V means nothing is
				// returned.
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/Paragraph;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_visit_Visit_Lorg_commonmark_node_SoftLineBreak__V;
		static Delegate GetVisit_Lorg_commonmark_node_SoftLineBreak_Handler ()
		{
			// Delegate cache for the SoftLineBreak callback.
			if (cb_visit_Visit_Lorg_commonmark_node_SoftLineBreak__V == null)
				cb_visit_Visit_Lorg_commonmark_node_SoftLineBreak__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_SoftLineBreak_);
			return cb_visit_Visit_Lorg_commonmark_node_SoftLineBreak__V;
		}

		static void n_Visit_Lorg_commonmark_node_SoftLineBreak_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the SoftLineBreak node as a borrowed managed peer.
			global::Org.Commonmark.Node.SoftLineBreak? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.SoftLineBreak> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Visit (p0);
		}

		public unsafe void Visit (global::Org.Commonmark.Node.SoftLineBreak? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Descriptor for visit(SoftLineBreak), matching the HardLineBreak call above
				// except for the class name.
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/SoftLineBreak;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_visit_Visit_Lorg_commonmark_node_StrongEmphasis__V;
		static Delegate GetVisit_Lorg_commonmark_node_StrongEmphasis_Handler ()
		{
			// Builds the StrongEmphasis callback delegate once and stores it.
			if (cb_visit_Visit_Lorg_commonmark_node_StrongEmphasis__V == null)
				cb_visit_Visit_Lorg_commonmark_node_StrongEmphasis__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_StrongEmphasis_);
			return cb_visit_Visit_Lorg_commonmark_node_StrongEmphasis__V;
		}

		static void n_Visit_Lorg_commonmark_node_StrongEmphasis_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// StrongEmphasis is its own node type here, so it reaches Visit(StrongEmphasis) and
			// not Visit(Emphasis).
			global::Org.Commonmark.Node.StrongEmphasis? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.StrongEmphasis> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Visit (p0);
		}

		public unsafe void Visit (global::Org.Commonmark.Node.StrongEmphasis? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Descriptor naming org.commonmark.node.StrongEmphasis, selecting that Java
				// overload and not the Emphasis one.
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/StrongEmphasis;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_visit_Visit_Lorg_commonmark_node_Text__V;
		static Delegate GetVisit_Lorg_commonmark_node_Text_Handler ()
		{
			// Delegate cache for the Text callback, filled on first request.
			if (cb_visit_Visit_Lorg_commonmark_node_Text__V == null)
				cb_visit_Visit_Lorg_commonmark_node_Text__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_Text_);
			return cb_visit_Visit_Lorg_commonmark_node_Text__V;
		}

		static void n_Visit_Lorg_commonmark_node_Text_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Text? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Text> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards the Text node to the managed visitor's Visit(Text).
			__this.Visit (p0);
		}

		public unsafe void Visit (global::Org.Commonmark.Node.Text? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Looks up and invokes visit(Text) on the wrapped Java object.
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/Text;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate cb_visit_Visit_Lorg_commonmark_node_ThematicBreak__V;
		static Delegate GetVisit_Lorg_commonmark_node_ThematicBreak_Handler ()
		{
			// Creates the ThematicBreak callback delegate the first time it is requested.
			if (cb_visit_Visit_Lorg_commonmark_node_ThematicBreak__V == null)
				cb_visit_Visit_Lorg_commonmark_node_ThematicBreak__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Visit_Lorg_commonmark_node_ThematicBreak_);
			return cb_visit_Visit_Lorg_commonmark_node_ThematicBreak__V;
		}

		static void n_Visit_Lorg_commonmark_node_ThematicBreak_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.IVisitor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the ThematicBreak argument, yielding null for a zero handle.
			global::Org.Commonmark.Node.ThematicBreak? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.ThematicBreak> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Visit (p0);
		}

		public unsafe void Visit (global::Org.Commonmark.Node.ThematicBreak? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_org_commonmark_node_Visitor.InstanceMethods.InvokeAbstractVoidMethod ("visit.(Lorg/commonmark/node/ThematicBreak;)V", this, __args);
			} finally {
				// Keeps the ThematicBreak wrapper reachable until the Java call finishes, also
				// when it throws.
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
