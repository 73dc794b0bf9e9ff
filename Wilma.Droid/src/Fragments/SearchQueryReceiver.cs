/*
 * Passes the "query" string from each matching broadcast to a handler given to its constructor.
 * The static action name is shared by senders and by the intent filters that register this
 * receiver.
 */
using System;
using Android.App;
using Android.Content;

namespace Wilma.Droid.Fragments
{
    [BroadcastReceiver(Enabled = true, Exported = false)]
    public class SearchQueryReceiver : BroadcastReceiver
    {
        private EventHandler<string> _eventHandler;

        public SearchQueryReceiver()
        {
        }

        public SearchQueryReceiver(EventHandler<string> eventHandler)
        {
            _eventHandler = eventHandler;
        }

        public static string IntentActionName = "fi.dorrolor.wilma.MESSAGES_SEARCH_FILTER";

        public override void OnReceive(Context context, Intent intent)
        {
            _eventHandler("searchReceiver", intent.GetStringExtra("query"));
        }
    }
}
