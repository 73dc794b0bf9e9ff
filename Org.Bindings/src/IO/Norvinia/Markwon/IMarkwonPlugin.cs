/*
 * Exposes a Java plugin interface to C# through JNI. It covers hooks that adjust the parser,
 * theme, spans factory, visitor and configuration builders, rewrite the markdown string, and run
 * around rendering a node and setting text on a TextView. Each Register attribute links a C#
 * member to its Java name, its JNI signature and a static handler getter on an invoker class. The
 * nested invoker classes wrap Java objects that have no managed peer. Outgoing calls pack their
 * arguments into a stack array and invoke the Java abstract method through cached JniPeerMembers.
 * Incoming calls arrive at static native callbacks, which look up the managed object and forward
 * to the C# method.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

	namespace IO.Norvinia.Markwon {

		// Metadata.xml XPath interface reference: path="/api/package[@name='io.norvinia.markwon']/interface[@abstract='true' and @name='MarkwonPlugin']"
		[global::Android.Runtime.Register ("io/norvinia/markwon/MarkwonPlugin", "", "IO.Norvinia.Markwon.IMarkwonPluginInvoker")]
		public interface IMarkwonPlugin : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
			
			/* scope: 'public' - declared - metadata-XPath (path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonPlugin']/method[@name='afterRender' and count(parameter)=2 and parameter[1][@type='org.commonmark.node.Node'] and parameter[2][@type='io.norvinia.markwon.MarkwonVisitor']]"); return type hashing disabled */
			
			[global::Android.Runtime.Register ("afterRender", "(Lorg/commonmark/node/Node;Lio/norvinia/markwon/MarkwonVisitor;)V", "GetAfterRender_Lorg_commonmark_node_Node_Lio_norvinia_markwon_MarkwonVisitor_Handler:IO.Norvinia.Markwon.IMarkwonPluginInvoker, Android.Markwon")]
			void AfterRender (global::Org.Commonmark.Node.Node p0, global::IO.Norvinia.Markwon.IMarkwonVisitor p1);
			
			/* scope: 'public' - declared - metadata-XPath (path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonPlugin']/method[@name='afterSetText' and count(parameter)=1 and parameter[1][@type='android.widget.TextView']]"); return type hashing disabled */
			
			[global::Android.Runtime.Register ("afterSetText", "(Landroid/widget/TextView;)V", "GetAfterSetText_Landroid_widget_TextView_Handler:IO.Norvinia.Markwon.IMarkwonPluginInvoker, Android.Markwon")]
			void AfterSetText (global::Android.Widget.TextView p0);
			
			/* scope: 'public' - declared - metadata-XPath (path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonPlugin']/method[@name='beforeRender' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Node']]"); return type hashing disabled */
			
			[global::Android.Runtime.Register ("beforeRender", "(Lorg/commonmark/node/Node;)V", "GetBeforeRender_Lorg_commonmark_node_Node_Handler:IO.Norvinia.Markwon.IMarkwonPluginInvoker, Android.Markwon")]
			void BeforeRender (global::Org.Commonmark.Node.Node p0);
			
			/* scope: 'public' - declared - metadata-XPath (path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonPlugin']/method[@name='beforeSetText' and count(parameter)=2 and parameter[1][@type='android.widget.TextView'] and parameter[2][@type='android.text.Spanned']]"); return type hashing disabled */
			
			[global::Android.Runtime.Register ("beforeSetText", "(Landroid/widget/TextView;Landroid/text/Spanned;)V", "GetBeforeSetText_Landroid_widget_TextView_Landroid_text_Spanned_Handler:IO.Norvinia.Markwon.IMarkwonPluginInvoker, Android.Markwon")]
			void BeforeSetText (global::Android.Widget.TextView p0, global::Android.Text.ISpanned p1);
			
			/* scope: 'public' - declared - metadata-XPath (path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonPlugin']/method[@name='configure' and count(parameter)=1 and parameter[1][@type='io.norvinia.markwon.MarkwonPlugin.Registry']]"); return type hashing disabled */
			
			[global::Android.Runtime.Register ("configure", "(Lio/norvinia/markwon/MarkwonPlugin$Registry;)V", "GetConfigure_Lio_norvinia_markwon_MarkwonPlugin_Registry_Handler:IO.Norvinia.Markwon.IMarkwonPluginInvoker, Android.Markwon")]
			void Configure (global::IO.Norvinia.Markwon.IMarkwonPlugin.IRegistry p0);
			
			/* scope: 'public' - declared - metadata-XPath (path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonPlugin']/method[@name='configureConfiguration' and count(parameter)=1 and parameter[1][@type='io.norvinia.markwon.MarkwonConfiguration.Builder']]"); return type hashing disabled */
			
			[global::Android.Runtime.Register ("configureConfiguration", "(Lio/norvinia/markwon/MarkwonConfiguration$Builder;)V", "GetConfigureConfiguration_Lio_norvinia_markwon_MarkwonConfiguration_Builder_Handler:IO.Norvinia.Markwon.IMarkwonPluginInvoker, Android.Markwon")]
			void ConfigureConfiguration (global::IO.Norvinia.Markwon.MarkwonConfiguration.Builder p0);
			
			/* scope: 'public' - declared - metadata-XPath (path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonPlugin']/method[@name='configureParser' and count(parameter)=1 and parameter[1][@type='org.commonmark.parser.Parser.Builder']]"); return type hashing disabled */
			
			[global::Android.Runtime.Register ("configureParser", "(Lorg/commonmark/parser/Parser$Builder;)V", "GetConfigureParser_Lorg_commonmark_parser_Parser_Builder_Handler:IO.Norvinia.Markwon.IMarkwonPluginInvoker, Android.Markwon")]
			void ConfigureParser (global::Org.Commonmark.Parser.Parser.Builder p0);
			
			/* scope: 'public' - declared - metadata-XPath (path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonPlugin']/method[@name='configureSpansFactory' and count(parameter)=1 and parameter[1][@type='io.norvinia.markwon.MarkwonSpansFactory.Builder']]"); return type hashing disabled */
			
			[global::Android.Runtime.Register ("configureSpansFactory", "(Lio/norvinia/markwon/MarkwonSpansFactory$Builder;)V", "GetConfigureSpansFactory_Lio_norvinia_markwon_MarkwonSpansFactory_Builder_Handler:IO.Norvinia.Markwon.IMarkwonPluginInvoker, Android.Markwon")]
			void ConfigureSpansFactory (global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder p0);
			
			/* scope: 'public' - declared - metadata-XPath (path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonPlugin']/method[@name='configureTheme' and count(parameter)=1 and parameter[1][@type='io.norvinia.markwon.core.MarkwonTheme.Builder']]"); return type hashing disabled */
			
			[global::Android.Runtime.Register ("configureTheme", "(Lio/norvinia/markwon/core/MarkwonTheme$Builder;)V", "GetConfigureTheme_Lio_norvinia_markwon_core_MarkwonTheme_Builder_Handler:IO.Norvinia.Markwon.IMarkwonPluginInvoker, Android.Markwon")]
			void ConfigureTheme (global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder p0);
			
			/* scope: 'public' - declared - metadata-XPath (path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonPlugin']/method[@name='configureVisitor' and count(parameter)=1 and parameter[1][@type='io.norvinia.markwon.MarkwonVisitor.Builder']]"); return type hashing disabled */
			
			[global::Android.Runtime.Register ("configureVisitor", "(Lio/norvinia/markwon/MarkwonVisitor$Builder;)V", "GetConfigureVisitor_Lio_norvinia_markwon_MarkwonVisitor_Builder_Handler:IO.Norvinia.Markwon.IMarkwonPluginInvoker, Android.Markwon")]
			void ConfigureVisitor (global::IO.Norvinia.Markwon.IMarkwonVisitor.IBuilder p0);
			
			/* scope: 'public' - declared - metadata-XPath (path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonPlugin']/method[@name='processMarkdown' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"); return type hashing disabled */
			
			[global::Android.Runtime.Register ("processMarkdown", "(Ljava/lang/String;)Ljava/lang/String;", "GetProcessMarkdown_Ljava_lang_String_Handler:IO.Norvinia.Markwon.IMarkwonPluginInvoker, Android.Markwon")]
			string? ProcessMarkdown (string? p0);
			
			// Metadata.xml XPath interface reference: path="/api/package[@name='io.norvinia.markwon']/interface[@abstract='true' and @name='MarkwonPlugin.Action']"
			[global::Android.Runtime.Register ("io/norvinia/markwon/MarkwonPlugin$Action", DoNotGenerateAcw=true)]
			internal class IActionInvoker : global::Java.Lang.Object, global::IO.Norvinia.Markwon.IMarkwonPlugin.IAction {
	
				/* scope: 'public' - declared - metadata-XPath (path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonPlugin.Action']/method[@name='apply' and count(parameter)=1 and parameter[1][@type='P  extends io.norvinia.markwon.MarkwonPlugin']]"); return type hashing disabled */
				
				static readonly JniPeerMembers _members_io_norvinia_markwon_MarkwonPlugin_Action =
					new XAPeerMembers ("io/norvinia/markwon/MarkwonPlugin$Action", typeof (IActionInvoker));
	
				static IntPtr java_class_ref {
					get {
						// Resolves the Java class for MarkwonPlugin$Action through the shared
						// peer-members object and returns its handle.
						return _members_io_norvinia_markwon_MarkwonPlugin_Action.JniPeerType.PeerReference.Handle;
					}
				}
	
				/// <summary>
				/// Base Java.Lang.Object code reads this to find method IDs for this wrapper.
				/// Returning the static instance lets every IActionInvoker share one method-ID
				/// cache.
				/// </summary>
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get {
						return _members_io_norvinia_markwon_MarkwonPlugin_Action;
					}
				}
	
				/// <summary>
				/// ThresholdClass and ThresholdType tell the runtime which Java class and managed
				/// type this wrapper stands for. Both come from the same peer-members object, so
				/// they stay consistent with JniPeerMembers.
				/// </summary>
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return _members_io_norvinia_markwon_MarkwonPlugin_Action.JniPeerType.PeerReference.Handle; }
				}
	
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members_io_norvinia_markwon_MarkwonPlugin_Action.ManagedPeerType; }
				}
	
				/// <summary>
				/// The runtime calls this to wrap an existing Java reference c. g decides whether
				/// the new wrapper takes ownership of that reference or leaves it with the caller.
				/// </summary>
				public IActionInvoker (IntPtr c, global::Android.Runtime.JniHandleOwnership g) : base (c, g)
				{ }
	
				/// <summary>
				/// Holds the delegate for Java's apply callback. It is created on first request and
				/// reused, so every registration receives the same delegate instance.
				/// </summary>
				static Delegate? cb_apply_Apply_Lio_norvinia_markwon_MarkwonPlugin__V;
				/// <summary>
				/// Referenced by name from IAction.Apply's Register attribute. It supplies the
				/// native entry point that Java calls when a C# class implements IAction.
				/// </summary>
				static Delegate GetApply_Lio_norvinia_markwon_MarkwonPlugin_Handler ()
				{
					// The check is not locked. If two threads race, each may build a delegate and
					// the last write wins; either result wraps the same static method.
					if (cb_apply_Apply_Lio_norvinia_markwon_MarkwonPlugin__V is null)
						cb_apply_Apply_Lio_norvinia_markwon_MarkwonPlugin__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Apply_Lio_norvinia_markwon_MarkwonPlugin_);
					return cb_apply_Apply_Lio_norvinia_markwon_MarkwonPlugin__V;
				}
	
				/// <summary>
				/// Java enters here with the environment pointer, the receiver and the plugin
				/// argument. All three are raw JNI handles.
				/// </summary>
				static void n_Apply_Lio_norvinia_markwon_MarkwonPlugin_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
				{
					// DoNotTransfer is used because callback arguments are local references owned
					// by the JVM's native frame, so the wrapper must not delete them. The trailing
					// ! only silences nullable warnings, so a null Java reference still arrives as
					// null.
					var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonPlugin.IAction> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					// The argument is wrapped as a plain Java.Lang.Object. The Java type parameter
					// P is erased to MarkwonPlugin in the JNI signature, so no stronger managed
					// type is available here.
					var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer)!;
					// Dispatches through the interface. A C# implementation therefore runs its own
					// Apply, while a pure Java object goes back through the invoker's Apply below.
					__this.Apply (p0);
				}
	
				/// <summary>
				/// Calls the Java object's apply. c should implement MarkwonPlugin on the Java
				/// side, because the JNI signature declares that parameter type.
				/// </summary>
				public unsafe void Apply (global::Java.Lang.Object? c)
				{
					// The method ID is looked up by name plus JNI signature. The string must match
					// the Java declaration exactly, or the lookup fails at call time.
					const string __id = "apply.(Lio/norvinia/markwon/MarkwonPlugin;)V";
					// Makes a fresh local reference for c, or IntPtr.Zero when c is null. The
					// finally block deletes it, so repeated calls do not fill the JNI local
					// reference table.
					IntPtr native_c = JNIEnv.ToLocalJniHandle (c);
					try {
						// A one-slot stack array matches the single parameter. Stack allocation
						// avoids a heap allocation on every call.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (native_c);
						// Dispatches virtually on this wrapper's Java object, so whatever class
						// implements the interface in Java gets the call.
						_members_io_norvinia_markwon_MarkwonPlugin_Action.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
					} finally {
						// Deletes the local reference before GC.KeepAlive. The managed wrapper c
						// is kept reachable until after the Java call, so its finalizer cannot
						// release the underlying handle while Java is still using it.
						JNIEnv.DeleteLocalRef (native_c);
						GC.KeepAlive (c);
					}
				}
	
			}
			/// <summary>
			/// Wraps a Java Registry object. It lets C# callers use both require overloads and lets
			/// Java call into C# Registry implementations.
			/// </summary>
			[global::Android.Runtime.Register ("io/norvinia/markwon/MarkwonPlugin$Registry", DoNotGenerateAcw=true)]
			internal class IRegistryInvoker : global::Java.Lang.Object, global::IO.Norvinia.Markwon.IMarkwonPlugin.IRegistry {
	
				/* scope: 'public' - declared - metadata-XPath (path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonPlugin.Registry']/method[@name='require' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"); return type hashing disabled */
				
				/* scope: 'public' - declared - metadata-XPath (path="/api/package[@name='io.norvinia.markwon']/interface[@name='MarkwonPlugin.Registry']/method[@name='require' and count(parameter)=2 and parameter[1][@type='java.lang.Class'] and parameter[2][@type='io.norvinia.markwon.MarkwonPlugin.Action']]"); return type hashing disabled */
				
				static readonly JniPeerMembers _members_io_norvinia_markwon_MarkwonPlugin_Registry =
					new XAPeerMembers ("io/norvinia/markwon/MarkwonPlugin$Registry", typeof (IRegistryInvoker));
	
				static IntPtr java_class_ref {
					get {
						return _members_io_norvinia_markwon_MarkwonPlugin_Registry.JniPeerType.PeerReference.Handle;
					}
				}
	
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get {
						// Static and shared across every IRegistryInvoker instance, like the
						// Action invoker's member cache.
						return _members_io_norvinia_markwon_MarkwonPlugin_Registry;
					}
				}
	
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					get { return _members_io_norvinia_markwon_MarkwonPlugin_Registry.JniPeerType.PeerReference.Handle; }
				}
	
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					get { return _members_io_norvinia_markwon_MarkwonPlugin_Registry.ManagedPeerType; }
				}
	
				/// <summary>
				/// Used by the runtime when it meets a Java Registry with no managed peer. The
				/// ownership flag g controls who releases handle c.
				/// </summary>
				public IRegistryInvoker (IntPtr c, global::Android.Runtime.JniHandleOwnership g) : base (c, g)
				{ }
	
				/// <summary>
				/// Each overload has its own cached delegate field and handler getter. Sharing one
				/// would route Java calls to the wrong native callback.
				/// </summary>
				static Delegate? cb_require_Require_Ljava_lang_Class__Lio_norvinia_markwon_MarkwonPlugin_;
				static Delegate GetRequire_Ljava_lang_Class_Handler ()
				{
					if (cb_require_Require_Ljava_lang_Class__Lio_norvinia_markwon_MarkwonPlugin_ is null)
						cb_require_Require_Ljava_lang_Class__Lio_norvinia_markwon_MarkwonPlugin_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Require_Ljava_lang_Class_);
					return cb_require_Require_Ljava_lang_Class__Lio_norvinia_markwon_MarkwonPlugin_;
				}
	
				/// <summary>
				/// Native entry point for the one-argument require. Java calls it only when a C#
				/// class implements IRegistry.
				/// </summary>
				static IntPtr n_Require_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
				{
					// Both handles belong to the JVM frame, so DoNotTransfer keeps the wrappers
					// from deleting them.
					var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonPlugin.IRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer)!;
					// The managed result is Java.Lang.Object because P is erased to MarkwonPlugin
					// in the signature.
					global::Java.Lang.Object __ret = __this.Require (p0);
					// Returns a new local reference that the JVM frame owns once the callback
					// returns. A null result becomes IntPtr.Zero, which Java reads as null.
					return JNIEnv.ToLocalJniHandle (__ret);
				}
	
				/// <summary>
				/// Returns whatever the Java require returns, typed as Java.Lang.Object. Callers
				/// cast the result to the plugin type they passed as c.
				/// </summary>
				public unsafe global::Java.Lang.Object? Require (global::Java.Lang.Class? c)
				{
					const string __id = "require.(Ljava/lang/Class;)Lio/norvinia/markwon/MarkwonPlugin;";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Unlike Apply, this passes c's existing handle without making a new local
						// reference. That only works because GC.KeepAlive in finally holds the
						// wrapper, and so the handle, until the call finishes.
						__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
						var __rm = _members_io_norvinia_markwon_MarkwonPlugin_Registry.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
						// TransferLocalRef hands the returned local reference to the new wrapper,
						// which becomes responsible for deleting it. A zero handle yields null.
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
						GC.KeepAlive (c);
					}
				}
	
				/// <summary>
				/// Delegate cache for the two-argument, void require overload. It is kept apart
				/// from the one-argument field.
				/// </summary>
				static Delegate? cb_require_Require_Ljava_lang_Class_Lio_norvinia_markwon_MarkwonPlugin_Action__V;
				/// <summary>
				/// Named in the second Require's Register attribute. The PPLL cast matches the
				/// callback's two handle parameters after jnienv and receiver.
				/// </summary>
				static Delegate GetRequire_Ljava_lang_Class_Lio_norvinia_markwon_MarkwonPlugin_Action_Handler ()
				{
					if (cb_require_Require_Ljava_lang_Class_Lio_norvinia_markwon_MarkwonPlugin_Action__V is null)
						cb_require_Require_Ljava_lang_Class_Lio_norvinia_markwon_MarkwonPlugin_Action__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Require_Ljava_lang_Class_Lio_norvinia_markwon_MarkwonPlugin_Action_);
					return cb_require_Require_Ljava_lang_Class_Lio_norvinia_markwon_MarkwonPlugin_Action__V;
				}
	
				/// <summary>
				/// Java calls this with a Class and an Action handle. Both are wrapped without
				/// taking ownership before being forwarded.
				/// </summary>
				static void n_Require_Ljava_lang_Class_Lio_norvinia_markwon_MarkwonPlugin_Action_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
				{
					var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonPlugin.IRegistry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer)!;
					// When the Action handle points to a pure Java object, GetObject wraps it in
					// IActionInvoker, which the IAction Register attribute names. Calls to its
					// Apply then go back to Java.
					var p1 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonPlugin.IAction> (native_p1, JniHandleOwnership.DoNotTransfer)!;
					__this.Require (p0, p1);
				}
	
				/// <summary>
				/// Sends the class and the action to the Java require. Neither argument gets a new
				/// local reference; the existing wrapper handles are passed as they are.
				/// </summary>
				public unsafe void Require (global::Java.Lang.Class? c, global::IO.Norvinia.Markwon.IMarkwonPlugin.IAction? g)
				{
					const string __id = "require.(Ljava/lang/Class;Lio/norvinia/markwon/MarkwonPlugin$Action;)V";
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [2];
						__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
						// A null action is sent as IntPtr.Zero, which Java receives as null.
						__args [1] = new JniArgumentValue ((g == null) ? IntPtr.Zero : ((global::Java.Lang.Object) g).Handle);
						_members_io_norvinia_markwon_MarkwonPlugin_Registry.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
					} finally {
						// Both wrappers are kept alive past the call, so neither finalizer can
						// release a handle Java is still reading.
						GC.KeepAlive (c);
						GC.KeepAlive (g);
					}
				}
	
			}

			/// <summary>
			/// Callback type passed to Registry.Require. Its Register attribute names
			/// IActionInvoker as the wrapper for Java-side implementations, and JavaTypeParameters
			/// records the erased bound P.
			/// </summary>
			[global::Android.Runtime.Register ("io/norvinia/markwon/MarkwonPlugin$Action", "", "IO.Norvinia.Markwon.IMarkwonPlugin/IActionInvoker")]
			[global::Java.Interop.JavaTypeParameters (new string [] {"P extends io.norvinia.markwon.MarkwonPlugin"})]
			public interface IAction : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

				// Java's apply(P) erases to apply(MarkwonPlugin), so the managed parameter is
				// typed Java.Lang.Object. The handler named here serves C# implementations.
				[global::Android.Runtime.Register ("apply", "(Lio/norvinia/markwon/MarkwonPlugin;)V", "GetApply_Lio_norvinia_markwon_MarkwonPlugin_Handler:IO.Norvinia.Markwon.IMarkwonPlugin/IActionInvoker, Android.Markwon")]
				void Apply (global::Java.Lang.Object? p0);

			}

			/// <summary>
			/// Passed to Configure. It exposes the two require overloads, with IRegistryInvoker
			/// wrapping Java-side registries.
			/// </summary>
			[global::Android.Runtime.Register ("io/norvinia/markwon/MarkwonPlugin$Registry", "", "IO.Norvinia.Markwon.IMarkwonPlugin/IRegistryInvoker")]
			public interface IRegistry : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

				/// <summary>
				/// Per its JNI signature, it takes a Class and returns a MarkwonPlugin. The managed
				/// return type is Java.Lang.Object because of erasure.
				/// </summary>
				[global::Android.Runtime.Register ("require", "(Ljava/lang/Class;)Lio/norvinia/markwon/MarkwonPlugin;", "GetRequire_Ljava_lang_Class_Handler:IO.Norvinia.Markwon.IMarkwonPlugin/IRegistryInvoker, Android.Markwon")]
				[global::Java.Interop.JavaTypeParameters (new string [] {"P extends io.norvinia.markwon.MarkwonPlugin"})]
				global::Java.Lang.Object? Require (global::Java.Lang.Class? p0);

				/// <summary>
				/// The void overload: instead of a return value, the caller supplies an IAction.
				/// The action's Apply is reached through the handler on IActionInvoker.
				/// </summary>
				[global::Android.Runtime.Register ("require", "(Ljava/lang/Class;Lio/norvinia/markwon/MarkwonPlugin$Action;)V", "GetRequire_Ljava_lang_Class_Lio_norvinia_markwon_MarkwonPlugin_Action_Handler:IO.Norvinia.Markwon.IMarkwonPlugin/IRegistryInvoker, Android.Markwon")]
				[global::Java.Interop.JavaTypeParameters (new string [] {"P extends io.norvinia.markwon.MarkwonPlugin"})]
				void Require (global::Java.Lang.Class? p0, global::IO.Norvinia.Markwon.IMarkwonPlugin.IAction? p1);

			}
		}
	}

#pragma warning restore 1591
