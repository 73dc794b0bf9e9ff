/*
 * Exposes a Java markdown inline-parser plugin class and its nested BuilderConfigure callback
 * interface to .NET through JNI. The static Create overloads call the matching Java static create
 * methods and wrap each returned reference as a managed peer. FactoryBuilder calls the Java
 * instance method, and Java reaches a managed override of it through n_FactoryBuilder, which the
 * Register attribute names via GetFactoryBuilderHandler. IBuilderConfigureInvoker wraps Java
 * objects that implement BuilderConfigure so managed code can call configureBuilder, and it
 * forwards Java calls to managed implementations. Each type keeps one static JniPeerMembers that
 * caches its Java class and method lookups.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon.Inlineparser 
{
	/// <summary>
	/// DoNotGenerateAcw tells the build not to emit a Java callable wrapper, so this type maps onto
	/// the existing Java class.
	/// </summary>
	[global::Android.Runtime.Register ("io/norvinia/markwon/inlineparser/MarkwonInlineParserPlugin", DoNotGenerateAcw = true)]
	public class MarkwonInlineParserPlugin : AbstractMarkwonPlugin
	{
		/// <summary>
		/// The invoker is registered under the same JNI name as the interface so the runtime can
		/// wrap a Java object of that interface in this managed class.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("io/norvinia/markwon/inlineparser/MarkwonInlineParserPlugin$BuilderConfigure", DoNotGenerateAcw = true)]
		internal class IBuilderConfigureInvoker : global::Java.Lang.Object, IBuilderConfigure
		{
			/// <summary>
			/// All class and method lookups for the interface go through this cache, which is keyed
			/// by the interface's JNI name and the invoker type.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members_io_norvinia_markwon_inlineparser_MarkwonInlineParserPlugin_BuilderConfigure = new global::Android.Runtime.XAPeerMembers ("io/norvinia/markwon/inlineparser/MarkwonInlineParserPlugin$BuilderConfigure", typeof (IBuilderConfigureInvoker));

			static IntPtr java_class_ref {
				get { return _members_io_norvinia_markwon_inlineparser_MarkwonInlineParserPlugin_BuilderConfigure.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members_io_norvinia_markwon_inlineparser_MarkwonInlineParserPlugin_BuilderConfigure; }
			}

			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get { return _members_io_norvinia_markwon_inlineparser_MarkwonInlineParserPlugin_BuilderConfigure.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members_io_norvinia_markwon_inlineparser_MarkwonInlineParserPlugin_BuilderConfigure.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java reference, and the transfer value decides whether this
			/// wrapper takes ownership of that reference.
			/// </summary>
			public IBuilderConfigureInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

			/// <summary>
			/// Cached marshalling delegate, created the first time the handler is requested and
			/// reused after that.
			/// </summary>
			static Delegate? cb_configureBuilder_ConfigureBuilder_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
			#pragma warning disable 0169
			/// <summary>
			/// The runtime finds this handler by the name given in the Register attribute on
			/// IBuilderConfigure.ConfigureBuilder, so renaming it breaks the native registration.
			/// </summary>
			static Delegate GetConfigureBuilder_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_Handler ()
			{
				if (cb_configureBuilder_ConfigureBuilder_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ == null)
					cb_configureBuilder_ConfigureBuilder_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ConfigureBuilder_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_);
				return cb_configureBuilder_ConfigureBuilder_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
			}

			/// <summary>
			/// Entry point for Java calling configureBuilder on a managed implementation. The
			/// handles belong to Java, so they are read with DoNotTransfer and are never released
			/// here.
			/// </summary>
			static void n_ConfigureBuilder_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				// Finds or creates the managed peer for the Java receiver, and the null-forgiving
				// operator assumes the receiver exists.
				global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParserPlugin.IBuilderConfigure? __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParserPlugin.IBuilderConfigure> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The argument stays an untyped Java.Lang.Object because the Java parameter is the
				// generic B.
				global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.ConfigureBuilder (p0);
			}
#pragma warning restore 0169


			/// <summary>
			/// Calls the Java implementation of configureBuilder on the wrapped object.
			/// </summary>
			public unsafe void ConfigureBuilder (global::Java.Lang.Object? p0)
			{
				// Creates a new local reference for the argument, and the finally block must
				// delete it so no local references leak.
				IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// The method is resolved by its name plus JNI descriptor string, so this
					// string must match the Java declaration exactly or the lookup fails at
					// runtime.
					_members_io_norvinia_markwon_inlineparser_MarkwonInlineParserPlugin_BuilderConfigure.InstanceMethods.InvokeAbstractVoidMethod ("configureBuilder.(Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					// Keeps p0 reachable until the call returns so its handle stays valid during
					// the call.
					global::System.GC.KeepAlive (p0);
				}
			}
		}

		/// <summary>
		/// The third argument is the assembly-qualified invoker name the runtime uses when wrapping
		/// Java instances of this interface.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("io/norvinia/markwon/inlineparser/MarkwonInlineParserPlugin$BuilderConfigure", "", "IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParserPlugin/IBuilderConfigureInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] { "B extends io.norvinia.markwon.inlineparser.MarkwonInlineParser.FactoryBuilder" })]
		public interface IBuilderConfigure : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
		{

			// Links configureBuilder to the handler method on the invoker in the Android.Markwon
			// assembly.
			[global::Android.Runtime.RegisterAttribute ("configureBuilder", "(Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;)V", "GetConfigureBuilder_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_Handler:IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParserPlugin/IBuilderConfigureInvoker, Android.Markwon")]
			void ConfigureBuilder (global::Java.Lang.Object? p0);

		}

		/// <summary>
		/// Peer-member cache for the plugin class, which all static and instance calls below use.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("io/norvinia/markwon/inlineparser/MarkwonInlineParserPlugin", typeof (MarkwonInlineParserPlugin));

		/// <summary>
		/// Hides the base class_ref so it returns this class's Java handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Constructor used by the runtime to wrap existing Java instances. Managed callers obtain
		/// instances through Create.
		/// </summary>
		protected MarkwonInlineParserPlugin (IntPtr c, JniHandleOwnership g)
			: base (c, g)
		{
		}

		static Delegate? cb_factoryBuilder_FactoryBuilder_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy delegate pattern as the invoker's handler, and it is named by the Register
		/// attribute on FactoryBuilder.
		/// </summary>
		static Delegate GetFactoryBuilderHandler ()
		{
			if (cb_factoryBuilder_FactoryBuilder_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ == null)
				cb_factoryBuilder_FactoryBuilder_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_FactoryBuilder);
			return cb_factoryBuilder_FactoryBuilder_Lio_norvinia_markwon_inlineparser_MarkwonInlineParser_FactoryBuilder_;
		}

		/// <summary>
		/// Called from Java when factoryBuilder is dispatched on a managed subclass, and it runs
		/// the managed override.
		/// </summary>
		static IntPtr n_FactoryBuilder (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParserPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParserPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The returned local reference goes back to Java as the native return value.
			return JNIEnv.ToLocalJniHandle (__this.FactoryBuilder ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='MarkwonInlineParserPlugin']/method[@name='create' and count(parameter)=0]"
		[Register ("create", "()Lio/norvinia/markwon/inlineparser/MarkwonInlineParserPlugin;", "")]
		public static unsafe global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParserPlugin Create ()
		{
			// Method identifiers follow the format name, a dot, then the JNI descriptor.
			const string __id = "create.()Lio/norvinia/markwon/inlineparser/MarkwonInlineParserPlugin;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// TransferLocalRef hands the returned local reference to the managed wrapper, which
			// takes over releasing it.
			return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParserPlugin> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='MarkwonInlineParserPlugin']/method[@name='create' and count(parameter)=2 and parameter[1][@type='io.norvinia.markwon.inlineparser.MarkwonInlineParser.FactoryBuilder'] and parameter[2][@type='io.norvinia.markwon.inlineparser.MarkwonInlineParserPlugin.BuilderConfigure']]"
		[Register ("create", "(Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;Lio/norvinia/markwon/inlineparser/MarkwonInlineParserPlugin$BuilderConfigure;)Lio/norvinia/markwon/inlineparser/MarkwonInlineParserPlugin;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] { "B extends io.norvinia.markwon.inlineparser.MarkwonInlineParser.FactoryBuilder" })]
		public static unsafe global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParserPlugin Create (global::Java.Lang.Object? c, global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParserPlugin.IBuilderConfigure? g)
		{
			const string __id = "create.(Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;Lio/norvinia/markwon/inlineparser/MarkwonInlineParserPlugin$BuilderConfigure;)Lio/norvinia/markwon/inlineparser/MarkwonInlineParserPlugin;";
			// The builder gets its own local reference, which the finally block deletes.
			IntPtr native_c = JNIEnv.ToLocalJniHandle (c);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_c);
				// The configure callback passes its existing handle directly, with no new
				// reference to free, and null becomes a Java null.
				__args [1] = new JniArgumentValue ((g == null) ? IntPtr.Zero : ((global::Java.Lang.Object) g).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParserPlugin> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_c);
				global::System.GC.KeepAlive (c);
				// Both arguments are kept alive until the Java call has finished with their
				// handles.
				global::System.GC.KeepAlive (g);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='MarkwonInlineParserPlugin']/method[@name='create' and count(parameter)=1 and parameter[1][@type='io.norvinia.markwon.inlineparser.MarkwonInlineParser.FactoryBuilder']]"
		[Register ("create", "(Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;)Lio/norvinia/markwon/inlineparser/MarkwonInlineParserPlugin;", "")]
		public static unsafe global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParserPlugin Create (global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder? c)
		{
			const string __id = "create.(Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;)Lio/norvinia/markwon/inlineparser/MarkwonInlineParserPlugin;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast requires the IFactoryBuilder implementation to derive from
				// Java.Lang.Object, and any other implementation throws InvalidCastException here.
				__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParserPlugin> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (c);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='MarkwonInlineParserPlugin']/method[@name='create' and count(parameter)=1 and parameter[1][@type='io.norvinia.markwon.inlineparser.MarkwonInlineParserPlugin.BuilderConfigure']]"
		[Register ("create", "(Lio/norvinia/markwon/inlineparser/MarkwonInlineParserPlugin$BuilderConfigure;)Lio/norvinia/markwon/inlineparser/MarkwonInlineParserPlugin;", "")]
		public static unsafe global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParserPlugin Create (global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParserPlugin.IBuilderConfigure? c)
		{
			const string __id = "create.(Lio/norvinia/markwon/inlineparser/MarkwonInlineParserPlugin$BuilderConfigure;)Lio/norvinia/markwon/inlineparser/MarkwonInlineParserPlugin;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// As in the builder overload, the callback object must be a Java.Lang.Object
				// subclass for its handle to be read.
				__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParserPlugin> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (c);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.inlineparser']/class[@name='MarkwonInlineParserPlugin']/method[@name='factoryBuilder' and count(parameter)=0]"
		[Register ("factoryBuilder", "()Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;", "GetFactoryBuilderHandler")]
		public virtual unsafe global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder FactoryBuilder ()
		{
			const string __id = "factoryBuilder.()Lio/norvinia/markwon/inlineparser/MarkwonInlineParser$FactoryBuilder;";
			// Because this method is virtual, the peer members use this object's runtime type to
			// choose between virtual and non-virtual Java dispatch, so a managed override that
			// calls the base method reaches the Java implementation instead of calling itself
			// again.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Inlineparser.MarkwonInlineParser.IFactoryBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
