/*
 * Posts a message id as "mid" together with format "json", appended to the pairs from
 * GetKeyValuePairList.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace Wilma.Lib.V2.DataSources.Requests
{
    public class MessagePostRequest : BasePostRequest
    {
        public MessagePostRequest(string path) : base(path)
        {
        }

        public int MessageId { get; set; }

        public override HttpContent ToHttpContent()
        {
            List<KeyValuePair<string, string>> postRequestPairs = GetKeyValuePairList();

            postRequestPairs.Add(new KeyValuePair<string, string>("mid", $"{MessageId}"));
            postRequestPairs.Add(new KeyValuePair<string, string>("format", "json"));

            // The pairs are set on Content directly and the parameterless base ToHttpContent is
            // called, instead of the pairs overload some other requests use.
            Content = new FormUrlEncodedContent(postRequestPairs);

            return base.ToHttpContent();
        }
    }
}
