#pragma warning disable 1591

using System;
using Android.Runtime;

namespace IO.Norvinia.Markwon {

	/// <summary>
	/// <para>Main interface that should be used to provide custom SpanFactories</para>
	/// </summary>
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonSpansFactory']"
	[Register("io/norvinia/markwon/MarkwonSpansFactory", "", "IO.Norvinia.Markwon.IMarkwonSpansFactoryInvoker")]
	public interface IMarkwonSpansFactory : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <java-name>
		/// get
		/// </java-name>
		[Register ("get", "(Ljava/lang/Class;)Lio/norvinia/markwon/SpanFactory;", "GetGet_Ljava_lang_Class_Handler:IO.Norvinia.Markwon.IMarkwonSpansFactoryInvoker, Android.Markwon")]
		[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"N extends org.commonmark.node.Node"})]
		global::IO.Norvinia.Markwon.ISpanFactory Get (global::Java.Lang.Class p0);

		/// <summary>
		/// Same JNI shape as Get: a Java Class in, a span factory wrapper out. The managed
		/// parameter is a raw Class, so the C# compiler does not enforce the Node bound recorded
		/// beside it.
		/// </summary>
		[Register ("require", "(Ljava/lang/Class;)Lio/norvinia/markwon/SpanFactory;", "GetRequire_Ljava_lang_Class_Handler:IO.Norvinia.Markwon.IMarkwonSpansFactoryInvoker, Android.Markwon")]
		[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"N extends org.commonmark.node.Node"})]
		global::IO.Norvinia.Markwon.ISpanFactory Require (global::Java.Lang.Class p0);

		/// <summary>
		/// <para>Main Builder class to create instances of <c>MarkwonSpansFactory</c></para>
		/// </summary>
		// Metadata.xml XPath interface reference: path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonSpansFactory']/interface[@name='Builder']"
		[Register ("io/norvinia/markwon/MarkwonSpansFactory$Builder", "", "IO.Norvinia.Markwon.IMarkwonSpansFactory/IBuilderInvoker")]
		public interface IBuilder : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
		{

			/// <java-name>
			/// addFactory
			/// </java-name>
			[Obsolete(@"deprecated")]
			[Register ("addFactory", "(Ljava/lang/Class;Lio/norvinia/markwon/SpanFactory;)Lio/norvinia/markwon/MarkwonSpansFactory$Builder;", "GetAddFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_Handler:IO.Norvinia.Markwon.IMarkwonSpansFactory/IBuilderInvoker, Android.Markwon")]
			[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"N extends org.commonmark.node.Node"})]
			global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder AddFactory (global::Java.Lang.Class p0, global::IO.Norvinia.Markwon.ISpanFactory p1);

			/// <summary>
			/// Returns a builder so calls can be chained. The third Register string names the
			/// static handler in the builder invoker that Java reaches when a managed class
			/// implements this interface.
			/// </summary>
			[Register ("appendFactory", "(Ljava/lang/Class;Lio/norvinia/markwon/SpanFactory;)Lio/norvinia/markwon/MarkwonSpansFactory$Builder;", "GetAppendFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_Handler:IO.Norvinia.Markwon.IMarkwonSpansFactory/IBuilderInvoker, Android.Markwon")]
			[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"N extends org.commonmark.node.Node"})]
			global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder AppendFactory (global::Java.Lang.Class p0, global::IO.Norvinia.Markwon.ISpanFactory p1);

			/// <java-name>
			/// build
			/// </java-name>
			[Register ("build", "()Lio/norvinia/markwon/MarkwonSpansFactory;", "GetBuildHandler:IO.Norvinia.Markwon.IMarkwonSpansFactory/IBuilderInvoker, Android.Markwon")]
			global::IO.Norvinia.Markwon.IMarkwonSpansFactory Build ();

			/// <summary>
			/// Takes only the node class and returns a span factory rather than a builder, so it
			/// ends a chain instead of extending it.
			/// </summary>
			[Register ("getFactory", "(Ljava/lang/Class;)Lio/norvinia/markwon/SpanFactory;", "GetGetFactory_Ljava_lang_Class_Handler:IO.Norvinia.Markwon.IMarkwonSpansFactory/IBuilderInvoker, Android.Markwon")]
			[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"N extends org.commonmark.node.Node"})]
			global::IO.Norvinia.Markwon.ISpanFactory GetFactory (global::Java.Lang.Class p0);

			/// <summary>
			/// Same two-argument shape as AppendFactory and AddFactory. Each reaches Java only
			/// through its own name and signature strings, so renaming the C# method leaves the
			/// Java binding intact, but editing those strings changes which Java method is looked
			/// up.
			/// </summary>
			[Register ("prependFactory", "(Ljava/lang/Class;Lio/norvinia/markwon/SpanFactory;)Lio/norvinia/markwon/MarkwonSpansFactory$Builder;", "GetPrependFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_Handler:IO.Norvinia.Markwon.IMarkwonSpansFactory/IBuilderInvoker, Android.Markwon")]
			[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"N extends org.commonmark.node.Node"})]
			global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder PrependFactory (global::Java.Lang.Class p0, global::IO.Norvinia.Markwon.ISpanFactory p1);

			/// <summary>
			/// Mirrors GetFactory under a different Java method name; both take the node class and
			/// return a span factory wrapper.
			/// </summary>
			[Register ("requireFactory", "(Ljava/lang/Class;)Lio/norvinia/markwon/SpanFactory;", "GetRequireFactory_Ljava_lang_Class_Handler:IO.Norvinia.Markwon.IMarkwonSpansFactory/IBuilderInvoker, Android.Markwon")]
			[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"N extends org.commonmark.node.Node"})]
			global::IO.Norvinia.Markwon.ISpanFactory RequireFactory (global::Java.Lang.Class p0);

			/// <summary>
			/// The JNI signature string must stay exactly equal to the Java declaration, since the
			/// method ID is resolved from it at the first call rather than at build time.
			/// </summary>
			[Register ("setFactory", "(Ljava/lang/Class;Lio/norvinia/markwon/SpanFactory;)Lio/norvinia/markwon/MarkwonSpansFactory$Builder;", "GetSetFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_Handler:IO.Norvinia.Markwon.IMarkwonSpansFactory/IBuilderInvoker, Android.Markwon")]
			[global::Java.Interop.JavaTypeParameters (new global::System.String [] {"N extends org.commonmark.node.Node"})]
			global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder SetFactory (global::Java.Lang.Class p0, global::IO.Norvinia.Markwon.ISpanFactory p1);
		}

		/// <summary>
		/// Wraps a Java builder object that has no managed class of its own. DoNotGenerateAcw stops
		/// a Java callable wrapper from being emitted for it, because the Java type it stands for
		/// already exists.
		/// </summary>
		[global::Android.Runtime.Register ("io/norvinia/markwon/MarkwonSpansFactory$Builder", DoNotGenerateAcw=true)]
		internal class IBuilderInvoker : global::Java.Lang.Object, global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder {
			/// <summary>
			/// One member table for the class, shared by every instance. It resolves and caches the
			/// Java class and the method IDs, keyed by the name-plus-signature strings passed to
			/// InvokeAbstractObjectMethod below.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members_io_norvinia_markwon_MarkwonSpansFactory_Builder = new global::Android.Runtime.XAPeerMembers ("io/norvinia/markwon/MarkwonSpansFactory$Builder", typeof (IBuilderInvoker));
			/// <summary>
			/// Returns the raw class handle held by the shared table; the table owns that
			/// reference, so callers must not delete it.
			/// </summary>
			static IntPtr java_class_ref {
				get {
					return _members_io_norvinia_markwon_MarkwonSpansFactory_Builder.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base Java.Lang.Object the shared table, so its invoke helpers resolve
			/// members against the Java builder type.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members_io_norvinia_markwon_MarkwonSpansFactory_Builder; }
			}

			/// <summary>
			/// The base class compares against this class handle and ThresholdType to tell whether
			/// the runtime type is exactly this wrapper or a managed subclass of it.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members_io_norvinia_markwon_MarkwonSpansFactory_Builder.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Paired with ThresholdClass: the managed type the shared table was created for, which
			/// is this invoker.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members_io_norvinia_markwon_MarkwonSpansFactory_Builder.ManagedPeerType; }
			}

			/// <summary>
			/// Called with an existing JNI reference. The ownership flag tells the base constructor
			/// whether to take over, copy or leave that reference, so a wrong flag either leaks it
			/// or releases one the caller still uses.
			/// </summary>
			public IBuilderInvoker (global::System.IntPtr c, global::Android.Runtime.JniHandleOwnership g) : base (c, g)
			{
			}

			/// <summary>
			/// Cached callback delegate for addFactory, created on first request and reused
			/// afterwards.
			/// </summary>
			static Delegate cb_addFactory_AddFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_;
#pragma warning disable 0169
			/// <summary>
			/// Marked Obsolete because it references the obsolete n_AddFactory callback; C# reports
			/// no obsolete-use warning inside members that are themselves obsolete.
			/// </summary>
			[global::System.Obsolete]
			static Delegate GetAddFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_Handler ()
			{
				// Lazily creates the delegate without a lock. Concurrent first calls may each
				// build one and the last assignment wins, but every copy wraps the same static
				// method.
				if (cb_addFactory_AddFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_ == null)
					cb_addFactory_AddFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AddFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_);
				// The returned delegate is what the runtime registers as the native implementation
				// of addFactory for a managed implementer.
				return cb_addFactory_AddFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_;
			}

			/// <summary>
			/// Entry point Java calls through the delegate, taking the JNI environment, the
			/// receiver and two object references, and returning a reference. It is Obsolete
			/// because it calls the deprecated AddFactory.
			/// </summary>
			[global::System.Obsolete]
			static IntPtr n_AddFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				// Finds the managed object behind the Java receiver. DoNotTransfer is used because
				// the incoming local references belong to the Java caller's frame and are freed
				// when it returns.
				global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// A null Java argument arrives as a zero handle and comes back as a null managed
				// reference, so the implementation sees null.
				global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Wrapped the same way as p0, without taking ownership of the caller's reference.
				global::IO.Norvinia.Markwon.ISpanFactory p1 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.ISpanFactory> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				// Turns the returned builder into a new local reference owned by Java; a null
				// result becomes a zero handle, which Java sees as null.
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AddFactory (p0, p1));
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards a managed call to addFactory on the wrapped Java object.
			/// </summary>
			public unsafe global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder AddFactory (global::Java.Lang.Class p0, global::IO.Norvinia.Markwon.ISpanFactory p1)
			{
				// The try exists so that the finally below still runs when the Java method throws
				// and the exception surfaces in managed code.
				try {
					// The argument buffer lives on the stack for this call only and holds raw
					// handles, so it does nothing to keep the managed wrappers alive.
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
					// A null argument is sent as a zero handle, which Java receives as null.
					__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// Because of the cast, a managed ISpanFactory implementation must derive from
					// Java.Lang.Object; one that does not throws InvalidCastException here, before
					// Java is called.
					__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					// Dispatches virtually on the Java object. The method ID comes from the
					// name-plus-signature key, resolved on first use and then cached in the shared
					// table.
					global::Java.Interop.JniObjectReference __rm = _members_io_norvinia_markwon_MarkwonSpansFactory_Builder.InstanceMethods.InvokeAbstractObjectMethod ("addFactory.(Ljava/lang/Class;Lio/norvinia/markwon/SpanFactory;)Lio/norvinia/markwon/MarkwonSpansFactory$Builder;", this, __args);
					// TransferLocalRef lets the wrapper take over and release the returned local
					// reference, so no JNI reference is left behind; a null result yields null.
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps both argument wrappers reachable until Java has returned, so a
					// collection during the call cannot finalize them and release the handles
					// still held in the buffer.
					global::System.GC.KeepAlive (p0);
					global::System.GC.KeepAlive (p1);
				}
			}

			/// <summary>
			/// Delegate cache for appendFactory, filled the same way as the addFactory cache.
			/// </summary>
			static Delegate cb_appendFactory_AppendFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_;
