/*
 * Posts a username and an email, appended to the pairs from GetKeyValuePairList and handed to the
 * pairs overload of base ToHttpContent.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace Wilma.Lib.V2.DataSources.Requests
{
    public class ResetPasswordPostRequest : BasePostRequest
    {
        public string Username { get; set; }


        public string Email { get; set; }


        public ResetPasswordPostRequest(string path) : base(path)
        {
        }

        public override HttpContent ToHttpContent()
        {
            List<KeyValuePair<string, string>> postRequestPairs = GetKeyValuePairList();

            // Both fields are always added, so a caller that sets only one still sends the other
            // with its current value.
            postRequestPairs.Add(new KeyValuePair<string, string>("username", Username));
            postRequestPairs.Add(new KeyValuePair<string, string>("email", Email));

            return base.ToHttpContent(postRequestPairs);
        }
    }
}
