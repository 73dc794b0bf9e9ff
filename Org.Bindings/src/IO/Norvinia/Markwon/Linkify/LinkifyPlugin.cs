/*
 * Supplies the peer plumbing that lets the Java.Interop runtime pair LinkifyPlugin instances with
 * their Java objects. The class reference and peer members come from the _members field declared
 * in the partial half that holds the create factories. The protected constructor lets the runtime
 * wrap an existing Java handle without creating a new Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon.Linkify {
	[Register ("io/norvinia/markwon/linkify/LinkifyPlugin", DoNotGenerateAcw=true)]
	public partial class LinkifyPlugin : global::IO.Norvinia.Markwon.AbstractMarkwonPlugin {

		/// <summary>
		/// Hides the base class's class_ref so that this type resolves to its own Java class rather
		/// than the parent's.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected LinkifyPlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