#pragma warning disable 0169
			/// <summary>
			/// The AppendFactory Register attribute names this method, and the runtime finds it by
			/// that name, so renaming it breaks registration for managed implementers.
			/// </summary>
			static Delegate GetAppendFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_Handler ()
			{
				if (cb_appendFactory_AppendFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_ == null)
					cb_appendFactory_AppendFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AppendFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_);
				return cb_appendFactory_AppendFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_;
			}

			/// <summary>
			/// Java-to-managed path for appendFactory. Handles are wrapped without ownership, and
			/// the builder returned by the implementation goes back to Java as a new local
			/// reference.
			/// </summary>
			static IntPtr n_AppendFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::IO.Norvinia.Markwon.ISpanFactory p1 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.ISpanFactory> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AppendFactory (p0, p1));
			}
#pragma warning restore 0169

			/// <summary>
			/// Managed-to-Java path, identical to AddFactory apart from the method key.
			/// </summary>
			public unsafe global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder AppendFactory (global::Java.Lang.Class p0, global::IO.Norvinia.Markwon.ISpanFactory p1)
			{
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
					__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					// This key is all that tells it apart from addFactory. A typo is not caught at
					// build time; it shows up only as a failed method lookup at the first call.
					global::Java.Interop.JniObjectReference __rm = _members_io_norvinia_markwon_MarkwonSpansFactory_Builder.InstanceMethods.InvokeAbstractObjectMethod ("appendFactory.(Ljava/lang/Class;Lio/norvinia/markwon/SpanFactory;)Lio/norvinia/markwon/MarkwonSpansFactory$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (p0);
					global::System.GC.KeepAlive (p1);
				}
			}

			/// <summary>
			/// Delegate cache for build.
			/// </summary>
			static Delegate cb_build_Build_Lio_norvinia_markwon_MarkwonSpansFactory_;
