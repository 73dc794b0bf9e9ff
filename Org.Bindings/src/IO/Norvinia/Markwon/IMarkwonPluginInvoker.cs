/*
 * Lets managed code call a Java object that implements io/norvinia/markwon/MarkwonPlugin, and lets
 * Java call a managed implementation of that interface. Calls from managed code go through the
 * public instance methods. Each one packs its arguments' JNI handles into a stack array and
 * invokes the Java method through the shared static peer table, using a name-and-signature string.
 * Calls from Java arrive at the static n_ methods. Those are reached through delegates that the
 * Get…Handler methods build once and cache, and they resolve the receiver and arguments to managed
 * wrappers before calling the managed implementation.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon {

	/// <summary>
	/// Binds the Java interface io/norvinia/markwon/MarkwonPlugin. DoNotGenerateAcw=true means no
	/// Java callable wrapper is generated for this type. Java objects that implement the interface
	/// are wrapped by this invoker so managed code can call them.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("io/norvinia/markwon/MarkwonPlugin", DoNotGenerateAcw=true)]
	internal class IMarkwonPluginInvoker : Java.Lang.Object, global::IO.Norvinia.Markwon.IMarkwonPlugin {
		/// <summary>
		/// Static peer table shared by every instance and every method here. It holds the JNI class
		/// reference for the interface and looks up Java instance methods from the name.signature
		/// strings used below; IMarkwonPluginInvoker is registered as its managed peer type.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members_io_norvinia_markwon_MarkwonPlugin = new Android.Runtime.XAPeerMembers ("io/norvinia/markwon/MarkwonPlugin", typeof (IMarkwonPluginInvoker));

		/// <summary>
		/// Raw JNI handle of the interface's Java class, taken from the shared table; it is the
		/// same handle that ThresholdClass returns.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members_io_norvinia_markwon_MarkwonPlugin.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Exposes the shared table so that base-class member lookups for this instance resolve
			// against io/norvinia/markwon/MarkwonPlugin.
			get { return _members_io_norvinia_markwon_MarkwonPlugin; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports the interface's Java class as the threshold class; ThresholdType below gives
			// the matching managed type.
			get { return _members_io_norvinia_markwon_MarkwonPlugin.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Managed peer type stored in the shared table, which here is IMarkwonPluginInvoker
			// itself.
			get { return _members_io_norvinia_markwon_MarkwonPlugin.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference c and creates no Java object. g tells the base
		/// constructor whether the wrapper takes over that reference or leaves it with the caller.
		/// </summary>
		public IMarkwonPluginInvoker (IntPtr c, global::Android.Runtime.JniHandleOwnership g) : base (c, g)
		{
		}

		/// <summary>
		/// Cached delegate for afterRender calls coming from Java. It stays null until first
		/// requested and is then reused for every later request.
		/// </summary>
		static Delegate? cb_afterRender_AfterRender_Lorg_commonmark_node_Node_Lio_norvinia_markwon_MarkwonVisitor__V;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for n_AfterRender on first use. The cast to _JniMarshal_PPLL_V fixes
		/// its shape to match that method: four IntPtr parameters and a void return.
		/// </summary>
		static Delegate GetAfterRender_Lorg_commonmark_node_Node_Lio_norvinia_markwon_MarkwonVisitor_Handler ()
		{
			// Check-then-assign with no lock. If two threads race, both may build a delegate and
			// the last assignment stays; every delegate built wraps the same static method.
			if (cb_afterRender_AfterRender_Lorg_commonmark_node_Node_Lio_norvinia_markwon_MarkwonVisitor__V == null)
				cb_afterRender_AfterRender_Lorg_commonmark_node_Node_Lio_norvinia_markwon_MarkwonVisitor__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AfterRender_Lorg_commonmark_node_Node_Lio_norvinia_markwon_MarkwonVisitor_);
			return cb_afterRender_AfterRender_Lorg_commonmark_node_Node_Lio_norvinia_markwon_MarkwonVisitor__V;
		}

		/// <summary>
		/// Java-to-managed path for afterRender. native__this is the Java receiver, and native_p0
		/// and native_p1 are the Node and visitor references.
		/// </summary>
		static void n_AfterRender_Lorg_commonmark_node_Node_Lio_norvinia_markwon_MarkwonVisitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// Resolves the Java receiver to its managed IMarkwonPlugin. DoNotTransfer leaves the
			// JNI reference owned by the caller, so nothing here releases it.
			global::IO.Norvinia.Markwon.IMarkwonPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonPlugin> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A null Java argument becomes a null managed value. The ! on the call below only
			// silences nullability warnings and performs no check, so the implementation receives
			// null unchanged.
			global::Org.Commonmark.Node.Node? c = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::IO.Norvinia.Markwon.IMarkwonVisitor? g = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.AfterRender (c!, g!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls afterRender on the wrapped Java object. Each argument is sent as its JNI handle,
		/// and a null argument is sent as IntPtr.Zero, which Java sees as null.
		/// </summary>
		public unsafe void AfterRender (global::Org.Commonmark.Node.Node? c, global::IO.Norvinia.Markwon.IMarkwonVisitor? g)
		{
			// Method name and JNI descriptor in one string, which the peer table uses to find the
			// Java method. Lookup depends only on this text, so it must match the Java declaration
			// exactly, including the trailing V for void.
			const string __id = "afterRender.(Lorg/commonmark/node/Node;Lio/norvinia/markwon/MarkwonVisitor;)V";
			try {
				// Stack-allocated argument array with two slots; slot order must follow the
				// parameter order in the descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				// The cast needs the visitor to derive from Java.Lang.Object. A managed
				// IMarkwonVisitor implementation that does not derive from it throws
				// InvalidCastException here, before any Java call is made.
				__args [1] = new JniArgumentValue ((g == null) ? IntPtr.Zero : ((global::Java.Lang.Object) g).Handle);
				// Calls the method on this wrapper's Java instance, so the Java object's own
				// implementation of afterRender runs.
				_members_io_norvinia_markwon_MarkwonPlugin.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps c and g reachable until the JNI call has returned or thrown. Without this,
				// a wrapper could be collected after its Handle was read and release its reference
				// while Java is still using it.
				global::System.GC.KeepAlive (c);
				global::System.GC.KeepAlive (g);
			}
		}

		/// <summary>
		/// Cached delegate for afterSetText, built on first request the same way as the afterRender
		/// one.
		/// </summary>
		static Delegate? cb_afterSetText_AfterSetText_Landroid_widget_TextView__V;
#pragma warning disable 0169
		static Delegate GetAfterSetText_Landroid_widget_TextView_Handler ()
		{
			// _JniMarshal_PPL_V matches n_AfterSetText: three IntPtr parameters and no return
			// value.
			if (cb_afterSetText_AfterSetText_Landroid_widget_TextView__V == null)
				cb_afterSetText_AfterSetText_Landroid_widget_TextView__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AfterSetText_Landroid_widget_TextView_);
			return cb_afterSetText_AfterSetText_Landroid_widget_TextView__V;
		}

		/// <summary>
		/// Java-to-managed path for afterSetText, which takes a single TextView reference.
		/// </summary>
		static void n_AfterSetText_Landroid_widget_TextView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonPlugin> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.Widget.TextView? c = global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.AfterSetText (c!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to Java afterSetText; a null TextView is sent as a Java null.
		/// </summary>
		public unsafe void AfterSetText (global::Android.Widget.TextView? c)
		{
			// Java method lookup uses only this descriptor. Changing the managed parameter type
			// does not change which Java method is found.
			const string __id = "afterSetText.(Landroid/widget/TextView;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				_members_io_norvinia_markwon_MarkwonPlugin.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the TextView wrapper alive until the Java call has finished.
				global::System.GC.KeepAlive (c);
			}
		}

		/// <summary>
		/// Cached delegate for beforeRender calls arriving from Java.
		/// </summary>
		static Delegate? cb_beforeRender_BeforeRender_Lorg_commonmark_node_Node__V;
#pragma warning disable 0169
		static Delegate GetBeforeRender_Lorg_commonmark_node_Node_Handler ()
		{
			if (cb_beforeRender_BeforeRender_Lorg_commonmark_node_Node__V == null)
				cb_beforeRender_BeforeRender_Lorg_commonmark_node_Node__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_BeforeRender_Lorg_commonmark_node_Node_);
			return cb_beforeRender_BeforeRender_Lorg_commonmark_node_Node__V;
		}

		/// <summary>
		/// Java-to-managed path for beforeRender with one Node reference; a null Java Node reaches
		/// the implementation as null.
		/// </summary>
		static void n_BeforeRender_Lorg_commonmark_node_Node_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonPlugin> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.Node? c = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.BeforeRender (c!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends the Node's handle to Java beforeRender, or IntPtr.Zero when the node is null.
		/// </summary>
		public unsafe void BeforeRender (global::Org.Commonmark.Node.Node? c)
		{
			const string __id = "beforeRender.(Lorg/commonmark/node/Node;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				_members_io_norvinia_markwon_MarkwonPlugin.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Node wrapper reachable until Java returns.
				global::System.GC.KeepAlive (c);
			}
		}

		/// <summary>
		/// Cached delegate for beforeSetText. Like afterRender it carries two object references, so
		/// it is built with _JniMarshal_PPLL_V.
		/// </summary>
		static Delegate? cb_beforeSetText_BeforeSetText_Landroid_widget_TextView_Landroid_text_Spanned__V;
#pragma warning disable 0169
		static Delegate GetBeforeSetText_Landroid_widget_TextView_Landroid_text_Spanned_Handler ()
		{
			if (cb_beforeSetText_BeforeSetText_Landroid_widget_TextView_Landroid_text_Spanned__V == null)
				cb_beforeSetText_BeforeSetText_Landroid_widget_TextView_Landroid_text_Spanned__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_BeforeSetText_Landroid_widget_TextView_Landroid_text_Spanned_);
			return cb_beforeSetText_BeforeSetText_Landroid_widget_TextView_Landroid_text_Spanned__V;
		}

		/// <summary>
		/// Java-to-managed path for beforeSetText: native_p0 resolves to a TextView and native_p1
		/// to the ISpanned interface binding.
		/// </summary>
		static void n_BeforeSetText_Landroid_widget_TextView_Landroid_text_Spanned_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::IO.Norvinia.Markwon.IMarkwonPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonPlugin> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Android.Widget.TextView? c = global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Android.Text.ISpanned? g = global::Java.Lang.Object.GetObject<global::Android.Text.ISpanned> (native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.BeforeSetText (c!, g!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Sends both handles to Java beforeSetText in descriptor order, TextView first and Spanned
		/// second.
		/// </summary>
		public unsafe void BeforeSetText (global::Android.Widget.TextView? c, global::Android.Text.ISpanned? g)
		{
			const string __id = "beforeSetText.(Landroid/widget/TextView;Landroid/text/Spanned;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				// ISpanned is an interface, so this cast throws InvalidCastException for an
				// implementation that does not derive from Java.Lang.Object.
				__args [1] = new JniArgumentValue ((g == null) ? IntPtr.Zero : ((global::Java.Lang.Object) g).Handle);
				_members_io_norvinia_markwon_MarkwonPlugin.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (c);
				global::System.GC.KeepAlive (g);
			}
		}

		/// <summary>
		/// Cached delegate for configure calls arriving from Java.
		/// </summary>
		static Delegate? cb_configure_Configure_Lio_norvinia_markwon_MarkwonPlugin_Registry__V;
#pragma warning disable 0169
		static Delegate GetConfigure_Lio_norvinia_markwon_MarkwonPlugin_Registry_Handler ()
		{
			if (cb_configure_Configure_Lio_norvinia_markwon_MarkwonPlugin_Registry__V == null)
				cb_configure_Configure_Lio_norvinia_markwon_MarkwonPlugin_Registry__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Configure_Lio_norvinia_markwon_MarkwonPlugin_Registry_);
			return cb_configure_Configure_Lio_norvinia_markwon_MarkwonPlugin_Registry__V;
		}

		/// <summary>
		/// Java-to-managed path for configure. Its argument is the nested Java type
		/// MarkwonPlugin$Registry, bound here as IMarkwonPlugin.IRegistry.
		/// </summary>
		static void n_Configure_Lio_norvinia_markwon_MarkwonPlugin_Registry_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonPlugin> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::IO.Norvinia.Markwon.IMarkwonPlugin.IRegistry? c = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonPlugin.IRegistry> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Configure (c!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the registry handle to Java configure. IRegistry is an interface, so the cast
		/// below needs a Java.Lang.Object-derived implementation.
		/// </summary>
		public unsafe void Configure (global::IO.Norvinia.Markwon.IMarkwonPlugin.IRegistry? c)
		{
			// The $ in the descriptor names Registry as a type nested inside MarkwonPlugin.
			const string __id = "configure.(Lio/norvinia/markwon/MarkwonPlugin$Registry;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				_members_io_norvinia_markwon_MarkwonPlugin.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (c);
			}
		}

		/// <summary>
		/// Cached delegate for configureConfiguration calls arriving from Java.
		/// </summary>
		static Delegate? cb_configureConfiguration_ConfigureConfiguration_Lio_norvinia_markwon_MarkwonConfiguration_Builder__V;
#pragma warning disable 0169
		static Delegate GetConfigureConfiguration_Lio_norvinia_markwon_MarkwonConfiguration_Builder_Handler ()
		{
			if (cb_configureConfiguration_ConfigureConfiguration_Lio_norvinia_markwon_MarkwonConfiguration_Builder__V == null)
				cb_configureConfiguration_ConfigureConfiguration_Lio_norvinia_markwon_MarkwonConfiguration_Builder__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ConfigureConfiguration_Lio_norvinia_markwon_MarkwonConfiguration_Builder_);
			return cb_configureConfiguration_ConfigureConfiguration_Lio_norvinia_markwon_MarkwonConfiguration_Builder__V;
		}

		/// <summary>
		/// Java-to-managed path: native_p0 is resolved as a MarkwonConfiguration.Builder.
		/// </summary>
		static void n_ConfigureConfiguration_Lio_norvinia_markwon_MarkwonConfiguration_Builder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonPlugin> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::IO.Norvinia.Markwon.MarkwonConfiguration.Builder? c = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.MarkwonConfiguration.Builder> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ConfigureConfiguration (c!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the builder's handle to Java configureConfiguration. Nothing is returned, so any
		/// effect of the call lands on the Java builder object itself.
		/// </summary>
		public unsafe void ConfigureConfiguration (global::IO.Norvinia.Markwon.MarkwonConfiguration.Builder? c)
		{
			const string __id = "configureConfiguration.(Lio/norvinia/markwon/MarkwonConfiguration$Builder;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				_members_io_norvinia_markwon_MarkwonPlugin.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (c);
			}
		}

		/// <summary>
		/// Cached delegate for configureParser calls arriving from Java.
		/// </summary>
		static Delegate? cb_configureParser_ConfigureParser_Lorg_commonmark_parser_Parser_Builder__V;
#pragma warning disable 0169
		static Delegate GetConfigureParser_Lorg_commonmark_parser_Parser_Builder_Handler ()
		{
			if (cb_configureParser_ConfigureParser_Lorg_commonmark_parser_Parser_Builder__V == null)
				cb_configureParser_ConfigureParser_Lorg_commonmark_parser_Parser_Builder__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ConfigureParser_Lorg_commonmark_parser_Parser_Builder_);
			return cb_configureParser_ConfigureParser_Lorg_commonmark_parser_Parser_Builder__V;
		}

		/// <summary>
		/// Java-to-managed path for configureParser. The builder type here, Parser$Builder, comes
		/// from org.commonmark rather than io.norvinia.markwon.
		/// </summary>
		static void n_ConfigureParser_Lorg_commonmark_parser_Parser_Builder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonPlugin> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Parser.Parser.Builder? c = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Parser.Builder> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ConfigureParser (c!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Hands the commonmark parser builder to Java configureParser.
		/// </summary>
		public unsafe void ConfigureParser (global::Org.Commonmark.Parser.Parser.Builder? c)
		{
			const string __id = "configureParser.(Lorg/commonmark/parser/Parser$Builder;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				_members_io_norvinia_markwon_MarkwonPlugin.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (c);
			}
		}

		/// <summary>
		/// Cached delegate for configureSpansFactory calls arriving from Java.
		/// </summary>
		static Delegate? cb_configureSpansFactory_ConfigureSpansFactory_Lio_norvinia_markwon_MarkwonSpansFactory_Builder__V;
#pragma warning disable 0169
		static Delegate GetConfigureSpansFactory_Lio_norvinia_markwon_MarkwonSpansFactory_Builder_Handler ()
		{
			if (cb_configureSpansFactory_ConfigureSpansFactory_Lio_norvinia_markwon_MarkwonSpansFactory_Builder__V == null)
				cb_configureSpansFactory_ConfigureSpansFactory_Lio_norvinia_markwon_MarkwonSpansFactory_Builder__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ConfigureSpansFactory_Lio_norvinia_markwon_MarkwonSpansFactory_Builder_);
			return cb_configureSpansFactory_ConfigureSpansFactory_Lio_norvinia_markwon_MarkwonSpansFactory_Builder__V;
		}

		/// <summary>
		/// Java-to-managed path: native_p0 resolves to the nested interface
		/// IMarkwonSpansFactory.IBuilder.
		/// </summary>
		static void n_ConfigureSpansFactory_Lio_norvinia_markwon_MarkwonSpansFactory_Builder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonPlugin> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder? c = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ConfigureSpansFactory (c!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the spans-factory builder to Java. As an interface value, it must derive from
		/// Java.Lang.Object for the cast below to succeed.
		/// </summary>
		public unsafe void ConfigureSpansFactory (global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder? c)
		{
			const string __id = "configureSpansFactory.(Lio/norvinia/markwon/MarkwonSpansFactory$Builder;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				_members_io_norvinia_markwon_MarkwonPlugin.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (c);
			}
		}

		/// <summary>
		/// Cached delegate for configureTheme calls arriving from Java.
		/// </summary>
		static Delegate? cb_configureTheme_ConfigureTheme_Lio_norvinia_markwon_core_MarkwonTheme_Builder__V;
#pragma warning disable 0169
		static Delegate GetConfigureTheme_Lio_norvinia_markwon_core_MarkwonTheme_Builder_Handler ()
		{
			if (cb_configureTheme_ConfigureTheme_Lio_norvinia_markwon_core_MarkwonTheme_Builder__V == null)
				cb_configureTheme_ConfigureTheme_Lio_norvinia_markwon_core_MarkwonTheme_Builder__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ConfigureTheme_Lio_norvinia_markwon_core_MarkwonTheme_Builder_);
			return cb_configureTheme_ConfigureTheme_Lio_norvinia_markwon_core_MarkwonTheme_Builder__V;
		}

		/// <summary>
		/// Java-to-managed path for configureTheme. The builder type lives in the core subpackage,
		/// as the descriptor below also shows.
		/// </summary>
		static void n_ConfigureTheme_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonPlugin> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? c = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ConfigureTheme (c!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Passes the theme builder handle to Java configureTheme.
		/// </summary>
		public unsafe void ConfigureTheme (global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? c)
		{
			const string __id = "configureTheme.(Lio/norvinia/markwon/core/MarkwonTheme$Builder;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				_members_io_norvinia_markwon_MarkwonPlugin.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (c);
			}
		}

		/// <summary>
		/// Cached delegate for configureVisitor calls arriving from Java.
		/// </summary>
		static Delegate? cb_configureVisitor_ConfigureVisitor_Lio_norvinia_markwon_MarkwonVisitor_Builder__V;
#pragma warning disable 0169
		static Delegate GetConfigureVisitor_Lio_norvinia_markwon_MarkwonVisitor_Builder_Handler ()
		{
			if (cb_configureVisitor_ConfigureVisitor_Lio_norvinia_markwon_MarkwonVisitor_Builder__V == null)
				cb_configureVisitor_ConfigureVisitor_Lio_norvinia_markwon_MarkwonVisitor_Builder__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ConfigureVisitor_Lio_norvinia_markwon_MarkwonVisitor_Builder_);
			return cb_configureVisitor_ConfigureVisitor_Lio_norvinia_markwon_MarkwonVisitor_Builder__V;
		}

		/// <summary>
		/// Java-to-managed path: native_p0 resolves to IMarkwonVisitor.IBuilder.
		/// </summary>
		static void n_ConfigureVisitor_Lio_norvinia_markwon_MarkwonVisitor_Builder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonPlugin> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::IO.Norvinia.Markwon.IMarkwonVisitor.IBuilder? c = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor.IBuilder> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ConfigureVisitor (c!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the visitor builder to Java. An interface implementation that does not derive
		/// from Java.Lang.Object fails at the cast below.
		/// </summary>
		public unsafe void ConfigureVisitor (global::IO.Norvinia.Markwon.IMarkwonVisitor.IBuilder? c)
		{
			const string __id = "configureVisitor.(Lio/norvinia/markwon/MarkwonVisitor$Builder;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				_members_io_norvinia_markwon_MarkwonPlugin.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (c);
			}
		}

		/// <summary>
		/// Cached delegate for processMarkdown, the only method here with a return value. Its
		/// marshal type _JniMarshal_PPL_L returns an IntPtr reference instead of void.
		/// </summary>
		static Delegate? cb_processMarkdown_ProcessMarkdown_Ljava_lang_String__Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetProcessMarkdown_Ljava_lang_String_Handler ()
		{
			if (cb_processMarkdown_ProcessMarkdown_Ljava_lang_String__Ljava_lang_String_ == null)
				cb_processMarkdown_ProcessMarkdown_Ljava_lang_String__Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ProcessMarkdown_Ljava_lang_String_);
			return cb_processMarkdown_ProcessMarkdown_Ljava_lang_String__Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for processMarkdown. It copies the Java string argument into a
		/// managed string, runs the managed implementation, and returns a new Java string built
		/// from the result.
		/// </summary>
		static IntPtr n_ProcessMarkdown_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.IMarkwonPlugin __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonPlugin> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer: the caller keeps its local reference to the argument string and
			// remains responsible for freeing it.
			string? p0 = global::Android.Runtime.JNIEnv.GetString (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// NewString creates a new local reference, which goes back to Java as the return
			// value. For example, an implementation returning "# Title" produces a fresh
			// java.lang.String containing "# Title".
			return global::Android.Runtime.JNIEnv.NewString (__this.ProcessMarkdown (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls Java processMarkdown and copies its Java string result back into a managed string.
		/// </summary>
		public unsafe string? ProcessMarkdown (string? c)
		{
			const string __id = "processMarkdown.(Ljava/lang/String;)Ljava/lang/String;";
			// The argument is turned into a Java string before the try block, so the finally below
			// always has a reference to delete.
			IntPtr native_c = global::Android.Runtime.JNIEnv.NewString (c);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_c);
				// The Java result comes back as a local object reference rather than a managed
				// value.
				global::Java.Interop.JniObjectReference __result = _members_io_norvinia_markwon_MarkwonPlugin.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// TransferLocalRef makes GetString take over the returned local reference and
				// delete it after copying the characters, so the result needs no separate cleanup.
				return global::Android.Runtime.JNIEnv.GetString (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deletes the argument's local reference whether the Java call returned or threw.
				// Without this step, repeated calls would accumulate local references until the
				// current JNI frame ends.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_c);
			}
		}

	}
}
