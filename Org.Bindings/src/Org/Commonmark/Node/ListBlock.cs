/*
 * Binds the abstract Java class org.commonmark.node.ListBlock as an abstract managed peer derived
 * from Block. It adds a boolean Tight property that forwards to isTight and setTight through
 * _members. Booleans cross JNI as plain values, so no references are created or released for them.
 * n_IsTight and n_SetTight_Z let Java reach a managed override of Tight.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Commonmark.Node
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.commonmark.node']/class[@name='ListBlock']"
	[global::Android.Runtime.Register ("org/commonmark/node/ListBlock", DoNotGenerateAcw=true)]
	public abstract class ListBlock : global::Org.Commonmark.Node.Block {

		/// <summary>
		/// Hides Block's class_ref with the JNI class of ListBlock.
		/// </summary>
		internal  new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Per-type table for ListBlock, caching the IDs for isTight, setTight and the constructor
		/// by their signature strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/node/ListBlock", typeof (ListBlock));

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java ListBlock; ListBlockInvoker calls this to give the abstract type
		/// a concrete wrapper.
		/// </summary>
		protected ListBlock (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.commonmark.node']/class[@name='ListBlock']/constructor[@name='ListBlock' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ListBlock () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Since the class is abstract, this runs only as part of a subclass's construction;
			// GetType() below is then that subclass, and it decides which Java class gets created.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate? cb_isTight_IsTight_Z;
#pragma warning disable 0169
		static Delegate GetIsTightHandler ()
		{
			if (cb_isTight_IsTight_Z == null)
				cb_isTight_IsTight_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsTight);
			return cb_isTight_IsTight_Z;
		}

		/// <summary>
		/// Returns the managed Tight to Java for isTight; the bool goes back as a JNI value, so
		/// nothing needs freeing.
		/// </summary>
		static bool n_IsTight (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.ListBlock> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Tight;
		}
#pragma warning restore 0169

		static Delegate? cb_setTight_SetTight_Z_V;
#pragma warning disable 0169
		static Delegate GetSetTight_ZHandler ()
		{
			if (cb_setTight_SetTight_Z_V == null)
				cb_setTight_SetTight_Z_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetTight_Z);
			return cb_setTight_SetTight_Z_V;
		}

		static void n_SetTight_Z (IntPtr jnienv, IntPtr native__this, bool tight)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.ListBlock> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Tight = tight;
		}
#pragma warning restore 0169

		public virtual unsafe bool Tight {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='ListBlock']/method[@name='isTight' and count(parameter)=0]"
			[Register ("isTight", "()Z", "GetIsTightHandler")]
			get {
			const string __id = "isTight.()Z";
				// InvokeVirtualBooleanMethod yields the bool itself, so unlike the string getters
				// in this namespace there is no reference to release.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='ListBlock']/method[@name='setTight' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setTight", "(Z)V", "GetSetTight_ZHandler")]
			set {
				const string __id = "setTight.(Z)V";
				// A bool argument is a plain value, so no try/finally is needed around the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

	}
}
