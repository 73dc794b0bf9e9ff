#pragma warning disable 1591
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Parser.Block
{
	[global::Android.Runtime.Register("org/commonmark/parser/block/MatchedBlockParser", DoNotGenerateAcw=true)]
	internal class IMatchedBlockParserInvoker : global::Java.Lang.Object, global::Org.Commonmark.Parser.Block.IMatchedBlockParser
	{
		public unsafe global::Org.Commonmark.Parser.Block.IBlockParser? MatchedBlockParser {
			get {
				const string __id = "getMatchedBlockParser.()Lorg/commonmark/parser/block/BlockParser;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IBlockParser> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getMatchedBlockParser_GetMatchedBlockParser_Lorg_commonmark_parser_block_BlockParser_;
#pragma warning disable 0169
		static Delegate GetGetMatchedBlockParserHandler ()
		{
			if (cb_getMatchedBlockParser_GetMatchedBlockParser_Lorg_commonmark_parser_block_BlockParser_ == null)
				cb_getMatchedBlockParser_GetMatchedBlockParser_Lorg_commonmark_parser_block_BlockParser_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMatchedBlockParser);
			return cb_getMatchedBlockParser_GetMatchedBlockParser_Lorg_commonmark_parser_block_BlockParser_;
		}

		static IntPtr n_GetMatchedBlockParser (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Parser.Block.IMatchedBlockParser __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IMatchedBlockParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.MatchedBlockParser);
		}
#pragma warning restore 0169

		public unsafe global::Java.Lang.ICharSequence? ParagraphContentFormatted {
			get {
				const string __id = "getParagraphContent.()Ljava/lang/CharSequence;";
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getParagraphContent_GetParagraphContent_Ljava_lang_CharSequence_;
#pragma warning disable 0169
		static Delegate GetGetParagraphContentHandler ()
		{
			if (cb_getParagraphContent_GetParagraphContent_Ljava_lang_CharSequence_ == null)
				cb_getParagraphContent_GetParagraphContent_Ljava_lang_CharSequence_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetParagraphContent);
			return cb_getParagraphContent_GetParagraphContent_Ljava_lang_CharSequence_;
		}

		static IntPtr n_GetParagraphContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Commonmark.Parser.Block.IMatchedBlockParser __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IMatchedBlockParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return CharSequence.ToLocalJniHandle (__this.ParagraphContentFormatted);
		}
#pragma warning restore 0169

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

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

		public IMatchedBlockParserInvoker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/commonmark/parser/block/MatchedBlockParser", typeof (IMatchedBlockParserInvoker));
	}
}
