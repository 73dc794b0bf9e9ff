/*
 * Wraps one HttpClient whose handler uses this instance's cookie container. Cookies from responses
 * are stored there and sent back on later requests to matching URIs. The request methods pass
 * straight through to that HttpClient. The cookie helpers read and change the same container, so
 * callers can inspect, add or expire cookies between requests. Instances come only from New,
 * because the constructor is private.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Net;

public class WilmaHttpClient : IHttpClient
{
    private readonly CookieContainer _cookieContainer = new();
    private readonly HttpClient _httpClient;

    private WilmaHttpClient()
    {
        // UseCookies must stay true for the handler to fill and read _cookieContainer; otherwise
        // the cookie helpers would see none of the server's cookies.
        _httpClient = new HttpClient(new HttpClientHandler { CookieContainer = _cookieContainer, UseCookies = true });
        // TryAddWithoutValidation accepts the value as given, and returns false rather than
        // throwing if it cannot be added.
        _httpClient.DefaultRequestHeaders.TryAddWithoutValidation("User-Agent", PlatformInfoHelper.HttpUserAgent());
    }

    /// <summary>
    /// Each client has its own cookie jar; the caller keeps one per account id.
    /// </summary>
    public static WilmaHttpClient New(string id = "") => new();

    /// <summary>
    /// The live header collection; headers added here go on every later request from this client.
    /// </summary>
    public HttpRequestHeaders DefaultRequestHeaders => _httpClient.DefaultRequestHeaders;

    public Task<HttpResponseMessage> GetAsync(string requestUri, CancellationToken cancellationToken) =>
        _httpClient.GetAsync(requestUri, cancellationToken);

    public Task<HttpResponseMessage> GetAsync(string requestUri, HttpCompletionOption responseHeadersRead, CancellationToken cancellationToken) =>
        _httpClient.GetAsync(requestUri, responseHeadersRead, cancellationToken);

    public Task<HttpResponseMessage> PostAsync(string requestUri, HttpContent content, CancellationToken cancellationToken) =>
        _httpClient.PostAsync(requestUri, content, cancellationToken);

    /// <summary>
    /// HttpClient.DeleteAsync takes no body, so this builds a DELETE request message that carries
    /// the content.
    /// </summary>
    public Task<HttpResponseMessage> DeleteAsync(string requestUri, HttpContent content, CancellationToken cancellationToken) =>
        _httpClient.SendAsync(new HttpRequestMessage(HttpMethod.Delete, requestUri) { Content = content }, cancellationToken);

    public Task<HttpResponseMessage> DeleteAsync(string requestUri, CancellationToken ctx) =>
        _httpClient.DeleteAsync(requestUri, ctx);

    public Task<HttpResponseMessage> PutAsync(string requestUri, HttpContent content, CancellationToken cancellationToken) =>
        _httpClient.PutAsync(requestUri, content, cancellationToken);

    public Task<HttpResponseMessage> SendAsync(HttpRequestMessage requestMessage, HttpCompletionOption responseHeadersRead, CancellationToken cancellationToken) =>
        _httpClient.SendAsync(requestMessage, responseHeadersRead, cancellationToken);

    /// <summary>
    /// HttpClient throws HttpRequestException when the status code is not a success.
    /// </summary>
    public Task<string> GetStringAsync(string requestUri) => _httpClient.GetStringAsync(requestUri);

    public void ClearCookies(Uri uri)
    {
        foreach (Cookie cookie in _cookieContainer.GetCookies(uri))
        {
            // Marking a cookie expired makes the container drop it, so it is no longer sent; only
            // cookies that match uri are affected.
            cookie.Expired = true;
        }
    }

    public Dictionary<string, string> Cookies(Uri uri)
    {
        var cookies = new Dictionary<string, string>();
        foreach (Cookie cookie in _cookieContainer.GetCookies(uri))
        {
            // Indexer assignment means a later cookie with the same name overwrites an earlier one
            // instead of throwing.
            cookies[cookie.Name] = cookie.Value;
        }

        return cookies;
    }

    /// <summary>
    /// Returns null when no cookie of that name matches uri.
    /// </summary>
    public string Cookie(Uri uri, string name) => _cookieContainer.GetCookies(uri)[name]?.Value;

    /// <summary>
    /// Takes the value before the name, the reverse of the Cookie constructor's order. The path "/"
    /// makes the cookie apply to every path on the uri's host.
    /// </summary>
    public void SetCookie(Uri uri, string cookieValue, string cookieName)
    {
        _cookieContainer.Add(uri, new Cookie(cookieName, cookieValue, "/"));
    }

    public void Dispose()
    {
        // Disposing the HttpClient also disposes the handler it was given in the constructor.
        _httpClient.Dispose();
    }
}
