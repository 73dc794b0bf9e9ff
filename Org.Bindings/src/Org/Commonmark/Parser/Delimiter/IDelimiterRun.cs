/*
 * Binds the Java DelimiterRun interface as IDelimiterRun, the type
 * IDelimiterProcessor.GetDelimiterUse receives for both its arguments. All four members are Java
 * methods rather than properties, so each call crosses JNI through a handler on
 * IDelimiterRunInvoker.
 */
using System;
using Android.Runtime;
using Java.Interop;
using JavaObject = Java.Lang.Object;
using JavaClass = Java.Lang.Class;

namespace Org.Commonmark.Parser.Delimiter {
	[Register ("org/commonmark/parser/delimiter/DelimiterRun", "", "Org.Commonmark.Parser.Delimiter.IDelimiterRunInvoker")]
	public interface IDelimiterRun : IJavaObject, IDisposable, IJavaPeerable {
		[Register ("canClose", "()Z", "GetCanCloseHandler:Org.Commonmark.Parser.Delimiter.IDelimiterRunInvoker, Android.Markwon")]
		bool CanClose ();

		[Register ("canOpen", "()Z", "GetCanOpenHandler:Org.Commonmark.Parser.Delimiter.IDelimiterRunInvoker, Android.Markwon")]
		bool CanOpen ();

		[Register ("length", "()I", "GetLengthHandler:Org.Commonmark.Parser.Delimiter.IDelimiterRunInvoker, Android.Markwon")]
		int Length ();

		[Register ("originalLength", "()I", "GetOriginalLengthHandler:Org.Commonmark.Parser.Delimiter.IDelimiterRunInvoker, Android.Markwon")]
		int OriginalLength ();
	}
}
