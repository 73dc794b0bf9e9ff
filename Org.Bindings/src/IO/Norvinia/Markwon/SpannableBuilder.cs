/*
 * Binds a Java class for C#, exposing only the plumbing each bound class needs: a member table
 * keyed by its JNI name, the threshold pair used to choose virtual or direct dispatch, and the
 * constructor the runtime calls to wrap a Java object it already has.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon {

	// Metadata.xml XPath class reference: path="/package[@name='io.norvinia.markwon']/class[@name='SpannableBuilder']"
	[global::Android.Runtime.Register ("io/norvinia/markwon/SpannableBuilder", DoNotGenerateAcw=true)]
	public partial class SpannableBuilder : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/norvinia/markwon/SpannableBuilder", typeof (SpannableBuilder));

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

		/// <summary>
		/// No Java object is created here; javaReference must already point at one, and transfer
		/// decides who releases that reference.
		/// </summary>
		protected SpannableBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
