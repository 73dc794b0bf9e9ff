/*
 * Wraps Java objects that implement the DelimiterRun interface as IDelimiterRun and lets Java call
 * back into managed implementations. CanClose, CanOpen, Length and OriginalLength take no
 * arguments. Outgoing calls invoke the Java method by its "name.signature" id through one shared
 * member table. Incoming calls go through a static n_ callback that finds the managed object and
 * returns its result, with the delegate built and cached by a Get…Handler method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Parser.Delimiter {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.commonmark.parser.delimiter']/interface[@name='DelimiterRun']"
	[Register ("org/commonmark/parser/delimiter/DelimiterRun", DoNotGenerateAcw=true)]
	internal class IDelimiterRunInvoker : global::Java.Lang.Object, global::Org.Commonmark.Parser.Delimiter.IDelimiterRun {

		/// <summary>
		/// Member table keyed by the Java interface name; all four outgoing calls resolve their ids
		/// here.
		/// </summary>
		static readonly JniPeerMembers _members_org_commonmark_parser_delimiter_DelimiterRun =
			new XAPeerMembers ("org/commonmark/parser/delimiter/DelimiterRun", typeof (IDelimiterRunInvoker));

		static IntPtr java_class_ref {
			get { return _members_org_commonmark_parser_delimiter_DelimiterRun.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_org_commonmark_parser_delimiter_DelimiterRun; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members_org_commonmark_parser_delimiter_DelimiterRun.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members_org_commonmark_parser_delimiter_DelimiterRun.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object that implements DelimiterRun; the transfer mode says who
		/// owns the reference.
		/// </summary>
		public IDelimiterRunInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Cached delegate for the canClose callback, created on the first handler request and
		/// reused afterwards.
		/// </summary>
		static Delegate cb_canClose_CanClose_Z;
#pragma warning disable 0169
		static Delegate GetCanCloseHandler ()
		{
			if (cb_canClose_CanClose_Z == null)
				cb_canClose_CanClose_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CanClose);
			return cb_canClose_CanClose_Z;
		}

		static bool n_CanClose (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the Java caller keeps ownership of native__this.
			global::Org.Commonmark.Parser.Delimiter.IDelimiterRun __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Delimiter.IDelimiterRun> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CanClose ();
		}
#pragma warning restore 0169

		public unsafe bool CanClose ()
		{
			// "()Z" marks a method with no arguments returning a JNI boolean, which comes back as
			// a C# bool.
			const string __id = "canClose.()Z";

			// Dispatches through the Java object's own class, so its implementation of canClose
			// runs.
			return _members_org_commonmark_parser_delimiter_DelimiterRun.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
		}

		static Delegate cb_canOpen_CanOpen_Z;
#pragma warning disable 0169
		static Delegate GetCanOpenHandler ()
		{
			if (cb_canOpen_CanOpen_Z == null)
				cb_canOpen_CanOpen_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_CanOpen);
			return cb_canOpen_CanOpen_Z;
		}

		static bool n_CanOpen (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Parser.Delimiter.IDelimiterRun __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Delimiter.IDelimiterRun> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed implementation's answer to Java unchanged.
			return __this.CanOpen ();
		}
#pragma warning restore 0169

		public unsafe bool CanOpen ()
		{
			const string __id = "canOpen.()Z";

			return _members_org_commonmark_parser_delimiter_DelimiterRun.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
		}

		static Delegate cb_length_Length_I;
#pragma warning disable 0169
		static Delegate GetLengthHandler ()
		{
			if (cb_length_Length_I == null)
				cb_length_Length_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_Length);
			return cb_length_Length_I;
		}

		static int n_Length (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Parser.Delimiter.IDelimiterRun __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Delimiter.IDelimiterRun> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed Length() result is returned to Java as a JNI int.
			return __this.Length ();
		}
#pragma warning restore 0169

		public unsafe int Length ()
		{
			const string __id = "length.()I";

			// There are no arguments, so the argument pointer is null.
			return _members_org_commonmark_parser_delimiter_DelimiterRun.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
		}

		static Delegate cb_originalLength_OriginalLength_I;
#pragma warning disable 0169
		static Delegate GetOriginalLengthHandler ()
		{
			if (cb_originalLength_OriginalLength_I == null)
				cb_originalLength_OriginalLength_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_OriginalLength);
			return cb_originalLength_OriginalLength_I;
		}

		static int n_OriginalLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Parser.Delimiter.IDelimiterRun __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Delimiter.IDelimiterRun> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OriginalLength ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Length and OriginalLength are separate Java calls; nothing here compares or caches their
		/// values.
		/// </summary>
		public unsafe int OriginalLength ()
		{
			const string __id = "originalLength.()I";

			return _members_org_commonmark_parser_delimiter_DelimiterRun.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
		}

	}
}
