/*
 * Exposes the Java class io.norvinia.markwon.Markwon and its nested Builder and TextSetter
 * interfaces to C# through JNI. Calls run in two directions. Going out, the static factories and
 * the two invoker classes pack object handles into a JniArgumentValue array, call the Java method
 * by its name-and-signature string, and wrap the local reference that comes back. Coming in, each
 * n_ method turns raw JNI handles from Java into managed objects and forwards to the member a C#
 * type overrides or implements; the Get...Handler methods named in the Register attributes supply
 * the cached delegates for that. Each of the three Java types has one static peer-members object,
 * and all of that type's calls go through it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']"
	[global::Android.Runtime.Register ("io/norvinia/markwon/Markwon", DoNotGenerateAcw=true)]
	public abstract class Markwon : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI handle of the Java class, read from the shared _members. The new modifier hides
		/// the same-named inherited member, so code in this type gets the Markwon class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the runtime at this type's own peer members, so method lookups for a Markwon
		/// instance are resolved against io/norvinia/markwon/Markwon.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members, so they stay consistent with
		/// the class name and managed type passed to its constructor.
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
		/// Created once for the type from the JNI class name and typeof(Markwon). The constructor
		/// and the static methods below resolve their Java method IDs through it, so the class name
		/// must match the Java class exactly or those lookups fail.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("io/norvinia/markwon/Markwon", typeof (Markwon));

		/// <summary>
		/// Used when a Java object already exists and needs a managed wrapper; transfer tells the
		/// base class whether the wrapper takes over the JNI reference or only borrows it.
		/// </summary>
		protected Markwon (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/constructor[@name='Markwon' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Markwon () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java no-argument constructor, used for both creation steps
			// below.
			const string __id = "()V";

			// A non-zero Handle means this instance is already bound to a Java object, so no
			// second Java object is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Creates the Java object for the runtime type of this rather than for Markwon itself,
			// so a C# subclass gets a matching Java instance. The result is a local reference.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// SetHandle takes ownership of that local reference. It must run before
			// FinishCreateInstance so the constructor call there already finds this wrapper bound
			// to the new Java object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java ()V constructor on the object made by StartCreateInstance, which
			// completes the two-step creation.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for the getPlugins callback. It stays null until the runtime first asks
		/// for the handler.
		/// </summary>
		static Delegate cb_getPlugins_GetPlugins_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Plugins, so the runtime reaches it by name when it
		/// binds a C# override to Java. The null check builds the wrapped delegate on the first
		/// request and reuses it afterwards.
		/// </summary>
		static Delegate GetGetPluginsHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetPlugins so an exception thrown by a
			// managed override is handed back to Java instead of crossing the native boundary
			// unhandled.
			if (cb_getPlugins_GetPlugins_Ljava_util_List_ == null)
				cb_getPlugins_GetPlugins_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPlugins);
			return cb_getPlugins_GetPlugins_Ljava_util_List_;
		}

		/// <summary>
		/// Java calls this for getPlugins(). The this handle is only borrowed (DoNotTransfer), so
		/// wrapping it does not release the caller's reference.
		/// </summary>
		static IntPtr n_GetPlugins (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.Markwon __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the override's managed IList into a java.util.List local reference, which
			// becomes Java's return value.
			return global::Android.Runtime.JavaList<global::IO.Norvinia.Markwon.IMarkwonPlugin>.ToLocalJniHandle (__this.Plugins);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java reaches a subclass's override through getPlugins. The Register attribute ties the
		/// getter to that JNI name, to the ()Ljava/util/List; signature and to
		/// GetGetPluginsHandler.
		/// </summary>
		public abstract global::System.Collections.Generic.IList<global::IO.Norvinia.Markwon.IMarkwonPlugin> Plugins {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/method[@name='getPlugins' and count(parameter)=0]"
			[Register ("getPlugins", "()Ljava/util/List;", "GetGetPluginsHandler")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/method[@name='builder' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("builder", "(Landroid/content/Context;)Lio/norvinia/markwon/Markwon$Builder;", "")]
		public static unsafe global::IO.Norvinia.Markwon.Markwon.IBuilder Builder (global::Android.Content.Context? c)
		{
			// Lookup key for the static method: the Java method name, a dot, then the exact JNI
			// signature. Any mismatch with the Java declaration makes the lookup fail.
			const string __id = "builder.(Landroid/content/Context;)Lio/norvinia/markwon/Markwon$Builder;";
			try {
				// One argument slot on the stack. The array lives only for this call, so no heap
				// allocation is needed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed as a zero handle, which Java receives as null.
				// Otherwise the wrapper's existing handle is passed as it is.
				__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned local reference to the new wrapper to
				// manage. The Register attribute on IBuilder names IBuilderInvoker, so a Java
				// builder comes back wrapped in that class.
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon.IBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps c reachable until the Java call has returned, so its handle cannot be
				// released while Java is still reading it.
				global::System.GC.KeepAlive (c);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/method[@name='builderNoCore' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("builderNoCore", "(Landroid/content/Context;)Lio/norvinia/markwon/Markwon$Builder;", "")]
		public static unsafe global::IO.Norvinia.Markwon.Markwon.IBuilder BuilderNoCore (global::Android.Content.Context? c)
		{
			// Same steps as Builder; the only difference in this code is that the Java
			// builderNoCore method is invoked.
			const string __id = "builderNoCore.(Landroid/content/Context;)Lio/norvinia/markwon/Markwon$Builder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon.IBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (c);
			}
		}

		/// <summary>
		/// Cached delegate for the configuration callback, filled lazily by the handler below.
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
		/// Java calls this for configuration(). The override's MarkwonConfiguration is returned to
		/// Java as a new local reference.
		/// </summary>
		static IntPtr n_Configuration (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.Markwon __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Configuration ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/method[@name='configuration' and count(parameter)=0]"
		[Register ("configuration", "()Lio/norvinia/markwon/MarkwonConfiguration;", "GetConfigurationHandler")]
		public abstract global::IO.Norvinia.Markwon.MarkwonConfiguration Configuration ();

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/method[@name='create' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("create", "(Landroid/content/Context;)Lio/norvinia/markwon/Markwon;", "")]
		public static unsafe global::IO.Norvinia.Markwon.Markwon Create (global::Android.Content.Context? c)
		{
			// Static factory that marshals its argument the same way as Builder, but the Java
			// method returns a Markwon directly instead of a builder.
			const string __id = "create.(Landroid/content/Context;)Lio/norvinia/markwon/Markwon;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (c);
			}
		}

		/// <summary>
		/// Java erases the type parameter P, so GetPlugin is typed to return Java.Lang.Object and
		/// callers must convert the result to the plugin type they asked for. JavaTypeParameters
		/// only records the bound "P extends io.norvinia.markwon.MarkwonPlugin".
		/// </summary>
		static Delegate cb_getPlugin_GetPlugin_Ljava_lang_Class__Lio_norvinia_markwon_MarkwonPlugin_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on GetPlugin and follows the same lazy
		/// create-once-then-reuse pattern as the other handlers.
		/// </summary>
		static Delegate GetGetPlugin_Ljava_lang_Class_Handler ()
		{
			if (cb_getPlugin_GetPlugin_Ljava_lang_Class__Lio_norvinia_markwon_MarkwonPlugin_ == null)
				cb_getPlugin_GetPlugin_Ljava_lang_Class__Lio_norvinia_markwon_MarkwonPlugin_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetPlugin_Ljava_lang_Class_);
			return cb_getPlugin_GetPlugin_Ljava_lang_Class__Lio_norvinia_markwon_MarkwonPlugin_;
		}

		/// <summary>
		/// p0 is a java.lang.Class handle borrowed from the caller. The override gets it as
		/// Java.Lang.Class, and its Java.Lang.Object result is returned as a local reference.
		/// </summary>
		static IntPtr n_GetPlugin_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.Markwon __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetPlugin (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/method[@name='getPlugin' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;P&gt;']]"
		[Register ("getPlugin", "(Ljava/lang/Class;)Lio/norvinia/markwon/MarkwonPlugin;", "GetGetPlugin_Ljava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"P extends io.norvinia.markwon.MarkwonPlugin"})]
		public abstract global::Java.Lang.Object? GetPlugin (global::Java.Lang.Class? p0);

		/// <summary>
		/// Cached delegate for the hasPlugin callback, which returns a primitive.
		/// </summary>
		static Delegate cb_hasPlugin_HasPlugin_Ljava_lang_Class__Z;
#pragma warning disable 0169
		static Delegate GetHasPlugin_Ljava_lang_Class_Handler ()
		{
			if (cb_hasPlugin_HasPlugin_Ljava_lang_Class__Z == null)
				cb_hasPlugin_HasPlugin_Ljava_lang_Class__Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_HasPlugin_Ljava_lang_Class_);
			return cb_hasPlugin_HasPlugin_Ljava_lang_Class__Z;
		}

		/// <summary>
		/// The delegate shape used here returns bool, so the override's answer goes back to Java as
		/// a JNI boolean with no handle conversion.
		/// </summary>
		static bool n_HasPlugin_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.Markwon __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.HasPlugin (p0);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/method[@name='hasPlugin' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;? extends io.norvinia.markwon.MarkwonPlugin&gt;']]"
		[Register ("hasPlugin", "(Ljava/lang/Class;)Z", "GetHasPlugin_Ljava_lang_Class_Handler")]
		public abstract bool HasPlugin (global::Java.Lang.Class? p0);

		/// <summary>
		/// Cached delegate for the parse callback.
		/// </summary>
		static Delegate cb_parse_Parse_Ljava_lang_String__Lorg_commonmark_node_Node_;
#pragma warning disable 0169
		static Delegate GetParse_Ljava_lang_String_Handler ()
		{
			if (cb_parse_Parse_Ljava_lang_String__Lorg_commonmark_node_Node_ == null)
				cb_parse_Parse_Ljava_lang_String__Lorg_commonmark_node_Node_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Parse_Ljava_lang_String_);
			return cb_parse_Parse_Ljava_lang_String__Lorg_commonmark_node_Node_;
		}

		/// <summary>
		/// Java calls this for parse(String).
		/// </summary>
		static IntPtr n_Parse_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.Markwon __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.GetString copies the Java string into a managed string. DoNotTransfer leaves
			// the caller's reference untouched.
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The resulting CommonMark Node is returned to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.Parse (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/method[@name='parse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("parse", "(Ljava/lang/String;)Lorg/commonmark/node/Node;", "GetParse_Ljava_lang_String_Handler")]
		public abstract global::Org.Commonmark.Node.Node? Parse (string? p0);

		/// <summary>
		/// Cached delegate for the render callback, which takes a CommonMark Node and gives back a
		/// Spanned.
		/// </summary>
		static Delegate cb_render_Render_Lorg_commonmark_node_Node__Landroid_text_Spanned_;
#pragma warning disable 0169
		static Delegate GetRender_Lorg_commonmark_node_Node_Handler ()
		{
			if (cb_render_Render_Lorg_commonmark_node_Node__Landroid_text_Spanned_ == null)
				cb_render_Render_Lorg_commonmark_node_Node__Landroid_text_Spanned_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Render_Lorg_commonmark_node_Node_);
			return cb_render_Render_Lorg_commonmark_node_Node__Landroid_text_Spanned_;
		}

		static IntPtr n_Render_Lorg_commonmark_node_Node_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.Markwon __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Node argument is wrapped with GetObject rather than GetString because it is a
			// Java object, not a string.
			global::Org.Commonmark.Node.Node? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Render (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/method[@name='render' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Node']]"
		[Register ("render", "(Lorg/commonmark/node/Node;)Landroid/text/Spanned;", "GetRender_Lorg_commonmark_node_Node_Handler")]
		public abstract global::Android.Text.ISpanned? Render (global::Org.Commonmark.Node.Node? p0);

		/// <summary>
		/// Cached delegate for the requirePlugin callback. Its marshalling matches getPlugin, which
		/// also takes a Class and returns an erased Java.Lang.Object.
		/// </summary>
		static Delegate cb_requirePlugin_RequirePlugin_Ljava_lang_Class__Lio_norvinia_markwon_MarkwonPlugin_;
#pragma warning disable 0169
		static Delegate GetRequirePlugin_Ljava_lang_Class_Handler ()
		{
			if (cb_requirePlugin_RequirePlugin_Ljava_lang_Class__Lio_norvinia_markwon_MarkwonPlugin_ == null)
				cb_requirePlugin_RequirePlugin_Ljava_lang_Class__Lio_norvinia_markwon_MarkwonPlugin_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RequirePlugin_Ljava_lang_Class_);
			return cb_requirePlugin_RequirePlugin_Ljava_lang_Class__Lio_norvinia_markwon_MarkwonPlugin_;
		}

		static IntPtr n_RequirePlugin_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.Markwon __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The override's result goes back as a local reference. Java sees it through the
			// erased MarkwonPlugin return type in the Register signature.
			return JNIEnv.ToLocalJniHandle (__this.RequirePlugin (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/method[@name='requirePlugin' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;P&gt;']]"
		[Register ("requirePlugin", "(Ljava/lang/Class;)Lio/norvinia/markwon/MarkwonPlugin;", "GetRequirePlugin_Ljava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"P extends io.norvinia.markwon.MarkwonPlugin"})]
		public abstract global::Java.Lang.Object? RequirePlugin (global::Java.Lang.Class? p0);

		/// <summary>
		/// Cached delegate for the two-argument setMarkdown callback.
		/// </summary>
		static Delegate cb_setMarkdown_SetMarkdown_Landroid_widget_TextView_Ljava_lang_String__V;
#pragma warning disable 0169
		static Delegate GetSetMarkdown_Landroid_widget_TextView_Ljava_lang_String_Handler ()
		{
			if (cb_setMarkdown_SetMarkdown_Landroid_widget_TextView_Ljava_lang_String__V == null)
				cb_setMarkdown_SetMarkdown_Landroid_widget_TextView_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetMarkdown_Landroid_widget_TextView_Ljava_lang_String_);
			return cb_setMarkdown_SetMarkdown_Landroid_widget_TextView_Ljava_lang_String__V;
		}

		/// <summary>
		/// Java calls this for setMarkdown(TextView, String). Both arguments are borrowed, and the
		/// return is void, so nothing is sent back to Java.
		/// </summary>
		static void n_SetMarkdown_Landroid_widget_TextView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::IO.Norvinia.Markwon.Markwon __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.TextView? p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The second argument is a Java string, so it is copied with GetString instead of
			// being wrapped.
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetMarkdown (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/method[@name='setMarkdown' and count(parameter)=2 and parameter[1][@type='android.widget.TextView'] and parameter[2][@type='java.lang.String']]"
		[Register ("setMarkdown", "(Landroid/widget/TextView;Ljava/lang/String;)V", "GetSetMarkdown_Landroid_widget_TextView_Ljava_lang_String_Handler")]
		public abstract void SetMarkdown (global::Android.Widget.TextView? p0, string? p1);

		/// <summary>
		/// Cached delegate for setParsedMarkdown, which takes a Spanned instead of a String.
		/// </summary>
		static Delegate cb_setParsedMarkdown_SetParsedMarkdown_Landroid_widget_TextView_Landroid_text_Spanned__V;
#pragma warning disable 0169
		static Delegate GetSetParsedMarkdown_Landroid_widget_TextView_Landroid_text_Spanned_Handler ()
		{
			if (cb_setParsedMarkdown_SetParsedMarkdown_Landroid_widget_TextView_Landroid_text_Spanned__V == null)
				cb_setParsedMarkdown_SetParsedMarkdown_Landroid_widget_TextView_Landroid_text_Spanned__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SetParsedMarkdown_Landroid_widget_TextView_Landroid_text_Spanned_);
			return cb_setParsedMarkdown_SetParsedMarkdown_Landroid_widget_TextView_Landroid_text_Spanned__V;
		}

		static void n_SetParsedMarkdown_Landroid_widget_TextView_Landroid_text_Spanned_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::IO.Norvinia.Markwon.Markwon __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.TextView? p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Spanned is an interface-typed Java object, so it is wrapped with GetObject<ISpanned>
			// rather than copied as text.
			global::Android.Text.ISpanned? p1 = global::Java.Lang.Object.GetObject<global::Android.Text.ISpanned> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetParsedMarkdown (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/method[@name='setParsedMarkdown' and count(parameter)=2 and parameter[1][@type='android.widget.TextView'] and parameter[2][@type='android.text.Spanned']]"
		[Register ("setParsedMarkdown", "(Landroid/widget/TextView;Landroid/text/Spanned;)V", "GetSetParsedMarkdown_Landroid_widget_TextView_Landroid_text_Spanned_Handler")]
		public abstract void SetParsedMarkdown (global::Android.Widget.TextView? p0, global::Android.Text.ISpanned? p1);

		/// <summary>
		/// Cached delegate for the toMarkdown callback.
		/// </summary>
		static Delegate cb_toMarkdown_ToMarkdown_Ljava_lang_String__Landroid_text_Spanned_;
#pragma warning disable 0169
		static Delegate GetToMarkdown_Ljava_lang_String_Handler ()
		{
			if (cb_toMarkdown_ToMarkdown_Ljava_lang_String__Landroid_text_Spanned_ == null)
				cb_toMarkdown_ToMarkdown_Ljava_lang_String__Landroid_text_Spanned_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_ToMarkdown_Ljava_lang_String_);
			return cb_toMarkdown_ToMarkdown_Ljava_lang_String__Landroid_text_Spanned_;
		}

		/// <summary>
		/// Java calls this for toMarkdown(String). The string is copied in, and the override's
		/// ISpanned result is returned as a local reference.
		/// </summary>
		static IntPtr n_ToMarkdown_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Norvinia.Markwon.Markwon __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ToMarkdown (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/method[@name='toMarkdown' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("toMarkdown", "(Ljava/lang/String;)Landroid/text/Spanned;", "GetToMarkdown_Ljava_lang_String_Handler")]
		public abstract global::Android.Text.ISpanned? ToMarkdown (string? p0);

		// Metadata.xml XPath interface reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/interface[@name='Markwon.Builder']"
		[Register ("io/norvinia/markwon/Markwon$Builder", "", "IO.Norvinia.Markwon.Markwon/IBuilderInvoker")]
		public interface IBuilder : IJavaObject, IDisposable, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/interface[@name='Markwon.Builder']/method[@name='bufferType' and count(parameter)=1 and parameter[1][@type='android.widget.TextView.BufferType']]"
			[Register ("bufferType", "(Landroid/widget/TextView$BufferType;)Lio/norvinia/markwon/Markwon$Builder;", "GetBufferType_Landroid_widget_TextView_BufferType_Handler:IO.Norvinia.Markwon.Markwon/IBuilderInvoker, Android.Markwon")]
			global::IO.Norvinia.Markwon.Markwon.IBuilder? BufferType (global::Android.Widget.TextView.BufferType? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/interface[@name='Markwon.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lio/norvinia/markwon/Markwon;", "GetBuildHandler:IO.Norvinia.Markwon.Markwon/IBuilderInvoker, Android.Markwon")]
			global::IO.Norvinia.Markwon.Markwon? Build ();

			// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/interface[@name='Markwon.Builder']/method[@name='fallbackToRawInputWhenEmpty' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("fallbackToRawInputWhenEmpty", "(Z)Lio/norvinia/markwon/Markwon$Builder;", "GetFallbackToRawInputWhenEmpty_ZHandler:IO.Norvinia.Markwon.Markwon/IBuilderInvoker, Android.Markwon")]
			global::IO.Norvinia.Markwon.Markwon.IBuilder? FallbackToRawInputWhenEmpty (bool p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/interface[@name='Markwon.Builder']/method[@name='textSetter' and count(parameter)=1 and parameter[1][@type='io.norvinia.markwon.Markwon.TextSetter']]"
			[Register ("textSetter", "(Lio/norvinia/markwon/Markwon$TextSetter;)Lio/norvinia/markwon/Markwon$Builder;", "GetTextSetter_Lio_norvinia_markwon_Markwon_TextSetter_Handler:IO.Norvinia.Markwon.Markwon/IBuilderInvoker, Android.Markwon")]
			global::IO.Norvinia.Markwon.Markwon.IBuilder? TextSetter (global::IO.Norvinia.Markwon.Markwon.ITextSetter? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/interface[@name='Markwon.Builder']/method[@name='usePlugin' and count(parameter)=1 and parameter[1][@type='io.norvinia.markwon.MarkwonPlugin']]"
			[Register ("usePlugin", "(Lio/norvinia/markwon/MarkwonPlugin;)Lio/norvinia/markwon/Markwon$Builder;", "GetUsePlugin_Lio_norvinia_markwon_MarkwonPlugin_Handler:IO.Norvinia.Markwon.Markwon/IBuilderInvoker, Android.Markwon")]
			global::IO.Norvinia.Markwon.Markwon.IBuilder? UsePlugin (global::IO.Norvinia.Markwon.IMarkwonPlugin? p0);

			// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/interface[@name='Markwon.Builder']/method[@name='usePlugins' and count(parameter)=1 and parameter[1][@type='java.lang.Iterable&lt;io.norvinia.markwon.MarkwonPlugin&gt;']]"
			[Register ("usePlugins", "(Ljava/lang/Iterable;)Lio/norvinia/markwon/Markwon$Builder;", "GetUsePlugins_Ljava_lang_Iterable_Handler:IO.Norvinia.Markwon.Markwon/IBuilderInvoker, Android.Markwon")]
			global::IO.Norvinia.Markwon.Markwon.IBuilder? UsePlugins (global::Java.Lang.IIterable? p0);
		}

		/// <summary>
		/// Wraps a Java object that implements Markwon$Builder when GetObject needs an IBuilder for
		/// it. Each interface method forwards to that Java object through JNI. DoNotGenerateAcw
		/// keeps a Java class from being emitted for this wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("io/norvinia/markwon/Markwon$Builder", DoNotGenerateAcw=true)]
		internal class IBuilderInvoker : global::Java.Lang.Object, IBuilder {
			/// <summary>
			/// Peer members for the Builder interface. They are separate from Markwon's _members
			/// because the method IDs are resolved on the Markwon$Builder class.
			/// </summary>
			static readonly JniPeerMembers _members_io_norvinia_markwon_Markwon_Builder = new XAPeerMembers ("io/norvinia/markwon/Markwon$Builder", typeof (IBuilderInvoker));

			/// <summary>
			/// JNI handle of the Markwon$Builder class, read from the invoker's own peer members.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members_io_norvinia_markwon_Markwon_Builder.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members_io_norvinia_markwon_Markwon_Builder; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members_io_norvinia_markwon_Markwon_Builder.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members_io_norvinia_markwon_Markwon_Builder.ManagedPeerType; }
			}

			/// <summary>
			/// Only wraps an existing handle; no constructor here creates a Java object.
			/// </summary>
			public IBuilderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			{
			}

			/// <summary>
			/// The IBuilder Register attributes name these handlers as method, invoker type and
			/// assembly. That lets the runtime bind a C# IBuilder implementation to Java calls
			/// through them.
			/// </summary>
			static Delegate cb_bufferType_BufferType_Landroid_widget_TextView_BufferType__Lio_norvinia_markwon_Markwon_Builder_;
#pragma warning disable 0169
			static Delegate GetBufferType_Landroid_widget_TextView_BufferType_Handler ()
			{
				if (cb_bufferType_BufferType_Landroid_widget_TextView_BufferType__Lio_norvinia_markwon_Markwon_Builder_ == null)
					cb_bufferType_BufferType_Landroid_widget_TextView_BufferType__Lio_norvinia_markwon_Markwon_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_BufferType_Landroid_widget_TextView_BufferType_);
				return cb_bufferType_BufferType_Landroid_widget_TextView_BufferType__Lio_norvinia_markwon_Markwon_Builder_;
			}

			/// <summary>
			/// Java calls this on a C# IBuilder implementation. The TextView.BufferType argument is
			/// a Java enum object, so it is wrapped with GetObject.
			/// </summary>
			static IntPtr n_BufferType_Landroid_widget_TextView_BufferType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Norvinia.Markwon.Markwon.IBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon.IBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Widget.TextView.BufferType? p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.TextView.BufferType> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.BufferType (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards bufferType to the Java builder. A null argument is passed as a zero handle.
			/// </summary>
			public unsafe global::IO.Norvinia.Markwon.Markwon.IBuilder? BufferType (global::Android.Widget.TextView.BufferType? p0)
			{
				const string __id = "bufferType.(Landroid/widget/TextView$BufferType;)Lio/norvinia/markwon/Markwon$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// InvokeAbstractObjectMethod dispatches virtually on the Java object, so
					// whichever Java class implements Builder handles the call.
					var __rm = _members_io_norvinia_markwon_Markwon_Builder.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// The builder returned for chaining gets its own wrapper around the returned
					// local reference.
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon.IBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			static Delegate cb_build_Build_Lio_norvinia_markwon_Markwon_;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build_Build_Lio_norvinia_markwon_Markwon_ == null)
					cb_build_Build_Lio_norvinia_markwon_Markwon_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build_Build_Lio_norvinia_markwon_Markwon_;
			}

			/// <summary>
			/// Java calls this for build() on a C# IBuilder. The built Markwon is returned as a
			/// local reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Norvinia.Markwon.Markwon.IBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon.IBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Takes no arguments, so null is passed in place of an argument array.
			/// </summary>
			public unsafe global::IO.Norvinia.Markwon.Markwon? Build ()
			{
				const string __id = "build.()Lio/norvinia/markwon/Markwon;";
				var __rm = _members_io_norvinia_markwon_Markwon_Builder.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// The returned Markwon's local reference is handed to its new wrapper with
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_fallbackToRawInputWhenEmpty_FallbackToRawInputWhenEmpty_Z_Lio_norvinia_markwon_Markwon_Builder_;
#pragma warning disable 0169
			static Delegate GetFallbackToRawInputWhenEmpty_ZHandler ()
			{
				if (cb_fallbackToRawInputWhenEmpty_FallbackToRawInputWhenEmpty_Z_Lio_norvinia_markwon_Markwon_Builder_ == null)
					cb_fallbackToRawInputWhenEmpty_FallbackToRawInputWhenEmpty_Z_Lio_norvinia_markwon_Markwon_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_FallbackToRawInputWhenEmpty_Z);
				return cb_fallbackToRawInputWhenEmpty_FallbackToRawInputWhenEmpty_Z_Lio_norvinia_markwon_Markwon_Builder_;
			}

			/// <summary>
			/// The JNI boolean arrives already converted to bool, so only the this handle needs
			/// wrapping.
			/// </summary>
			static IntPtr n_FallbackToRawInputWhenEmpty_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				global::IO.Norvinia.Markwon.Markwon.IBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon.IBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.FallbackToRawInputWhenEmpty (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// The bool is passed by value, so unlike the reference-taking methods there is no null
			/// check, no handle and no KeepAlive.
			/// </summary>
			public unsafe global::IO.Norvinia.Markwon.Markwon.IBuilder? FallbackToRawInputWhenEmpty (bool p0)
			{
				const string __id = "fallbackToRawInputWhenEmpty.(Z)Lio/norvinia/markwon/Markwon$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				var __rm = _members_io_norvinia_markwon_Markwon_Builder.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon.IBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_textSetter_TextSetter_Lio_norvinia_markwon_Markwon_TextSetter__Lio_norvinia_markwon_Markwon_Builder_;
#pragma warning disable 0169
			static Delegate GetTextSetter_Lio_norvinia_markwon_Markwon_TextSetter_Handler ()
			{
				if (cb_textSetter_TextSetter_Lio_norvinia_markwon_Markwon_TextSetter__Lio_norvinia_markwon_Markwon_Builder_ == null)
					cb_textSetter_TextSetter_Lio_norvinia_markwon_Markwon_TextSetter__Lio_norvinia_markwon_Markwon_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_TextSetter_Lio_norvinia_markwon_Markwon_TextSetter_);
				return cb_textSetter_TextSetter_Lio_norvinia_markwon_Markwon_TextSetter__Lio_norvinia_markwon_Markwon_Builder_;
			}

			/// <summary>
			/// Java calls this for textSetter(). The TextSetter argument is wrapped, and an
			/// ITextSetterInvoker is used if it is a plain Java object.
			/// </summary>
			static IntPtr n_TextSetter_Lio_norvinia_markwon_Markwon_TextSetter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Norvinia.Markwon.Markwon.IBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon.IBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::IO.Norvinia.Markwon.Markwon.ITextSetter? p0 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon.ITextSetter> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.TextSetter (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Hands a text setter to the Java builder. A managed ITextSetter crosses over through
			/// its Java handle.
			/// </summary>
			public unsafe global::IO.Norvinia.Markwon.Markwon.IBuilder? TextSetter (global::IO.Norvinia.Markwon.Markwon.ITextSetter? p0)
			{
				const string __id = "textSetter.(Lio/norvinia/markwon/Markwon$TextSetter;)Lio/norvinia/markwon/Markwon$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The cast to Java.Lang.Object requires p0 to be a Java.Lang.Object subclass.
					// Any other ITextSetter implementation throws InvalidCastException here.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members_io_norvinia_markwon_Markwon_Builder.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon.IBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			static Delegate cb_usePlugin_UsePlugin_Lio_norvinia_markwon_MarkwonPlugin__Lio_norvinia_markwon_Markwon_Builder_;
#pragma warning disable 0169
			static Delegate GetUsePlugin_Lio_norvinia_markwon_MarkwonPlugin_Handler ()
			{
				if (cb_usePlugin_UsePlugin_Lio_norvinia_markwon_MarkwonPlugin__Lio_norvinia_markwon_Markwon_Builder_ == null)
					cb_usePlugin_UsePlugin_Lio_norvinia_markwon_MarkwonPlugin__Lio_norvinia_markwon_Markwon_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_UsePlugin_Lio_norvinia_markwon_MarkwonPlugin_);
				return cb_usePlugin_UsePlugin_Lio_norvinia_markwon_MarkwonPlugin__Lio_norvinia_markwon_Markwon_Builder_;
			}

			/// <summary>
			/// Java calls this for usePlugin(). The plugin handle is borrowed and wrapped as
			/// IMarkwonPlugin before it is forwarded.
			/// </summary>
			static IntPtr n_UsePlugin_Lio_norvinia_markwon_MarkwonPlugin_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Norvinia.Markwon.Markwon.IBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon.IBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::IO.Norvinia.Markwon.IMarkwonPlugin? p0 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonPlugin> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.UsePlugin (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Adds one plugin through the Java builder. The same null-to-zero-handle rule and
			/// Java.Lang.Object cast apply as in TextSetter.
			/// </summary>
			public unsafe global::IO.Norvinia.Markwon.Markwon.IBuilder? UsePlugin (global::IO.Norvinia.Markwon.IMarkwonPlugin? p0)
			{
				const string __id = "usePlugin.(Lio/norvinia/markwon/MarkwonPlugin;)Lio/norvinia/markwon/Markwon$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members_io_norvinia_markwon_Markwon_Builder.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon.IBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}

			static Delegate cb_usePlugins_UsePlugins_Ljava_lang_Iterable__Lio_norvinia_markwon_Markwon_Builder_;
#pragma warning disable 0169
			static Delegate GetUsePlugins_Ljava_lang_Iterable_Handler ()
			{
				if (cb_usePlugins_UsePlugins_Ljava_lang_Iterable__Lio_norvinia_markwon_Markwon_Builder_ == null)
					cb_usePlugins_UsePlugins_Ljava_lang_Iterable__Lio_norvinia_markwon_Markwon_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_UsePlugins_Ljava_lang_Iterable_);
				return cb_usePlugins_UsePlugins_Ljava_lang_Iterable__Lio_norvinia_markwon_Markwon_Builder_;
			}

			/// <summary>
			/// Java calls this for usePlugins(Iterable). The argument is wrapped as IIterable, and
			/// its elements are not touched here.
			/// </summary>
			static IntPtr n_UsePlugins_Ljava_lang_Iterable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Norvinia.Markwon.Markwon.IBuilder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon.IBuilder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.IIterable? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.UsePlugins (p0));
			}
#pragma warning restore 0169

			/// <summary>
			/// Passes one java.lang.Iterable handle. No elements are converted or checked on the
			/// managed side, so the Iterable must already hold Java plugin objects.
			/// </summary>
			public unsafe global::IO.Norvinia.Markwon.Markwon.IBuilder? UsePlugins (global::Java.Lang.IIterable? p0)
			{
				const string __id = "usePlugins.(Ljava/lang/Iterable;)Lio/norvinia/markwon/Markwon$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Iterable is passed as a zero handle. Otherwise the wrapper's handle
					// is passed.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					var __rm = _members_io_norvinia_markwon_Markwon_Builder.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon.IBuilder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (p0);
				}
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/interface[@name='Markwon.TextSetter']"
		[Register ("io/norvinia/markwon/Markwon$TextSetter", "", "IO.Norvinia.Markwon.Markwon/ITextSetterInvoker")]
		public interface ITextSetter : IJavaObject, IDisposable, IJavaPeerable {

			// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='Markwon']/interface[@name='Markwon.TextSetter']/method[@name='setText' and count(parameter)=4 and parameter[1][@type='android.widget.TextView'] and parameter[2][@type='android.text.Spanned'] and parameter[3][@type='android.widget.TextView.BufferType'] and parameter[4][@type='java.lang.Runnable']]"
			[Register ("setText", "(Landroid/widget/TextView;Landroid/text/Spanned;Landroid/widget/TextView$BufferType;Ljava/lang/Runnable;)V", "GetSetText_Landroid_widget_TextView_Landroid_text_Spanned_Landroid_widget_TextView_BufferType_Ljava_lang_Runnable_Handler:IO.Norvinia.Markwon.Markwon/ITextSetterInvoker, Android.Markwon")]
			void SetText (global::Android.Widget.TextView? p0, global::Android.Text.ISpanned? p1, global::Android.Widget.TextView.BufferType? p2, global::Java.Lang.IRunnable? p3);
		}

		/// <summary>
		/// Wraps a Java object that implements Markwon$TextSetter and forwards its single setText
		/// method through JNI, with its own peer members keyed by the Markwon$TextSetter class.
		/// </summary>
		[global::Android.Runtime.Register ("io/norvinia/markwon/Markwon$TextSetter", DoNotGenerateAcw=true)]
		internal class ITextSetterInvoker : global::Java.Lang.Object, ITextSetter {
			static readonly JniPeerMembers _members_io_norvinia_markwon_Markwon_TextSetter = new XAPeerMembers ("io/norvinia/markwon/Markwon$TextSetter", typeof (ITextSetterInvoker));

			static IntPtr java_class_ref {
				get { return _members_io_norvinia_markwon_Markwon_TextSetter.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members_io_norvinia_markwon_Markwon_TextSetter; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members_io_norvinia_markwon_Markwon_TextSetter.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members_io_norvinia_markwon_Markwon_TextSetter.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing TextSetter handle. The Java object is created elsewhere.
			/// </summary>
			public ITextSetterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			{
			}

			static Delegate cb_setText_SetText_Landroid_widget_TextView_Landroid_text_Spanned_Landroid_widget_TextView_BufferType_Ljava_lang_Runnable__V;
#pragma warning disable 0169
			/// <summary>
			/// Named in the ITextSetter Register attribute so a C# implementation can receive
			/// setText calls from Java.
			/// </summary>
			static Delegate GetSetText_Landroid_widget_TextView_Landroid_text_Spanned_Landroid_widget_TextView_BufferType_Ljava_lang_Runnable_Handler ()
			{
				if (cb_setText_SetText_Landroid_widget_TextView_Landroid_text_Spanned_Landroid_widget_TextView_BufferType_Ljava_lang_Runnable__V == null)
					cb_setText_SetText_Landroid_widget_TextView_Landroid_text_Spanned_Landroid_widget_TextView_BufferType_Ljava_lang_Runnable__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_SetText_Landroid_widget_TextView_Landroid_text_Spanned_Landroid_widget_TextView_BufferType_Ljava_lang_Runnable_);
				return cb_setText_SetText_Landroid_widget_TextView_Landroid_text_Spanned_Landroid_widget_TextView_BufferType_Ljava_lang_Runnable__V;
			}

			/// <summary>
			/// Java calls this with four borrowed handles: TextView, Spanned, BufferType and
			/// Runnable. Each is wrapped in its own managed type before the implementation runs.
			/// </summary>
			static void n_SetText_Landroid_widget_TextView_Landroid_text_Spanned_Landroid_widget_TextView_BufferType_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
			{
				global::IO.Norvinia.Markwon.Markwon.ITextSetter __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Markwon.ITextSetter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Widget.TextView? p0 = global::Java.Lang.Object.GetObject<global::Android.Widget.TextView> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Android.Text.ISpanned? p1 = global::Java.Lang.Object.GetObject<global::Android.Text.ISpanned> (native_p1, JniHandleOwnership.DoNotTransfer);
				global::Android.Widget.TextView.BufferType? p2 = global::Java.Lang.Object.GetObject<global::Android.Widget.TextView.BufferType> (native_p2, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.IRunnable? p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p3, JniHandleOwnership.DoNotTransfer);
				__this.SetText (p0, p1, p2, p3);
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards setText to the Java object. The argument order must match the JNI signature
			/// in __id.
			/// </summary>
			public unsafe void SetText (global::Android.Widget.TextView? p0, global::Android.Text.ISpanned? p1, global::Android.Widget.TextView.BufferType? p2, global::Java.Lang.IRunnable? p3)
			{
				const string __id = "setText.(Landroid/widget/TextView;Landroid/text/Spanned;Landroid/widget/TextView$BufferType;Ljava/lang/Runnable;)V";
				try {
					// Four argument slots, filled in the Java parameter order TextView, Spanned,
					// BufferType, Runnable. A null in any of them becomes a zero handle.
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
					__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
					__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
					// The Java method is void, so only the argument handles need care after the
					// call.
					_members_io_norvinia_markwon_Markwon_TextSetter.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					// All four wrappers stay reachable until the call returns, because Java
					// received only their raw handles.
					global::System.GC.KeepAlive (p0);
					global::System.GC.KeepAlive (p1);
					global::System.GC.KeepAlive (p2);
					global::System.GC.KeepAlive (p3);
				}
			}
		}
	}
}
