/*
 * Wraps a Java theme class and its nested Java builder so .NET code can create a theme, read its
 * stored styling values and ask it to style Android Paint objects. Every property and method turns
 * into a JNI field access or method call on the Java peer, using member ids cached in one static
 * JniPeerMembers table per class. Calls that go from Java into .NET arrive through static n_
 * callbacks, which find the managed peer and forward to the matching virtual member, so a managed
 * subclass can override it. The usual order is to get a Builder from one of the static factories,
 * chain setter calls on it, and call Build to get the theme, or call Create to get one directly.
 * The theme's Apply and Get methods then pass a Paint to the Java side and return what it returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon.Core {
	/// <summary>
	/// Binds this managed class to the Java class with this JNI name; DoNotGenerateAcw means no
	/// Java wrapper class is produced for it, because the Java class already exists and is used as
	/// it is.
	/// </summary>
	[global::Android.Runtime.Register ("io/norvinia/markwon/core/MarkwonTheme", DoNotGenerateAcw=true)]
	public class MarkwonTheme : global::Java.Lang.Object {
		/// <summary>
		/// The per-class table of JNI member lookups, assigned once by the static constructor at
		/// 953; every field and method access in this class passes its string id to this table.
		/// </summary>
		static readonly JniPeerMembers _members;

		/// <summary>
		/// Protected, so only subclasses see it. Each get and set goes straight to the Java
		/// instance field, with no managed copy, so a read returns whatever the Java object last
		/// stored there.
		/// </summary>
		[global::Android.Runtime.Register ("blockQuoteColor")]
		protected int BlockQuoteColor {
			get {
				// The id is the Java field name, a dot, and the JNI type descriptor ("I" means
				// int); both parts must match the Java field exactly or the field lookup fails at
				// run time.
				const string __id = "blockQuoteColor.I";

				try {
					return _members.InstanceFields.GetInt32Value (__id, this);
				} finally {
				}
			}
			// Writes the value straight into the Java field; no range check is made on the managed
			// side, so any int is accepted and stored.
			set {
				const string __id = "blockQuoteColor.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same direct int-field access as BlockQuoteColor, against the Java field named
		/// bulletListItemStrokeWidth.
		/// </summary>
		[global::Android.Runtime.Register ("bulletListItemStrokeWidth")]
		protected int BulletListItemStrokeWidth {
			get {
				const string __id = "bulletListItemStrokeWidth.I";

				try {
					return _members.InstanceFields.GetInt32Value (__id, this);
				} finally {
				}
			}
			set {
				const string __id = "bulletListItemStrokeWidth.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Reads the raw stored field; the GetBulletWidth method at 882 instead asks the Java
		/// object for a result computed from a height, so the two can give different numbers.
		/// </summary>
		[global::Android.Runtime.Register ("bulletWidth")]
		protected int BulletWidth {
			get {
				const string __id = "bulletWidth.I";

				try {
					return _members.InstanceFields.GetInt32Value (__id, this);
				} finally {
				}
			}
			set {
				const string __id = "bulletWidth.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Raw stored value of the Java field; GetCodeBackgroundColor at 909 asks the Java object
		/// for a value given a Paint, which need not equal this field.
		/// </summary>
		[global::Android.Runtime.Register ("codeBackgroundColor")]
		protected int CodeBackgroundColor {
			get {
				const string __id = "codeBackgroundColor.I";

				try {
					return _members.InstanceFields.GetInt32Value (__id, this);
				} finally {
				}
			}
			set {
				const string __id = "codeBackgroundColor.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Raw field behind code block backgrounds; compare GetCodeBlockBackgroundColor at 940,
		/// which goes through a Java method that takes a Paint.
		/// </summary>
		[global::Android.Runtime.Register ("codeBlockBackgroundColor")]
		protected int CodeBlockBackgroundColor {
			get {
				const string __id = "codeBlockBackgroundColor.I";

				try {
					return _members.InstanceFields.GetInt32Value (__id, this);
				} finally {
				}
			}
			set {
				const string __id = "codeBlockBackgroundColor.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Direct int-field access for the Java field codeBlockTextColor, with the same id format
		/// as above.
		/// </summary>
		[global::Android.Runtime.Register ("codeBlockTextColor")]
		protected int CodeBlockTextColor {
			get {
				const string __id = "codeBlockTextColor.I";

				try {
					return _members.InstanceFields.GetInt32Value (__id, this);
				} finally {
				}
			}
			set {
				const string __id = "codeBlockTextColor.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Direct int-field access for codeBlockTextSize; the managed side applies no units or
		/// bounds to it.
		/// </summary>
		[global::Android.Runtime.Register ("codeBlockTextSize")]
		protected int CodeBlockTextSize {
			get {
				const string __id = "codeBlockTextSize.I";

				try {
					return _members.InstanceFields.GetInt32Value (__id, this);
				} finally {
				}
			}
			set {
				const string __id = "codeBlockTextSize.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// An object-typed field: the getter has to wrap a JNI reference, and the setter has to
		/// make and then release one.
		/// </summary>
		[global::Android.Runtime.Register ("codeBlockTypeface")]
		protected unsafe global::Android.Graphics.Typeface CodeBlockTypeface {
			get {
				// The descriptor "Landroid/graphics/Typeface;" marks a field that holds an
				// android.graphics.Typeface object.
				const string __id = "codeBlockTypeface.Landroid/graphics/Typeface;";

				try {
					// GetObjectValue yields a new local reference; TransferLocalRef hands it to
					// GetObject, so the returned wrapper owns that reference and releases it
					// itself.
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				const string __id = "codeBlockTypeface.Landroid/graphics/Typeface;";

			// Makes a fresh local JNI reference to the managed Typeface's Java object, which is
			// needed to pass it to SetValue.
			IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle ((global::Android.Runtime.IJavaObject) value);
				try {
					// The Java field keeps its own reference to the object once stored, so the
					// temporary local one is no longer needed after this call.
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
						// Deleted in finally so the local reference is freed even if SetValue
						// throws; repeated sets in a loop would otherwise fill the thread's local
						// reference table.
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Direct int-field access for the Java field codeTextColor.
		/// </summary>
		[global::Android.Runtime.Register ("codeTextColor")]
		protected int CodeTextColor {
			get {
				const string __id = "codeTextColor.I";

				try {
					return _members.InstanceFields.GetInt32Value (__id, this);
				} finally {
				}
			}
			set {
				const string __id = "codeTextColor.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Direct int-field access for codeTextSize, kept apart from the code block size at 132.
		/// </summary>
		[global::Android.Runtime.Register ("codeTextSize")]
		protected int CodeTextSize {
			get {
				const string __id = "codeTextSize.I";

				try {
					return _members.InstanceFields.GetInt32Value (__id, this);
				} finally {
				}
			}
			set {
				const string __id = "codeTextSize.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same typeface handling as CodeBlockTypeface at 152, but for the codeTypeface field.
		/// </summary>
		[global::Android.Runtime.Register ("codeTypeface")]
		protected unsafe global::Android.Graphics.Typeface CodeTypeface {
			get {
				const string __id = "codeTypeface.Landroid/graphics/Typeface;";

				try {
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				const string __id = "codeTypeface.Landroid/graphics/Typeface;";

			// Local reference made only for the duration of the SetValue call below.
			IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle ((global::Android.Runtime.IJavaObject) value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
						// Frees the temporary local reference whether or not SetValue succeeded.
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Direct int-field access for headingBreakColor.
		/// </summary>
		[global::Android.Runtime.Register ("headingBreakColor")]
		protected int HeadingBreakColor {
			get {
				const string __id = "headingBreakColor.I";

				try {
					return _members.InstanceFields.GetInt32Value (__id, this);
				} finally {
				}
			}
			set {
				const string __id = "headingBreakColor.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Direct int-field access for headingBreakHeight.
		/// </summary>
		[global::Android.Runtime.Register ("headingBreakHeight")]
		protected int HeadingBreakHeight {
			get {
				const string __id = "headingBreakHeight.I";

				try {
					return _members.InstanceFields.GetInt32Value (__id, this);
				} finally {
				}
			}
			set {
				const string __id = "headingBreakHeight.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Exposes a Java float array field as an IList&lt;float&gt;; the descriptor "[F" means an
		/// array of float.
		/// </summary>
		[global::Android.Runtime.Register ("headingTextSizeMultipliers")]
		protected unsafe global::System.Collections.Generic.IList<float> HeadingTextSizeMultipliers {
			get {
				const string __id = "headingTextSizeMultipliers.[F";

				try {
					// Wraps the array reference returned by GetObjectValue as an IList<float>,
					// taking over the local reference.
					return global::Android.Runtime.JavaArray<float>.FromJniHandle (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				const string __id = "headingTextSizeMultipliers.[F";

			// Turns the managed list into a Java float array, held by a new local reference,
			// before it is stored in the field.
			IntPtr native_value = global::Android.Runtime.JavaArray<float>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
						// The field now refers to the array, so the local reference is deleted
						// here, even on failure.
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same typeface handling as at 152, for headingTypeface.
		/// </summary>
		[global::Android.Runtime.Register ("headingTypeface")]
		protected unsafe global::Android.Graphics.Typeface HeadingTypeface {
			get {
				const string __id = "headingTypeface.Landroid/graphics/Typeface;";

				try {
					return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			set {
				const string __id = "headingTypeface.Landroid/graphics/Typeface;";

			// Temporary local reference for the Typeface being stored.
			IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle ((global::Android.Runtime.IJavaObject) value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Boolean field; the "Z" descriptor is JNI's code for boolean, and the name in the id must
		/// match the Java field exactly.
		/// </summary>
		[global::Android.Runtime.Register ("isLinkedUnderlined")]
		protected bool IsLinkedUnderlined {
			get {
				const string __id = "isLinkedUnderlined.Z";

				try {
					// GetBooleanValue reads the Java boolean field and returns it as a .NET bool.
					return _members.InstanceFields.GetBooleanValue (__id, this);
				} finally {
				}
			}
			set {
				const string __id = "isLinkedUnderlined.Z";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Direct int-field access for linkColor.
		/// </summary>
		[global::Android.Runtime.Register ("linkColor")]
		protected int LinkColor {
			get {
				const string __id = "linkColor.I";

				try {
					return _members.InstanceFields.GetInt32Value (__id, this);
				} finally {
				}
			}
			set {
				const string __id = "linkColor.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Direct int-field access for listItemColor.
		/// </summary>
		[global::Android.Runtime.Register ("listItemColor")]
		protected int ListItemColor {
			get {
				const string __id = "listItemColor.I";

				try {
					return _members.InstanceFields.GetInt32Value (__id, this);
				} finally {
				}
			}
			set {
				const string __id = "listItemColor.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Direct int-field access for thematicBreakColor.
		/// </summary>
		[global::Android.Runtime.Register ("thematicBreakColor")]
		protected int ThematicBreakColor {
			get {
				const string __id = "thematicBreakColor.I";

				try {
					return _members.InstanceFields.GetInt32Value (__id, this);
				} finally {
				}
			}
			set {
				const string __id = "thematicBreakColor.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Direct int-field access for thematicBreakHeight.
		/// </summary>
		[global::Android.Runtime.Register ("thematicBreakHeight")]
		protected int ThematicBreakHeight {
			get {
				const string __id = "thematicBreakHeight.I";

				try {
					return _members.InstanceFields.GetInt32Value (__id, this);
				} finally {
				}
			}
			set {
				const string __id = "thematicBreakHeight.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// The JNI class handle for the Java class, taken from _members; internal, for other
		/// binding code that needs the raw class reference.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's own table, so helpers in the base class resolve members against
		/// this Java class and not against java.lang.Object.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class handle, given to the base class for JNI calls made against this exact
		/// class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type tied to _members; a managed subclass has a different runtime type,
		/// which is how subclasses are told apart from this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// new wrapper takes ownership of the handle it is given.
		/// </summary>
		protected MarkwonTheme (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java theme from a Builder by calling the Java constructor with signature
		/// (Builder)V; it is protected, so outside code gets themes from Create or Builder.Build.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lio/norvinia/markwon/core/MarkwonTheme$Builder;)V", "")]
		protected unsafe MarkwonTheme (global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder builder) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set when the Java side created this object first and is now
			// activating its managed peer; returning early avoids creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One argument slot on the stack, enough for the builder reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null builder is passed to Java as a null reference; what the Java constructor
				// does with null is up to the Java side.
				__args [0] = new JniArgumentValue ((builder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) builder).Handle);
			// StartCreateInstance gets GetType(), so a managed subclass is created as its own Java
			// type and not just as this class.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/norvinia/markwon/core/MarkwonTheme$Builder;)V", GetType (), __args);
				// The handle is attached before the Java constructor body runs, so any call from
				// that constructor back into .NET finds this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated by StartCreateInstance.
				_members.InstanceMethods.FinishCreateInstance ("(Lio/norvinia/markwon/core/MarkwonTheme$Builder;)V", this, __args);
			} finally {
				// Keeps the managed builder alive until the JNI call ends, so a finalizer cannot
				// release its Java reference while Java is still using it.
				global::System.GC.KeepAlive (builder);
			}
		}
#pragma warning disable 0169

		/// <summary>
		/// Caches the delegate that Java calls for getBlockMargin when a managed subclass overrides
		/// BlockMargin.
		/// </summary>
		static Delegate cb_getBlockMargin_GetBlockMargin_I;
#pragma warning restore 0169
		/// <summary>
		/// Named as the third argument of the Register attribute at 479; the runtime calls it when
		/// registering native methods for a managed subclass. The delegate is built on the first
		/// request and reused after that.
		/// </summary>
		static Delegate GetGetBlockMarginHandler ()
		{
			if (cb_getBlockMargin_GetBlockMargin_I == null)
				cb_getBlockMargin_GetBlockMargin_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBlockMargin);
			return cb_getBlockMargin_GetBlockMargin_I;
		}

		/// <summary>
		/// Entry point from Java: wraps the incoming Java this without taking ownership, because
		/// the caller owns that reference, then reads the virtual property so any managed override
		/// runs.
		/// </summary>
		static int n_GetBlockMargin (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.Core.MarkwonTheme __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BlockMargin;
		}

		/// <summary>
		/// Has no setter and no field of its own among those shown; the value comes from the Java
		/// method getBlockMargin, which takes no arguments and returns an int.
		/// </summary>
		public virtual unsafe int BlockMargin {
			[global::Android.Runtime.Register ("getBlockMargin", "()I", "GetGetBlockMarginHandler")]
			get {
				const string __id = "getBlockMargin.()I";
				// Null arguments means the Java method takes none; for a managed subclass the call
				// goes to the Java implementation and not back into the override.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

#pragma warning disable 0169

		/// <summary>
		/// Delegate cache for getBlockQuoteWidth callbacks, filled by the getter at 490.
		/// </summary>
		static Delegate cb_getBlockQuoteWidth_GetBlockQuoteWidth_I;
#pragma warning restore 0169
		static Delegate GetGetBlockQuoteWidthHandler ()
		{
			if (cb_getBlockQuoteWidth_GetBlockQuoteWidth_I == null)
				cb_getBlockQuoteWidth_GetBlockQuoteWidth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBlockQuoteWidth);
			return cb_getBlockQuoteWidth_GetBlockQuoteWidth_I;
		}

		/// <summary>
		/// Forwards a Java call to the virtual BlockQuoteWidth property of the managed peer.
		/// </summary>
		static int n_GetBlockQuoteWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.Core.MarkwonTheme __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BlockQuoteWidth;
		}

		/// <summary>
		/// A value computed on the Java side; it is not a stored field here, unlike BlockQuoteColor
		/// at 12.
		/// </summary>
		public virtual unsafe int BlockQuoteWidth {
			[global::Android.Runtime.Register ("getBlockQuoteWidth", "()I", "GetGetBlockQuoteWidthHandler")]
			get {
				const string __id = "getBlockQuoteWidth.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

#pragma warning disable 0169

		/// <summary>
		/// Delegate cache for getCodeBlockMargin callbacks.
		/// </summary>
		static Delegate cb_getCodeBlockMargin_GetCodeBlockMargin_I;
#pragma warning restore 0169
		static Delegate GetGetCodeBlockMarginHandler ()
		{
			if (cb_getCodeBlockMargin_GetCodeBlockMargin_I == null)
				cb_getCodeBlockMargin_GetCodeBlockMargin_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCodeBlockMargin);
			return cb_getCodeBlockMargin_GetCodeBlockMargin_I;
		}

		/// <summary>
		/// Forwards a Java call to the virtual CodeBlockMargin property of the managed peer.
		/// </summary>
		static int n_GetCodeBlockMargin (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.Core.MarkwonTheme __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CodeBlockMargin;
		}

		/// <summary>
		/// Int result of the Java method getCodeBlockMargin, read on every access and never cached
		/// in .NET.
		/// </summary>
		public virtual unsafe int CodeBlockMargin {
			[global::Android.Runtime.Register ("getCodeBlockMargin", "()I", "GetGetCodeBlockMarginHandler")]
			get {
				const string __id = "getCodeBlockMargin.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

#pragma warning disable 0169

		/// <summary>
		/// Delegate cache for applyBlockQuoteStyle(Paint) callbacks; the field name encodes the
		/// Java signature so overloads get separate fields.
		/// </summary>
		static Delegate cb_applyBlockQuoteStyle_ApplyBlockQuoteStyle_Landroid_graphics_Paint__V;
#pragma warning restore 0169
		static Delegate GetApplyBlockQuoteStyle_Landroid_graphics_Paint_Handler ()
		{
			if (cb_applyBlockQuoteStyle_ApplyBlockQuoteStyle_Landroid_graphics_Paint__V == null)
				cb_applyBlockQuoteStyle_ApplyBlockQuoteStyle_Landroid_graphics_Paint__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ApplyBlockQuoteStyle_Landroid_graphics_Paint_);
			return cb_applyBlockQuoteStyle_ApplyBlockQuoteStyle_Landroid_graphics_Paint__V;
		}

		/// <summary>
		/// Wraps both this and the Paint with DoNotTransfer, because the Java caller still owns
		/// both references.
		/// </summary>
		static void n_ApplyBlockQuoteStyle_Landroid_graphics_Paint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paint)
		{
			global::IO.Norvinia.Markwon.Core.MarkwonTheme __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Paint? paint = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (native_paint, JniHandleOwnership.DoNotTransfer)!;
			__this.ApplyBlockQuoteStyle (paint);
		}

		/// <summary>
		/// Hands the Paint to the Java method applyBlockQuoteStyle, which returns nothing; any
		/// change to the Paint happens on the Java object the wrapper points to.
		/// </summary>
		[global::Android.Runtime.Register ("applyBlockQuoteStyle", "(Landroid/graphics/Paint;)V", "GetApplyBlockQuoteStyle_Landroid_graphics_Paint_Handler")]
		public virtual unsafe void ApplyBlockQuoteStyle (global::Android.Graphics.Paint? paint)
		{
			const string __id = "applyBlockQuoteStyle.(Landroid/graphics/Paint;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null paint becomes IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue ((paint == null) ? IntPtr.Zero : ((global::Java.Lang.Object) paint).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Paint wrapper alive until the JNI call has finished.
				global::System.GC.KeepAlive (paint);
			}
		}

#pragma warning disable 0169

		/// <summary>
		/// Delegate cache for applyCodeBlockTextStyle(Paint) callbacks.
		/// </summary>
		static Delegate cb_applyCodeBlockTextStyle_ApplyCodeBlockTextStyle_Landroid_graphics_Paint__V;
#pragma warning restore 0169
		static Delegate GetApplyCodeBlockTextStyle_Landroid_graphics_Paint_Handler ()
		{
			if (cb_applyCodeBlockTextStyle_ApplyCodeBlockTextStyle_Landroid_graphics_Paint__V == null)
				cb_applyCodeBlockTextStyle_ApplyCodeBlockTextStyle_Landroid_graphics_Paint__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ApplyCodeBlockTextStyle_Landroid_graphics_Paint_);
			return cb_applyCodeBlockTextStyle_ApplyCodeBlockTextStyle_Landroid_graphics_Paint__V;
		}

		/// <summary>
		/// Forwards a Java call to ApplyCodeBlockTextStyle so a managed override can style the
		/// Paint.
		/// </summary>
		static void n_ApplyCodeBlockTextStyle_Landroid_graphics_Paint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paint)
		{
			global::IO.Norvinia.Markwon.Core.MarkwonTheme __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Paint? paint = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (native_paint, JniHandleOwnership.DoNotTransfer)!;
			__this.ApplyCodeBlockTextStyle (paint);
		}

		/// <summary>
		/// Passes the Paint to the Java method applyCodeBlockTextStyle; the same null and lifetime
		/// handling as ApplyBlockQuoteStyle.
		/// </summary>
		[global::Android.Runtime.Register ("applyCodeBlockTextStyle", "(Landroid/graphics/Paint;)V", "GetApplyCodeBlockTextStyle_Landroid_graphics_Paint_Handler")]
		public virtual unsafe void ApplyCodeBlockTextStyle (global::Android.Graphics.Paint? paint)
		{
			const string __id = "applyCodeBlockTextStyle.(Landroid/graphics/Paint;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((paint == null) ? IntPtr.Zero : ((global::Java.Lang.Object) paint).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (paint);
			}
		}

#pragma warning disable 0169

		/// <summary>
		/// Delegate cache for applyCodeTextStyle(Paint) callbacks.
		/// </summary>
		static Delegate cb_applyCodeTextStyle_ApplyCodeTextStyle_Landroid_graphics_Paint__V;
#pragma warning restore 0169
		static Delegate GetApplyCodeTextStyle_Landroid_graphics_Paint_Handler ()
		{
			if (cb_applyCodeTextStyle_ApplyCodeTextStyle_Landroid_graphics_Paint__V == null)
				cb_applyCodeTextStyle_ApplyCodeTextStyle_Landroid_graphics_Paint__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ApplyCodeTextStyle_Landroid_graphics_Paint_);
			return cb_applyCodeTextStyle_ApplyCodeTextStyle_Landroid_graphics_Paint__V;
		}

		/// <summary>
		/// Forwards a Java call to ApplyCodeTextStyle on the managed peer.
		/// </summary>
		static void n_ApplyCodeTextStyle_Landroid_graphics_Paint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paint)
		{
			global::IO.Norvinia.Markwon.Core.MarkwonTheme __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Paint? paint = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (native_paint, JniHandleOwnership.DoNotTransfer)!;
			__this.ApplyCodeTextStyle (paint);
		}

		/// <summary>
		/// Passes the Paint to the Java method applyCodeTextStyle, the inline-code counterpart of
		/// the code block method at 585.
		/// </summary>
		[global::Android.Runtime.Register ("applyCodeTextStyle", "(Landroid/graphics/Paint;)V", "GetApplyCodeTextStyle_Landroid_graphics_Paint_Handler")]
		public virtual unsafe void ApplyCodeTextStyle (global::Android.Graphics.Paint? paint)
		{
			const string __id = "applyCodeTextStyle.(Landroid/graphics/Paint;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((paint == null) ? IntPtr.Zero : ((global::Java.Lang.Object) paint).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (paint);
			}
		}

#pragma warning disable 0169

		/// <summary>
		/// Delegate cache for applyHeadingBreakStyle(Paint) callbacks.
		/// </summary>
		static Delegate cb_applyHeadingBreakStyle_ApplyHeadingBreakStyle_Landroid_graphics_Paint__V;
#pragma warning restore 0169
		static Delegate GetApplyHeadingBreakStyle_Landroid_graphics_Paint_Handler ()
		{
			if (cb_applyHeadingBreakStyle_ApplyHeadingBreakStyle_Landroid_graphics_Paint__V == null)
				cb_applyHeadingBreakStyle_ApplyHeadingBreakStyle_Landroid_graphics_Paint__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ApplyHeadingBreakStyle_Landroid_graphics_Paint_);
			return cb_applyHeadingBreakStyle_ApplyHeadingBreakStyle_Landroid_graphics_Paint__V;
		}

		/// <summary>
		/// Forwards a Java call to ApplyHeadingBreakStyle on the managed peer.
		/// </summary>
		static void n_ApplyHeadingBreakStyle_Landroid_graphics_Paint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paint)
		{
			global::IO.Norvinia.Markwon.Core.MarkwonTheme __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Paint? paint = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (native_paint, JniHandleOwnership.DoNotTransfer)!;
			__this.ApplyHeadingBreakStyle (paint);
		}

		/// <summary>
		/// Passes the Paint to the Java method applyHeadingBreakStyle.
		/// </summary>
		[global::Android.Runtime.Register ("applyHeadingBreakStyle", "(Landroid/graphics/Paint;)V", "GetApplyHeadingBreakStyle_Landroid_graphics_Paint_Handler")]
		public virtual unsafe void ApplyHeadingBreakStyle (global::Android.Graphics.Paint? paint)
		{
			const string __id = "applyHeadingBreakStyle.(Landroid/graphics/Paint;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((paint == null) ? IntPtr.Zero : ((global::Java.Lang.Object) paint).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (paint);
			}
		}

#pragma warning disable 0169

		/// <summary>
		/// Delegate cache for applyHeadingTextStyle(Paint, int) callbacks; the extra int changes
		/// the marshaling delegate type used at 667.
		/// </summary>
		static Delegate cb_applyHeadingTextStyle_ApplyHeadingTextStyle_Landroid_graphics_Paint_I_V;
#pragma warning restore 0169
		static Delegate GetApplyHeadingTextStyle_Landroid_graphics_Paint_IHandler ()
		{
			if (cb_applyHeadingTextStyle_ApplyHeadingTextStyle_Landroid_graphics_Paint_I_V == null)
				cb_applyHeadingTextStyle_ApplyHeadingTextStyle_Landroid_graphics_Paint_I_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_V) n_ApplyHeadingTextStyle_Landroid_graphics_Paint_I);
			return cb_applyHeadingTextStyle_ApplyHeadingTextStyle_Landroid_graphics_Paint_I_V;
		}

		/// <summary>
		/// The level arrives as a plain int and is passed on unchanged next to the wrapped Paint.
		/// </summary>
		static void n_ApplyHeadingTextStyle_Landroid_graphics_Paint_I (IntPtr jnienv, IntPtr native__this, IntPtr native_paint, int level)
		{
			global::IO.Norvinia.Markwon.Core.MarkwonTheme __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Paint? paint = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (native_paint, JniHandleOwnership.DoNotTransfer)!;
			__this.ApplyHeadingTextStyle (paint, level);
		}

		/// <summary>
		/// Two arguments: the Paint reference and the heading level. For example,
		/// ApplyHeadingTextStyle(p, 2) fills slot 0 with p's handle and slot 1 with 2.
		/// </summary>
		[global::Android.Runtime.Register ("applyHeadingTextStyle", "(Landroid/graphics/Paint;I)V", "GetApplyHeadingTextStyle_Landroid_graphics_Paint_IHandler")]
		public virtual unsafe void ApplyHeadingTextStyle (global::Android.Graphics.Paint? paint, int level)
		{
			const string __id = "applyHeadingTextStyle.(Landroid/graphics/Paint;I)V";
			try {
				// Two stack slots, one for each Java parameter, in signature order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((paint == null) ? IntPtr.Zero : ((global::Java.Lang.Object) paint).Handle);
				// The level is passed as given; no range check is made on the managed side, so any
				// int, zero or negative included, reaches Java.
				__args [1] = new JniArgumentValue (level);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (paint);
			}
		}

#pragma warning disable 0169

		/// <summary>
		/// Delegate cache for the Paint overload of applyLinkStyle; the TextPaint overload has its
		/// own field at 725.
		/// </summary>
		static Delegate cb_applyLinkStyle_ApplyLinkStyle_Landroid_graphics_Paint__V;
#pragma warning restore 0169
		static Delegate GetApplyLinkStyle_Landroid_graphics_Paint_Handler ()
		{
			if (cb_applyLinkStyle_ApplyLinkStyle_Landroid_graphics_Paint__V == null)
				cb_applyLinkStyle_ApplyLinkStyle_Landroid_graphics_Paint__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ApplyLinkStyle_Landroid_graphics_Paint_);
			return cb_applyLinkStyle_ApplyLinkStyle_Landroid_graphics_Paint__V;
		}

		/// <summary>
		/// Forwards to the Paint overload, because the wrapper is created as Paint here.
		/// </summary>
		static void n_ApplyLinkStyle_Landroid_graphics_Paint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paint)
		{
			global::IO.Norvinia.Markwon.Core.MarkwonTheme __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Paint? paint = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (native_paint, JniHandleOwnership.DoNotTransfer)!;
			__this.ApplyLinkStyle (paint);
		}

		/// <summary>
		/// The Paint overload; the id's signature picks which Java applyLinkStyle is called.
		/// </summary>
		[global::Android.Runtime.Register ("applyLinkStyle", "(Landroid/graphics/Paint;)V", "GetApplyLinkStyle_Landroid_graphics_Paint_Handler")]
		public virtual unsafe void ApplyLinkStyle (global::Android.Graphics.Paint? paint)
		{
			const string __id = "applyLinkStyle.(Landroid/graphics/Paint;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((paint == null) ? IntPtr.Zero : ((global::Java.Lang.Object) paint).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (paint);
			}
		}

#pragma warning disable 0169

		/// <summary>
		/// Delegate cache for the TextPaint overload of applyLinkStyle.
		/// </summary>
		static Delegate cb_applyLinkStyle_ApplyLinkStyle_Landroid_text_TextPaint__V;
#pragma warning restore 0169
		static Delegate GetApplyLinkStyle_Landroid_text_TextPaint_Handler ()
		{
			if (cb_applyLinkStyle_ApplyLinkStyle_Landroid_text_TextPaint__V == null)
				cb_applyLinkStyle_ApplyLinkStyle_Landroid_text_TextPaint__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ApplyLinkStyle_Landroid_text_TextPaint_);
			return cb_applyLinkStyle_ApplyLinkStyle_Landroid_text_TextPaint__V;
		}

		/// <summary>
		/// Wraps the argument as TextPaint, so C# overload resolution calls the TextPaint overload
		/// and not the Paint one.
		/// </summary>
		static void n_ApplyLinkStyle_Landroid_text_TextPaint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paint)
		{
			global::IO.Norvinia.Markwon.Core.MarkwonTheme __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Text.TextPaint? paint = global::Java.Lang.Object.GetObject<global::Android.Text.TextPaint> (native_paint, JniHandleOwnership.DoNotTransfer)!;
			__this.ApplyLinkStyle (paint);
		}

		/// <summary>
		/// The TextPaint overload; a TextPaint argument binds here at compile time, since it is the
		/// more specific parameter type.
		/// </summary>
		[global::Android.Runtime.Register ("applyLinkStyle", "(Landroid/text/TextPaint;)V", "GetApplyLinkStyle_Landroid_text_TextPaint_Handler")]
		public virtual unsafe void ApplyLinkStyle (global::Android.Text.TextPaint? paint)
		{
			// The descriptor (Landroid/text/TextPaint;)V picks the Java overload that takes a
			// TextPaint.
			const string __id = "applyLinkStyle.(Landroid/text/TextPaint;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((paint == null) ? IntPtr.Zero : ((global::Java.Lang.Object) paint).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (paint);
			}
		}

#pragma warning disable 0169

		/// <summary>
		/// Delegate cache for applyListItemStyle(Paint) callbacks.
		/// </summary>
		static Delegate cb_applyListItemStyle_ApplyListItemStyle_Landroid_graphics_Paint__V;
#pragma warning restore 0169
		static Delegate GetApplyListItemStyle_Landroid_graphics_Paint_Handler ()
		{
			if (cb_applyListItemStyle_ApplyListItemStyle_Landroid_graphics_Paint__V == null)
				cb_applyListItemStyle_ApplyListItemStyle_Landroid_graphics_Paint__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ApplyListItemStyle_Landroid_graphics_Paint_);
			return cb_applyListItemStyle_ApplyListItemStyle_Landroid_graphics_Paint__V;
		}

		/// <summary>
		/// Forwards a Java call to ApplyListItemStyle on the managed peer.
		/// </summary>
		static void n_ApplyListItemStyle_Landroid_graphics_Paint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paint)
		{
			global::IO.Norvinia.Markwon.Core.MarkwonTheme __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Paint? paint = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (native_paint, JniHandleOwnership.DoNotTransfer)!;
			__this.ApplyListItemStyle (paint);
		}

		/// <summary>
		/// Passes the Paint to the Java method applyListItemStyle.
		/// </summary>
		[global::Android.Runtime.Register ("applyListItemStyle", "(Landroid/graphics/Paint;)V", "GetApplyListItemStyle_Landroid_graphics_Paint_Handler")]
		public virtual unsafe void ApplyListItemStyle (global::Android.Graphics.Paint? paint)
		{
			const string __id = "applyListItemStyle.(Landroid/graphics/Paint;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((paint == null) ? IntPtr.Zero : ((global::Java.Lang.Object) paint).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (paint);
			}
		}

#pragma warning disable 0169

		/// <summary>
		/// Delegate cache for applyThematicBreakStyle(Paint) callbacks.
		/// </summary>
		static Delegate cb_applyThematicBreakStyle_ApplyThematicBreakStyle_Landroid_graphics_Paint__V;
#pragma warning restore 0169
		static Delegate GetApplyThematicBreakStyle_Landroid_graphics_Paint_Handler ()
		{
			if (cb_applyThematicBreakStyle_ApplyThematicBreakStyle_Landroid_graphics_Paint__V == null)
				cb_applyThematicBreakStyle_ApplyThematicBreakStyle_Landroid_graphics_Paint__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ApplyThematicBreakStyle_Landroid_graphics_Paint_);
			return cb_applyThematicBreakStyle_ApplyThematicBreakStyle_Landroid_graphics_Paint__V;
		}

		/// <summary>
		/// Forwards a Java call to ApplyThematicBreakStyle on the managed peer.
		/// </summary>
		static void n_ApplyThematicBreakStyle_Landroid_graphics_Paint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paint)
		{
			global::IO.Norvinia.Markwon.Core.MarkwonTheme __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Paint? paint = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (native_paint, JniHandleOwnership.DoNotTransfer)!;
			__this.ApplyThematicBreakStyle (paint);
		}

		/// <summary>
		/// Passes the Paint to the Java method applyThematicBreakStyle.
		/// </summary>
		[global::Android.Runtime.Register ("applyThematicBreakStyle", "(Landroid/graphics/Paint;)V", "GetApplyThematicBreakStyle_Landroid_graphics_Paint_Handler")]
		public virtual unsafe void ApplyThematicBreakStyle (global::Android.Graphics.Paint? paint)
		{
			const string __id = "applyThematicBreakStyle.(Landroid/graphics/Paint;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((paint == null) ? IntPtr.Zero : ((global::Java.Lang.Object) paint).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (paint);
			}
		}

		/// <summary>
		/// Static factory: calls the static Java method builder with a theme and returns the
		/// Builder it gives back. Static calls have no callback and cannot be overridden.
		/// </summary>
		[global::Android.Runtime.Register ("builder", "(Lio/norvinia/markwon/core/MarkwonTheme;)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "")]
		public static unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? InvokeBuilder (global::IO.Norvinia.Markwon.Core.MarkwonTheme? theme)
		{
			const string __id = "builder.(Lio/norvinia/markwon/core/MarkwonTheme;)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null theme is passed to Java as null.
				__args [0] = new JniArgumentValue ((theme == null) ? IntPtr.Zero : ((global::Java.Lang.Object) theme).Handle);
				// Goes through StaticMethods, so no instance or virtual dispatch is involved.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned local reference is handed to the wrapper.
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (theme);
			}
		}

		/// <summary>
		/// Static factory that asks Java for a Builder prefilled from the given Context; which
		/// values it fills in is decided on the Java side.
		/// </summary>
		[global::Android.Runtime.Register ("builderWithDefaults", "(Landroid/content/Context;)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "")]
		public static unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? BuilderWithDefaults (global::Android.Content.Context? context)
		{
			const string __id = "builderWithDefaults.(Landroid/content/Context;)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Static call to builderWithDefaults with the Context as its one argument.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the Context wrapper alive until the static call returns.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Static factory that returns a ready theme for the given Context, without going through a
		/// Builder in .NET.
		/// </summary>
		[global::Android.Runtime.Register ("create", "(Landroid/content/Context;)Lio/norvinia/markwon/core/MarkwonTheme;", "")]
		public static unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme? Create (global::Android.Content.Context? context)
		{
			const string __id = "create.(Landroid/content/Context;)Lio/norvinia/markwon/core/MarkwonTheme;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Static call to create; its result is wrapped as a MarkwonTheme below.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Static factory for a Builder with no Context argument; it returns a non-nullable type,
		/// though the wrapping call is the same as in the nullable factories.
		/// </summary>
		[global::Android.Runtime.Register ("emptyBuilder", "()Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "")]
		public static unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder EmptyBuilder ()
		{
			const string __id = "emptyBuilder.()Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
			// Null arguments because the Java method takes none, so there is nothing to keep alive
			// and no try/finally is needed.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
#pragma warning disable 0169

		/// <summary>
		/// Delegate cache for getBulletWidth(int) callbacks; the name differs from BulletWidth's
		/// field-based property at 52.
		/// </summary>
		static Delegate cb_getBulletWidth_GetBulletWidth_I_I;
#pragma warning restore 0169
		static Delegate GetGetBulletWidth_IHandler ()
		{
			if (cb_getBulletWidth_GetBulletWidth_I_I == null)
				cb_getBulletWidth_GetBulletWidth_I_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetBulletWidth_I);
			return cb_getBulletWidth_GetBulletWidth_I_I;
		}

		/// <summary>
		/// Passes the int height from Java straight to the virtual GetBulletWidth, so an override
		/// can compute its own width.
		/// </summary>
		static int n_GetBulletWidth_I (IntPtr jnienv, IntPtr native__this, int height)
		{
			global::IO.Norvinia.Markwon.Core.MarkwonTheme __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetBulletWidth (height);
		}

		/// <summary>
		/// Asks the Java method for a width given a height. For example, GetBulletWidth(12) puts 12
		/// in the one argument slot and returns whatever int Java computes.
		/// </summary>
		[global::Android.Runtime.Register ("getBulletWidth", "(I)I", "GetGetBulletWidth_IHandler")]
		public virtual unsafe int GetBulletWidth (int height)
		{
			const string __id = "getBulletWidth.(I)I";
			// Only a primitive argument is passed, so no object needs to be kept alive and there
			// is no try/finally.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (height);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

#pragma warning disable 0169

		/// <summary>
		/// Delegate cache for getCodeBackgroundColor(Paint) callbacks.
		/// </summary>
		static Delegate cb_getCodeBackgroundColor_GetCodeBackgroundColor_Landroid_graphics_Paint__I;
#pragma warning restore 0169
		static Delegate GetGetCodeBackgroundColor_Landroid_graphics_Paint_Handler ()
		{
			if (cb_getCodeBackgroundColor_GetCodeBackgroundColor_Landroid_graphics_Paint__I == null)
				cb_getCodeBackgroundColor_GetCodeBackgroundColor_Landroid_graphics_Paint__I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetCodeBackgroundColor_Landroid_graphics_Paint_);
			return cb_getCodeBackgroundColor_GetCodeBackgroundColor_Landroid_graphics_Paint__I;
		}

		/// <summary>
		/// Forwards the wrapped Paint to the virtual GetCodeBackgroundColor and returns its int
		/// result to Java.
		/// </summary>
		static int n_GetCodeBackgroundColor_Landroid_graphics_Paint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paint)
		{
			global::IO.Norvinia.Markwon.Core.MarkwonTheme __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Paint? paint = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (native_paint, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetCodeBackgroundColor (paint);
		}

		/// <summary>
		/// Returns the int that the Java method getCodeBackgroundColor gives for this Paint, as
		/// opposed to the raw field at 72.
		/// </summary>
		[global::Android.Runtime.Register ("getCodeBackgroundColor", "(Landroid/graphics/Paint;)I", "GetGetCodeBackgroundColor_Landroid_graphics_Paint_Handler")]
		public virtual unsafe int GetCodeBackgroundColor (global::Android.Graphics.Paint? paint)
		{
			const string __id = "getCodeBackgroundColor.(Landroid/graphics/Paint;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((paint == null) ? IntPtr.Zero : ((global::Java.Lang.Object) paint).Handle);
				// The return happens inside try, so the finally that keeps the Paint alive still
				// runs after the value is produced.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (paint);
			}
		}

#pragma warning disable 0169

		/// <summary>
		/// Delegate cache for getCodeBlockBackgroundColor(Paint) callbacks.
		/// </summary>
		static Delegate cb_getCodeBlockBackgroundColor_GetCodeBlockBackgroundColor_Landroid_graphics_Paint__I;
#pragma warning restore 0169
		static Delegate GetGetCodeBlockBackgroundColor_Landroid_graphics_Paint_Handler ()
		{
			if (cb_getCodeBlockBackgroundColor_GetCodeBlockBackgroundColor_Landroid_graphics_Paint__I == null)
				cb_getCodeBlockBackgroundColor_GetCodeBlockBackgroundColor_Landroid_graphics_Paint__I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetCodeBlockBackgroundColor_Landroid_graphics_Paint_);
			return cb_getCodeBlockBackgroundColor_GetCodeBlockBackgroundColor_Landroid_graphics_Paint__I;
		}

		/// <summary>
		/// Forwards the wrapped Paint to the virtual GetCodeBlockBackgroundColor and returns its
		/// result to Java.
		/// </summary>
		static int n_GetCodeBlockBackgroundColor_Landroid_graphics_Paint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paint)
		{
			global::IO.Norvinia.Markwon.Core.MarkwonTheme __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Graphics.Paint? paint = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (native_paint, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetCodeBlockBackgroundColor (paint);
		}

		/// <summary>
		/// Returns the int the Java method gives for this Paint; compare the stored field at 92.
		/// </summary>
		[global::Android.Runtime.Register ("getCodeBlockBackgroundColor", "(Landroid/graphics/Paint;)I", "GetGetCodeBlockBackgroundColor_Landroid_graphics_Paint_Handler")]
		public virtual unsafe int GetCodeBlockBackgroundColor (global::Android.Graphics.Paint? paint)
		{
			const string __id = "getCodeBlockBackgroundColor.(Landroid/graphics/Paint;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((paint == null) ? IntPtr.Zero : ((global::Java.Lang.Object) paint).Handle);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (paint);
			}
		}

		/// <summary>
		/// Runs once, before the first use of any static member of the type, and binds the JNI
		/// class name to this managed type, so _members is ready before any property or method
		/// needs it.
		/// </summary>
		static MarkwonTheme ()
		{
			_members = new XAPeerMembers ("io/norvinia/markwon/core/MarkwonTheme", typeof (MarkwonTheme));
		}

		/// <summary>
		/// The nested Java builder class; its setters each return a Builder so calls can be
		/// chained, and Build at 1081 produces the theme.
		/// </summary>
		[global::Android.Runtime.Register ("io/norvinia/markwon/core/MarkwonTheme$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Builder's own lookup table; it hides the outer class's _members inside this nested
			/// class, so Builder calls resolve against the Java builder class.
			/// </summary>
			static readonly JniPeerMembers _members;

			/// <summary>
			/// The JNI class handle for the Java builder class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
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

			/// <summary>
			/// The only constructor; in this code Builder instances come from the static factories
			/// at 816, 830 and 858, which wrap a Java-made builder.
			/// </summary>
			protected Builder (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
			{
			}
#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for blockMargin(int) callbacks; this is a setter on the builder, not
			/// the theme's BlockMargin property.
			/// </summary>
			static Delegate cb_blockMargin_BlockMargin_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetBlockMargin_IHandler ()
			{
				if (cb_blockMargin_BlockMargin_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_blockMargin_BlockMargin_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_BlockMargin_I);
				return cb_blockMargin_BlockMargin_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// Calls the managed override and returns a local reference to its result, which is
			/// what Java expects as the method's return value.
			/// </summary>
			static IntPtr n_BlockMargin_I (IntPtr jnienv, IntPtr native__this, int blockMargin)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.BlockMargin (blockMargin));
			}

			/// <summary>
			/// Sets the block margin on the Java builder and returns the Builder that Java returns,
			/// which is what allows chaining.
			/// </summary>
			[global::Android.Runtime.Register ("blockMargin", "(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetBlockMargin_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? BlockMargin (int blockMargin)
			{
				const string __id = "blockMargin.(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (blockMargin);
				// The returned builder's local reference goes to the wrapper through
				// TransferLocalRef, and only an int is passed, so no keep-alive is needed.
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for the builder's blockQuoteColor(int) callbacks.
			/// </summary>
			static Delegate cb_blockQuoteColor_BlockQuoteColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetBlockQuoteColor_IHandler ()
			{
				if (cb_blockQuoteColor_BlockQuoteColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_blockQuoteColor_BlockQuoteColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_BlockQuoteColor_I);
				return cb_blockQuoteColor_BlockQuoteColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// Forwards a Java call to the virtual BlockQuoteColor setter and returns its result as
			/// a local reference.
			/// </summary>
			static IntPtr n_BlockQuoteColor_I (IntPtr jnienv, IntPtr native__this, int blockQuoteColor)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.BlockQuoteColor (blockQuoteColor));
			}

			/// <summary>
			/// Passes the int to the Java builder's blockQuoteColor and wraps the builder it
			/// returns.
			/// </summary>
			[global::Android.Runtime.Register ("blockQuoteColor", "(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetBlockQuoteColor_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? BlockQuoteColor (int blockQuoteColor)
			{
				const string __id = "blockQuoteColor.(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (blockQuoteColor);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for blockQuoteWidth(int) callbacks.
			/// </summary>
			static Delegate cb_blockQuoteWidth_BlockQuoteWidth_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetBlockQuoteWidth_IHandler ()
			{
				if (cb_blockQuoteWidth_BlockQuoteWidth_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_blockQuoteWidth_BlockQuoteWidth_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_BlockQuoteWidth_I);
				return cb_blockQuoteWidth_BlockQuoteWidth_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// Forwards a Java call to the virtual BlockQuoteWidth setter.
			/// </summary>
			static IntPtr n_BlockQuoteWidth_I (IntPtr jnienv, IntPtr native__this, int blockQuoteWidth)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.BlockQuoteWidth (blockQuoteWidth));
			}

			/// <summary>
			/// Passes the width to the Java builder and returns the builder it gives back.
			/// </summary>
			[global::Android.Runtime.Register ("blockQuoteWidth", "(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetBlockQuoteWidth_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? BlockQuoteWidth (int blockQuoteWidth)
			{
				const string __id = "blockQuoteWidth.(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (blockQuoteWidth);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for build() callbacks; build takes no argument and returns a theme,
			/// not a builder.
			/// </summary>
			static Delegate cb_build_Build_Lio_norvinia_markwon_core_MarkwonTheme_;
#pragma warning restore 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build_Build_Lio_norvinia_markwon_core_MarkwonTheme_ == null)
					cb_build_Build_Lio_norvinia_markwon_core_MarkwonTheme_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build_Build_Lio_norvinia_markwon_core_MarkwonTheme_;
			}

			/// <summary>
			/// Lets a managed Builder subclass supply its own Build result to Java callers.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Build ());
			}

			/// <summary>
			/// The last step of the builder chain: Java builds the theme and the result is wrapped
			/// as a MarkwonTheme, which can also come back as a managed subclass peer if one
			/// already exists.
			/// </summary>
			[global::Android.Runtime.Register ("build", "()Lio/norvinia/markwon/core/MarkwonTheme;", "GetBuildHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme? Build ()
			{
				const string __id = "build.()Lio/norvinia/markwon/core/MarkwonTheme;";
				// Null arguments because build takes none; the result's local reference is
				// transferred to the wrapper.
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for bulletListItemStrokeWidth(int) callbacks.
			/// </summary>
			static Delegate cb_bulletListItemStrokeWidth_BulletListItemStrokeWidth_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetBulletListItemStrokeWidth_IHandler ()
			{
				if (cb_bulletListItemStrokeWidth_BulletListItemStrokeWidth_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_bulletListItemStrokeWidth_BulletListItemStrokeWidth_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_BulletListItemStrokeWidth_I);
				return cb_bulletListItemStrokeWidth_BulletListItemStrokeWidth_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// Forwards a Java call to the virtual BulletListItemStrokeWidth setter.
			/// </summary>
			static IntPtr n_BulletListItemStrokeWidth_I (IntPtr jnienv, IntPtr native__this, int bulletListItemStrokeWidth)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.BulletListItemStrokeWidth (bulletListItemStrokeWidth));
			}

			/// <summary>
			/// Passes the stroke width to the Java builder and wraps the builder it returns.
			/// </summary>
			[global::Android.Runtime.Register ("bulletListItemStrokeWidth", "(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetBulletListItemStrokeWidth_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? BulletListItemStrokeWidth (int bulletListItemStrokeWidth)
			{
				const string __id = "bulletListItemStrokeWidth.(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (bulletListItemStrokeWidth);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for bulletWidth(int) callbacks.
			/// </summary>
			static Delegate cb_bulletWidth_BulletWidth_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetBulletWidth_IHandler ()
			{
				if (cb_bulletWidth_BulletWidth_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_bulletWidth_BulletWidth_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_BulletWidth_I);
				return cb_bulletWidth_BulletWidth_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// Forwards a Java call to the virtual BulletWidth setter.
			/// </summary>
			static IntPtr n_BulletWidth_I (IntPtr jnienv, IntPtr native__this, int bulletWidth)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.BulletWidth (bulletWidth));
			}

			/// <summary>
			/// Passes the bullet width to the Java builder.
			/// </summary>
			[global::Android.Runtime.Register ("bulletWidth", "(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetBulletWidth_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? BulletWidth (int bulletWidth)
			{
				const string __id = "bulletWidth.(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (bulletWidth);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for codeBackgroundColor(int) callbacks.
			/// </summary>
			static Delegate cb_codeBackgroundColor_CodeBackgroundColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetCodeBackgroundColor_IHandler ()
			{
				if (cb_codeBackgroundColor_CodeBackgroundColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_codeBackgroundColor_CodeBackgroundColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_CodeBackgroundColor_I);
				return cb_codeBackgroundColor_CodeBackgroundColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// Forwards a Java call to the virtual CodeBackgroundColor setter.
			/// </summary>
			static IntPtr n_CodeBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int codeBackgroundColor)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CodeBackgroundColor (codeBackgroundColor));
			}

			/// <summary>
			/// Passes the inline code background color to the Java builder.
			/// </summary>
			[global::Android.Runtime.Register ("codeBackgroundColor", "(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetCodeBackgroundColor_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? CodeBackgroundColor (int codeBackgroundColor)
			{
				const string __id = "codeBackgroundColor.(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (codeBackgroundColor);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for codeBlockBackgroundColor(int) callbacks.
			/// </summary>
			static Delegate cb_codeBlockBackgroundColor_CodeBlockBackgroundColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetCodeBlockBackgroundColor_IHandler ()
			{
				if (cb_codeBlockBackgroundColor_CodeBlockBackgroundColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_codeBlockBackgroundColor_CodeBlockBackgroundColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_CodeBlockBackgroundColor_I);
				return cb_codeBlockBackgroundColor_CodeBlockBackgroundColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// Forwards a Java call to the virtual CodeBlockBackgroundColor setter.
			/// </summary>
			static IntPtr n_CodeBlockBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int codeBlockBackgroundColor)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CodeBlockBackgroundColor (codeBlockBackgroundColor));
			}

			/// <summary>
			/// Passes the code block background color to the Java builder.
			/// </summary>
			[global::Android.Runtime.Register ("codeBlockBackgroundColor", "(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetCodeBlockBackgroundColor_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? CodeBlockBackgroundColor (int codeBlockBackgroundColor)
			{
				const string __id = "codeBlockBackgroundColor.(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (codeBlockBackgroundColor);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for codeBlockMargin(int) callbacks.
			/// </summary>
			static Delegate cb_codeBlockMargin_CodeBlockMargin_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetCodeBlockMargin_IHandler ()
			{
				if (cb_codeBlockMargin_CodeBlockMargin_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_codeBlockMargin_CodeBlockMargin_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_CodeBlockMargin_I);
				return cb_codeBlockMargin_CodeBlockMargin_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// Forwards a Java call to the virtual CodeBlockMargin setter.
			/// </summary>
			static IntPtr n_CodeBlockMargin_I (IntPtr jnienv, IntPtr native__this, int codeBlockMargin)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CodeBlockMargin (codeBlockMargin));
			}

			/// <summary>
			/// Passes the code block margin to the Java builder.
			/// </summary>
			[global::Android.Runtime.Register ("codeBlockMargin", "(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetCodeBlockMargin_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? CodeBlockMargin (int codeBlockMargin)
			{
				const string __id = "codeBlockMargin.(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (codeBlockMargin);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for codeBlockTextColor(int) callbacks.
			/// </summary>
			static Delegate cb_codeBlockTextColor_CodeBlockTextColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetCodeBlockTextColor_IHandler ()
			{
				if (cb_codeBlockTextColor_CodeBlockTextColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_codeBlockTextColor_CodeBlockTextColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_CodeBlockTextColor_I);
				return cb_codeBlockTextColor_CodeBlockTextColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// Forwards a Java call to the virtual CodeBlockTextColor setter.
			/// </summary>
			static IntPtr n_CodeBlockTextColor_I (IntPtr jnienv, IntPtr native__this, int codeBlockTextColor)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CodeBlockTextColor (codeBlockTextColor));
			}

			/// <summary>
			/// Passes the code block text color to the Java builder.
			/// </summary>
			[global::Android.Runtime.Register ("codeBlockTextColor", "(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetCodeBlockTextColor_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? CodeBlockTextColor (int codeBlockTextColor)
			{
				const string __id = "codeBlockTextColor.(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (codeBlockTextColor);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for codeBlockTextSize(int) callbacks.
			/// </summary>
			static Delegate cb_codeBlockTextSize_CodeBlockTextSize_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetCodeBlockTextSize_IHandler ()
			{
				if (cb_codeBlockTextSize_CodeBlockTextSize_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_codeBlockTextSize_CodeBlockTextSize_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_CodeBlockTextSize_I);
				return cb_codeBlockTextSize_CodeBlockTextSize_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// The parameter is called codeTextSize here, but the call goes to the code block
			/// setter, CodeBlockTextSize.
			/// </summary>
			static IntPtr n_CodeBlockTextSize_I (IntPtr jnienv, IntPtr native__this, int codeTextSize)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CodeBlockTextSize (codeTextSize));
			}

			/// <summary>
			/// Passes the size to the Java builder's codeBlockTextSize, not to codeTextSize at
			/// 1345.
			/// </summary>
			[global::Android.Runtime.Register ("codeBlockTextSize", "(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetCodeBlockTextSize_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? CodeBlockTextSize (int codeTextSize)
			{
				const string __id = "codeBlockTextSize.(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (codeTextSize);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for codeBlockTypeface(Typeface) callbacks.
			/// </summary>
			static Delegate cb_codeBlockTypeface_CodeBlockTypeface_Landroid_graphics_Typeface__Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetCodeBlockTypeface_Landroid_graphics_Typeface_Handler ()
			{
				if (cb_codeBlockTypeface_CodeBlockTypeface_Landroid_graphics_Typeface__Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_codeBlockTypeface_CodeBlockTypeface_Landroid_graphics_Typeface__Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CodeBlockTypeface_Landroid_graphics_Typeface_);
				return cb_codeBlockTypeface_CodeBlockTypeface_Landroid_graphics_Typeface__Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// Wraps the incoming Typeface without ownership, calls the virtual setter and returns
			/// its result as a local reference.
			/// </summary>
			static IntPtr n_CodeBlockTypeface_Landroid_graphics_Typeface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_typeface)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Graphics.Typeface? typeface = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_typeface, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CodeBlockTypeface (typeface));
			}

			/// <summary>
			/// Object-argument setter: the Typeface is passed by handle and kept alive across the
			/// call.
			/// </summary>
			[global::Android.Runtime.Register ("codeBlockTypeface", "(Landroid/graphics/Typeface;)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetCodeBlockTypeface_Landroid_graphics_Typeface_Handler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? CodeBlockTypeface (global::Android.Graphics.Typeface? typeface)
			{
				const string __id = "codeBlockTypeface.(Landroid/graphics/Typeface;)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null typeface is passed to Java as null.
					__args [0] = new JniArgumentValue ((typeface == null) ? IntPtr.Zero : ((global::Java.Lang.Object) typeface).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the Typeface wrapper alive until Java has returned.
					global::System.GC.KeepAlive (typeface);
				}
			}

#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for codeTextColor(int) callbacks.
			/// </summary>
			static Delegate cb_codeTextColor_CodeTextColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetCodeTextColor_IHandler ()
			{
				if (cb_codeTextColor_CodeTextColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_codeTextColor_CodeTextColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_CodeTextColor_I);
				return cb_codeTextColor_CodeTextColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// Forwards a Java call to the virtual CodeTextColor setter.
			/// </summary>
			static IntPtr n_CodeTextColor_I (IntPtr jnienv, IntPtr native__this, int codeTextColor)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CodeTextColor (codeTextColor));
			}

			/// <summary>
			/// Passes the inline code text color to the Java builder.
			/// </summary>
			[global::Android.Runtime.Register ("codeTextColor", "(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetCodeTextColor_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? CodeTextColor (int codeTextColor)
			{
				const string __id = "codeTextColor.(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (codeTextColor);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for codeTextSize(int) callbacks.
			/// </summary>
			static Delegate cb_codeTextSize_CodeTextSize_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetCodeTextSize_IHandler ()
			{
				if (cb_codeTextSize_CodeTextSize_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_codeTextSize_CodeTextSize_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_CodeTextSize_I);
				return cb_codeTextSize_CodeTextSize_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// Forwards a Java call to the virtual CodeTextSize setter.
			/// </summary>
			static IntPtr n_CodeTextSize_I (IntPtr jnienv, IntPtr native__this, int codeTextSize)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CodeTextSize (codeTextSize));
			}

			/// <summary>
			/// Passes the inline code text size to the Java builder.
			/// </summary>
			[global::Android.Runtime.Register ("codeTextSize", "(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetCodeTextSize_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? CodeTextSize (int codeTextSize)
			{
				const string __id = "codeTextSize.(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (codeTextSize);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for codeTypeface(Typeface) callbacks.
			/// </summary>
			static Delegate cb_codeTypeface_CodeTypeface_Landroid_graphics_Typeface__Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetCodeTypeface_Landroid_graphics_Typeface_Handler ()
			{
				if (cb_codeTypeface_CodeTypeface_Landroid_graphics_Typeface__Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_codeTypeface_CodeTypeface_Landroid_graphics_Typeface__Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CodeTypeface_Landroid_graphics_Typeface_);
				return cb_codeTypeface_CodeTypeface_Landroid_graphics_Typeface__Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// Wraps the incoming Typeface and forwards it to the virtual CodeTypeface setter.
			/// </summary>
			static IntPtr n_CodeTypeface_Landroid_graphics_Typeface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_codeTypeface)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Graphics.Typeface? codeTypeface = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_codeTypeface, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CodeTypeface (codeTypeface));
			}

			/// <summary>
			/// Passes the inline code Typeface to the Java builder, with the same null and lifetime
			/// handling as CodeBlockTypeface.
			/// </summary>
			[global::Android.Runtime.Register ("codeTypeface", "(Landroid/graphics/Typeface;)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetCodeTypeface_Landroid_graphics_Typeface_Handler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? CodeTypeface (global::Android.Graphics.Typeface? codeTypeface)
			{
				const string __id = "codeTypeface.(Landroid/graphics/Typeface;)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((codeTypeface == null) ? IntPtr.Zero : ((global::Java.Lang.Object) codeTypeface).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (codeTypeface);
				}
			}

#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for headingBreakColor(int) callbacks.
			/// </summary>
			static Delegate cb_headingBreakColor_HeadingBreakColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetHeadingBreakColor_IHandler ()
			{
				if (cb_headingBreakColor_HeadingBreakColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_headingBreakColor_HeadingBreakColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_HeadingBreakColor_I);
				return cb_headingBreakColor_HeadingBreakColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// Forwards a Java call to the virtual HeadingBreakColor setter.
			/// </summary>
			static IntPtr n_HeadingBreakColor_I (IntPtr jnienv, IntPtr native__this, int headingBreakColor)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.HeadingBreakColor (headingBreakColor));
			}

			/// <summary>
			/// Passes the heading break color to the Java builder.
			/// </summary>
			[global::Android.Runtime.Register ("headingBreakColor", "(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetHeadingBreakColor_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? HeadingBreakColor (int headingBreakColor)
			{
				const string __id = "headingBreakColor.(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (headingBreakColor);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for headingBreakHeight(int) callbacks.
			/// </summary>
			static Delegate cb_headingBreakHeight_HeadingBreakHeight_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetHeadingBreakHeight_IHandler ()
			{
				if (cb_headingBreakHeight_HeadingBreakHeight_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_headingBreakHeight_HeadingBreakHeight_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_HeadingBreakHeight_I);
				return cb_headingBreakHeight_HeadingBreakHeight_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// Forwards a Java call to the virtual HeadingBreakHeight setter.
			/// </summary>
			static IntPtr n_HeadingBreakHeight_I (IntPtr jnienv, IntPtr native__this, int headingBreakHeight)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.HeadingBreakHeight (headingBreakHeight));
			}

			/// <summary>
			/// Passes the heading break height to the Java builder.
			/// </summary>
			[global::Android.Runtime.Register ("headingBreakHeight", "(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetHeadingBreakHeight_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? HeadingBreakHeight (int headingBreakHeight)
			{
				const string __id = "headingBreakHeight.(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (headingBreakHeight);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for headingTextSizeMultipliers(float[]) callbacks, which need array
			/// copying both ways.
			/// </summary>
			static Delegate cb_headingTextSizeMultipliers_HeadingTextSizeMultipliers_arrayF_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetHeadingTextSizeMultipliers_arrayFHandler ()
			{
				if (cb_headingTextSizeMultipliers_HeadingTextSizeMultipliers_arrayF_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_headingTextSizeMultipliers_HeadingTextSizeMultipliers_arrayF_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_HeadingTextSizeMultipliers_arrayF);
				return cb_headingTextSizeMultipliers_HeadingTextSizeMultipliers_arrayF_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// Arrays are copied by value across JNI, so this callback copies in, calls the
			/// override, and then copies back.
			/// </summary>
			static IntPtr n_HeadingTextSizeMultipliers_arrayF (IntPtr jnienv, IntPtr native__this, IntPtr native_headingTextSizeMultipliers)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Copies the Java float array into a new managed float[] for the managed override
				// to use.
				float[] headingTextSizeMultipliers = (float[]) global::Android.Runtime.JNIEnv.GetArray (native_headingTextSizeMultipliers, JniHandleOwnership.DoNotTransfer, typeof (float));
				// The result reference is taken before the copy-back, so the returned builder does
				// not depend on the steps that follow.
				IntPtr __ret = global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.HeadingTextSizeMultipliers (headingTextSizeMultipliers));
				// Writes the managed array's elements back into the Java array, so changes made by
				// the override reach the Java caller; it is skipped when the incoming array was
				// null.
				if (headingTextSizeMultipliers != null)
					global::Android.Runtime.JNIEnv.CopyArray (headingTextSizeMultipliers, native_headingTextSizeMultipliers);
				return __ret;
			}

			/// <summary>
			/// Sends a float array to the Java builder; elements changed on the Java side during
			/// the call are copied back into the caller's array.
			/// </summary>
			[global::Android.Runtime.Register ("headingTextSizeMultipliers", "([F)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetHeadingTextSizeMultipliers_arrayFHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? HeadingTextSizeMultipliers (float[]? headingTextSizeMultipliers)
			{
				const string __id = "headingTextSizeMultipliers.([F)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				// Creates a new Java float array holding a copy of the managed elements, with a
				// local reference to it.
				IntPtr native_headingTextSizeMultipliers = global::Android.Runtime.JNIEnv.NewArray (headingTextSizeMultipliers);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_headingTextSizeMultipliers);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					if (headingTextSizeMultipliers != null) {
						// Copies the Java array back into the managed one after the call. For
						// example, passing {2f, 1.5f} that Java leaves alone comes back as {2f,
						// 1.5f}.
						global::Android.Runtime.JNIEnv.CopyArray (native_headingTextSizeMultipliers, headingTextSizeMultipliers);
						// The local reference to the temporary Java array is freed only in this
						// non-null branch.
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_headingTextSizeMultipliers);
					}
					// Keeps the managed array reachable until the copy-back has finished.
					global::System.GC.KeepAlive (headingTextSizeMultipliers);
				}
			}

#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for headingTypeface(Typeface) callbacks.
			/// </summary>
			static Delegate cb_headingTypeface_HeadingTypeface_Landroid_graphics_Typeface__Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetHeadingTypeface_Landroid_graphics_Typeface_Handler ()
			{
				if (cb_headingTypeface_HeadingTypeface_Landroid_graphics_Typeface__Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_headingTypeface_HeadingTypeface_Landroid_graphics_Typeface__Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_HeadingTypeface_Landroid_graphics_Typeface_);
				return cb_headingTypeface_HeadingTypeface_Landroid_graphics_Typeface__Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// Wraps the incoming Typeface and forwards it to the virtual HeadingTypeface setter.
			/// </summary>
			static IntPtr n_HeadingTypeface_Landroid_graphics_Typeface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_headingTypeface)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Graphics.Typeface? headingTypeface = global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (native_headingTypeface, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.HeadingTypeface (headingTypeface));
			}

			/// <summary>
			/// Passes the heading Typeface to the Java builder and wraps the builder it returns.
			/// </summary>
			[global::Android.Runtime.Register ("headingTypeface", "(Landroid/graphics/Typeface;)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetHeadingTypeface_Landroid_graphics_Typeface_Handler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? HeadingTypeface (global::Android.Graphics.Typeface? headingTypeface)
			{
				const string __id = "headingTypeface.(Landroid/graphics/Typeface;)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((headingTypeface == null) ? IntPtr.Zero : ((global::Java.Lang.Object) headingTypeface).Handle);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					global::System.GC.KeepAlive (headingTypeface);
				}
			}

#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for isLinkUnderlined(boolean) callbacks; "Z" in the name is JNI's
			/// boolean code.
			/// </summary>
			static Delegate cb_isLinkUnderlined_IsLinkUnderlined_Z_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetIsLinkUnderlined_ZHandler ()
			{
				if (cb_isLinkUnderlined_IsLinkUnderlined_Z_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_isLinkUnderlined_IsLinkUnderlined_Z_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_IsLinkUnderlined_Z);
				return cb_isLinkUnderlined_IsLinkUnderlined_Z_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// The bool is passed straight to the virtual IsLinkUnderlined setter.
			/// </summary>
			static IntPtr n_IsLinkUnderlined_Z (IntPtr jnienv, IntPtr native__this, bool isLinkUnderlined)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.IsLinkUnderlined (isLinkUnderlined));
			}

			/// <summary>
			/// Sets on the Java builder whether links are underlined; the Java method name here is
			/// isLinkUnderlined, which the id must match exactly.
			/// </summary>
			[global::Android.Runtime.Register ("isLinkUnderlined", "(Z)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetIsLinkUnderlined_ZHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? IsLinkUnderlined (bool isLinkUnderlined)
			{
				const string __id = "isLinkUnderlined.(Z)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (isLinkUnderlined);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}
#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for linkColor(int) callbacks.
			/// </summary>
			static Delegate cb_linkColor_LinkColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetLinkColor_IHandler ()
			{
				if (cb_linkColor_LinkColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_linkColor_LinkColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_LinkColor_I);
				return cb_linkColor_LinkColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// Forwards a Java call to the virtual LinkColor setter.
			/// </summary>
			static IntPtr n_LinkColor_I (IntPtr jnienv, IntPtr native__this, int linkColor)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.LinkColor (linkColor));
			}

			/// <summary>
			/// Passes the link color to the Java builder.
			/// </summary>
			[global::Android.Runtime.Register ("linkColor", "(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetLinkColor_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? LinkColor (int linkColor)
			{
				const string __id = "linkColor.(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (linkColor);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for listItemColor(int) callbacks.
			/// </summary>
			static Delegate cb_listItemColor_ListItemColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetListItemColor_IHandler ()
			{
				if (cb_listItemColor_ListItemColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_listItemColor_ListItemColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_ListItemColor_I);
				return cb_listItemColor_ListItemColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// Forwards a Java call to the virtual ListItemColor setter.
			/// </summary>
			static IntPtr n_ListItemColor_I (IntPtr jnienv, IntPtr native__this, int listItemColor)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ListItemColor (listItemColor));
			}

			/// <summary>
			/// Passes the list item color to the Java builder.
			/// </summary>
			[global::Android.Runtime.Register ("listItemColor", "(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetListItemColor_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? ListItemColor (int listItemColor)
			{
				const string __id = "listItemColor.(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (listItemColor);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for thematicBreakColor(int) callbacks.
			/// </summary>
			static Delegate cb_thematicBreakColor_ThematicBreakColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetThematicBreakColor_IHandler ()
			{
				if (cb_thematicBreakColor_ThematicBreakColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_thematicBreakColor_ThematicBreakColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_ThematicBreakColor_I);
				return cb_thematicBreakColor_ThematicBreakColor_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// Forwards a Java call to the virtual ThematicBreakColor setter.
			/// </summary>
			static IntPtr n_ThematicBreakColor_I (IntPtr jnienv, IntPtr native__this, int thematicBreakColor)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ThematicBreakColor (thematicBreakColor));
			}

			/// <summary>
			/// Passes the thematic break color to the Java builder.
			/// </summary>
			[global::Android.Runtime.Register ("thematicBreakColor", "(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetThematicBreakColor_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? ThematicBreakColor (int thematicBreakColor)
			{
				const string __id = "thematicBreakColor.(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (thematicBreakColor);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

#pragma warning disable 0169

			/// <summary>
			/// Delegate cache for thematicBreakHeight(int) callbacks.
			/// </summary>
			static Delegate cb_thematicBreakHeight_ThematicBreakHeight_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
#pragma warning restore 0169
			static Delegate GetThematicBreakHeight_IHandler ()
			{
				if (cb_thematicBreakHeight_ThematicBreakHeight_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ == null)
					cb_thematicBreakHeight_ThematicBreakHeight_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_ThematicBreakHeight_I);
				return cb_thematicBreakHeight_ThematicBreakHeight_I_Lio_norvinia_markwon_core_MarkwonTheme_Builder_;
			}

			/// <summary>
			/// Forwards a Java call to the virtual ThematicBreakHeight setter.
			/// </summary>
			static IntPtr n_ThematicBreakHeight_I (IntPtr jnienv, IntPtr native__this, int thematicBreakHeight)
			{
				global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ThematicBreakHeight (thematicBreakHeight));
			}

			/// <summary>
			/// Passes the thematic break height to the Java builder, the last setter before Build
			/// is called.
			/// </summary>
			[global::Android.Runtime.Register ("thematicBreakHeight", "(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;", "GetThematicBreakHeight_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder? ThematicBreakHeight (int thematicBreakHeight)
			{
				const string __id = "thematicBreakHeight.(I)Lio/norvinia/markwon/core/MarkwonTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (thematicBreakHeight);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Core.MarkwonTheme.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Binds Builder's table to the Java builder class's JNI name before any Builder member
			/// is used.
			/// </summary>
			static Builder ()
			{
				_members = new XAPeerMembers ("io/norvinia/markwon/core/MarkwonTheme$Builder", typeof (Builder));
			}
		}
	}
}
