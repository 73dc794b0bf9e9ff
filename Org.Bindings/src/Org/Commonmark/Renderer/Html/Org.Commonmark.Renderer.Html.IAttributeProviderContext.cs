/*
 * Wraps a Java object that implements the CommonMark AttributeProviderContext interface, so it can
 * be handled in .NET as that interface, for example when it is passed to a factory's Create. The
 * wrapper declares no methods of its own. It only supplies the peer plumbing, which binds the
 * member table to the Java interface and exposes the class handle and managed type to the base
 * object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Renderer.Html {
	/// <summary>
	/// <para>Context for an <code>AttributeProvider</code>.</para><para>An instance is passed to <code>AttributeProviderFactory#create(AttributeProviderContext)</code> to create an <code>AttributeProvider</code>. </para>
	/// </summary>
	/// <remarks><para>Context for an <code>AttributeProvider</code>.</para><para>An instance is passed to <code>AttributeProviderFactory#create(AttributeProviderContext)</code> to create an <code>AttributeProvider</code>. </para></remarks>
	/// <jni-signature>Lorg/commonmark/renderer/html/AttributeProviderContext;</jni-signature>
	[global::Android.Runtime.Register ("org/commonmark/renderer/html/AttributeProviderContext", DoNotGenerateAcw=true)]
	internal class IAttributeProviderContextInvoker : global::Java.Lang.Object, global::Org.Commonmark.Renderer.Html.IAttributeProviderContext {
		/// <summary>
		/// Class handle of the Java interface, read from the member table on each access.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members_org_commonmark_renderer_html_AttributeProviderContext.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member table bound to the context interface; it is registered under the interface name
		/// so the runtime can associate this wrapper with that Java type.
		/// </summary>
		static readonly JniPeerMembers _members_org_commonmark_renderer_html_AttributeProviderContext = new XAPeerMembers ("org/commonmark/renderer/html/AttributeProviderContext", typeof (IAttributeProviderContextInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members_org_commonmark_renderer_html_AttributeProviderContext; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members_org_commonmark_renderer_html_AttributeProviderContext.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members_org_commonmark_renderer_html_AttributeProviderContext.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The transfer value decides whether this wrapper takes
		/// ownership of it.
		/// </summary>
		public IAttributeProviderContextInvoker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
