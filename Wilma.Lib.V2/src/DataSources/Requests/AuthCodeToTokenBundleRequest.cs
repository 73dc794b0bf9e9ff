/*
 * Builds the form-encoded body that trades an OAuth authorization code and its PKCE code verifier
 * for tokens. The caller fills the five properties, and ToHttpContent passes them as name/value
 * pairs to the base class, which wraps them as form-urlencoded content.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace Wilma.Lib.V2.DataSources.Requests
{
    public class AuthCodeToTokenBundleRequest : BasePostRequest
    {
        public string Client_id { get; set; }
        public string Grant_type { get; set; }
        public string Redirect_uri { get; set; }
        public string Code { get; set; }
        public string Code_verifier { get; set; }

        public AuthCodeToTokenBundleRequest(string path) : base(path)
        {
        }

        public override HttpContent ToHttpContent()
        {           
            var dataList = new List<KeyValuePair<string, string>>();
            dataList.Add(new KeyValuePair<string, string>("client_id", Client_id));
            dataList.Add(new KeyValuePair<string, string>("grant_type", Grant_type));
            dataList.Add(new KeyValuePair<string, string>("redirect_uri", Redirect_uri));
            dataList.Add(new KeyValuePair<string, string>("code", Code));
            dataList.Add(new KeyValuePair<string, string>("code_verifier", Code_verifier));
            // Only these five pairs are sent; the base class's FormKey, langid and format defaults
            // are not added.
            return base.ToHttpContent(dataList);
        }
    }

}
