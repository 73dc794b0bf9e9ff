/*
 * Builds a token form with client_id, grant_type and refresh_token, in that order, from its own
 * properties only.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace Wilma.Lib.V2.DataSources.Requests
{
    public class OpenIdTokenRequest : BasePostRequest
    {
        public OpenIdTokenRequest(string path) : base(path)
        {
        }

        public string RefreshToken { get; set; }

        public string GrantType { get; set; }

        public string ClientId { get; set; }

        public override HttpContent ToHttpContent()
        {
            // No pairs from GetKeyValuePairList are included. GrantType is passed exactly as
            // given, so the caller decides which grant is requested.
            List<KeyValuePair<string, string>> postRequestPairs = new List<KeyValuePair<string, string>>();

            postRequestPairs.Add(new KeyValuePair<string, string>("client_id", ClientId));
            postRequestPairs.Add(new KeyValuePair<string, string>("grant_type", GrantType));
            postRequestPairs.Add(new KeyValuePair<string, string>("refresh_token", RefreshToken));

            return base.ToHttpContent(postRequestPairs);
        }
    }
}
