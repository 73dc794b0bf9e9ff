/*
 * Posts PrimaryChannel and DeviceType after the base pairs, optionally preceded by a removal flag.
 * The properties have internal setters, so they are filled inside the library before ToHttpContent
 * is called.
 */
using System.Collections.Generic;
using System.Net.Http;
using static Wilma.Lib.V2.Constants.WilmaApi;

namespace Wilma.Lib.V2.DataSources.Requests.PushNotification
{
    public class PushNotificationPostRequest : BasePostRequest
    {

        public PushNotificationPostRequest(string path) : base(path)
        {

        }

        public string PrimaryChannel { get; internal set; }

        public string PrimaryChannelId { get; internal set; }

        public PushDeviceType DeviceType { get; internal set; }

        public bool Remove { get; internal set; }

        public override HttpContent ToHttpContent()
        {
            List<KeyValuePair<string, string>> postRequestPairs = GetKeyValuePairList();


            if (Remove)
            {
                // When Remove is set, remove_live_id with an empty value is placed at index 0,
                // ahead of every base pair, so it is the first field sent.
                postRequestPairs.Insert(0, new KeyValuePair<string, string>("remove_live_id", ""));
            }

            postRequestPairs.Add(new KeyValuePair<string, string>("PrimaryChannel", PrimaryChannel));
            // "D" writes the enum's numeric value, so a member whose value is 2 is sent as "2",
            // not as its name.
            postRequestPairs.Add(new KeyValuePair<string, string>("DeviceType", DeviceType.ToString("D")));

            Content = new FormUrlEncodedContent(postRequestPairs);

            return base.ToHttpContent();
        }
    }
}
