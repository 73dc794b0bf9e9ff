/*
 * Lets managed code use a Java table plugin class and its theme callback interface through JNI,
 * and lets Java call back into managed code. Create and Theme put their arguments into a
 * stack-allocated JniArgumentValue array. They invoke the Java method by its name-and-signature id
 * through a shared JniPeerMembers table, then wrap the returned local reference as a managed peer.
 * Calls from Java go the other way through the handler methods named in the Register attributes.
 * Each handler lazily builds and caches a delegate around a static n_ method, which finds the
 * managed peer from the raw handle and calls the managed member.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace IO.Norvinia.Markwon.Ext.Tables {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.norvinia.markwon.ext.tables']/class[@name='TablePlugin']"
	[global::Android.Runtime.Register ("io/norvinia/markwon/ext/tables/TablePlugin", DoNotGenerateAcw=true)]
	public class TablePlugin : global::IO.Norvinia.Markwon.AbstractMarkwonPlugin {

		// Metadata.xml XPath interface reference: path="/api/package[@name='io.norvinia.markwon.ext.tables']/interface[@name='TablePlugin.ThemeConfigure']"
		[global::Android.Runtime.Register ("io/norvinia/markwon/ext/tables/TablePlugin$ThemeConfigure", "", "IO.Norvinia.Markwon.Ext.Tables.TablePlugin/IThemeConfigureInvoker")]
		public interface IThemeConfigure : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.ext.tables']/interface[@name='TablePlugin.ThemeConfigure']/method[@name='configureTheme' and count(parameter)=1 and parameter[1][@type='io.norvinia.markwon.ext.tables.TableTheme.Builder']]"
			[Register ("configureTheme", "(Lio/norvinia/markwon/ext/tables/TableTheme$Builder;)V", "GetConfigureTheme_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_Handler:IO.Norvinia.Markwon.Ext.Tables.TablePlugin/IThemeConfigureInvoker, Android.Markwon")]
			void ConfigureTheme (global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder p0);

		}

		/// <summary>
		/// Wraps a Java object that implements ThemeConfigure so that managed code can call it as
		/// IThemeConfigure. ConfigureTheme here only forwards the call to Java.
		/// </summary>
		[global::Android.Runtime.Register ("io/norvinia/markwon/ext/tables/TablePlugin$ThemeConfigure", DoNotGenerateAcw=true)]
		internal class IThemeConfigureInvoker : global::Java.Lang.Object, TablePlugin.IThemeConfigure {

			/// <summary>
			/// One table for the whole type, keyed by the Java interface name. The class handle,
			/// ThresholdClass, ThresholdType and the method lookup in ConfigureTheme are all
			/// resolved through it.
			/// </summary>
			static readonly JniPeerMembers _members_io_norvinia_markwon_ext_tables_TablePlugin_ThemeConfigure = new XAPeerMembers ("io/norvinia/markwon/ext/tables/TablePlugin$ThemeConfigure", typeof (IThemeConfigureInvoker));

			static IntPtr java_class_ref {
				get { return _members_io_norvinia_markwon_ext_tables_TablePlugin_ThemeConfigure.JniPeerType.PeerReference.Handle; }
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members_io_norvinia_markwon_ext_tables_TablePlugin_ThemeConfigure; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType report the Java class and managed type this binding
			/// maps to. The Java.Lang.Object base class uses them to tell this bound type apart
			/// from a managed subclass.
			/// </summary>
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members_io_norvinia_markwon_ext_tables_TablePlugin_ThemeConfigure.JniPeerType.PeerReference.Handle; }
			}

			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members_io_norvinia_markwon_ext_tables_TablePlugin_ThemeConfigure.ManagedPeerType; }
			}

			/// <summary>
			/// Used when an existing Java reference is wrapped. g says whether the new wrapper
			/// takes ownership of handle c or only borrows it.
			/// </summary>
			public IThemeConfigureInvoker (IntPtr c, JniHandleOwnership g) : base (c, g) {}

			public unsafe void ConfigureTheme (global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder p0)
			{
				const string __id = "configureTheme.(Lio/norvinia/markwon/ext/tables/TableTheme$Builder;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null builder is passed to Java as a zero handle, which Java sees as null.
					__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
					// The method is abstract on the Java side, so it is always dispatched to the
					// Java object's own implementation.
					_members_io_norvinia_markwon_ext_tables_TablePlugin_ThemeConfigure.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					// Keeps p0 reachable until the JNI call returns, so its handle cannot be
					// released by collection while Java is still using it.
					global::System.GC.KeepAlive (p0);
				}
			}

			static Delegate cb_configureTheme_ConfigureTheme_Lio_norvinia_markwon_ext_tables_TableTheme_Builder__V;
#pragma warning disable 0169
			/// <summary>
			/// The Register attribute on IThemeConfigure.ConfigureTheme names this method, which is
			/// how the native side finds it. The delegate is created on first request and reused
			/// afterwards.
			/// </summary>
			static Delegate GetConfigureTheme_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_Handler ()
			{
				if (cb_configureTheme_ConfigureTheme_Lio_norvinia_markwon_ext_tables_TableTheme_Builder__V == null)
					cb_configureTheme_ConfigureTheme_Lio_norvinia_markwon_ext_tables_TableTheme_Builder__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ConfigureTheme_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_);
				return cb_configureTheme_ConfigureTheme_Lio_norvinia_markwon_ext_tables_TableTheme_Builder__V;
			}

			/// <summary>
			/// Entry point when Java calls configureTheme on an object backed by a managed
			/// implementation. DoNotTransfer is used because both handles belong to the calling JNI
			/// frame and must not be freed here.
			/// </summary>
			static void n_ConfigureTheme_Lio_norvinia_markwon_ext_tables_TableTheme_Builder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::IO.Norvinia.Markwon.Ext.Tables.TablePlugin.IThemeConfigure __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TablePlugin.IThemeConfigure> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder p0 = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme.Builder> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.ConfigureTheme (p0);
			}
#pragma warning restore 0169
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "XS0000:XS naming for private fields", Justification = "Microsoft's C# compiler generates non-compliant field names. Don't worry about it.")]
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/norvinia/markwon/ext/tables/TablePlugin", typeof (TablePlugin));
		/// <summary>
		/// Declared with new so that it hides the base plugin class's class_ref and returns this
		/// class's handle instead.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Called when Java hands back an existing TablePlugin reference. transfer decides whether
		/// the wrapper owns the handle.
		/// </summary>
		protected TablePlugin (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.ext.tables']/class[@name='TablePlugin']/method[@name='create' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("create", "(Landroid/content/Context;)Lio/norvinia/markwon/ext/tables/TablePlugin;", "")]
		public static unsafe global::IO.Norvinia.Markwon.Ext.Tables.TablePlugin? Create (global::Android.Content.Context? c)
		{
			// Calls the static Java factory that takes an Android Context. A null context is
			// passed as a Java null.
			const string __id = "create.(Landroid/content/Context;)Lio/norvinia/markwon/ext/tables/TablePlugin;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef gives the returned local reference to the wrapper, so the
				// reference is not leaked and is not freed twice. A zero handle comes back as
				// null.
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TablePlugin> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (c);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.ext.tables']/class[@name='TablePlugin']/method[@name='create' and count(parameter)=1 and parameter[1][@type='io.norvinia.markwon.ext.tables.TablePlugin.ThemeConfigure']]"
		[global::Android.Runtime.Register ("create", "(Lio/norvinia/markwon/ext/tables/TablePlugin$ThemeConfigure;)Lio/norvinia/markwon/ext/tables/TablePlugin;", "")]
		public static unsafe global::IO.Norvinia.Markwon.Ext.Tables.TablePlugin? Create (global::IO.Norvinia.Markwon.Ext.Tables.TablePlugin.IThemeConfigure? c)
		{
			// The cast to Java.Lang.Object means a managed IThemeConfigure implementation must
			// derive from Java.Lang.Object. Otherwise the cast throws InvalidCastException before
			// any Java call is made.
			const string __id = "create.(Lio/norvinia/markwon/ext/tables/TablePlugin$ThemeConfigure;)Lio/norvinia/markwon/ext/tables/TablePlugin;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (c == null ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TablePlugin> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (c);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.ext.tables']/class[@name='TablePlugin']/method[@name='create' and count(parameter)=1 and parameter[1][@type='io.norvinia.markwon.ext.tables.TableTheme']]"
		[global::Android.Runtime.Register ("create", "(Lio/norvinia/markwon/ext/tables/TableTheme;)Lio/norvinia/markwon/ext/tables/TablePlugin;", "")]
		public static unsafe global::IO.Norvinia.Markwon.Ext.Tables.TablePlugin? Create (global::IO.Norvinia.Markwon.Ext.Tables.TableTheme? c)
		{
			// This overload takes a ready-made TableTheme instead of a callback that configures a
			// builder.
			const string __id = "create.(Lio/norvinia/markwon/ext/tables/TableTheme;)Lio/norvinia/markwon/ext/tables/TablePlugin;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((c == null) ? IntPtr.Zero : ((global::Java.Lang.Object) c).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TablePlugin> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (c);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='io.norvinia.markwon.ext.tables']/class[@name='TablePlugin']/method[@name='theme' and count(parameter)=0]"
		[global::Android.Runtime.Register ("theme", "()Lio/norvinia/markwon/ext/tables/TableTheme;", "GetThemeHandler")]
		public virtual unsafe global::IO.Norvinia.Markwon.Ext.Tables.TableTheme? Theme ()
		{
			// Takes no arguments, so there is nothing to keep alive and no try/finally is needed.
			const string __id = "theme.()Lio/norvinia/markwon/ext/tables/TableTheme;";
			{
				// Virtual invocation, so if this peer is a managed subclass, the Java-side
				// override of theme is honoured.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TableTheme> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_theme_Theme_Lio_norvinia_markwon_ext_tables_TableTheme_;
#pragma warning disable 0169
		/// <summary>
		/// GetThemeHandler is named in Theme's Register attribute. The cached delegate lets Java
		/// reach a managed override of Theme.
		/// </summary>
		static Delegate GetThemeHandler ()
		{
			if (cb_theme_Theme_Lio_norvinia_markwon_ext_tables_TableTheme_ == null)
				cb_theme_Theme_Lio_norvinia_markwon_ext_tables_TableTheme_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Theme);
			return cb_theme_Theme_Lio_norvinia_markwon_ext_tables_TableTheme_;
		}

		static IntPtr n_Theme (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Norvinia.Markwon.Ext.Tables.TablePlugin __this = global::Java.Lang.Object.GetObject<global::IO.Norvinia.Markwon.Ext.Tables.TablePlugin> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed result into a fresh local reference that the Java caller owns.
			// A null theme becomes a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.Theme ());
		}
#pragma warning restore 0169
	}
}
