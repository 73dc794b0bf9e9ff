/*
 * Exposes the Java plugin class io/norvinia/markwon/SoftBreakAddsNewLinePlugin, a subclass of
 * AbstractMarkwonPlugin, to C#. Instances come either from the public constructor, which creates
 * the Java object over JNI, or from the static Create factory, which calls Java's create() and
 * wraps the returned reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='SoftBreakAddsNewLinePlugin']"
	[global::Android.Runtime.Register ("io/norvinia/markwon/SoftBreakAddsNewLinePlugin", DoNotGenerateAcw=true)]
	public class SoftBreakAddsNewLinePlugin : global::IO.Norvinia.Markwon.AbstractMarkwonPlugin {
		/// <summary>
		/// JNI class binding shared by the constructor, Create and the inherited overrides; the
		/// name must match the Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/norvinia/markwon/SoftBreakAddsNewLinePlugin", typeof (SoftBreakAddsNewLinePlugin));

		internal static new IntPtr class_ref {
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java instance without creating a new one.
		/// </summary>
		protected SoftBreakAddsNewLinePlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='SoftBreakAddsNewLinePlugin']/constructor[@name='SoftBreakAddsNewLinePlugin' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SoftBreakAddsNewLinePlugin () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so a non-zero Handle here means a Java object is
			// already attached, as when the runtime builds this peer for an existing Java
			// instance. The early return avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing this object's runtime type lets a managed subclass be created as its own
			// Java class rather than as the plugin class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle must be attached before FinishCreateInstance runs the Java constructor,
			// so Java code that calls back into this object during construction finds its managed
			// peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon']/class[@name='SoftBreakAddsNewLinePlugin']/method[@name='create' and count(parameter)=0]"
		[global::Android.Runtime.Register ("create", "()Lio/norvinia/markwon/SoftBreakAddsNewLinePlugin;", "")]
		public unsafe static global::IO.Norvinia.Markwon.SoftBreakAddsNewLinePlugin? Create ()
		{
			const string __id = "create.()Lio/norvinia/markwon/SoftBreakAddsNewLinePlugin;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// The result is not asserted non-null, so a null from Java yields null. The wrapper
			// takes over the returned local reference.
			return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.SoftBreakAddsNewLinePlugin> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
