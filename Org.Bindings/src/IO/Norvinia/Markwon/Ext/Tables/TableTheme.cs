/*
 * Exposes a Java table-styling theme and its nested builder to C#. Each managed method packs its
 * arguments into JNI argument values and calls the Java method by name and signature through a
 * per-class member cache, then wraps any returned Java reference in a managed peer. Managed
 * subclasses may override the virtual methods. For those overrides, Java calls arrive at the
 * static n_ callbacks, created lazily by the handler getters named in each Register attribute,
 * which find the managed peer and dispatch to the override. A theme comes from Create, from Build
 * on a builder obtained through BuildWithDefaults, EmptyBuilder or the public Builder constructor,
 * or from AsBuilder on an existing theme.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon.Ext.Tables;

/// <summary>
/// Binds this managed type to the Java class of the same path, so lookups by that JNI name resolve
/// here. DoNotGenerateAcw stops a Java wrapper class being emitted for this type, because the Java
/// class already exists.
/// </summary>
[Register ("io/norvinia/markwon/ext/tables/TableTheme", DoNotGenerateAcw=true)]
public class TableTheme : global::Java.Lang.Object {
		/// <summary>
		/// Shared cache of the Java class reference and of method and field IDs, keyed by
		/// "name.signature" strings. Every instance and static call in this class goes through it,
		/// so the JNI name passed here must match the Java class exactly or every lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/norvinia/markwon/ext/tables/TableTheme", typeof (global::IO.Norvinia.Markwon.Ext.Tables.TableTheme));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the member cache instead of being looked up
		/// again on each use.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base object machinery this class's member cache, so inherited operations
		/// resolve against the Java table theme class and not a base class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class used by the runtime as the dividing line between calling Java methods
		/// virtually and non-virtually for instances of managed subclasses.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass. When an instance's runtime type differs from
		/// it, base calls from an override can reach the Java implementation instead of looping
		/// back into the managed override.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer argument says whether this wrapper
		/// takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected TableTheme (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java theme from a builder. The constructor is protected, so outside code
		/// reaches a theme through the static factories or through Builder.Build.
		/// </summary>
		[Register (".ctor", "(Lio/norvinia/markwon/ext/tables/TableTheme$Builder;)V", "")]
		protected unsafe TableTheme (global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java side already created this object and attached it to
			// the managed peer. Calling the Java constructor again would create a second object,
			// so the method returns here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One slot for the single builder argument. It is stack-allocated, so it lives
				// only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null builder becomes a zero handle, which reaches the Java constructor as
				// null.
				__args [0] = new JniArgumentValue ((p0 is null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Passes GetType() instead of this class, so a managed subclass gets an instance
				// of its own Java counterpart class, not a plain theme.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lio/norvinia/markwon/ext/tables/TableTheme$Builder;)V", GetType (), __args);
				// The peer takes over the local reference returned by allocation. The handle must
				// be set before FinishCreateInstance, which needs this object's handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the builder argument on the instance allocated
				// above.
				_members.InstanceMethods.FinishCreateInstance ("(Lio/norvinia/markwon/ext/tables/TableTheme$Builder;)V", this, __args);
			} finally {
				// Keeps the builder wrapper reachable until the JNI call returns. Otherwise it
				// could be collected and its handle released while Java is still reading the
				// argument.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached connector delegate for the border-style callback. It stays null until a Java call
		/// into an override first asks for it.
		/// </summary>
		static Delegate? cb_applyTableBorderStyle_ApplyTableBorderStyle_Landroid_graphics_Paint__V;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on ApplyTableBorderStyle and used when a managed
		/// override needs a native entry point. It builds the delegate once and returns the cached
		/// one after that.
		/// </summary>
		static Delegate GetApplyTableBorderStyle_Landroid_graphics_Paint_Handler ()
		{
			if (cb_applyTableBorderStyle_ApplyTableBorderStyle_Landroid_graphics_Paint__V is null)
				cb_applyTableBorderStyle_ApplyTableBorderStyle_Landroid_graphics_Paint__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ApplyTableBorderStyle_Landroid_graphics_Paint_);
			return cb_applyTableBorderStyle_ApplyTableBorderStyle_Landroid_graphics_Paint__V;
		}

		/// <summary>
		/// Entry point Java calls when a managed subclass overrides applyTableBorderStyle. It turns
		/// the raw handles into managed objects and forwards the call.
		/// </summary>
		static void n_ApplyTableBorderStyle_Landroid_graphics_Paint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paint)
		{
			// DoNotTransfer because Java still owns the references passed into a native call. This
			// returns the existing managed peer for the receiving object.
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var paint = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (native_paint, JniHandleOwnership.DoNotTransfer)!;
			// A virtual call, so it reaches the subclass override that caused the callback to be
			// registered.
			__this.ApplyTableBorderStyle (paint);
		}
#pragma warning restore 0169

		/// <summary>
		/// The third Register argument names the handler getter above, which links the Java method
		/// to the n_ callback for overriding subclasses.
		/// </summary>
		[Register ("applyTableBorderStyle", "(Landroid/graphics/Paint;)V", "GetApplyTableBorderStyle_Landroid_graphics_Paint_Handler")]
		public virtual unsafe void ApplyTableBorderStyle (global::Android.Graphics.Paint? paint)
		{
			// Called from C#, this sends the call to Java. Java then runs either its own method
			// or, for an overriding subclass, the n_ callback above.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null paint is sent to Java as a null reference. The Java method decides what a
				// null paint means.
				__args [0] = new JniArgumentValue ((paint is null) ? IntPtr.Zero : ((global::Java.Lang.Object) paint).Handle);
				// The "name.(signature)V" key selects the cached method ID. It must match the Java
				// declaration exactly, return type included.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("applyTableBorderStyle.(Landroid/graphics/Paint;)V", this, __args);
			} finally {
				// Keeps the paint wrapper reachable until Java returns, so its handle stays valid
				// during the call.
				global::System.GC.KeepAlive (paint);
			}
		}

		/// <summary>
		/// Cached delegate for the even-row callback, filled on first request by the getter below.
		/// </summary>
		static Delegate? cb_applyTableEvenRowStyle_ApplyTableEvenRowStyle_Landroid_graphics_Paint__V;
#pragma warning disable 0169
		static Delegate GetApplyTableEvenRowStyle_Landroid_graphics_Paint_Handler ()
		{
			if (cb_applyTableEvenRowStyle_ApplyTableEvenRowStyle_Landroid_graphics_Paint__V is null)
				cb_applyTableEvenRowStyle_ApplyTableEvenRowStyle_Landroid_graphics_Paint__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ApplyTableEvenRowStyle_Landroid_graphics_Paint_);
			return cb_applyTableEvenRowStyle_ApplyTableEvenRowStyle_Landroid_graphics_Paint__V;
		}

		/// <summary>
		/// Java-to-managed bridge for applyTableEvenRowStyle. Both references are borrowed, so
		/// neither wrapper takes ownership of them.
		/// </summary>
		static void n_ApplyTableEvenRowStyle_Landroid_graphics_Paint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paint)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var paint = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (native_paint, JniHandleOwnership.DoNotTransfer)!;
			__this.ApplyTableEvenRowStyle (paint);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards to the Java applyTableEvenRowStyle with the paint's handle, or null when the
		/// paint is null.
		/// </summary>
		[Register ("applyTableEvenRowStyle", "(Landroid/graphics/Paint;)V", "GetApplyTableEvenRowStyle_Landroid_graphics_Paint_Handler")]
		public virtual unsafe void ApplyTableEvenRowStyle (global::Android.Graphics.Paint? paint)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((paint is null) ? IntPtr.Zero : ((global::Java.Lang.Object) paint).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("applyTableEvenRowStyle.(Landroid/graphics/Paint;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (paint);
			}
		}

		/// <summary>
		/// Cached delegate for the header-row callback. Each overridable method keeps its own
		/// field, so one method's delegate never stands in for another's.
		/// </summary>
		static Delegate? cb_applyTableHeaderRowStyle_ApplyTableHeaderRowStyle_Landroid_graphics_Paint__V;
#pragma warning disable 0169
		static Delegate GetApplyTableHeaderRowStyle_Landroid_graphics_Paint_Handler ()
		{
			if (cb_applyTableHeaderRowStyle_ApplyTableHeaderRowStyle_Landroid_graphics_Paint__V is null)
				cb_applyTableHeaderRowStyle_ApplyTableHeaderRowStyle_Landroid_graphics_Paint__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ApplyTableHeaderRowStyle_Landroid_graphics_Paint_);
			return cb_applyTableHeaderRowStyle_ApplyTableHeaderRowStyle_Landroid_graphics_Paint__V;
		}

		/// <summary>
		/// Java-to-managed bridge for applyTableHeaderRowStyle. It resolves the theme and paint
		/// peers, then dispatches virtually.
		/// </summary>
		static void n_ApplyTableHeaderRowStyle_Landroid_graphics_Paint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paint)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var paint = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (native_paint, JniHandleOwnership.DoNotTransfer)!;
			__this.ApplyTableHeaderRowStyle (paint);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed entry for the Java applyTableHeaderRowStyle. It marshals one reference argument
		/// the same way as the other style methods.
		/// </summary>
		[Register ("applyTableHeaderRowStyle", "(Landroid/graphics/Paint;)V", "GetApplyTableHeaderRowStyle_Landroid_graphics_Paint_Handler")]
		public virtual unsafe void ApplyTableHeaderRowStyle (global::Android.Graphics.Paint? paint)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((paint is null) ? IntPtr.Zero : ((global::Java.Lang.Object) paint).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("applyTableHeaderRowStyle.(Landroid/graphics/Paint;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (paint);
			}
		}

		/// <summary>
		/// Cached delegate for the odd-row callback, created lazily like the other three style
		/// callbacks.
		/// </summary>
		static Delegate? cb_applyTableOddRowStyle_ApplyTableOddRowStyle_Landroid_graphics_Paint__V;
#pragma warning disable 0169
		static Delegate GetApplyTableOddRowStyle_Landroid_graphics_Paint_Handler ()
		{
			if (cb_applyTableOddRowStyle_ApplyTableOddRowStyle_Landroid_graphics_Paint__V is null)
				cb_applyTableOddRowStyle_ApplyTableOddRowStyle_Landroid_graphics_Paint__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ApplyTableOddRowStyle_Landroid_graphics_Paint_);
			return cb_applyTableOddRowStyle_ApplyTableOddRowStyle_Landroid_graphics_Paint__V;
		}

		/// <summary>
		/// Java-to-managed bridge for applyTableOddRowStyle.
		/// </summary>
		static void n_ApplyTableOddRowStyle_Landroid_graphics_Paint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paint)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var paint = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (native_paint, JniHandleOwnership.DoNotTransfer)!;
			__this.ApplyTableOddRowStyle (paint);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calls the Java applyTableOddRowStyle with the given paint.
		/// </summary>
		[Register ("applyTableOddRowStyle", "(Landroid/graphics/Paint;)V", "GetApplyTableOddRowStyle_Landroid_graphics_Paint_Handler")]
		public virtual unsafe void ApplyTableOddRowStyle (global::Android.Graphics.Paint? paint)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((paint is null) ? IntPtr.Zero : ((global::Java.Lang.Object) paint).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("applyTableOddRowStyle.(Landroid/graphics/Paint;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (paint);
			}
		}

		/// <summary>
		/// Cached delegate for asBuilder. Its marshal shape takes no argument beyond the receiver
		/// and returns a reference, unlike the paint callbacks.
		/// </summary>
		static Delegate? cb_asBuilder_AsBuilder_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_;
#pragma warning disable 0169
		static Delegate GetAsBuilderHandler ()
		{
			if (cb_asBuilder_AsBuilder_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_ is null)
				cb_asBuilder_AsBuilder_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsBuilder);
			return cb_asBuilder_AsBuilder_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_;
		}

		/// <summary>
		/// Called by Java for an overriding subclass. The managed Builder result is converted into
		/// a new local JNI reference, because Java expects to receive a reference it owns.
		/// </summary>
		static IntPtr n_AsBuilder (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.AsBuilder ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks the Java theme for a builder. The key carries the full return type, so only the
		/// no-argument asBuilder returning a builder matches.
		/// </summary>
		[Register ("asBuilder", "()Lio/norvinia/markwon/ext/tables/TableTheme$Builder;", "GetAsBuilderHandler")]
		public virtual unsafe global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder? AsBuilder ()
		{
			const string __id = "asBuilder.()Lio/norvinia/markwon/ext/tables/TableTheme$Builder;";
			// With no arguments, null is passed in place of an argument array.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// TransferLocalRef lets the wrapper take over the returned local reference, so it is
			// not leaked. A zero handle yields a null result.
			return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static factory returning a builder. Because it is static, it needs no instance and is
		/// not overridable, so it has no connector.
		/// </summary>
		[Register ("buildWithDefaults", "(Landroid/content/Context;)Lio/norvinia/markwon/ext/tables/TableTheme$Builder;", "")]
		public static unsafe global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder? BuildWithDefaults (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context is null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Goes through the static-method half of the cache, which calls on the class
				// rather than on an object.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("buildWithDefaults.(Landroid/content/Context;)Lio/norvinia/markwon/ext/tables/TableTheme$Builder;", __args);
				// The ! only silences the compiler's null warning. If Java returns null, the
				// caller still receives null at run time.
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Static factory that returns a finished theme for the given context without going through
		/// a builder.
		/// </summary>
		[Register ("create", "(Landroid/content/Context;)Lio/norvinia/markwon/ext/tables/TableTheme;", "")]
		public static unsafe global::IO.Norvinia.Markwon.Ext.Tables.TableTheme? Create (global::Android.Content.Context? context)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context is null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The context is passed by handle, null becoming zero. The returned theme
				// reference is then wrapped with ownership of its local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Landroid/content/Context;)Lio/norvinia/markwon/ext/tables/TableTheme;", __args);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps the context wrapper alive until the static call returns.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// Static factory for a builder that takes no context. Its result is wrapped exactly like
		/// the other factories' results.
		/// </summary>
		[Register ("emptyBuilder", "()Lio/norvinia/markwon/ext/tables/TableTheme$Builder;", "")]
		public static unsafe global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder? EmptyBuilder ()
		{
			const string __id = "emptyBuilder.()Lio/norvinia/markwon/ext/tables/TableTheme$Builder;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_tableBorderWidth_TableBorderWidth_Landroid_graphics_Paint__I;
#pragma warning disable 0169
		static Delegate GetTableBorderWidth_Landroid_graphics_Paint_Handler ()
		{
			if (cb_tableBorderWidth_TableBorderWidth_Landroid_graphics_Paint__I is null)
				cb_tableBorderWidth_TableBorderWidth_Landroid_graphics_Paint__I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_TableBorderWidth_Landroid_graphics_Paint_);
			return cb_tableBorderWidth_TableBorderWidth_Landroid_graphics_Paint__I;
		}

		/// <summary>
		/// Java-to-managed bridge for tableBorderWidth. The override's int is returned to Java as a
		/// primitive, with no reference handling.
		/// </summary>
		static int n_TableBorderWidth_Landroid_graphics_Paint_ (IntPtr jnienv, IntPtr native__this, IntPtr native_paint)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var paint = global::Java.Lang.Object.GetObject<global::Android.Graphics.Paint> (native_paint, JniHandleOwnership.DoNotTransfer)!;
			return __this.TableBorderWidth (paint);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns an int computed on the Java side for the given paint. The paint argument is
		/// marshalled the same way as in the style methods.
		/// </summary>
		[Register ("tableBorderWidth", "(Landroid/graphics/Paint;)I", "GetTableBorderWidth_Landroid_graphics_Paint_Handler")]
		public virtual unsafe int TableBorderWidth (global::Android.Graphics.Paint? paint)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((paint is null) ? IntPtr.Zero : ((global::Java.Lang.Object) paint).Handle);
				// Uses the Int32 variant of the virtual invoke so the primitive comes back
				// unboxed. The try block still runs KeepAlive after the return value is read.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("tableBorderWidth.(Landroid/graphics/Paint;)I", this, __args);
			} finally {
				global::System.GC.KeepAlive (paint);
			}
		}

		/// <summary>
		/// Cached delegate for the parameterless tableCellPadding callback.
		/// </summary>
		static Delegate? cb_tableCellPadding_TableCellPadding_I;
#pragma warning disable 0169
		static Delegate GetTableCellPaddingHandler ()
		{
			if (cb_tableCellPadding_TableCellPadding_I is null)
				cb_tableCellPadding_TableCellPadding_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_TableCellPadding);
			return cb_tableCellPadding_TableCellPadding_I;
		}

		/// <summary>
		/// Java-to-managed bridge taking only the receiver. It returns the override's int directly.
		/// </summary>
		static int n_TableCellPadding (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TableCellPadding ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads the cell padding from Java. This is the getter of the theme, unlike the builder's
		/// tableCellPadding(int), which sets a value and returns the builder.
		/// </summary>
		[Register ("tableCellPadding", "()I", "GetTableCellPaddingHandler")]
		public virtual unsafe int TableCellPadding ()
		{
			const string __id = "tableCellPadding.()I";
			// No arguments are needed, so null is passed and nothing is stack-allocated.
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		}

		/// <summary>
		/// Reads and writes the Java int field directly through JNI on every access. No value is
		/// cached in C#, so a get always reflects the current Java field.
		/// </summary>
		[Register ("tableBorderColor")]
		protected int TableBorderColor {
			get {
				// The "fieldName.I" key names the field and its JNI type. A different type letter
				// would fail the field lookup.
				return _members.InstanceFields.GetInt32Value ("tableBorderColor.I", this);
			}
			set {
				// Writes straight into the Java object's field, so the change is visible to Java
				// code at once.
				_members.InstanceFields.SetValue ("tableBorderColor.I", this, value);
			}
		}

		/// <summary>
		/// Direct access to the Java even-row background colour field, protected so only subclasses
		/// see it.
		/// </summary>
		[Register ("tableEvenRowBackgroundColor")]
		protected int TableEvenRowBackgroundColor {
			get {
				return _members.InstanceFields.GetInt32Value ("tableEvenRowBackgroundColor.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("tableEvenRowBackgroundColor.I", this, value);
			}
		}

		/// <summary>
		/// Direct access to the Java header-row background colour field. Each get and set makes one
		/// JNI field call.
		/// </summary>
		[Register ("tableHeaderRowBackgroundColor")]
		protected int TableHeaderRowBackgroundColor {
			get {
				return _members.InstanceFields.GetInt32Value ("tableHeaderRowBackgroundColor.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("tableHeaderRowBackgroundColor.I", this, value);
			}
		}

		/// <summary>
		/// Direct access to the Java odd-row background colour field, following the same pattern as
		/// the other three colour fields.
		/// </summary>
		[Register ("tableOddRowBackgroundColor")]
		protected int TableOddRowBackgroundColor {
			get {
				return _members.InstanceFields.GetInt32Value ("tableOddRowBackgroundColor.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("tableOddRowBackgroundColor.I", this, value);
			}
		}

		/// <summary>
		/// Managed peer of the nested Java builder class. Its setters return a builder, so calls
		/// can be chained before Build.
		/// </summary>
		[Register ("io/norvinia/markwon/ext/tables/TableTheme$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {

			/// <summary>
			/// The builder's own member cache, keyed by the nested class name with its $ separator.
			/// It is separate from the theme's cache, so method IDs are never mixed between the two
			/// classes.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/norvinia/markwon/ext/tables/TableTheme$Builder", typeof (global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java builder. The runtime uses it when a returned builder
			/// reference has no managed peer yet.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Public no-argument constructor that creates a fresh Java builder, an alternative to
			/// the static theme factories.
			/// </summary>
			[Register (".ctor", "()V", "")]
			public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips Java construction when the Java side already made this object, the same
				// guard as the theme constructor.
				if (Handle != IntPtr.Zero)
					return;

				// No constructor arguments, so null is passed. GetType() lets a managed subclass
				// get its own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			}

			/// <summary>
			/// Cached delegate for build, used only if a managed subclass overrides Build.
			/// </summary>
			static Delegate? cb_build_Build_Lio_norvinia_markwon_ext_tables_TableTheme_;
#pragma warning disable 0169
			static Delegate GetBuildHandler ()
			{
				if (cb_build_Build_Lio_norvinia_markwon_ext_tables_TableTheme_ is null)
					cb_build_Build_Lio_norvinia_markwon_ext_tables_TableTheme_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
				return cb_build_Build_Lio_norvinia_markwon_ext_tables_TableTheme_;
			}

			/// <summary>
			/// Java-to-managed bridge for build. It returns the managed theme to Java as a new
			/// local reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			/// <summary>
			/// Produces a theme from this builder by calling the Java build.
			/// </summary>
			[Register ("build", "()Lio/norvinia/markwon/ext/tables/TableTheme;", "GetBuildHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Ext.Tables.TableTheme? Build ()
			{
				const string __id = "build.()Lio/norvinia/markwon/ext/tables/TableTheme;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned theme's local reference is taken over by its wrapper. A zero handle
				// gives null.
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached delegate for the border-colour setter. Its marshal shape takes an int and
			/// returns a reference.
			/// </summary>
			static Delegate? cb_tableBorderColor_TableBorderColor_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_;
#pragma warning disable 0169
			static Delegate GetTableBorderColor_IHandler ()
			{
				if (cb_tableBorderColor_TableBorderColor_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_ is null)
					cb_tableBorderColor_TableBorderColor_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_TableBorderColor_I);
				return cb_tableBorderColor_TableBorderColor_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_;
			}

			/// <summary>
			/// Java passes the colour as a plain int, so no peer lookup is needed for the argument.
			/// Only the receiver is resolved.
			/// </summary>
			static IntPtr n_TableBorderColor_I (IntPtr jnienv, IntPtr native__this, int tableBorderColor)
			{
				var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.TableBorderColor (tableBorderColor));
			}
#pragma warning restore 0169

			/// <summary>
			/// Sets the border colour through Java and returns whatever builder Java returns,
			/// enabling chained calls.
			/// </summary>
			[Register ("tableBorderColor", "(I)Lio/norvinia/markwon/ext/tables/TableTheme$Builder;", "GetTableBorderColor_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder? TableBorderColor (int tableBorderColor)
			{
				const string __id = "tableBorderColor.(I)Lio/norvinia/markwon/ext/tables/TableTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is stored by value in the argument slot. No handle is involved, so this
				// method has no KeepAlive or finally block.
				__args [0] = new JniArgumentValue (tableBorderColor);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned builder reference. The caller should use this return value
				// for chaining.
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached delegate for the builder's border-width setter. It is a separate field from
			/// the theme's tableBorderWidth(Paint) callback, because the signatures differ.
			/// </summary>
			static Delegate? cb_tableBorderWidth_TableBorderWidth_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_;
#pragma warning disable 0169
			static Delegate GetTableBorderWidth_IHandler ()
			{
				if (cb_tableBorderWidth_TableBorderWidth_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_ is null)
					cb_tableBorderWidth_TableBorderWidth_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_TableBorderWidth_I);
				return cb_tableBorderWidth_TableBorderWidth_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_;
			}

			/// <summary>
			/// Java-to-managed bridge for tableBorderWidth(int) on an overriding builder.
			/// </summary>
			static IntPtr n_TableBorderWidth_I (IntPtr jnienv, IntPtr native__this, int tableBorderWidth)
			{
				var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.TableBorderWidth (tableBorderWidth));
			}
#pragma warning restore 0169

			/// <summary>
			/// Overload-safe: the key includes the (I) parameter list, so it cannot resolve to any
			/// other tableBorderWidth method.
			/// </summary>
			[Register ("tableBorderWidth", "(I)Lio/norvinia/markwon/ext/tables/TableTheme$Builder;", "GetTableBorderWidth_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder? TableBorderWidth (int tableBorderWidth)
			{
				const string __id = "tableBorderWidth.(I)Lio/norvinia/markwon/ext/tables/TableTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The width is passed unchanged. Any range check happens on the Java side.
				__args [0] = new JniArgumentValue (tableBorderWidth);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached delegate for the padding setter.
			/// </summary>
			static Delegate? cb_tableCellPadding_TableCellPadding_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_;
#pragma warning disable 0169
			static Delegate GetTableCellPadding_IHandler ()
			{
				if (cb_tableCellPadding_TableCellPadding_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_ is null)
					cb_tableCellPadding_TableCellPadding_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_TableCellPadding_I);
				return cb_tableCellPadding_TableCellPadding_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_;
			}

			/// <summary>
			/// Java-to-managed bridge for tableCellPadding(int). It converts the override's result
			/// into a local reference for Java.
			/// </summary>
			static IntPtr n_TableCellPadding_I (IntPtr jnienv, IntPtr native__this, int tableCellPadding)
			{
				var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.TableCellPadding (tableCellPadding));
			}
#pragma warning restore 0169

			/// <summary>
			/// Sets cell padding on the Java builder and returns the builder Java hands back.
			/// </summary>
			[Register ("tableCellPadding", "(I)Lio/norvinia/markwon/ext/tables/TableTheme$Builder;", "GetTableCellPadding_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder? TableCellPadding (int tableCellPadding)
			{
				const string __id = "tableCellPadding.(I)Lio/norvinia/markwon/ext/tables/TableTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (tableCellPadding);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached delegate for the even-row colour setter.
			/// </summary>
			static Delegate? cb_tableEvenRowBackgroundColor_TableEvenRowBackgroundColor_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_;
#pragma warning disable 0169
			static Delegate GetTableEvenRowBackgroundColor_IHandler ()
			{
				if (cb_tableEvenRowBackgroundColor_TableEvenRowBackgroundColor_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_ is null)
					cb_tableEvenRowBackgroundColor_TableEvenRowBackgroundColor_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_TableEvenRowBackgroundColor_I);
				return cb_tableEvenRowBackgroundColor_TableEvenRowBackgroundColor_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_;
			}

			/// <summary>
			/// Java-to-managed bridge for tableEvenRowBackgroundColor(int).
			/// </summary>
			static IntPtr n_TableEvenRowBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int tableEvenRowBackgroundColor)
			{
				var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.TableEvenRowBackgroundColor (tableEvenRowBackgroundColor));
			}
#pragma warning restore 0169

			/// <summary>
			/// Passes the even-row colour int to Java and wraps the returned builder.
			/// </summary>
			[Register ("tableEvenRowBackgroundColor", "(I)Lio/norvinia/markwon/ext/tables/TableTheme$Builder;", "GetTableEvenRowBackgroundColor_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder? TableEvenRowBackgroundColor (int tableEvenRowBackgroundColor)
			{
				const string __id = "tableEvenRowBackgroundColor.(I)Lio/norvinia/markwon/ext/tables/TableTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (tableEvenRowBackgroundColor);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached delegate for the header-row colour setter.
			/// </summary>
			static Delegate? cb_tableHeaderRowBackgroundColor_TableHeaderRowBackgroundColor_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_;
#pragma warning disable 0169
			static Delegate GetTableHeaderRowBackgroundColor_IHandler ()
			{
				if (cb_tableHeaderRowBackgroundColor_TableHeaderRowBackgroundColor_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_ is null)
					cb_tableHeaderRowBackgroundColor_TableHeaderRowBackgroundColor_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_TableHeaderRowBackgroundColor_I);
				return cb_tableHeaderRowBackgroundColor_TableHeaderRowBackgroundColor_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_;
			}

			/// <summary>
			/// Java-to-managed bridge for tableHeaderRowBackgroundColor(int).
			/// </summary>
			static IntPtr n_TableHeaderRowBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int tableHeaderRowBackgroundColor)
			{
				var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.TableHeaderRowBackgroundColor (tableHeaderRowBackgroundColor));
			}
#pragma warning restore 0169

			/// <summary>
			/// Passes the header-row colour int to Java and wraps the builder it returns.
			/// </summary>
			[Register ("tableHeaderRowBackgroundColor", "(I)Lio/norvinia/markwon/ext/tables/TableTheme$Builder;", "GetTableHeaderRowBackgroundColor_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder? TableHeaderRowBackgroundColor (int tableHeaderRowBackgroundColor)
			{
				const string __id = "tableHeaderRowBackgroundColor.(I)Lio/norvinia/markwon/ext/tables/TableTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (tableHeaderRowBackgroundColor);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

			/// <summary>
			/// Cached delegate for the odd-row colour setter, the last of the builder's overridable
			/// setters.
			/// </summary>
			static Delegate? cb_tableOddRowBackgroundColor_TableOddRowBackgroundColor_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_;
#pragma warning disable 0169
			static Delegate GetTableOddRowBackgroundColor_IHandler ()
			{
				if (cb_tableOddRowBackgroundColor_TableOddRowBackgroundColor_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_ is null)
					cb_tableOddRowBackgroundColor_TableOddRowBackgroundColor_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_TableOddRowBackgroundColor_I);
				return cb_tableOddRowBackgroundColor_TableOddRowBackgroundColor_I_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_;
			}

			/// <summary>
			/// Java-to-managed bridge for tableOddRowBackgroundColor(int). The int arrives as a
			/// primitive, and the builder result goes back as a new local reference.
			/// </summary>
			static IntPtr n_TableOddRowBackgroundColor_I (IntPtr jnienv, IntPtr native__this, int tableOddRowBackgroundColor)
			{
				var __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.TableOddRowBackgroundColor (tableOddRowBackgroundColor));
			}
#pragma warning restore 0169

			/// <summary>
			/// Passes the odd-row colour int to Java and returns the wrapped builder, so it can be
			/// followed by more setters or Build.
			/// </summary>
			[Register ("tableOddRowBackgroundColor", "(I)Lio/norvinia/markwon/ext/tables/TableTheme$Builder;", "GetTableOddRowBackgroundColor_IHandler")]
			public virtual unsafe global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder? TableOddRowBackgroundColor (int tableOddRowBackgroundColor)
			{
				const string __id = "tableOddRowBackgroundColor.(I)Lio/norvinia/markwon/ext/tables/TableTheme$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (tableOddRowBackgroundColor);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

		}
	}
