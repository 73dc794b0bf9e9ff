/*
 * Exposes the Java class's static create factory overloads to C#. Each overload packs its
 * arguments into a stack-allocated JNI argument array in the order of the JNI signature. It then
 * calls the static Java method through the shared _members lookup and wraps the returned local
 * reference as a managed LinkifyPlugin, taking ownership of that reference. The four overloads
 * differ only in whether they pass a link mask, a default-link-color flag, both or neither.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon.Linkify {
	public partial class LinkifyPlugin : global::IO.Norvinia.Markwon.AbstractMarkwonPlugin {

		/// <summary>
		/// Binds the Java class name to this managed type. Here it looks up and calls static
		/// methods by name plus JNI signature, and the other partial half reads it for class_ref
		/// and the peer-type overrides.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/norvinia/markwon/linkify/LinkifyPlugin", typeof (LinkifyPlugin));

		[global::Android.Runtime.Register ("create", "()Lio/norvinia/markwon/linkify/LinkifyPlugin;", "")]
		public static unsafe global::IO.Norvinia.Markwon.Linkify.LinkifyPlugin Create ()
		{
			// There are no arguments, so null is passed; TransferLocalRef hands the returned local
			// reference to the wrapper, so the caller does not delete it.
			return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Linkify.LinkifyPlugin> (_members.StaticMethods.InvokeObjectMethod ("create.()Lio/norvinia/markwon/linkify/LinkifyPlugin;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("create", "(Z)Lio/norvinia/markwon/linkify/LinkifyPlugin;", "")]
		public static unsafe global::IO.Norvinia.Markwon.Linkify.LinkifyPlugin Create (bool enableDefaultLinkColor)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// (Z) in the signature is a Java boolean, so the flag is marshalled as a boolean
			// argument value.
			__args[0] = new global::Java.Interop.JniArgumentValue (enableDefaultLinkColor);
			return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Linkify.LinkifyPlugin> (_members.StaticMethods.InvokeObjectMethod ("create.(Z)Lio/norvinia/markwon/linkify/LinkifyPlugin;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("create", "(I)Lio/norvinia/markwon/linkify/LinkifyPlugin;", "")]
		public static unsafe global::IO.Norvinia.Markwon.Linkify.LinkifyPlugin Create ([global::Android.Runtime.IntDefAttribute (Flag=true, Type="", Fields=new string[]{ "", "", "" })] int linkifyMask)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// (I) is a Java int, so the mask is passed as a plain int with no conversion.
			__args[0] = new global::Java.Interop.JniArgumentValue (linkifyMask);
			return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Linkify.LinkifyPlugin> (_members.StaticMethods.InvokeObjectMethod ("create.(I)Lio/norvinia/markwon/linkify/LinkifyPlugin;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[global::Android.Runtime.Register ("create", "(IZ)Lio/norvinia/markwon/linkify/LinkifyPlugin;", "")]
		public static unsafe global::IO.Norvinia.Markwon.Linkify.LinkifyPlugin Create ([global::Android.Runtime.IntDefAttribute (Flag=true, Type="", Fields=new string[]{ "", "", "" })] int linkifyMask, bool enableDefaultLinkColor)
		{
			// Slot order must match (IZ): the int mask goes in slot 0 and the boolean in slot 1;
			// swapping them would pass mismatched types to Java.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args[0] = new global::Java.Interop.JniArgumentValue (linkifyMask);
			__args[1] = new global::Java.Interop.JniArgumentValue (enableDefaultLinkColor);
			return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Linkify.LinkifyPlugin> (_members.StaticMethods.InvokeObjectMethod ("create.(IZ)Lio/norvinia/markwon/linkify/LinkifyPlugin;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
