/*
 * Wraps a Java configuration object and its nested Builder so C# can call two of their Java
 * methods. Each class holds a JniPeerMembers table that finds and caches Java method IDs by name
 * and signature, and its threshold overrides let the runtime tell a direct instance from a managed
 * subclass. LinkResolver hands a resolver's JNI handle to Java and wraps the builder Java returns,
 * and SpansFactory wraps the factory Java returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon {

	// Metadata.xml XPath class reference: path="/package[@name='io.norvinia.markwon']/class[@name='MarkwonConfiguration']"
	[global::Android.Runtime.Register ("io/norvinia/markwon/MarkwonConfiguration", DoNotGenerateAcw=true)]
	public partial class MarkwonConfiguration : global::Java.Lang.Object {

		// Metadata.xml XPath class reference: path="/package[@name='io.norvinia.markwon']/class[@name='MarkwonConfiguration.Builder']"
		[global::Android.Runtime.Register ("io/norvinia/markwon/MarkwonConfiguration$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Keyed to the nested class's JNI name, with $ separating outer and inner class as
			/// Java does.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/norvinia/markwon/MarkwonConfiguration$Builder", typeof (Builder));

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType name the bound Java class and its C# type; calls on
			/// an instance of exactly this type dispatch virtually, while calls from a managed
			/// subclass go non-virtually to this class's Java method so a base call does not loop
			/// back into the override.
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
			/// Used by the runtime to wrap a Java object that already exists; transfer says whether
			/// the wrapper takes over the JNI reference or leaves it to the caller.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/package[@name='io.norvinia.markwon']/class[@name='MarkwonConfiguration.Builder']/method[@name='linkResolver' and count(parameter)=1 and parameter[1][@type='io.norvinia.markwon.LinkResolver']]"
			[Register ("linkResolver", "(Lio/norvinia/markwon/LinkResolver;)Lio/norvinia/markwon/MarkwonConfiguration$Builder;", "")]
			public unsafe global::IO.Norvinia.Markwon.MarkwonConfiguration.Builder LinkResolver (global::IO.Norvinia.Markwon.ILinkResolver linkResolver)
			{
				// The id joins the Java method name and its JNI signature with a dot;
				// XAPeerMembers uses it as the key to find and cache the method ID.
				const string __id = "linkResolver.(Lio/norvinia/markwon/LinkResolver;)Lio/norvinia/markwon/MarkwonConfiguration$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The cast to Java.Lang.Object means any ILinkResolver passed here must derive
					// from it, or an InvalidCastException is thrown; a null resolver goes to Java
					// as a null reference.
					__args [0] = new JniArgumentValue ((linkResolver == null) ? IntPtr.Zero : ((global::Java.Lang.Object) linkResolver).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.MarkwonConfiguration.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					// Keeps the resolver's wrapper alive until Java returns, so its handle is not
					// released mid-call.
					global::System.GC.KeepAlive (linkResolver);
				}
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("io/norvinia/markwon/MarkwonConfiguration", typeof (MarkwonConfiguration));

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected MarkwonConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/package[@name='io.norvinia.markwon']/class[@name='MarkwonConfiguration']/method[@name='spansFactory' and count(parameter)=0]"
		[Register ("spansFactory", "()Lio/norvinia/markwon/MarkwonSpansFactory;", "")]
		public unsafe global::IO.Norvinia.Markwon.IMarkwonSpansFactory SpansFactory ()
		{
			const string __id = "spansFactory.()Lio/norvinia/markwon/MarkwonSpansFactory;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.IMarkwonSpansFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}
}
