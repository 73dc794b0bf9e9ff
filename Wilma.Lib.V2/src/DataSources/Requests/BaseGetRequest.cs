/*
 * Builds the URI for an HTTP GET: the optional path is appended to the base address, and a query
 * string is made from the parameters gathered with AddParam. Before the query is built, langid and
 * format are added unless already present, so each request carries a language and defaults to
 * JSON. The language is read from LocalizationHelper when the request is created, not when it is
 * sent.
 */
using System.Collections.Specialized;
using System.Text;
using Wilma.Lib.V2.Extensions;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.DataSources.Requests
{
    public class BaseGetRequest : IRestGetRequest
    {
        private NameValueCollection _keys = [];

        public BaseGetRequest(string path)
        {
            Path = path;
            LangId = LocalizationHelper.SelectedLanguage;
        }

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

        public void AddParam(string flagValue)
        {
            // Stores the key with a null value, for query flags that carry no value.
            _keys.Add(flagValue, null);
        }

        public void AddParam(string key, string? value)
        {
            // An existing key has its value replaced rather than appended, so two calls with the
            // same key leave one value.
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
            // Defaults are written into _keys on the first call only, so a LangId or Format change
            // made after a URI was built is not picked up. A LangId of -1 or less leaves langid
            // out.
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

        /// <summary>
        /// Each key and value is escaped with Uri.EscapeDataString; a key whose value list is null
        /// is written bare, without "=".
        /// </summary>
        internal string ToQueryString(string baseAddress, string path, NameValueCollection nvc)
        {
            var builder = new StringBuilder(baseAddress + path + '?');
            bool flag = true;
            foreach (string key in nvc.AllKeys)
            {
                var values = nvc.GetValues(key);
                if (!flag)
                    builder.Append("&");
                if (values == null)
                {
                    builder.AppendFormat("{0}", Uri.EscapeDataString(key));
                }
                else
                {
                    foreach (string value in values)
                    {
                        if (value != null)
                        {
                            builder.AppendFormat("{0}={1}", Uri.EscapeDataString(key), Uri.EscapeDataString(value.ToString()));
                        }
                        flag = false;
                    }
                }
            }
            return builder.ToString();
        }
    }
}
