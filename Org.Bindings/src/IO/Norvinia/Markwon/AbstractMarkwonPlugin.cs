/*
 * Lets C# code subclass the Java plugin base class and wrap Java instances of it. Each Java hook
 * has three parts that work together. A public virtual method forwards a C# call to the Java
 * method through the shared _members lookup. A static n_ callback is invoked by Java; it turns raw
 * JNI handles back into managed objects and then calls that virtual method. A Get...Handler method
 * builds that callback's delegate once and caches it. The runtime finds each handler by the name
 * written in the method's Register attribute, so a handler and its attribute must be renamed
 * together. AbstractMarkwonPluginInvoker gives a concrete type for wrapping Java instances that
 * have no managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon {
	/// <summary>
	/// <para>Provides default implementation of all <see cref="T:IO.Norvinia.Markwon.IMarkwonPlugin" /> methods.</para>
	/// </summary>
	/// <java-name>
	/// io/norvinia/markwon/AbstractMarkwonPlugin
	/// </java-name>
	[global::Android.Runtime.Register ("io/norvinia/markwon/AbstractMarkwonPlugin", DoNotGenerateAcw=true)]
	public abstract class AbstractMarkwonPlugin : global::Java.Lang.Object, global::IO.Norvinia.Markwon.IMarkwonPlugin {
		/// <summary>
		/// Shared by every instance of this type. It resolves the Java class and caches method IDs,
		/// keyed by the name-plus-signature strings used below. Its managed peer type is
		/// AbstractMarkwonPlugin itself, and that is what decides between virtual and non-virtual
		/// dispatch in the invoke calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/norvinia/markwon/AbstractMarkwonPlugin", typeof (AbstractMarkwonPlugin));
		/// <summary>
		/// Handle of the Java class for this type; new hides the base member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's own members makes the base Java.Lang.Object plumbing look up
		/// methods on this Java class rather than on java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members report this binding's Java class and managed type. The invoker
		/// subclass overrides ThresholdType so that wrapped Java instances are not treated as
		/// managed subclasses.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer says whether this wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected AbstractMarkwonPlugin (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='AbstractMarkwonPlugin']/constructor[@name='AbstractMarkwonPlugin' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AbstractMarkwonPlugin () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means the Java object already exists and this managed peer is
			// being attached to it, so no second Java instance is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// JNI signature of the Java constructor with no arguments.
			const string __id = "()V";

			try {
				// Passing the runtime type lets a managed subclass be created as its own Java
				// class instead of as this abstract class, which Java cannot instantiate.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// Takes ownership of the reference returned by StartCreateInstance, so this object
				// holds the Java handle from here on.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction of the Java instance using the handle set just above, so
				// these two steps must stay in this order.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

#pragma warning disable 0109

		/// <summary>
		/// Cached callback delegate for afterRender. It is built on first request and never
		/// cleared, and each hook below follows the same pattern.
		/// </summary>
		static Delegate? cb_afterRender_AfterRender_Lorg_commonmark_node_Node_Lio_norvinia_markwon_MarkwonVisitor__V;
#pragma warning restore 0109

		/// <summary>
		/// Named in AfterRender's Register attribute. The runtime asks for it when a managed
		/// subclass's native methods are registered, so that Java's afterRender reaches C#.
		/// </summary>
		static Delegate GetAfterRender_Lorg_commonmark_node_Node_Lio_norvinia_markwon_MarkwonVisitor_Handler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_AfterRender so that a managed exception is
			// handled before control goes back to Java.
			if (cb_afterRender_AfterRender_Lorg_commonmark_node_Node_Lio_norvinia_markwon_MarkwonVisitor__V == null)
				cb_afterRender_AfterRender_Lorg_commonmark_node_Node_Lio_norvinia_markwon_MarkwonVisitor__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_AfterRender_Lorg_commonmark_node_Node_Lio_norvinia_markwon_MarkwonVisitor_);
			return cb_afterRender_AfterRender_Lorg_commonmark_node_Node_Lio_norvinia_markwon_MarkwonVisitor__V;
		}

		/// <summary>
		/// Entry point from Java. jnienv is the JNI environment and native__this is the Java
		/// object; the two arguments are local references owned by the caller.
		/// </summary>
		static void n_AfterRender_Lorg_commonmark_node_Node_Lio_norvinia_markwon_MarkwonVisitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_node, IntPtr native_visitor)
		{
			// Finds the managed peer of the Java object. DoNotTransfer leaves the reference with
			// Java, which frees its local references when the native call returns.
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.AbstractMarkwonPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java null arrives as a zero handle and comes out as null here; the ! only silences
			// the nullable warning, so overrides can still receive null.
			var p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_node, JniHandleOwnership.DoNotTransfer)!;
			var p1 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor> (native_visitor, JniHandleOwnership.DoNotTransfer)!;
			// A virtual call, so a subclass override runs; without an override, the base method
			// below calls back into Java.
			__this.AfterRender (p0, p1);
		}

		/// <summary>
		/// Register ties this method to the Java name and JNI signature, and names the handler
		/// method that supplies its callback.
		/// </summary>
		[global::Android.Runtime.Register ("afterRender", "(Lorg/commonmark/node/Node;Lio/norvinia/markwon/MarkwonVisitor;)V", "GetAfterRender_Lorg_commonmark_node_Node_Lio_norvinia_markwon_MarkwonVisitor_Handler")]
		public virtual unsafe void AfterRender (global::Org.Commonmark.Node.Node? node, global::IO.Norvinia.Markwon.IMarkwonVisitor? visitor)
		{
			// Member key in the form name.signature, which _members uses to look up and cache the
			// Java method ID.
			const string __id = "afterRender.(Lorg/commonmark/node/Node;Lio/norvinia/markwon/MarkwonVisitor;)V";
			try {
				// The two arguments live on the stack only for this call, so no heap allocation is
				// made.
				var __args = stackalloc JniArgumentValue [2];
				// A null argument is passed as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue (node == null ? IntPtr.Zero : ((global::Java.Lang.Object) node).Handle);
				__args [1] = new JniArgumentValue (visitor == null ? IntPtr.Zero : ((global::Java.Lang.Object) visitor).Handle);
				// When this is exactly a wrapper of the Java class, the call dispatches virtually.
				// When this is a managed subclass, the Java base implementation is called
				// non-virtually, so base.AfterRender inside an override does not loop back into
				// that override.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps both wrappers reachable until the Java call finishes; otherwise they could
				// be collected and their handles released while Java still uses them.
				GC.KeepAlive (node);
				GC.KeepAlive (visitor);
			}
		}

#pragma warning disable 0109
		/// <summary>
		/// Cached callback for afterSetText, which takes one argument.
		/// </summary>
		static Delegate? cb_afterSetText_AfterSetText_Landroid_widget_TextView__V;
#pragma warning restore 0109

		/// <summary>
		/// Same lazy build-once caching as the afterRender handler.
		/// </summary>
		static Delegate GetAfterSetText_Landroid_widget_TextView_Handler ()
		{
			if (cb_afterSetText_AfterSetText_Landroid_widget_TextView__V == null)
				cb_afterSetText_AfterSetText_Landroid_widget_TextView__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AfterSetText_Landroid_widget_TextView_);
			return cb_afterSetText_AfterSetText_Landroid_widget_TextView__V;
		}

		/// <summary>
		/// Called by Java with the TextView whose text has been set; forwards it to the virtual
		/// AfterSetText.
		/// </summary>
		static void n_AfterSetText_Landroid_widget_TextView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textView)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.AbstractMarkwonPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (native_textView, JniHandleOwnership.DoNotTransfer)!;
			__this.AfterSetText (p0);
		}

		[global::Android.Runtime.Register ("afterSetText", "(Landroid/widget/TextView;)V", "GetAfterSetText_Landroid_widget_TextView_Handler")]
		public virtual unsafe void AfterSetText (global::Android.Widget.TextView? textView)
		{
			const string __id = "afterSetText.(Landroid/widget/TextView;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (textView == null ? IntPtr.Zero : ((global::Java.Lang.Object) textView).Handle);
				// Same virtual or non-virtual dispatch rule as AfterRender.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the TextView wrapper alive for the whole Java call.
				GC.KeepAlive (textView);
			}
		}

#pragma warning disable 0109

		/// <summary>
		/// Cached callback for beforeRender, whose only argument is the parsed node.
		/// </summary>
		static Delegate? cb_beforeRender_BeforeRender_Lorg_commonmark_node_Node__V;
#pragma warning restore 0109

		static Delegate GetBeforeRender_Lorg_commonmark_node_Node_Handler ()
		{
			if (cb_beforeRender_BeforeRender_Lorg_commonmark_node_Node__V == null)
				cb_beforeRender_BeforeRender_Lorg_commonmark_node_Node__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_BeforeRender_Lorg_commonmark_node_Node_);
			return cb_beforeRender_BeforeRender_Lorg_commonmark_node_Node__V;
		}

		/// <summary>
		/// Wraps the node and calls BeforeRender on the managed peer, so a subclass sees the node
		/// before rendering starts.
		/// </summary>
		static void n_BeforeRender_Lorg_commonmark_node_Node_ (IntPtr jnienv, IntPtr native__this, IntPtr native_node)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.AbstractMarkwonPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_node, JniHandleOwnership.DoNotTransfer)!;
			__this.BeforeRender (p0);
		}

		[global::Android.Runtime.Register ("beforeRender", "(Lorg/commonmark/node/Node;)V", "GetBeforeRender_Lorg_commonmark_node_Node_Handler")]
		public virtual unsafe void BeforeRender (global::Org.Commonmark.Node.Node? node)
		{
			const string __id = "beforeRender.(Lorg/commonmark/node/Node;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (node == null ? IntPtr.Zero : ((global::Java.Lang.Object) node).Handle);
				// The Java base implementation runs non-virtually when this is a managed subclass.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (node);
			}
		}

#pragma warning disable 0109
		/// <summary>
		/// Cached callback for beforeSetText, which takes two arguments.
		/// </summary>
		static Delegate? cb_beforeSetText_BeforeSetText_Landroid_widget_TextView_Landroid_text_Spanned__V;
#pragma warning restore 0109

		static Delegate GetBeforeSetText_Landroid_widget_TextView_Landroid_text_Spanned_Handler ()
		{
			if (cb_beforeSetText_BeforeSetText_Landroid_widget_TextView_Landroid_text_Spanned__V == null)
				cb_beforeSetText_BeforeSetText_Landroid_widget_TextView_Landroid_text_Spanned__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_BeforeSetText_Landroid_widget_TextView_Landroid_text_Spanned_);
			return cb_beforeSetText_BeforeSetText_Landroid_widget_TextView_Landroid_text_Spanned__V;
		}

		/// <summary>
		/// Java passes the TextView and the rendered markdown as two local references.
		/// </summary>
		static void n_BeforeSetText_Landroid_widget_TextView_Landroid_text_Spanned_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textView, IntPtr native_markdown)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.AbstractMarkwonPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (native_textView, JniHandleOwnership.DoNotTransfer)!;
			// The markdown is wrapped through the ISpanned interface, so a Java object of any
			// class that implements Spanned is accepted.
			var p1 = global::Java.Lang.Object.GetObject<global::Android.Text.ISpanned> (native_markdown, JniHandleOwnership.DoNotTransfer)!;
			__this.BeforeSetText (p0, p1);
		}

		[global::Android.Runtime.Register ("beforeSetText", "(Landroid/widget/TextView;Landroid/text/Spanned;)V", "GetBeforeSetText_Landroid_widget_TextView_Landroid_text_Spanned_Handler")]
		public virtual unsafe void BeforeSetText (global::Android.Widget.TextView? textView, global::Android.Text.ISpanned? markdown)
		{
			const string __id = "beforeSetText.(Landroid/widget/TextView;Landroid/text/Spanned;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (textView == null ? IntPtr.Zero : ((global::Java.Lang.Object) textView).Handle);
				__args [1] = new JniArgumentValue (markdown == null ? IntPtr.Zero : ((global::Java.Lang.Object) markdown).Handle);
				// Same dispatch rule as the other hooks; both wrappers are kept alive in finally.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (textView);
				GC.KeepAlive (markdown);
			}
		}

#pragma warning disable 0109
		/// <summary>
		/// Cached callback for configure.
		/// </summary>
		static Delegate? cb_configure_Configure_Lio_norvinia_markwon_MarkwonPlugin_Registry__V;
#pragma warning restore 0109

		static Delegate GetConfigure_Lio_norvinia_markwon_MarkwonPlugin_Registry_Handler ()
		{
			if (cb_configure_Configure_Lio_norvinia_markwon_MarkwonPlugin_Registry__V == null)
				cb_configure_Configure_Lio_norvinia_markwon_MarkwonPlugin_Registry__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Configure_Lio_norvinia_markwon_MarkwonPlugin_Registry_);
			return cb_configure_Configure_Lio_norvinia_markwon_MarkwonPlugin_Registry__V;
		}

		static void n_Configure_Lio_norvinia_markwon_MarkwonPlugin_Registry_ (IntPtr jnienv, IntPtr native__this, IntPtr native_registry)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.AbstractMarkwonPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The registry is wrapped through the nested IRegistry interface of the plugin
			// interface.
			var p0 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonPlugin.IRegistry> (native_registry, JniHandleOwnership.DoNotTransfer)!;
			__this.Configure (p0);
		}

		[global::Android.Runtime.Register ("configure", "(Lio/norvinia/markwon/MarkwonPlugin$Registry;)V", "GetConfigure_Lio_norvinia_markwon_MarkwonPlugin_Registry_Handler")]
		public virtual unsafe void Configure (global::IO.Norvinia.Markwon.IMarkwonPlugin.IRegistry? registry)
		{
			const string __id = "configure.(Lio/norvinia/markwon/MarkwonPlugin$Registry;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null registry goes to Java as a zero handle.
				__args [0] = new JniArgumentValue (registry == null ? IntPtr.Zero : ((global::Java.Lang.Object) registry).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (registry);
			}
		}

#pragma warning disable 0109
		/// <summary>
		/// Cached callback for configureConfiguration.
		/// </summary>
		static Delegate? cb_configureConfiguration_ConfigureConfiguration_Lio_norvinia_markwon_MarkwonConfiguration_Builder__V;
#pragma warning restore 0109

		static Delegate GetConfigureConfiguration_Lio_norvinia_markwon_MarkwonConfiguration_Builder_Handler ()
		{
			if (cb_configureConfiguration_ConfigureConfiguration_Lio_norvinia_markwon_MarkwonConfiguration_Builder__V == null)
				cb_configureConfiguration_ConfigureConfiguration_Lio_norvinia_markwon_MarkwonConfiguration_Builder__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ConfigureConfiguration_Lio_norvinia_markwon_MarkwonConfiguration_Builder_);
			return cb_configureConfiguration_ConfigureConfiguration_Lio_norvinia_markwon_MarkwonConfiguration_Builder__V;
		}

		static void n_ConfigureConfiguration_Lio_norvinia_markwon_MarkwonConfiguration_Builder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_builder)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.AbstractMarkwonPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The builder is wrapped as the nested Builder class of MarkwonConfiguration.
			var p0 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.MarkwonConfiguration.Builder> (native_builder, JniHandleOwnership.DoNotTransfer)!;
			__this.ConfigureConfiguration (p0);
		}

		[global::Android.Runtime.Register ("configureConfiguration", "(Lio/norvinia/markwon/MarkwonConfiguration$Builder;)V", "GetConfigureConfiguration_Lio_norvinia_markwon_MarkwonConfiguration_Builder_Handler")]
		public virtual unsafe void ConfigureConfiguration (global::IO.Norvinia.Markwon.MarkwonConfiguration.Builder? builder)
		{
			const string __id = "configureConfiguration.(Lio/norvinia/markwon/MarkwonConfiguration$Builder;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (builder == null ? IntPtr.Zero : ((global::Java.Lang.Object) builder).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (builder);
			}
		}

#pragma warning disable 0109
		/// <summary>
		/// Cached callback for configureParser; its builder type comes from the commonmark parser
		/// binding rather than this namespace.
		/// </summary>
		static Delegate? cb_configureParser_ConfigureParser_Lorg_commonmark_parser_Parser_Builder__V;
#pragma warning restore 0109

		static Delegate GetConfigureParser_Lorg_commonmark_parser_Parser_Builder_Handler ()
		{
			if (cb_configureParser_ConfigureParser_Lorg_commonmark_parser_Parser_Builder__V == null)
				cb_configureParser_ConfigureParser_Lorg_commonmark_parser_Parser_Builder__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ConfigureParser_Lorg_commonmark_parser_Parser_Builder_);
			return cb_configureParser_ConfigureParser_Lorg_commonmark_parser_Parser_Builder__V;
		}

		static void n_ConfigureParser_Lorg_commonmark_parser_Parser_Builder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_builder)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.AbstractMarkwonPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java parser builder before calling ConfigureParser.
			var p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Parser.Builder> (native_builder, JniHandleOwnership.DoNotTransfer)!;
			__this.ConfigureParser (p0);
		}

		[global::Android.Runtime.Register ("configureParser", "(Lorg/commonmark/parser/Parser$Builder;)V", "GetConfigureParser_Lorg_commonmark_parser_Parser_Builder_Handler")]
		public virtual unsafe void ConfigureParser (global::Org.Commonmark.Parser.Parser.Builder? builder)
		{
			const string __id = "configureParser.(Lorg/commonmark/parser/Parser$Builder;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (builder == null ? IntPtr.Zero : ((global::Java.Lang.Object) builder).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (builder);
			}
		}

#pragma warning disable 0109
		/// <summary>
		/// Cached callback for configureSpansFactory.
		/// </summary>
		static Delegate? cb_configureSpansFactory_ConfigureSpansFactory_Lio_norvinia_markwon_MarkwonSpansFactory_Builder__V;
#pragma warning restore 0109

		static Delegate GetConfigureSpansFactory_Lio_norvinia_markwon_MarkwonSpansFactory_Builder_Handler ()
		{
			if (cb_configureSpansFactory_ConfigureSpansFactory_Lio_norvinia_markwon_MarkwonSpansFactory_Builder__V == null)
				cb_configureSpansFactory_ConfigureSpansFactory_Lio_norvinia_markwon_MarkwonSpansFactory_Builder__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ConfigureSpansFactory_Lio_norvinia_markwon_MarkwonSpansFactory_Builder_);
			return cb_configureSpansFactory_ConfigureSpansFactory_Lio_norvinia_markwon_MarkwonSpansFactory_Builder__V;
		}

		static void n_ConfigureSpansFactory_Lio_norvinia_markwon_MarkwonSpansFactory_Builder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_builder)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.AbstractMarkwonPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The spans factory builder is wrapped through its interface,
			// IMarkwonSpansFactory.IBuilder.
			var p0 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder> (native_builder, JniHandleOwnership.DoNotTransfer)!;
			__this.ConfigureSpansFactory (p0);
		}

		[global::Android.Runtime.Register ("configureSpansFactory", "(Lio/norvinia/markwon/MarkwonSpansFactory$Builder;)V", "GetConfigureSpansFactory_Lio_norvinia_markwon_MarkwonSpansFactory_Builder_Handler")]
		public virtual unsafe void ConfigureSpansFactory (global::IO.Norvinia.Markwon.IMarkwonSpansFactory.IBuilder? builder)
		{
			const string __id = "configureSpansFactory.(Lio/norvinia/markwon/MarkwonSpansFactory$Builder;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (builder == null ? IntPtr.Zero : ((global::Java.Lang.Object) builder).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (builder);
			}
		}

#pragma warning disable 0109
		/// <summary>
		/// Cached callback for configureTheme.
		/// </summary>
		static Delegate? cb_configureTheme_ConfigureTheme_Lio_norvinia_markwon_core_MarkwonTheme_Builder__V;
#pragma warning restore 0109

		static Delegate GetConfigureTheme_Lio_norvinia_markwon_core_MarkwonTheme_Builder_Handler ()
		{
			if (cb_configureTheme_ConfigureTheme_Lio_norvinia_markwon_core_MarkwonTheme_Builder__V == null)
				cb_configureTheme_ConfigureTheme_Lio_norvinia_markwon_core_MarkwonTheme_Builder__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ConfigureTheme_Lio_norvinia_markwon_core_MarkwonTheme_Builder_);
			return cb_configureTheme_ConfigureTheme_Lio_norvinia_markwon_core_MarkwonTheme_Builder__V;
		}

		static void n_ConfigureTheme_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_builder)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.AbstractMarkwonPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The theme builder is a class in the Core namespace of this binding.
			var p0 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (native_builder, JniHandleOwnership.DoNotTransfer)!;
			__this.ConfigureTheme (p0);
		}

		[global::Android.Runtime.Register ("configureTheme", "(Lio/norvinia/markwon/core/MarkwonTheme$Builder;)V", "GetConfigureTheme_Lio_norvinia_markwon_core_MarkwonTheme_Builder_Handler")]
		public virtual unsafe void ConfigureTheme (global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? builder)
		{
			const string __id = "configureTheme.(Lio/norvinia/markwon/core/MarkwonTheme$Builder;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (builder == null ? IntPtr.Zero : ((global::Java.Lang.Object) builder).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (builder);
			}
		}

#pragma warning disable 0109
		/// <summary>
		/// Cached callback for configureVisitor.
		/// </summary>
		static Delegate? cb_configureVisitor_ConfigureVisitor_Lio_norvinia_markwon_MarkwonVisitor_Builder__V;
#pragma warning restore 0109

		static Delegate GetConfigureVisitor_Lio_norvinia_markwon_MarkwonVisitor_Builder_Handler ()
		{
			if (cb_configureVisitor_ConfigureVisitor_Lio_norvinia_markwon_MarkwonVisitor_Builder__V == null)
				cb_configureVisitor_ConfigureVisitor_Lio_norvinia_markwon_MarkwonVisitor_Builder__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ConfigureVisitor_Lio_norvinia_markwon_MarkwonVisitor_Builder_);
			return cb_configureVisitor_ConfigureVisitor_Lio_norvinia_markwon_MarkwonVisitor_Builder__V;
		}

		static void n_ConfigureVisitor_Lio_norvinia_markwon_MarkwonVisitor_Builder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_builder)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.AbstractMarkwonPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The visitor builder is wrapped through its interface, IMarkwonVisitor.IBuilder.
			var p0 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonVisitor.IBuilder> (native_builder, JniHandleOwnership.DoNotTransfer)!;
			__this.ConfigureVisitor (p0);
		}

		[global::Android.Runtime.Register ("configureVisitor", "(Lio/norvinia/markwon/MarkwonVisitor$Builder;)V", "GetConfigureVisitor_Lio_norvinia_markwon_MarkwonVisitor_Builder_Handler")]
		public virtual unsafe void ConfigureVisitor (global::IO.Norvinia.Markwon.IMarkwonVisitor.IBuilder? builder)
		{
			const string __id = "configureVisitor.(Lio/norvinia/markwon/MarkwonVisitor$Builder;)V";
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (builder == null ? IntPtr.Zero : ((global::Java.Lang.Object) builder).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (builder);
			}
		}

#pragma warning disable 0109
		/// <summary>
		/// Cached callback for processMarkdown, the only hook here that returns a value, so its
		/// delegate type has a return.
		/// </summary>
		static Delegate? cb_processMarkdown_ProcessMarkdown_Ljava_lang_String__Ljava_lang_String_;
#pragma warning restore 0109

		static Delegate GetProcessMarkdown_Ljava_lang_String_Handler ()
		{
			if (cb_processMarkdown_ProcessMarkdown_Ljava_lang_String__Ljava_lang_String_ == null)
				cb_processMarkdown_ProcessMarkdown_Ljava_lang_String__Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ProcessMarkdown_Ljava_lang_String_);
			return cb_processMarkdown_ProcessMarkdown_Ljava_lang_String__Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the incoming Java string into a C# string and calls the virtual ProcessMarkdown.
		/// The result is turned into a new Java string, and that local reference is returned to
		/// Java as the method's result.
		/// </summary>
		static IntPtr n_ProcessMarkdown_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_markdown)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.AbstractMarkwonPlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Android.Runtime.JNIEnv.GetString (native_markdown, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.ProcessMarkdown (p0);
			// NewString gives a zero handle for a null result, so Java receives null.
			return global::Android.Runtime.JNIEnv.NewString (__ret);
		}

		[global::Android.Runtime.Register ("processMarkdown", "(Ljava/lang/String;)Ljava/lang/String;", "GetProcessMarkdown_Ljava_lang_String_Handler")]
		public virtual unsafe string? ProcessMarkdown (string? markdown)
		{
			const string __id = "processMarkdown.(Ljava/lang/String;)Ljava/lang/String;";
			// Creates a Java string local reference from the argument. Nothing wraps it, so the
			// finally block must delete it.
			var native_markdown = global::Android.Runtime.JNIEnv.NewString (markdown);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_markdown);
				// InvokeVirtualObjectMethod returns a reference to the Java result string.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef lets GetString free the returned reference once it has been
				// copied into a C# string.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleted even if the call throws, so repeated calls do not pile up local
				// references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_markdown);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='AbstractMarkwonPlugin']"
	[global::Android.Runtime.Register ("io/norvinia/markwon/AbstractMarkwonPlugin", DoNotGenerateAcw=true)]
	internal class AbstractMarkwonPluginInvoker : AbstractMarkwonPlugin {
		/// <summary>
		/// Concrete subclass used when a Java object of this abstract class has to be wrapped and
		/// no managed type matches it, because the abstract C# class cannot be instantiated. Its
		/// members are keyed to the invoker type, so every invoker's runtime type equals
		/// ManagedPeerType, and calls dispatch virtually to the Java object's own implementation.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/norvinia/markwon/AbstractMarkwonPlugin", typeof (AbstractMarkwonPluginInvoker));

		/// <summary>
		/// Hands the invoker-keyed members to the base plumbing instead of the base class's
		/// members.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor; it wraps a reference passed in by the runtime and never creates a
		/// Java object.
		/// </summary>
		public AbstractMarkwonPluginInvoker (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
