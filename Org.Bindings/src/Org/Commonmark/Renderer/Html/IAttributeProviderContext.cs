using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Commonmark.Renderer.Html {

	[Register ("org/commonmark/renderer/html/AttributeProviderContext", "", "Org.Commonmark.Renderer.Html.IAttributeProviderContextInvoker")]
	public partial interface IAttributeProviderContext : IJavaObject, IDisposable, IJavaPeerable {

	}
}
