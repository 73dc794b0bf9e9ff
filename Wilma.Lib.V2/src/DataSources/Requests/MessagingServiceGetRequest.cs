/*
 * Builds GET requests for the messaging service. The query comes from the parameters added with
 * AddParam plus langid and format defaults, and ToHttpRequest wraps the URI in an
 * HttpRequestMessage with the X-Wilmaurl header and an optional X-Wilmaslug header. No body is
 * attached. The slug and language are captured from the user model and LocalizationHelper when the
 * request is created.
 */
using System.Collections.Specialized;
using System.Net.Http;
using Wilma.Lib.V2.Extensions;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources.Requests
{
    public class MessagingServiceGetRequest : IMessageServiceGetRequest
    {
        private NameValueCollection _keys = [];

        public MessagingServiceGetRequest(string path, UserModel userModel)
        {
            Path = path;
            Slug = userModel.Slug;
            LangId = LocalizationHelper.SelectedLanguage;
        }

        public string Slug { get; set; }
        public int LangId { get; set; }

        public string? Format { get; set; }
        public string? Path { get; }

        public virtual string? ToRequestUri(Uri baseAddress)
        {
            if (!string.IsNullOrEmpty(Path))
            {
                return baseAddress.Append(Path)
                   .AddQuery(GetNameValueCollection());
            }

            return baseAddress
                .AddQuery(GetNameValueCollection());
        }

        /// <summary>
        /// Builds the URI first, which adds the langid and format defaults to the stored
        /// parameters.
        /// </summary>
        public HttpRequestMessage ToHttpRequest(Uri baseAddress, HttpMethod httpMethod)
        {
            var uri = ToRequestUri(baseAddress);

            HttpRequestMessage httpRequestMessage = new HttpRequestMessage(httpMethod, uri);

            httpRequestMessage.Headers.Add("X-Wilmaurl", baseAddress.ToString());

            if (!string.IsNullOrEmpty(Slug))
            {
                httpRequestMessage.Headers.Add("X-Wilmaslug", Slug);
            }

            return httpRequestMessage;
        }

        public void AddParam(string flagValue)
        {
            _keys.Add(flagValue, null);
        }

        public void AddParam(string key, string? value)
        {
            // An existing key has its value replaced, so repeated calls leave one value per key.
            if (_keys.AllKeys.Contains(key))
            {
                _keys[key] = value;
            }
            else
            {
                _keys.Add(key, value);
            }
        }

        internal NameValueCollection GetNameValueCollection()
        {
            // Defaults go into _keys on the first call only. A LangId of -1 or less omits langid,
            // and a null Format gives json.
            if (LangId > -1 && _keys["langid"] == null)
            {
                _keys.Add("langid", LangId.ToString());
            }
            if (_keys["format"] == null)
            {
                _keys.Add("format", Format ?? "json");
            }
            return _keys;
        }
    }
}
