/*
 * Builds the login form from its own properties and passes it to the base ToHttpContent overload
 * that takes pairs.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace Wilma.Lib.V2.DataSources.Requests
{
    public class LoginRequest : BasePostRequest
    {
        /// <summary>
        /// Defaults to "json" but can be overwritten before ToHttpContent runs.
        /// </summary>
        public string format { get; set; } = "json";

        public LoginRequest(string path) : base(path)
        {
        }

        public string Login { get; set; }

        public string Password { get; set; }

        public string SessionId { get; set; }

        public string ApiKey { get; set; }

        public string CompleteJson { get; set; }


        public override HttpContent ToHttpContent()
        {
            // A fresh list is used, so nothing from GetKeyValuePairList is included.
            List<KeyValuePair<string, string>> postRequestPairs = new List<KeyValuePair<string, string>>();

            // These five fields are added in this order whatever their values, so an unset Login
            // or ApiKey is still sent as a field.
            postRequestPairs.Add(new KeyValuePair<string, string>("Login", Login));
            postRequestPairs.Add(new KeyValuePair<string, string>("SessionId", SessionId));
            postRequestPairs.Add(new KeyValuePair<string, string>("format", format));
            postRequestPairs.Add(new KeyValuePair<string, string>("ApiKey", ApiKey));
            postRequestPairs.Add(new KeyValuePair<string, string>("CompleteJson", CompleteJson));

            // This does not really appear to be entirely needed, but I left it here because
            // webapp client uses it in the same way.
            if (!string.IsNullOrEmpty(Password))
            {
                postRequestPairs.Add(new KeyValuePair<string, string>("Password", Password));
            }

            return base.ToHttpContent(postRequestPairs);
        }

    }
}