#pragma warning disable 0169
			/// <summary>
			/// Unlike the two-argument handlers, this delegate takes only the environment and the
			/// receiver, matching a Java method with no parameters.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build_Build_Lio_norvinia_markwon_MarkwonSpansFactory_ == null)
					cb_build_Build_Lio_norvinia_markwon_MarkwonSpansFactory_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build_Build_Lio_norvinia_markwon_MarkwonSpansFactory_;
			}

			/// <summary>
			/// Rewraps the receiver and returns the built factory to Java as a new local reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			/// <summary>
			/// No arguments are passed, so there is no stack buffer and no KeepAlive, and null
			/// stands for the empty argument list.
			/// </summary>
			public unsafe global::IO.Norvinia.Markwon.IMarkwonSpansFactory Build ()
			{
				// The wrapper takes over the returned local reference. If Java throws, the
				// exception propagates before any wrapper is made.
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonSpansFactory> (_members_io_norvinia_markwon_MarkwonSpansFactory_Builder.InstanceMethods.InvokeAbstractObjectMethod ("build.()Lio/norvinia/markwon/MarkwonSpansFactory;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Delegate cache for getFactory.
			/// </summary>
			static Delegate cb_getFactory_GetFactory_Ljava_lang_Class_;
#pragma warning disable 0169
			/// <summary>
			/// Uses the one-reference delegate shape, because getFactory takes only the node class.
			/// </summary>
			static Delegate GetGetFactory_Ljava_lang_Class_Handler ()
			{
				if (cb_getFactory_GetFactory_Ljava_lang_Class_ == null)
					cb_getFactory_GetFactory_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetFactory_Ljava_lang_Class_);
				return cb_getFactory_GetFactory_Ljava_lang_Class_;
			}

			/// <summary>
			/// Java-to-managed path: rewraps the receiver and the class, then returns the
			/// implementation's span factory as a new local reference, or a zero handle for null.
			/// </summary>
			static IntPtr n_GetFactory_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetFactory (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Single-argument form of the call pattern used by the builder methods above; it
			/// yields a span factory, not a builder.
			/// </summary>
			public unsafe global::IO.Norvinia.Markwon.ISpanFactory GetFactory (global::Java.Lang.Class p0)
			{
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// Keyed by getFactory's signature, which must match the Java declaration
					// exactly.
					global::Java.Interop.JniObjectReference __rm = _members_io_norvinia_markwon_MarkwonSpansFactory_Builder.InstanceMethods.InvokeAbstractObjectMethod ("getFactory.(Ljava/lang/Class;)Lio/norvinia/markwon/SpanFactory;", this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.ISpanFactory> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Delegate cache for prependFactory.
			/// </summary>
			static Delegate cb_prependFactory_PrependFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_;
#pragma warning disable 0169
			/// <summary>
			/// The PrependFactory Register attribute names this method, so the name and the
			/// attribute string must change together.
			/// </summary>
			static Delegate GetPrependFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_Handler ()
			{
				if (cb_prependFactory_PrependFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_ == null)
					cb_prependFactory_PrependFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_PrependFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_);
				return cb_prependFactory_PrependFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_;
			}

			/// <summary>
			/// Mirrors the appendFactory callback but dispatches to PrependFactory.
			/// </summary>
			static IntPtr n_PrependFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::IO.Norvinia.Markwon.ISpanFactory p1 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.ISpanFactory> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.PrependFactory (p0, p1));
			}
#pragma warning restore 0169

			/// <summary>
			/// Same marshalling as AppendFactory: two handles on the stack, a virtual Java call,
			/// ownership of the result taken over, and both arguments kept alive until the end.
			/// </summary>
			public unsafe global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder PrependFactory (global::Java.Lang.Class p0, global::IO.Norvinia.Markwon.ISpanFactory p1)
			{
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
					__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					global::Java.Interop.JniObjectReference __rm = _members_io_norvinia_markwon_MarkwonSpansFactory_Builder.InstanceMethods.InvokeAbstractObjectMethod ("prependFactory.(Ljava/lang/Class;Lio/norvinia/markwon/SpanFactory;)Lio/norvinia/markwon/MarkwonSpansFactory$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (p0);
					global::System.GC.KeepAlive (p1);
				}
			}

			/// <summary>
			/// Delegate cache for requireFactory.
			/// </summary>
			static Delegate cb_requireFactory_RequireFactory_Ljava_lang_Class_;
#pragma warning disable 0169
			/// <summary>
			/// Shares the one-reference delegate shape with the getFactory handler.
			/// </summary>
			static Delegate GetRequireFactory_Ljava_lang_Class_Handler ()
			{
				if (cb_requireFactory_RequireFactory_Ljava_lang_Class_ == null)
					cb_requireFactory_RequireFactory_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RequireFactory_Ljava_lang_Class_);
				return cb_requireFactory_RequireFactory_Ljava_lang_Class_;
			}

			/// <summary>
			/// Java-to-managed path for requireFactory, built like the getFactory callback.
			/// </summary>
			static IntPtr n_RequireFactory_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.RequireFactory (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Differs from GetFactory only in the Java method key it invokes.
			/// </summary>
			public unsafe global::IO.Norvinia.Markwon.ISpanFactory RequireFactory (global::Java.Lang.Class p0)
			{
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// The requireFactory key; the method ID is cached in the builder's table,
					// separate from any require entry in the outer interface's table.
					global::Java.Interop.JniObjectReference __rm = _members_io_norvinia_markwon_MarkwonSpansFactory_Builder.InstanceMethods.InvokeAbstractObjectMethod ("requireFactory.(Ljava/lang/Class;)Lio/norvinia/markwon/SpanFactory;", this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.ISpanFactory> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			/// <summary>
			/// Delegate cache for setFactory.
			/// </summary>
			static Delegate cb_setFactory_SetFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_;
#pragma warning disable 0169
			/// <summary>
			/// The SetFactory Register attribute names this method, and the runtime finds it by
			/// that name when a managed class implements the builder.
			/// </summary>
			static Delegate GetSetFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_Handler ()
			{
				if (cb_setFactory_SetFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_ == null)
					cb_setFactory_SetFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_SetFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_);
				return cb_setFactory_SetFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_;
			}

			/// <summary>
			/// Java-to-managed path for setFactory; both arguments are wrapped without ownership,
			/// and the result goes back as a new local reference.
			/// </summary>
			static IntPtr n_SetFactory_Ljava_lang_Class_Lio_norvinia_markwon_SpanFactory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				global::IO.Norvinia.Markwon.ISpanFactory p1 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.ISpanFactory> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.SetFactory (p0, p1));
			}
#pragma warning restore 0169

			/// <summary>
			/// Same two-handle marshalling as AppendFactory and PrependFactory.
			/// </summary>
			public unsafe global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder SetFactory (global::Java.Lang.Class p0, global::IO.Norvinia.Markwon.ISpanFactory p1)
			{
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
					__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					// Only this key distinguishes setFactory from the other two-argument builder
					// calls.
					global::Java.Interop.JniObjectReference __rm = _members_io_norvinia_markwon_MarkwonSpansFactory_Builder.InstanceMethods.InvokeAbstractObjectMethod ("setFactory.(Ljava/lang/Class;Lio/norvinia/markwon/SpanFactory;)Lio/norvinia/markwon/MarkwonSpansFactory$Builder;", this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (p0);
					global::System.GC.KeepAlive (p1);
				}
			}

		}
	}

	/// <summary>
	/// Wraps a Java span-factory lookup object. It has the same structure as the builder invoker
	/// but its own member table, so its keys resolve against the outer Java interface rather than
	/// the builder.
	/// </summary>
	[global::Android.Runtime.Register ("io/norvinia/markwon/MarkwonSpansFactory", DoNotGenerateAcw=true)]
	internal class IMarkwonSpansFactoryInvoker : global::Java.Lang.Object, global::IO.Norvinia.Markwon.IMarkwonSpansFactory {
		/// <summary>
		/// Kept separate from the builder table because each table is bound to exactly one Java
		/// class.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members_io_norvinia_markwon_MarkwonSpansFactory = new global::Android.Runtime.XAPeerMembers ("io/norvinia/markwon/MarkwonSpansFactory", typeof (IMarkwonSpansFactoryInvoker));
		/// <summary>
		/// Returns the class handle owned by this table, which callers must not release.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members_io_norvinia_markwon_MarkwonSpansFactory.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base class's invoke helpers at the outer Java interface.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_io_norvinia_markwon_MarkwonSpansFactory; }
		}

		/// <summary>
		/// Used by the base class together with ThresholdType to recognise an instance that is
		/// exactly this wrapper.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members_io_norvinia_markwon_MarkwonSpansFactory.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type this table was created for, which is this invoker.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members_io_norvinia_markwon_MarkwonSpansFactory.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts an existing JNI reference according to the ownership flag, exactly as the builder
		/// invoker does.
		/// </summary>
		public IMarkwonSpansFactoryInvoker (global::System.IntPtr c, global::Android.Runtime.JniHandleOwnership g) : base (c, g)
		{
		}

		/// <summary>
		/// Delegate cache for get.
		/// </summary>
		static Delegate cb_get_Get_Ljava_lang_Class_;
