/*
 * Builds a token form with client_id, grant_type and refresh_token from its own properties. It
 * skips the pairs from GetKeyValuePairList and passes the list to the pairs overload of base
 * ToHttpContent.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace Wilma.Lib.V2.DataSources.Requests
{
    public class TokenBundleRequest : BasePostRequest
    {
        public string Client_id { get; set; }


        public string Grant_type { get; set; }


        public string Refresh_token { get; set; }


        public TokenBundleRequest(string path) : base(path)
        {
        }

        public override HttpContent ToHttpContent()
        {
            List<KeyValuePair<string, string>> postRequestPairs = new List<KeyValuePair<string, string>>();

            // The property names mirror the form keys, and each value goes out as set, with no
            // check for null or empty.
            postRequestPairs.Add(new KeyValuePair<string, string>("client_id", Client_id));
            postRequestPairs.Add(new KeyValuePair<string, string>("grant_type", Grant_type));
            postRequestPairs.Add(new KeyValuePair<string, string>("refresh_token", Refresh_token));

            return base.ToHttpContent(postRequestPairs);
        }
    }
}
