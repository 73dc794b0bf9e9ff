using System.Collections.Generic;
using System.Net.Http;
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.DataSources.Requests
{
    /// <summary>
    /// Single sign-on login post; every value goes inside one "payload" field rather than as
    /// separate form fields.
    /// </summary>
    public class LoginRequestOpenId : BasePostRequest
    {
        public LoginRequestOpenId(string path) : base(path)
        {

        }

        /// <summary>
        /// Whether this login attempt is OpenID enabled instance
        /// settings
        /// </summary>
        public string Configuration
        {
            get;
            // Only code in the same assembly can set this.
            internal set;
        }

        /// <summary>
        /// Open ID connect Client ID
        /// </summary>
        public string ClientId { get; set; }


        /// <summary>
        /// Open ID access token
        /// </summary>
        public string AccessToken { get; set; }


        /// <summary>
        /// API Key
        /// </summary>
        public string ApiKey { get; set; }


        /// <summary>
        /// The Session Id
        /// </summary>
        public string SessionId { get; set; }

        /// <summary>
        /// Open ID connect ID Token
        /// </summary>
        public string IdToken { get; set; }


        public override HttpContent ToHttpContent()
        {
            // Starts from an empty list, so no fields from GetKeyValuePairList are included.
            List<KeyValuePair<string, string>> postRequestPairs = new List<KeyValuePair<string, string>>();

            var loginPayload = new LoginPayloadModel
            {
                configuration = Configuration,
                accessToken = AccessToken,
                clientId = ClientId,
                sessionId = SessionId,
                idToken = IdToken
            };

            // ApiKey is not part of this payload, so setting it has no effect on what is posted.
            postRequestPairs.Add(new KeyValuePair<string, string>("payload", loginPayload.ToString()));

            return base.ToHttpContent(postRequestPairs);
        }

    }
}
