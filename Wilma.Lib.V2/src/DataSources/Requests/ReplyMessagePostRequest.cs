/*
 * Posts the reply text as "bodytext" with format "json" after the base pairs, then sets Content
 * and calls the parameterless base ToHttpContent.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace Wilma.Lib.V2.DataSources.Requests
{
    public class ReplyMessagePostRequest : BasePostRequest
    {
        public ReplyMessagePostRequest(string path) : base(path)
        {
        }

        public string MessageBody { get; set; }

        public override HttpContent ToHttpContent()
        {
            List<KeyValuePair<string, string>> postRequestPairs = GetKeyValuePairList();

            // MessageBody is sent as it is; no length or emptiness check happens here.
            postRequestPairs.Add(new KeyValuePair<string, string>("bodytext", MessageBody));
            postRequestPairs.Add(new KeyValuePair<string, string>("format", "json"));

            Content = new FormUrlEncodedContent(postRequestPairs);

            return base.ToHttpContent();
        }
    }
}
