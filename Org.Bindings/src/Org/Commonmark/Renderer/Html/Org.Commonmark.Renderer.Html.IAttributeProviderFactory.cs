/*
 * Bridges the CommonMark AttributeProviderFactory interface between Java and .NET. It takes a
 * context and yields a provider. Create passes a context to the Java factory and wraps the Java
 * provider it returns as a managed IAttributeProvider. The n_Create callback covers the reverse
 * path: Java asks a managed factory for a provider and receives a fresh local reference to the
 * result.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Renderer.Html {
	/// <summary>
	/// <para>Factory for attribute providers.</para>
	/// </summary>
	/// <remarks><para>Factory for attribute providers.</para></remarks>
	/// <jni-signature>Lorg/commonmark/renderer/html/AttributeProviderFactory;</jni-signature>
	[global::Android.Runtime.Register ("org/commonmark/renderer/html/AttributeProviderFactory", DoNotGenerateAcw=true)]
	internal class IAttributeProviderFactoryInvoker : global::Java.Lang.Object, global::Org.Commonmark.Renderer.Html.IAttributeProviderFactory {
		static IntPtr java_class_ref {
			get {
				return _members_org_commonmark_renderer_html_AttributeProviderFactory.JniPeerType.PeerReference.Handle;
			}
		}

		static readonly JniPeerMembers _members_org_commonmark_renderer_html_AttributeProviderFactory = new XAPeerMembers ("org/commonmark/renderer/html/AttributeProviderFactory", typeof (IAttributeProviderFactoryInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members_org_commonmark_renderer_html_AttributeProviderFactory; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members_org_commonmark_renderer_html_AttributeProviderFactory.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members_org_commonmark_renderer_html_AttributeProviderFactory.ManagedPeerType; }
		}

		public IAttributeProviderFactoryInvoker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		#pragma warning disable 0169
		/// <summary>
		/// Delegate for Java calls to create, built once on its first request by the getter below
		/// and reused afterward.
		/// </summary>
		static Delegate? cb_create_Create_Lorg_commonmark_renderer_html_AttributeProviderContext__Lorg_commonmark_renderer_html_AttributeProvider_;
		#pragma warning restore 0169

		#pragma warning disable 0169
		static Delegate GetCreate_Lorg_commonmark_renderer_html_AttributeProviderContext_Handler ()
		{
			if (cb_create_Create_Lorg_commonmark_renderer_html_AttributeProviderContext__Lorg_commonmark_renderer_html_AttributeProvider_ is null)
				cb_create_Create_Lorg_commonmark_renderer_html_AttributeProviderContext__Lorg_commonmark_renderer_html_AttributeProvider_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Create_Lorg_commonmark_renderer_html_AttributeProviderContext_);
			return cb_create_Create_Lorg_commonmark_renderer_html_AttributeProviderContext__Lorg_commonmark_renderer_html_AttributeProvider_;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Java callback. It resolves the managed factory and context without owning their
		/// references, calls Create, and returns a new local reference to the result for the Java
		/// caller to own.
		/// </summary>
		static nint n_Create_Lorg_commonmark_renderer_html_AttributeProviderContext_ (nint jnienv, nint native__this, nint native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.IAttributeProviderFactory> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.IAttributeProviderContext> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Create (p0));
		}

		public unsafe global::Org.Commonmark.Renderer.Html.IAttributeProvider? Create (global::Org.Commonmark.Renderer.Html.IAttributeProviderContext? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent as a null Java reference. Otherwise its existing handle
				// is passed directly, so there is no local reference to delete here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The Java method returns a local reference that this call owns.
				var __rm = _members_org_commonmark_renderer_html_AttributeProviderFactory.InstanceMethods.InvokeAbstractObjectMethod ("create.(Lorg/commonmark/renderer/html/AttributeProviderContext;)Lorg/commonmark/renderer/html/AttributeProvider;", this, __args);
				// TransferLocalRef lets GetObject take over that local reference and return the
				// matching managed peer or a wrapper for it, so the reference is not released
				// here.
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.IAttributeProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the context's managed object alive until the Java call has used its
				// handle.
				GC.KeepAlive (p0);
			}
		}
	}
}
