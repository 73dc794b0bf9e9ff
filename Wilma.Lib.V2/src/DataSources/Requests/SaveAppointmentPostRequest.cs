/*
 * Posts an appointment action after the base pairs. It sends the appointment id, the message id
 * and the action string from AppointmentActionToString, plus a person count for some actions.
 */
using System.Collections.Generic;
using System.Net.Http;
using static Wilma.Lib.V2.Constants.WilmaApi;

namespace Wilma.Lib.V2.DataSources.Requests
{
    public class SaveAppointmentPostRequest : BasePostRequest
    {

        public SaveAppointmentPostRequest(string path) : base(path)
        {
        }

        public int AppointmentId { get; set; }

        public int MessageId { get; set; }

        public int NewPersonCount { get; set; }

        public AppointmentAction AppointmentAction { get; set; }

        public override HttpContent ToHttpContent()
        {
            List<KeyValuePair<string, string>> postRequestPairs = GetKeyValuePairList();

            postRequestPairs.Add(new KeyValuePair<string, string>("apptId", AppointmentId.ToString()));
            // The message id travels under the key "kortti".
            postRequestPairs.Add(new KeyValuePair<string, string>("kortti", MessageId.ToString()));
            postRequestPairs.Add(new KeyValuePair<string, string>("action", AppointmentActionToString(AppointmentAction)));

            // appliedpersons is sent only for Modify and Apply, and NewPersonCount is ignored
            // otherwise. For example, a count of 3 with any other action adds nothing.
            if (AppointmentAction == AppointmentAction.Modify || AppointmentAction == AppointmentAction.Apply)
            {
                postRequestPairs.Add(new KeyValuePair<string, string>("appliedpersons", NewPersonCount.ToString()));
            }

            Content = new FormUrlEncodedContent(postRequestPairs);


            return base.ToHttpContent();
        }
    }
}
