/*
 * Wraps a focus-change callback so a view's focus changes reach a managed handler, passing an
 * empty sender string and the new focus state.
 */
using System;
using Android.Views;

namespace Wilma.Droid.Fragments
{
    internal class FocusChangeListener : Java.Lang.Object, View.IOnFocusChangeListener
    {
        private EventHandler<bool> _eventHandler;

        public FocusChangeListener(EventHandler<bool> eventHandler)
        {
            _eventHandler = eventHandler;
        }

        public void OnFocusChange(View v, bool hasFocus)
        {
            _eventHandler("", hasFocus);
        }
    }
}
