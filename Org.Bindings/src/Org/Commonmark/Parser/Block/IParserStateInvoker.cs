/*
 * Wraps a Java object that implements org/commonmark/parser/block/ParserState, so .NET code can
 * use it as IParserState. Each property reads its value from Java through an InvokeAbstract call,
 * which dispatches virtually to whatever class implements the interface. Each property also has a
 * handler that lazily builds and caches a delegate, plus an n_ callback for Java to invoke. The
 * callback looks up the managed IParserState for the Java this and returns the matching property,
 * turning objects into local references. All members share one static member table built in the
 * static constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Parser.Block
{
    [global::Android.Runtime.Register("org/commonmark/parser/block/ParserState", DoNotGenerateAcw = true)]
    internal class IParserStateInvoker : global::Java.Lang.Object, global::Org.Commonmark.Parser.Block.IParserState, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
    {
        /// <summary>
        /// Resolves ParserState's method IDs by name and signature, and is shared by every
        /// property. Only the static constructor sets it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members_org_commonmark_parser_block_ParserState;

        /// <summary>
        /// One delegate cache per interface method. Each is filled on the first call to its
        /// handler, so later registrations reuse the same delegate.
        /// </summary>
        static global::System.Delegate? cb_getActiveBlockParser_GetActiveBlockParser_Lorg_commonmark_parser_block_BlockParser_;
        static global::System.Delegate? cb_getColumn_GetColumn_I;
        static global::System.Delegate? cb_getIndent_GetIndent_I;
        static global::System.Delegate? cb_getIndex_GetIndex_I;
        static global::System.Delegate? cb_isBlank_IsBlank_Z;
        static global::System.Delegate? cb_getLine_GetLine_Ljava_lang_CharSequence_;
        static global::System.Delegate? cb_getNextNonSpaceIndex_GetNextNonSpaceIndex_I;
        static nint java_class_ref => _members_org_commonmark_parser_block_ParserState.JniPeerType.PeerReference.Handle;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members_org_commonmark_parser_block_ParserState;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override nint ThresholdClass => _members_org_commonmark_parser_block_ParserState.JniPeerType.PeerReference.Handle;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType => _members_org_commonmark_parser_block_ParserState.ManagedPeerType;

        /// <summary>
        /// The runtime uses this to wrap a Java reference; g decides whether the invoker owns c.
        /// </summary>
        public IParserStateInvoker(nint c, global::Android.Runtime.JniHandleOwnership g)
            : base(c, g)
        {
        }
        /// <summary>
        /// Called by name when Java's getActiveBlockParser is bound to a managed implementation;
        /// builds the delegate only once.
        /// </summary>
        static global::System.Delegate GetGetActiveBlockParserHandler()
        {
            if (cb_getActiveBlockParser_GetActiveBlockParser_Lorg_commonmark_parser_block_BlockParser_ == null)
                cb_getActiveBlockParser_GetActiveBlockParser_Lorg_commonmark_parser_block_BlockParser_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetActiveBlockParser);
            return cb_getActiveBlockParser_GetActiveBlockParser_Lorg_commonmark_parser_block_BlockParser_;
        }

        static nint n_GetActiveBlockParser(nint jnienv, nint native__this)
        {
            // The lookup asks for the interface type, so it works for any managed class that
            // implements IParserState.
            global::Org.Commonmark.Parser.Block.IParserState __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IParserState>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Turns the managed parser into a new local reference that serves as the Java return
            // value.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(__this.ActiveBlockParser);
        }

        public unsafe global::Org.Commonmark.Parser.Block.IBlockParser ActiveBlockParser
        {
            get
            {
                const string __id = "getActiveBlockParser.()Lorg/commonmark/parser/block/BlockParser;";
                // With TransferLocalRef, the wrapper from GetObject takes over the call's local
                // reference, so no separate delete is needed.
                return global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IBlockParser>(_members_org_commonmark_parser_block_ParserState.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        static global::System.Delegate GetGetColumnHandler()
        {
            if (cb_getColumn_GetColumn_I == null)
                cb_getColumn_GetColumn_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetColumn);
            return cb_getColumn_GetColumn_I;
        }

        static int n_GetColumn(nint jnienv, nint native__this)
        {
            global::Org.Commonmark.Parser.Block.IParserState __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IParserState>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Java int and C# int are both 32-bit signed, so the value needs no conversion.
            return __this.Column;
        }

        public unsafe int Column
        {
            get
            {
                const string __id = "getColumn.()I";
                // An abstract call because the Java type is an interface, whose implementing class
                // is known only at run time.
                return _members_org_commonmark_parser_block_ParserState.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
            }
        }
        static global::System.Delegate GetGetIndentHandler()
        {
            if (cb_getIndent_GetIndent_I == null)
                cb_getIndent_GetIndent_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetIndent);
            return cb_getIndent_GetIndent_I;
        }

        static int n_GetIndent(nint jnienv, nint native__this)
        {
            global::Org.Commonmark.Parser.Block.IParserState __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IParserState>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Returned as is, as with Column.
            return __this.Indent;
        }

        public unsafe int Indent
        {
            get
            {
                const string __id = "getIndent.()I";
                // Same virtual dispatch as Column; only the method name differs.
                return _members_org_commonmark_parser_block_ParserState.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
            }
        }
        static global::System.Delegate GetGetIndexHandler()
        {
            if (cb_getIndex_GetIndex_I == null)
                cb_getIndex_GetIndex_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetIndex);
            return cb_getIndex_GetIndex_I;
        }

        static int n_GetIndex(nint jnienv, nint native__this)
        {
            global::Org.Commonmark.Parser.Block.IParserState __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IParserState>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // The value passes straight back to Java without conversion.
            return __this.Index;
        }

        public unsafe int Index
        {
            get
            {
                const string __id = "getIndex.()I";
                // Reads the value fresh from Java on every access, without caching.
                return _members_org_commonmark_parser_block_ParserState.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
            }
        }
        static global::System.Delegate GetIsBlankHandler()
        {
            if (cb_isBlank_IsBlank_Z == null)
                cb_isBlank_IsBlank_Z = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_IsBlank);
            return cb_isBlank_IsBlank_Z;
        }

        static bool n_IsBlank(nint jnienv, nint native__this)
        {
            global::Org.Commonmark.Parser.Block.IParserState __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IParserState>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Java boolean maps directly to bool.
            return __this.IsBlank;
        }

        public unsafe bool IsBlank
        {
            get
            {
                const string __id = "isBlank.()Z";
                // Uses the boolean variant because isBlank has the ()Z signature.
                return _members_org_commonmark_parser_block_ParserState.InstanceMethods.InvokeAbstractBooleanMethod(__id, this, null);
            }
        }
        static global::System.Delegate GetGetLineHandler()
        {
            if (cb_getLine_GetLine_Ljava_lang_CharSequence_ == null)
                cb_getLine_GetLine_Ljava_lang_CharSequence_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetLine);
            return cb_getLine_GetLine_Ljava_lang_CharSequence_;
        }

        static nint n_GetLine(nint jnienv, nint native__this)
        {
            global::Org.Commonmark.Parser.Block.IParserState __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IParserState>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Turns the managed sequence into a local reference to a Java CharSequence for the
            // caller.
            return global::Android.Runtime.CharSequence.ToLocalJniHandle(__this.LineFormatted);
        }

        /// <summary>
        /// Bound to Java's getLine, which returns a CharSequence and not a String, so the value
        /// arrives as ICharSequence.
        /// </summary>
        public unsafe global::Java.Lang.ICharSequence LineFormatted
        {
            get
            {
                const string __id = "getLine.()Ljava/lang/CharSequence;";
                // TransferLocalRef hands the returned reference to the wrapper, which then owns
                // its release.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence>(_members_org_commonmark_parser_block_ParserState.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
        static global::System.Delegate GetGetNextNonSpaceIndexHandler()
        {
            if (cb_getNextNonSpaceIndex_GetNextNonSpaceIndex_I == null)
                cb_getNextNonSpaceIndex_GetNextNonSpaceIndex_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetNextNonSpaceIndex);
            return cb_getNextNonSpaceIndex_GetNextNonSpaceIndex_I;
        }

        static int n_GetNextNonSpaceIndex(nint jnienv, nint native__this)
        {
            global::Org.Commonmark.Parser.Block.IParserState __this = global::Java.Lang.Object.GetObject<global::Org.Commonmark.Parser.Block.IParserState>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // Returns the managed implementation's value unchanged to Java.
            return __this.NextNonSpaceIndex;
        }

        public unsafe int NextNonSpaceIndex
        {
            get
            {
                const string __id = "getNextNonSpaceIndex.()I";
                // Each read makes a fresh JNI call.
                return _members_org_commonmark_parser_block_ParserState.InstanceMethods.InvokeAbstractInt32Method(__id, this, null);
            }
        }
        /// <summary>
        /// Keyed to the Java interface name, so method lookups resolve against ParserState and not
        /// against any implementing class.
        /// </summary>
        static IParserStateInvoker() => _members_org_commonmark_parser_block_ParserState = new global::Android.Runtime.XAPeerMembers("org/commonmark/parser/block/ParserState", typeof(IParserStateInvoker));
    }
}
