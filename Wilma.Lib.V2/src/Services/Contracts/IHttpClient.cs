/*
 * Wraps the HttpClient surface the library uses behind an interface, with request methods that
 * take a cancellation token and cookie access keyed by Uri. Because it is IDisposable, whoever
 * creates an instance owns its disposal.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IHttpClient : IDisposable
{
	HttpRequestHeaders DefaultRequestHeaders { get; }

	Task<HttpResponseMessage> GetAsync(string requestUri, CancellationToken cancellationToken);
	Task<HttpResponseMessage> PostAsync(string requestUri, HttpContent content, CancellationToken cancellationToken);
	Task<HttpResponseMessage> DeleteAsync(string requestUri, HttpContent content, CancellationToken cancellationToken);
	Task<HttpResponseMessage> DeleteAsync(string requestUri, CancellationToken ctx);
	Task<HttpResponseMessage> PutAsync(string requestUri, HttpContent content, CancellationToken cancellationToken);
	void ClearCookies(Uri uri);
	Task<string> GetStringAsync(string requestUri);
	Dictionary<string, string> Cookies(Uri uri);
	string Cookie(Uri uri, string name);
	/// <summary>
	/// The argument order is value first, then name.
	/// </summary>
	void SetCookie(Uri uri, string cookieValue, string cookieName);
	/// <summary>
	/// With HttpCompletionOption.ResponseHeadersRead, the task completes once the headers arrive,
	/// before the body has been read.
	/// </summary>
	Task<HttpResponseMessage> GetAsync(string requestUri, HttpCompletionOption responseHeadersRead, CancellationToken cancellationToken);
	Task<HttpResponseMessage> SendAsync(HttpRequestMessage requestMessage, HttpCompletionOption responseHeadersRead, CancellationToken cancellationToken);
}
