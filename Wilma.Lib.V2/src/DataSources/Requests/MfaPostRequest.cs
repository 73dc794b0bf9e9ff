/*
 * Sends the Payload string together with the FormKey inherited from BasePostRequest, as a fresh
 * two-field list rather than the base pairs.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace Wilma.Lib.V2.DataSources.Requests
{
    public class MfaPostRequest : BasePostRequest
    {
        public MfaPostRequest(string path) : base(path)
        {
        }

        public string Payload { get; set; }

        public override HttpContent ToHttpContent()
        {
            List<KeyValuePair<string, string>> postRequestPairs = new List<KeyValuePair<string, string>>();

            // formkey comes first, and both fields are added even when their values are null or
            // empty.
            postRequestPairs.Add(new KeyValuePair<string, string>("formkey", FormKey));
            postRequestPairs.Add(new KeyValuePair<string, string>("payload", Payload));

            return base.ToHttpContent(postRequestPairs);
        }
    }
}
