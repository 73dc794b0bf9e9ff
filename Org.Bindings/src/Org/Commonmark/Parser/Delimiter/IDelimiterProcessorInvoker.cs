/*
 * Lets C# use a Java object that implements the DelimiterProcessor interface through
 * IDelimiterProcessor, and lets Java call into a managed implementation. For outgoing calls,
 * ClosingCharacter, MinLength, OpeningCharacter, GetDelimiterUse and Process call the matching
 * Java interface method on this object's handle through one shared member table. For incoming
 * calls, each static n_ callback finds the managed IDelimiterProcessor behind the Java reference,
 * wraps any Java arguments and calls the interface member. Each Get…Handler builds that callback's
 * delegate on first use and caches it. Object arguments sent to Java are passed as handles and
 * kept alive until the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Parser.Delimiter {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.commonmark.parser.delimiter']/interface[@name='DelimiterProcessor']"
	[Register ("org/commonmark/parser/delimiter/DelimiterProcessor", DoNotGenerateAcw=true)]
	internal class IDelimiterProcessorInvoker : global::Java.Lang.Object, global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor {

		/// <summary>
		/// Member table keyed by the Java interface name; every outgoing call resolves its
		/// "name.signature" id here.
		/// </summary>
		static readonly JniPeerMembers _members_org_commonmark_parser_delimiter_DelimiterProcessor =
			new XAPeerMembers ("org/commonmark/parser/delimiter/DelimiterProcessor", typeof (IDelimiterProcessorInvoker));

		/// <summary>
		/// JNI handle of the interface's class, read from the same member table.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members_org_commonmark_parser_delimiter_DelimiterProcessor.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_org_commonmark_parser_delimiter_DelimiterProcessor; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members_org_commonmark_parser_delimiter_DelimiterProcessor.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members_org_commonmark_parser_delimiter_DelimiterProcessor.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object that implements the interface; the transfer mode says who
		/// owns that reference.
		/// </summary>
		public IDelimiterProcessorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Cached delegate for the getClosingCharacter callback; null until the first handler
		/// request.
		/// </summary>
		static Delegate cb_getClosingCharacter_GetClosingCharacter_C;
#pragma warning disable 0169
		static Delegate GetGetClosingCharacterHandler ()
		{
			if (cb_getClosingCharacter_GetClosingCharacter_C == null)
				cb_getClosingCharacter_GetClosingCharacter_C = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_C) n_GetClosingCharacter);
			return cb_getClosingCharacter_GetClosingCharacter_C;
		}

		static char n_GetClosingCharacter (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the Java caller; the object found is
			// the managed implementation whose property is read.
			global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ClosingCharacter;
		}
#pragma warning restore 0169

		public unsafe char ClosingCharacter {
			get {
				// In the signature, "()C" marks a method with no arguments returning a JNI char, a
				// 16-bit value that maps directly to C# char.
				const string __id = "getClosingCharacter.()C";

				// InvokeAbstractCharMethod dispatches through the Java object's own class, so its
				// implementation of the interface method runs.
				return _members_org_commonmark_parser_delimiter_DelimiterProcessor.InstanceMethods.InvokeAbstractCharMethod (__id, this, null);
			}
		}

		static Delegate cb_getMinLength_GetMinLength_I;
#pragma warning disable 0169
		static Delegate GetGetMinLengthHandler ()
		{
			if (cb_getMinLength_GetMinLength_I == null)
				cb_getMinLength_GetMinLength_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMinLength);
			return cb_getMinLength_GetMinLength_I;
		}

		static int n_GetMinLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed implementation's MinLength is returned to Java unchanged as a JNI int.
			return __this.MinLength;
		}
#pragma warning restore 0169

		public unsafe int MinLength {
			get {
				// "()I" marks a method with no arguments returning a 32-bit JNI int.
				const string __id = "getMinLength.()I";

				return _members_org_commonmark_parser_delimiter_DelimiterProcessor.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			}
		}

		static Delegate cb_getOpeningCharacter_GetOpeningCharacter_C;
#pragma warning disable 0169
		static Delegate GetGetOpeningCharacterHandler ()
		{
			if (cb_getOpeningCharacter_GetOpeningCharacter_C == null)
				cb_getOpeningCharacter_GetOpeningCharacter_C = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_C) n_GetOpeningCharacter);
			return cb_getOpeningCharacter_GetOpeningCharacter_C;
		}

		static char n_GetOpeningCharacter (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the managed implementation's OpeningCharacter for the Java caller, as
			// ClosingCharacter does above.
			return __this.OpeningCharacter;
		}
#pragma warning restore 0169

		public unsafe char OpeningCharacter {
			get {
				const string __id = "getOpeningCharacter.()C";

				return _members_org_commonmark_parser_delimiter_DelimiterProcessor.InstanceMethods.InvokeAbstractCharMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Cached delegate for the two-argument getDelimiterUse callback, created on first request.
		/// </summary>
		static Delegate cb_getDelimiterUse_GetDelimiterUse_Lorg_commonmark_parser_delimiter_DelimiterRun_Lorg_commonmark_parser_delimiter_DelimiterRun__I;
#pragma warning disable 0169
		static Delegate GetGetDelimiterUse_Lorg_commonmark_parser_delimiter_DelimiterRun_Lorg_commonmark_parser_delimiter_DelimiterRun_Handler ()
		{
			if (cb_getDelimiterUse_GetDelimiterUse_Lorg_commonmark_parser_delimiter_DelimiterRun_Lorg_commonmark_parser_delimiter_DelimiterRun__I == null)
				cb_getDelimiterUse_GetDelimiterUse_Lorg_commonmark_parser_delimiter_DelimiterRun_Lorg_commonmark_parser_delimiter_DelimiterRun__I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_I) n_GetDelimiterUse_Lorg_commonmark_parser_delimiter_DelimiterRun_Lorg_commonmark_parser_delimiter_DelimiterRun_);
			return cb_getDelimiterUse_GetDelimiterUse_Lorg_commonmark_parser_delimiter_DelimiterRun_Lorg_commonmark_parser_delimiter_DelimiterRun__I;
		}

		static int n_GetDelimiterUse_Lorg_commonmark_parser_delimiter_DelimiterRun_Lorg_commonmark_parser_delimiter_DelimiterRun_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Both DelimiterRun arguments are wrapped without taking ownership, since Java keeps
			// its references; a null Java argument becomes null.
			global::Org.Commonmark.Parser.Delimiter.IDelimiterRun? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Delimiter.IDelimiterRun> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Commonmark.Parser.Delimiter.IDelimiterRun? p1 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Delimiter.IDelimiterRun> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The ! only silences the nullability warning, so null arguments reach GetDelimiterUse
			// as null, and its int result goes back to Java unchanged.
			int __ret = __this.GetDelimiterUse (p0!, p1!);
			return __ret;
		}
#pragma warning restore 0169

		public unsafe int GetDelimiterUse (global::Org.Commonmark.Parser.Delimiter.IDelimiterRun? p0, global::Org.Commonmark.Parser.Delimiter.IDelimiterRun? p1)
		{
			const string __id = "getDelimiterUse.(Lorg/commonmark/parser/delimiter/DelimiterRun;Lorg/commonmark/parser/delimiter/DelimiterRun;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null run is sent to Java as a zero handle, that is a Java null; otherwise the
				// wrapper's own handle is used.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				return _members_org_commonmark_parser_delimiter_DelimiterProcessor.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			} finally {
				// KeepAlive keeps p0 and p1 reachable until the call has returned, so their
				// handles stay valid while Java reads them.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		static Delegate cb_process_Process_Lorg_commonmark_node_Text_Lorg_commonmark_node_Text_I_V;
#pragma warning disable 0169
		static Delegate GetProcess_Lorg_commonmark_node_Text_Lorg_commonmark_node_Text_IHandler ()
		{
			if (cb_process_Process_Lorg_commonmark_node_Text_Lorg_commonmark_node_Text_I_V == null)
				cb_process_Process_Lorg_commonmark_node_Text_Lorg_commonmark_node_Text_I_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLI_V) n_Process_Lorg_commonmark_node_Text_Lorg_commonmark_node_Text_I);
			return cb_process_Process_Lorg_commonmark_node_Text_Lorg_commonmark_node_Text_I_V;
		}

		static void n_Process_Lorg_commonmark_node_Text_Lorg_commonmark_node_Text_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Delimiter.IDelimiterProcessor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The two Text nodes are wrapped without taking ownership, as in the getDelimiterUse
			// callback; the int p2 passes through unchanged.
			global::Org.Commonmark.Node.Text? p0 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Text> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Org.Commonmark.Node.Text? p1 = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Node.Text> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Process (p0!, p1!, p2);
		}
#pragma warning restore 0169

		public unsafe void Process (global::Org.Commonmark.Node.Text? p0, global::Org.Commonmark.Node.Text? p1, int p2)
		{
			const string __id = "process.(Lorg/commonmark/node/Text;Lorg/commonmark/node/Text;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Same null-to-zero-handle mapping as GetDelimiterUse for both Text arguments.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// The third slot carries the int unchanged, e.g. Process(a, b, 2) sends 2 to the
				// Java method.
				__args [2] = new JniArgumentValue (p2);
				_members_org_commonmark_parser_delimiter_DelimiterProcessor.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps both Text wrappers reachable until the void Java call has finished.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

	}
}
