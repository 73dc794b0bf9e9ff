/*
 * Builds messaging-service requests as HttpRequestMessage objects that carry the base address in
 * X-Wilmaurl and, when the user has one, the slug in X-Wilmaslug. ToHttpRequest takes its body
 * from the virtual ToHttpContent, so the generic subclass sends Data as JSON while the non-generic
 * class sends an empty form body. The URI is the base address plus path, with no query parameters.
 */
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Wilma.Lib.V2.Extensions;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources.Requests
{
    public class MessageServicePostRequest<T> : MessageServicePostRequest
    {
        public T Data { get; set; }

        public MessageServicePostRequest(string path, UserModel userModel, T payload) : base(path, userModel)
        {
            Data = payload;
        }

        public override HttpContent ToHttpContent()
        {
            // Null properties of Data are left out of the JSON instead of being written as null.
            var options = new JsonSerializerOptions
            {
                DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
            };
            // Serializes afresh on every call; the Content cache of the base class is not used.
            return new StringContent(JsonSerializer.Serialize(Data, options), Encoding.UTF8, "application/json");
        }
    }

    public class MessageServicePostRequest : IMessageServicePostRequest
    {
        internal FormUrlEncodedContent? Content { get; set; }

        public string Path { get; }

        public MessageServicePostRequest(string path, UserModel userModel)
        {
            Path = path;
            Slug = userModel.Slug;
            LangId = LocalizationHelper.SelectedLanguage;
        }

        public string? Slug { get; set; }
        public int LangId { get; set; }
        public virtual string? ToRequestUri(Uri baseAddress)
        {
            if (!string.IsNullOrEmpty(Path))
            {
                return baseAddress.Append(Path)
                   .AbsoluteUri;
            }

            return baseAddress.AbsoluteUri;
        }

        public HttpRequestMessage ToHttpRequest(Uri baseAddress, HttpMethod httpMethod)
        {
            var uri = ToRequestUri(baseAddress);

            HttpRequestMessage httpRequestMessage = new HttpRequestMessage(httpMethod, uri);

            // The header holds the full base address, separate from the request URI built from it.
            httpRequestMessage.Headers.Add("X-Wilmaurl", baseAddress.ToString());

            if (!string.IsNullOrEmpty(Slug))
            {
                httpRequestMessage.Headers.Add("X-Wilmaslug", Slug);
            }

            // A body is attached for whatever method is passed.
            httpRequestMessage.Content = ToHttpContent();

            return httpRequestMessage;
        }

        public string? FormKey { get; set; }
        public string? Format { get; set; }
        public virtual HttpContent ToHttpContent()
        {
            if (Content == null)
            {
                return ToHttpContent(GetKeyValuePairList());
            }

            return GetContent();
        }

        internal virtual HttpContent ToHttpContent(List<KeyValuePair<string, string>> keys)
        {
            Content = new FormUrlEncodedContent(keys);

            return GetContent();
        }

        private HttpContent GetContent()
        {
            // Replaces the form-urlencoded type that FormUrlEncodedContent sets, so this body is
            // labeled application/json.
            Content!.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");

            return Content;
        }

        internal List<KeyValuePair<string, string>> GetKeyValuePairList()
        {
            var dataList = new List<KeyValuePair<string, string>>();

            // The list is empty, so the non-generic body has no fields; FormKey, Format and LangId
            // are not sent.
            return dataList;
        }

        public void AddContent(string reply, string payload)
        {
        }
    }
}
