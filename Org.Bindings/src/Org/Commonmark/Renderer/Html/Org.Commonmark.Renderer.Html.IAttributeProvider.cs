/*
 * Lets .NET code call a Java object that implements the CommonMark AttributeProvider interface,
 * and lets Java call back into a managed implementation. SetAttributes converts the node, the tag
 * name and the attribute map into JNI arguments and invokes the Java interface method. The n_
 * callback does the reverse: it rebuilds managed values from the Java references and calls
 * SetAttributes on whatever managed implementation is behind the object. The member table resolves
 * the interface and its method by JNI signature.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Renderer.Html {
	/// <summary>
	/// <para>AttributeProvider for adding attributes to the HTML tags that are rendered for a node.</para>
	/// </summary>
	/// <remarks><para>AttributeProvider for adding attributes to the HTML tags that are rendered for a node.</para></remarks>
	/// <jni-signature>Lorg/commonmark/renderer/html/AttributeProvider;</jni-signature>
	[global::Android.Runtime.Register ("org/commonmark/renderer/html/AttributeProvider", DoNotGenerateAcw=true)]
	internal class IAttributeProviderInvoker : global::Java.Lang.Object, global::Org.Commonmark.Renderer.Html.IAttributeProvider {
		static IntPtr java_class_ref {
			get {
				return _members_org_commonmark_renderer_html_AttributeProvider.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member table bound to the AttributeProvider interface, so method lookups resolve against
		/// the interface rather than against a concrete class.
		/// </summary>
		static readonly JniPeerMembers _members_org_commonmark_renderer_html_AttributeProvider = new XAPeerMembers ("org/commonmark/renderer/html/AttributeProvider", typeof (IAttributeProviderInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members_org_commonmark_renderer_html_AttributeProvider; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members_org_commonmark_renderer_html_AttributeProvider.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members_org_commonmark_renderer_html_AttributeProvider.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference that implements the interface. The transfer value
		/// decides who owns that reference.
		/// </summary>
		public IAttributeProviderInvoker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		#pragma warning disable 0169
		static Delegate? cb_setAttributes_SetAttributes_Lorg_commonmark_node_Node_Ljava_lang_String_Ljava_util_Map__V;
		#pragma warning restore 0169

		#pragma warning disable 0169
		static Delegate GetSetAttributes_Lorg_commonmark_node_Node_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_setAttributes_SetAttributes_Lorg_commonmark_node_Node_Ljava_lang_String_Ljava_util_Map__V is null)
				cb_setAttributes_SetAttributes_Lorg_commonmark_node_Node_Ljava_lang_String_Ljava_util_Map__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_SetAttributes_Lorg_commonmark_node_Node_Ljava_lang_String_Ljava_util_Map_);
			return cb_setAttributes_SetAttributes_Lorg_commonmark_node_Node_Ljava_lang_String_Ljava_util_Map__V;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Java callback. The peer is looked up as the interface type, so any managed
		/// implementation receives the call. All three arguments are rebuilt without taking
		/// ownership of their references.
		/// </summary>
		static void n_SetAttributes_Lorg_commonmark_node_Node_Ljava_lang_String_Ljava_util_Map_ (nint jnienv, nint native__this, nint native_p0, nint native_p1, nint native_p2)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Renderer.Html.IAttributeProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Node> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			var p1 = Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.SetAttributes (p0, p1, p2);
		}

		public unsafe void SetAttributes (global::Org.Commonmark.Node.Node? p0, string? p1, global::System.Collections.Generic.IDictionary<string, string>? p2)
		{
			nint native_p1 = JNIEnv.NewString (p1);
			nint native_p2 = JavaDictionary<string, string>.ToLocalJniHandle (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null node becomes a null Java reference. Otherwise the node's existing handle
				// is passed without creating a new reference, which is why only the string and map
				// references are deleted below.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				// Called as an abstract interface method, so dispatch is always virtual on the
				// Java object; there is no base implementation to reach non-virtually.
				_members_org_commonmark_renderer_html_AttributeProvider.InstanceMethods.InvokeAbstractVoidMethod ("setAttributes.(Lorg/commonmark/node/Node;Ljava/lang/String;Ljava/util/Map;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				// The node and the map have managed objects behind their handles, so both are kept
				// alive until the call returns. The string was copied and needs no such guard.
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}
	}
}
