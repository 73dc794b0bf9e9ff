/*
 * Adapts Android focus callbacks to a .NET handler, passing an empty-string sender and the new
 * focus state on each change.
 */
using Android.Views;

namespace Wilma.Droid.Fragments.Message;

internal class FocusChangeListener : Java.Lang.Object, View.IOnFocusChangeListener
{
	private readonly EventHandler<bool> _eventHandler;

	public FocusChangeListener(EventHandler<bool> eventHandler)
	{
		_eventHandler = eventHandler;
	}

	public void OnFocusChange(View? v, bool hasFocus)
	{
		_eventHandler("", hasFocus);
	}
}
