/*
 * Joins path segments with single slashes, and builds a query string from a NameValueCollection
 * with every key and value passed through Uri.EscapeDataString.
 */
using System.Collections.Specialized;
using System.Text;

namespace Wilma.Lib.V2.Extensions;

public static class UriExtensions
{
    public static string AppendToUrl(this string baseUrl, params string[] segments)
    {
        return string.Join("/",
            // Remove all trailing "/" in baseUrl
            new[] { baseUrl.TrimEnd('/') }

                // Concat all the segments
                .Concat(segments.Select(s => s.Trim('/'))));
    }

    /// <summary>Appends a series of strings each as a segment to the end of the URI.</summary>
    /// <returns>A URI string with appended segments.</returns>
    public static Uri Append(this Uri uri, params string[] segments)
    {
        return new Uri(AppendToAbsoluteUriString(uri, segments));
    }

    public static string AddQuery(this Uri uri, NameValueCollection nvc)
    {
        var sb = new StringBuilder(uri.AbsoluteUri);

        // Stays true until the first key is written: that key gets '?' in front of it, and every
        // later key gets '&'.
        var hasQuery = true;
        foreach (var key in nvc.AllKeys)
        {
            var values = nvc.GetValues(key);

            if (hasQuery)
            {
                sb.Append('?');
                hasQuery = false;
            }
            else
            {
                sb.Append('&');
            }

            // A key with no values is written bare, so {a: 1, 2; b: none} gives ?a=1&a=2&b.
            if (values == null)
            {
                sb.AppendFormat("{0}", Uri.EscapeDataString(key));
                continue;
            }

            var firstValue = true;
            foreach (var value in values)
                if (value != null)
                {
                    if (!firstValue)
                        sb.Append('&');
                    sb.AppendFormat("{0}={1}", Uri.EscapeDataString(key), Uri.EscapeDataString(value));
                    firstValue = false;
                }
        }

        return sb.ToString();
    }

    private static string AppendToAbsoluteUriString(this Uri uri, params string[] segments)
    {
        return AppendToUrl(uri.AbsoluteUri, segments);
    }
}
