/*
 * Builds form-encoded POST requests: ToRequestUri joins the base address and path into an absolute
 * URI with no query, and ToHttpContent returns the form body. A subclass may set Content first,
 * and then it is sent as is. Otherwise a body of FormKey, langid and format is built and stored in
 * Content, so later calls return that same instance.
 */
using System.Collections.Generic;
using System.Net.Http;
using Wilma.Lib.V2.Extensions;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources.Requests
{
    public class BasePostRequest : IRestPostRequest
    {
        /// <summary>
        /// Once set, the parameterless ToHttpContent returns it unchanged, so FormKey, LangId or
        /// Format edits after the first call are not sent.
        /// </summary>
        internal FormUrlEncodedContent? Content { get; set; }

        public string Path { get; }

        public BasePostRequest(string path)
        {
            Path = path;
            LangId = LocalizationHelper.SelectedLanguage;
        }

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
            Content!.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/x-www-form-urlencoded");

            return Content;
        }

        internal List<KeyValuePair<string, string>> GetKeyValuePairList()
        {
            var dataList = new List<KeyValuePair<string, string>>();
            dataList.Add(new KeyValuePair<string, string>("FormKey", FormKey!));
            // A LangId of -1 or less omits langid; e.g. LangId 2 adds langid=2. Format falls back
            // to json when it is null.
            if (LangId > -1)
            {
                dataList.Add(new KeyValuePair<string, string>("langid", LangId.ToString()));
            }
            dataList.Add(new KeyValuePair<string, string>("format", Format ?? "json"));

            return dataList;
        }
    }
}
