/*
 * Turns an ObservationChangeModel into form fields. Each change item yields a group of "data-"
 * keys built from its TargetEvent, and a group-edit flag is added when requested. The expression
 * helpers at the bottom derive each key by stripping the event prefix and appending a fixed
 * suffix.
 */
using System.Collections.Generic;
using System.Net.Http;
using Wilma.Lib.V2.Models.Observation;

namespace Wilma.Lib.V2.DataSources.Requests
{
    public class SaveObservationsPostRequest : BasePostRequest
    {
        private readonly ObservationChangeModel _observationChange;

        public SaveObservationsPostRequest(ObservationChangeModel observationChange, string path) : base(path)
        {
            _observationChange = observationChange;
        }

        public override HttpContent ToHttpContent()
        {
            List<KeyValuePair<string, string>> postRequestPairs = GetKeyValuePairList();

            // Each item adds four fields, plus a fifth when it has a duration, so two items give
            // eight to ten fields.
            foreach (var text in _observationChange.ObservationChangeItems)
            {
                postRequestPairs.Add(new KeyValuePair<string, string>(ObservationTypeEventName(text), text.ObservationType.ToString()));
                postRequestPairs.Add(new KeyValuePair<string, string>(OtherTypeEventName(text), text.OtherType.ToString()));
                postRequestPairs.Add(new KeyValuePair<string, string>(MessageEventName(text), text.Message));
                postRequestPairs.Add(new KeyValuePair<string, string>(MessageVisibleEventName(text), text.MessageVisible ? "true" : "false"));

                // A duration of zero or less is left out entirely rather than sent as zero.
                if (text.Duration > 0)
                {
                    postRequestPairs.Add(new KeyValuePair<string, string>(DurationEventName(text), text.Duration.ToString()));
                }
            }

            // editgroup is sent only when true, so false is expressed by the field's absence.
            if (_observationChange.EditGroup)
            {
                postRequestPairs.Add(new KeyValuePair<string, string>("editgroup", "true"));
            }

            Content = new FormUrlEncodedContent(postRequestPairs);

            return base.ToHttpContent();
        }

        /// <summary>
        /// Drops the first six characters, the length of "event-", without checking that they
        /// match. For example, "event-42" gives "42" and the status key "data-42-statusnro". A
        /// TargetEvent shorter than six characters makes Substring throw.
        /// </summary>
        private string CleanEventName(string targetEvent)
        {
            return targetEvent.Substring("event-".Length);
        }

        private string ObservationTypeEventName(ObservationChangeItemModel o) => $"data-{CleanEventName(o.TargetEvent)}-statusnro";
        private string OtherTypeEventName(ObservationChangeItemModel o) => $"data-{CleanEventName(o.TargetEvent)}-kurinro";
        private string MessageEventName(ObservationChangeItemModel o) => $"data-{CleanEventName(o.TargetEvent)}-huomautus";
        private string MessageVisibleEventName(ObservationChangeItemModel o) => $"data-{CleanEventName(o.TargetEvent)}-huomnakyvissa";
        private string DurationEventName(ObservationChangeItemModel o) => $"data-{CleanEventName(o.TargetEvent)}-lengthmins";
    }
}