#pragma warning disable 0169
		/// <summary>
		/// The Get Register attribute names this method, this invoker type and the Android.Markwon
		/// assembly, so all three must stay in step.
		/// </summary>
		static Delegate GetGet_Ljava_lang_Class_Handler ()
		{
			if (cb_get_Get_Ljava_lang_Class_ == null)
				cb_get_Get_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Get_Ljava_lang_Class_);
			return cb_get_Get_Ljava_lang_Class_;
		}

		/// <summary>
		/// Java-to-managed path: rewraps the receiver and the node class without taking ownership,
		/// then calls the managed Get.
		/// </summary>
		static IntPtr n_Get_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonSpansFactory __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonSpansFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// A null span factory from the implementation is returned to Java as a zero handle.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Get (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java get on the wrapped object with the node class, keeping the class wrapper
		/// alive until Java returns.
		/// </summary>
		public unsafe global::IO.Norvinia.Markwon.ISpanFactory Get (global::Java.Lang.Class p0)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The method ID for this key is cached in the outer interface's table on first
				// use.
				global::Java.Interop.JniObjectReference __rm = _members_io_norvinia_markwon_MarkwonSpansFactory.InstanceMethods.InvokeAbstractObjectMethod ("get.(Ljava/lang/Class;)Lio/norvinia/markwon/SpanFactory;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.ISpanFactory> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Delegate cache for require.
		/// </summary>
		static Delegate cb_require_Require_Ljava_lang_Class_;
#pragma warning disable 0169
		/// <summary>
		/// The Require Register attribute names this method, so renaming it breaks registration for
		/// managed implementers.
		/// </summary>
		static Delegate GetRequire_Ljava_lang_Class_Handler ()
		{
			if (cb_require_Require_Ljava_lang_Class_ == null)
				cb_require_Require_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Require_Ljava_lang_Class_);
			return cb_require_Require_Ljava_lang_Class_;
		}

		/// <summary>
		/// Java-to-managed path for require, built like the get callback.
		/// </summary>
		static IntPtr n_Require_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonSpansFactory __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonSpansFactory> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Require (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Same single-argument marshalling as Get, but aimed at the Java require method.
		/// </summary>
		public unsafe global::IO.Norvinia.Markwon.ISpanFactory Require (global::Java.Lang.Class p0)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// A null result gives null, and the wrapper takes over and releases a non-null
				// local reference.
				global::Java.Interop.JniObjectReference __rm = _members_io_norvinia_markwon_MarkwonSpansFactory.InstanceMethods.InvokeAbstractObjectMethod ("require.(Ljava/lang/Class;)Lio/norvinia/markwon/SpanFactory;", this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.ISpanFactory> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
