/*
 * Exposes the Java org.commonmark HtmlRenderer$Builder class to .NET as a nested managed peer and
 * forwards each option setter and Build across JNI. Calls from C# go through the shared _members
 * table. Each method packs its arguments into a stackalloc JniArgumentValue array, invokes the
 * Java method by its name-and-signature key, and wraps the returned reference as a managed object.
 * Calls in the other direction arrive through the n_ local functions, which the runtime finds by
 * the handler names in the Register attributes when a managed subclass overrides a method. Every
 * setter returns a Builder, so calls can be chained before Build produces the HtmlRenderer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Renderer.Html;

public partial class HtmlRenderer {
	/// <summary>
	/// Binds this managed type to the JNI name of the Java nested class, written with a dollar sign
	/// as JNI requires. DoNotGenerateAcw=true means no Java callable wrapper is produced for this
	/// type itself, because the Java class already exists.
	/// </summary>
	[Register ("org/commonmark/renderer/html/HtmlRenderer$Builder", DoNotGenerateAcw=true)]
	public class Builder : global::Java.Lang.Object {
		/// <summary>
		/// One member table for the Java class, shared by every instance. It resolves the JNI class
		/// and caches method lookups keyed by the __id strings below. The JNI name here must match
		/// the Register attribute, or every lookup goes to the wrong class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/renderer/html/HtmlRenderer$Builder", typeof (Builder));

		/// <summary>
		/// Raw JNI handle of the Java Builder class, read from the shared member table;
		/// ThresholdClass returns the same value.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the runtime this class's member table, so the inherited Java.Lang.Object machinery
		/// resolves methods against Builder and not against a base class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
		/// declares. The runtime compares them with an instance's actual type when deciding whether
		/// a call on a subclassed instance dispatches virtually.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered in _members, which is typeof(Builder) as passed when the table
		/// was created.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given reference. The runtime activates a peer this way when a Builder comes back
		/// from Java, as happens in every setter's return.
		/// </summary>
		protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Begins with no handle so the Java object can be created in the body; a peer constructed
		/// from the Java side already has its handle by the time the body runs.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A non-zero handle means this peer is already bound to a Java object, so the method
			// returns instead of creating a second one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type rather than typeof(Builder) lets a managed subclass
			// allocate an instance of its own Java callable wrapper class instead of the plain
			// Java Builder.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// Binds the new object to this peer and takes over its local reference before the Java
			// constructor runs, so a callback into a managed override during construction finds
			// this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java ()V constructor on the object allocated above; both calls must use the
			// same __id key.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Cache for the Java-to-managed delegate of attributeProviderFactory; it is filled on the
		/// first request and reused after that.
		/// </summary>
		static Delegate? cb_attributeProviderFactory_AttributeProviderFactory_Lorg_commonmark_renderer_html_AttributeProviderFactory__Lorg_commonmark_renderer_html_HtmlRenderer_Builder_;
#pragma warning disable 0169
		static Delegate GetAttributeProviderFactory_Lorg_commonmark_renderer_html_AttributeProviderFactory_Handler ()
		{
			if (cb_attributeProviderFactory_AttributeProviderFactory_Lorg_commonmark_renderer_html_AttributeProviderFactory__Lorg_commonmark_renderer_html_HtmlRenderer_Builder_ is null)
				cb_attributeProviderFactory_AttributeProviderFactory_Lorg_commonmark_renderer_html_AttributeProviderFactory__Lorg_commonmark_renderer_html_HtmlRenderer_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_AttributeProviderFactory_Lorg_commonmark_renderer_html_AttributeProviderFactory_);
			return cb_attributeProviderFactory_AttributeProviderFactory_Lorg_commonmark_renderer_html_AttributeProviderFactory__Lorg_commonmark_renderer_html_HtmlRenderer_Builder_;

			// Entry point that Java calls with the JNI environment, the receiver and the argument
			// reference. _JniMarshal_PPL_L describes that shape: two pointers, one object
			// reference, and an object result.
			static IntPtr n_AttributeProviderFactory_Lorg_commonmark_renderer_html_AttributeProviderFactory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_attributeProviderFactory)
			{
				// DoNotTransfer is used because both references belong to the Java caller's frame.
				// GetObject returns the managed peer bound to the receiver, so the call reaches a
				// subclass override.
				global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Org.Commonmark.Renderer.Html.IAttributeProviderFactory attributeProviderFactory = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.IAttributeProviderFactory> (native_attributeProviderFactory, JniHandleOwnership.DoNotTransfer)!;
				// Turns the returned Builder into a new local reference, which Java receives as
				// the method result.
				return JNIEnv.ToLocalJniHandle (__this.AttributeProviderFactory (attributeProviderFactory));
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.renderer.html']/class[@name='HtmlRenderer.Builder']/method[@name='attributeProviderFactory' and count(parameter)=1 and parameter[1][@type='org.commonmark.renderer.html.AttributeProviderFactory']]"
		[Register ("attributeProviderFactory", "(Lorg/commonmark/renderer/html/AttributeProviderFactory;)Lorg/commonmark/renderer/html/HtmlRenderer$Builder;", "GetAttributeProviderFactory_Lorg_commonmark_renderer_html_AttributeProviderFactory_Handler")]
		public virtual unsafe global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder? AttributeProviderFactory (global::Org.Commonmark.Renderer.Html.IAttributeProviderFactory? attributeProviderFactory)
		{
			// Lookup key in the form name.signature. It must match the Java method exactly,
			// including the return type, or the method lookup fails at runtime.
			const string __id = "attributeProviderFactory.(Lorg/commonmark/renderer/html/AttributeProviderFactory;)Lorg/commonmark/renderer/html/HtmlRenderer$Builder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument reaches Java as a null reference. Otherwise the interface is
				// cast to Java.Lang.Object to read its JNI handle, which requires the
				// implementation to derive from Java.Lang.Object.
				__args [0] = new JniArgumentValue (attributeProviderFactory is null ? IntPtr.Zero : ((global::Java.Lang.Object) attributeProviderFactory).Handle);
				// The call blocks until the Java setter returns. A Java exception surfaces here as
				// a managed exception and skips the return, while the finally block still runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef hands ownership of the result's local reference to GetObject.
				// GetObject either returns the managed peer already tied to that Java object or
				// creates a new wrapper around it.
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument's managed wrapper reachable until the Java call has returned,
				// so a collection partway through the call cannot release the handle that was
				// passed.
				global::System.GC.KeepAlive (attributeProviderFactory);
			}
		}

		static Delegate? cb_build_Build_Lorg_commonmark_renderer_html_HtmlRenderer_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching for build. _JniMarshal_PP_L has no argument slot because build takes
		/// none.
		/// </summary>
		static Delegate GetBuildHandler ()
		{
			if (cb_build_Build_Lorg_commonmark_renderer_html_HtmlRenderer_ is null)
				cb_build_Build_Lorg_commonmark_renderer_html_HtmlRenderer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
			return cb_build_Build_Lorg_commonmark_renderer_html_HtmlRenderer_;

			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The HtmlRenderer produced by the override goes back to Java as a new local
				// reference.
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.renderer.html']/class[@name='HtmlRenderer.Builder']/method[@name='build' and count(parameter)=0]"
		[Register ("build", "()Lorg/commonmark/renderer/html/HtmlRenderer;", "GetBuildHandler")]
		public virtual unsafe global::Org.Commonmark.Renderer.Html.HtmlRenderer? Build ()
		{
			const string __id = "build.()Lorg/commonmark/renderer/html/HtmlRenderer;";
			// With no arguments, null is passed in place of an argument array.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Wraps the returned Java renderer as an HtmlRenderer peer and takes ownership of its
			// local reference.
			return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlRenderer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_escapeHtml_EscapeHtml_Z_Lorg_commonmark_renderer_html_HtmlRenderer_Builder_;
#pragma warning disable 0169
		static Delegate GetEscapeHtml_ZHandler ()
		{
			if (cb_escapeHtml_EscapeHtml_Z_Lorg_commonmark_renderer_html_HtmlRenderer_Builder_ is null)
				cb_escapeHtml_EscapeHtml_Z_Lorg_commonmark_renderer_html_HtmlRenderer_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_EscapeHtml_Z);
			return cb_escapeHtml_EscapeHtml_Z_Lorg_commonmark_renderer_html_HtmlRenderer_Builder_;

			// Matches _JniMarshal_PPZ_L: the jboolean arrives already mapped to bool, so there is
			// no handle to resolve.
			static IntPtr n_EscapeHtml_Z (IntPtr jnienv, IntPtr native__this, bool escapeHtml)
			{
				global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.EscapeHtml (escapeHtml));
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.renderer.html']/class[@name='HtmlRenderer.Builder']/method[@name='escapeHtml' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("escapeHtml", "(Z)Lorg/commonmark/renderer/html/HtmlRenderer$Builder;", "GetEscapeHtml_ZHandler")]
		public virtual unsafe global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder? EscapeHtml (bool escapeHtml)
		{
			const string __id = "escapeHtml.(Z)Lorg/commonmark/renderer/html/HtmlRenderer$Builder;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A bool is a primitive copied into the argument slot, so it needs neither null
			// mapping nor a KeepAlive.
			__args [0] = new JniArgumentValue (escapeHtml);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_extensions_Extensions_Ljava_lang_Iterable__Lorg_commonmark_renderer_html_HtmlRenderer_Builder_;
#pragma warning disable 0169
		static Delegate GetExtensions_Ljava_lang_Iterable_Handler ()
		{
			if (cb_extensions_Extensions_Ljava_lang_Iterable__Lorg_commonmark_renderer_html_HtmlRenderer_Builder_ is null)
				cb_extensions_Extensions_Ljava_lang_Iterable__Lorg_commonmark_renderer_html_HtmlRenderer_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Extensions_Ljava_lang_Iterable_);
			return cb_extensions_Extensions_Ljava_lang_Iterable__Lorg_commonmark_renderer_html_HtmlRenderer_Builder_;

			static IntPtr n_Extensions_Ljava_lang_Iterable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_extensions)
			{
				global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The extensions arrive as a raw java.lang.Iterable; its elements stay Java
				// objects and are not converted here.
				global::Java.Lang.IIterable extensions = global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (native_extensions, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Extensions (extensions));
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.renderer.html']/class[@name='HtmlRenderer.Builder']/method[@name='extensions' and count(parameter)=1 and parameter[1][@type='java.lang.Iterable&lt;org.commonmark.renderer.html.HtmlRendererExtension&gt;']]"
		[Register ("extensions", "(Ljava/lang/Iterable;)Lorg/commonmark/renderer/html/HtmlRenderer$Builder;", "GetExtensions_Ljava_lang_Iterable_Handler")]
		public virtual unsafe global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder? Extensions (global::Java.Lang.IIterable? extensions)
		{
			const string __id = "extensions.(Ljava/lang/Iterable;)Lorg/commonmark/renderer/html/HtmlRenderer$Builder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null iterable becomes a Java null. Any other value must derive from
				// Java.Lang.Object, or the cast throws before the call is made.
				__args [0] = new JniArgumentValue ((extensions is null) ? IntPtr.Zero : ((global::Java.Lang.Object) extensions).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (extensions);
			}
		}

		static Delegate? cb_nodeRendererFactory_NodeRendererFactory_Lorg_commonmark_renderer_html_HtmlNodeRendererFactory__Lorg_commonmark_renderer_html_HtmlRenderer_Builder_;
#pragma warning disable 0169
		static Delegate GetNodeRendererFactory_Lorg_commonmark_renderer_html_HtmlNodeRendererFactory_Handler ()
		{
			if (cb_nodeRendererFactory_NodeRendererFactory_Lorg_commonmark_renderer_html_HtmlNodeRendererFactory__Lorg_commonmark_renderer_html_HtmlRenderer_Builder_ is null)
				cb_nodeRendererFactory_NodeRendererFactory_Lorg_commonmark_renderer_html_HtmlNodeRendererFactory__Lorg_commonmark_renderer_html_HtmlRenderer_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_NodeRendererFactory_Lorg_commonmark_renderer_html_HtmlNodeRendererFactory_);
			return cb_nodeRendererFactory_NodeRendererFactory_Lorg_commonmark_renderer_html_HtmlNodeRendererFactory__Lorg_commonmark_renderer_html_HtmlRenderer_Builder_;

			static IntPtr n_NodeRendererFactory_Lorg_commonmark_renderer_html_HtmlNodeRendererFactory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_nodeRendererFactory)
			{
				global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The factory reference is wrapped as the managed interface type, which yields an
				// invoker when no managed implementation is bound to it.
				global::Org.Commonmark.Renderer.Html.IHtmlNodeRendererFactory nodeRendererFactory = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.IHtmlNodeRendererFactory> (native_nodeRendererFactory, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.NodeRendererFactory (nodeRendererFactory));
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.renderer.html']/class[@name='HtmlRenderer.Builder']/method[@name='nodeRendererFactory' and count(parameter)=1 and parameter[1][@type='org.commonmark.renderer.html.HtmlNodeRendererFactory']]"
		[Register ("nodeRendererFactory", "(Lorg/commonmark/renderer/html/HtmlNodeRendererFactory;)Lorg/commonmark/renderer/html/HtmlRenderer$Builder;", "GetNodeRendererFactory_Lorg_commonmark_renderer_html_HtmlNodeRendererFactory_Handler")]
		public virtual unsafe global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder? NodeRendererFactory (global::Org.Commonmark.Renderer.Html.IHtmlNodeRendererFactory? nodeRendererFactory)
		{
			const string __id = "nodeRendererFactory.(Lorg/commonmark/renderer/html/HtmlNodeRendererFactory;)Lorg/commonmark/renderer/html/HtmlRenderer$Builder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null mapping and Java.Lang.Object cast as the other reference-typed
				// setters.
				__args [0] = new JniArgumentValue (nodeRendererFactory is null ? IntPtr.Zero : ((global::Java.Lang.Object) nodeRendererFactory).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (nodeRendererFactory);
			}
		}

		static Delegate? cb_percentEncodeUrls_PercentEncodeUrls_Z_Lorg_commonmark_renderer_html_HtmlRenderer_Builder_;
#pragma warning disable 0169
		static Delegate GetPercentEncodeUrls_ZHandler ()
		{
			if (cb_percentEncodeUrls_PercentEncodeUrls_Z_Lorg_commonmark_renderer_html_HtmlRenderer_Builder_ is null)
				cb_percentEncodeUrls_PercentEncodeUrls_Z_Lorg_commonmark_renderer_html_HtmlRenderer_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_PercentEncodeUrls_Z);
			return cb_percentEncodeUrls_PercentEncodeUrls_Z_Lorg_commonmark_renderer_html_HtmlRenderer_Builder_;

			// Boolean shape again, like escapeHtml: receiver plus one jboolean, with a Builder
			// result.
			static IntPtr n_PercentEncodeUrls_Z (IntPtr jnienv, IntPtr native__this, bool percentEncodeUrls)
			{
				global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.PercentEncodeUrls (percentEncodeUrls));
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.renderer.html']/class[@name='HtmlRenderer.Builder']/method[@name='percentEncodeUrls' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("percentEncodeUrls", "(Z)Lorg/commonmark/renderer/html/HtmlRenderer$Builder;", "GetPercentEncodeUrls_ZHandler")]
		public virtual unsafe global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder? PercentEncodeUrls (bool percentEncodeUrls)
		{
			const string __id = "percentEncodeUrls.(Z)Lorg/commonmark/renderer/html/HtmlRenderer$Builder;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The flag is passed as a JNI boolean value.
			__args [0] = new JniArgumentValue (percentEncodeUrls);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_softbreak_Softbreak_Ljava_lang_String__Lorg_commonmark_renderer_html_HtmlRenderer_Builder_;
#pragma warning disable 0169
		static Delegate GetSoftbreak_Ljava_lang_String_Handler ()
		{
			if (cb_softbreak_Softbreak_Ljava_lang_String__Lorg_commonmark_renderer_html_HtmlRenderer_Builder_ is null)
				cb_softbreak_Softbreak_Ljava_lang_String__Lorg_commonmark_renderer_html_HtmlRenderer_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Softbreak_Ljava_lang_String_);
			return cb_softbreak_Softbreak_Ljava_lang_String__Lorg_commonmark_renderer_html_HtmlRenderer_Builder_;

			static IntPtr n_Softbreak_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_softbreak)
			{
				global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Java strings cross as references: the caller's String is converted into a
				// managed string, and DoNotTransfer leaves the caller's reference untouched.
				string softbreak = JNIEnv.GetString (native_softbreak, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Softbreak (softbreak));
			}
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.renderer.html']/class[@name='HtmlRenderer.Builder']/method[@name='softbreak' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("softbreak", "(Ljava/lang/String;)Lorg/commonmark/renderer/html/HtmlRenderer$Builder;", "GetSoftbreak_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder? Softbreak (string? softbreak)
		{
			const string __id = "softbreak.(Ljava/lang/String;)Lorg/commonmark/renderer/html/HtmlRenderer$Builder;";
			// Creates a Java String local reference from the managed text before the call; the
			// try/finally below releases it even if the Java method throws.
			var native_softbreak = JNIEnv.NewString (softbreak);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_softbreak);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.HtmlRenderer.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the local reference made above. Without this, each call would occupy a
				// slot in the thread's local reference table until control returns to Java.
				JNIEnv.DeleteLocalRef (native_softbreak);
			}
		}
	}
}
