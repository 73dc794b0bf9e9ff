/*
 * Exposes the Java org.commonmark.node.ListItem class to .NET as a subclass of Block and forwards
 * calls across JNI in both directions. A managed call to Accept goes through the shared _members
 * table to the Java accept method. When Java calls accept on an object whose class is a managed
 * subclass, it enters through the delegate cached by
 * GetAccept_Lorg_commonmark_node_Visitor_Handler into n_Accept_Lorg_commonmark_node_Visitor_,
 * which finds the managed peer and runs its override.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Node
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.commonmark.node']/class[@name='ListItem']"
	[global::Android.Runtime.Register ("org/commonmark/node/ListItem", DoNotGenerateAcw=true)]
	public class ListItem : global::Org.Commonmark.Node.Block
	{

		/// <summary>
		/// Built once on first use, so every native registration of accept reuses the same callback
		/// delegate.
		/// </summary>
		static Delegate? cb_accept_Accept_Lorg_commonmark_node_Visitor__V;

#pragma warning disable 0169
		/// <summary>
		/// Binds every JNI lookup in this class to the Java ListItem class and to the managed
		/// ListItem type; the constructor, Accept and the threshold properties all resolve through
		/// this one table.
		/// </summary>
		static global::Java.Interop.JniPeerMembers _members {
			get;
		} = new global::Android.Runtime.XAPeerMembers ("org/commonmark/node/ListItem", typeof (ListItem));
		internal static new nint class_ref { get => _members.JniPeerType.PeerReference.Handle; }

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// ThresholdClass and ThresholdType let the invoke helpers decide between virtual and
		/// direct dispatch, so an override in a managed subclass that calls base reaches the Java
		/// method instead of looping back into itself.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType => _members.ManagedPeerType;

#pragma warning restore 0169

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected ListItem (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.commonmark.node']/class[@name='ListItem']/constructor[@name='ListItem' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ListItem () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists and is being wrapped, so a
			// second one must not be created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			const string __id = "()V";

			// Passing the runtime type rather than ListItem lets a managed subclass be created as
			// its own Java peer class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		static Delegate GetAccept_Lorg_commonmark_node_Visitor_Handler ()
		{
			if (cb_accept_Accept_Lorg_commonmark_node_Visitor__V == null)
				cb_accept_Accept_Lorg_commonmark_node_Visitor__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Accept_Lorg_commonmark_node_Visitor_);
			return cb_accept_Accept_Lorg_commonmark_node_Visitor__V;
		}

		/// <summary>
		/// Entry point from Java; both references belong to the Java caller, hence DoNotTransfer.
		/// </summary>
		static void n_Accept_Lorg_commonmark_node_Visitor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Commonmark.Node.ListItem __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.ListItem> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Commonmark.Node.IVisitor? p0 = (global::Org.Commonmark.Node.IVisitor?)global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.IVisitor> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Accept (p0);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='ListItem']/method[@name='accept' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Visitor']]"
		[Register ("accept", "(Lorg/commonmark/node/Visitor;)V", "GetAccept_Lorg_commonmark_node_Visitor_Handler")]
		public override unsafe void Accept (global::Org.Commonmark.Node.IVisitor? p0)
		{
			const string __id = "accept.(Lorg/commonmark/node/Visitor;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null visitor goes to Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the visitor wrapper reachable until Java returns, so its handle cannot be
				// released during the call.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
