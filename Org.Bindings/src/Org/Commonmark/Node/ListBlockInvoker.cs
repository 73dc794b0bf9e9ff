/*
 * Gives the abstract ListBlock a concrete managed class, so that a Java ListBlock whose class has
 * no managed binding can still be wrapped. Accept goes through InvokeAbstractVoidMethod, which
 * always dispatches to the Java object's own implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Org.Commonmark.Node
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.commonmark.node']/class[@name='ListBlock']"
	[global::Android.Runtime.Register ("org/commonmark/node/ListBlock", DoNotGenerateAcw=true)]
	internal class ListBlockInvoker : global::Org.Commonmark.Node.ListBlock {

		/// <summary>
		/// Keyed to ListBlockInvoker, so ThresholdType reports this type while the Java class stays
		/// ListBlock.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/node/ListBlock", typeof (ListBlockInvoker));

		public ListBlockInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.commonmark.node']/class[@name='ListBlock']/method[@name='accept' and count(parameter)=1 and parameter[1][@type='org.commonmark.node.Visitor']]"
		[Register ("accept", "(Lorg/commonmark/node/Visitor;)V", "GetAccept_Lorg_commonmark_node_Visitor_Handler")]
		public override unsafe void Accept (global::Org.Commonmark.Node.IVisitor? visitor)
		{
			const string __id = "accept.(Lorg/commonmark/node/Visitor;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (visitor == null ? IntPtr.Zero : ((global::Java.Lang.Object) visitor).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// The visitor must stay reachable until the Java call returns, since only its
				// handle is passed.
				GC.KeepAlive (visitor);
			}
		}

	}
}
