/*
 * Sends requests to the server under one base address and turns each response into a typed result
 * or an exception. Every public call wraps its sending step in a delegate and hands it to
 * ReadAsync or SendAsync. Both of these go through SendCheckedAsync, which turns transport
 * failures and HTTP error statuses into exceptions. ReadAsync then decodes the body in one of
 * three ways: as a self-checking response type, as raw bytes, or as JSON, where error envelopes
 * and login results can still throw. Message-service requests are built as a full
 * HttpRequestMessage, while other requests use the client's verb methods with a URI and content.
 * Cookies and the session header live on the shared HTTP client, so they affect every later
 * request.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.DataSources.Json.Contracts;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Extensions;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Net;

public class WilmaRestClient : IWilmaRestClient
{
    /// <summary>
    /// Name under which SetMfaCookie stores the second-factor cookie on the HTTP client.
    /// </summary>
    private const string MfaCookieName = "Wilma2MFASID";
    /// <summary>
    /// Used twice: as the name of the session cookie that is read, and as the name of the default
    /// request header that its value is copied into.
    /// </summary>
    private const string Wilma2SidName = "Wilma2SID";

    /// <summary>
    /// Shared by result and error deserialization; PropertyNameCaseInsensitive lets JSON keys match
    /// properties whatever their casing.
    /// </summary>
    private static readonly JsonSerializerOptions JsonOptions = new() { PropertyNameCaseInsensitive = true };

    private readonly IHttpClient _httpClient;

    public WilmaRestClient(IHttpClient httpClient, string baseUrl)
    {
        _httpClient = httpClient;
        // new Uri(string) throws for a relative or malformed address, so the client can only be
        // built with an absolute base that every request is resolved against.
        MasterUrl = new Uri(baseUrl);
    }

    public Uri MasterUrl { get; }

    /// <summary>
    /// The path is joined to MasterUrl by the Append extension, and the body is decoded as
    /// ReadAsync describes.
    /// </summary>
    public Task<T?> GetAsync<T>(string path, CancellationToken ctx = default(CancellationToken))
        where T : class =>
        ReadAsync<T>(() => _httpClient.GetAsync(MasterUrl.Append(path).AbsoluteUri, ctx), ctx);

    /// <summary>
    /// A message-service request is turned into a whole HttpRequestMessage and sent through Send;
    /// any other GET request only contributes a URI built from MasterUrl.
    /// </summary>
    public Task<T?> GetAsync<T, K>(K request, CancellationToken ctx = default(CancellationToken))
        where K : class, IRestGetRequest =>
        ReadAsync<T>(() => request is IMessageServiceGetRequest messageRequest
            ? Send(messageRequest.ToHttpRequest(MasterUrl, HttpMethod.Get), ctx)
            : _httpClient.GetAsync(request.ToRequestUri(MasterUrl), ctx), ctx);

    public Task<T?> PostAsync<T, K>(K request, CancellationToken ctx = default(CancellationToken))
        where T : class
        where K : class, IRestPostRequest =>
        ReadAsync<T>(() => Post(request, ctx), ctx);

    /// <summary>
    /// The body is thrown away, but the status checks in SendCheckedAsync still apply, so error
    /// responses throw just as they do for reads.
    /// </summary>
    public Task PostAsync<T>(T request, CancellationToken ctx = default(CancellationToken))
        where T : class, IRestPostRequest =>
        SendAsync(() => Post(request, ctx), ctx);

    /// <summary>
    /// Restricted to message-service requests, because only they can build a request message with
    /// an arbitrary method such as PATCH.
    /// </summary>
    public Task<T?> PatchAsync<T, K>(K request, CancellationToken ctx = default(CancellationToken))
        where T : class
        where K : class, IMessageServicePostRequest =>
        ReadAsync<T>(() => Send(request.ToHttpRequest(MasterUrl, HttpMethod.Patch), ctx), ctx);

    /// <summary>
    /// Unlike the GET-style overload below, this DELETE sends the request's content as a body.
    /// </summary>
    public Task<T?> DeleteAsync<T, K>(K request, CancellationToken ctx = default(CancellationToken))
        where T : class
        where K : class, IRestPostRequest =>
        ReadAsync<T>(() => _httpClient.DeleteAsync(request.ToRequestUri(MasterUrl), request.ToHttpContent(), ctx), ctx);

    public Task DeleteAsync<T>(T request, CancellationToken ctx = default(CancellationToken))
        where T : class, IRestGetRequest =>
        SendAsync(() => request is IMessageServiceGetRequest messageRequest
            ? Send(messageRequest.ToHttpRequest(MasterUrl, HttpMethod.Delete), ctx)
            : _httpClient.DeleteAsync(request.ToRequestUri(MasterUrl), ctx), ctx);

    public Task<T?> PutAsync<T, K>(K request, CancellationToken ctx = default(CancellationToken))
        where T : class
        where K : class, IMessageServicePostRequest =>
        ReadAsync<T>(() => Send(request.ToHttpRequest(MasterUrl, HttpMethod.Put), ctx), ctx);

    public void SetMfaCookie(string mfaCookie, string WilmaUrl)
    {
        // A null or empty cookie leaves the existing cookies unchanged. The cookie is set for
        // WilmaUrl, which need not be MasterUrl.
        if (!string.IsNullOrEmpty(mfaCookie))
        {
            _httpClient.SetCookie(new Uri(WilmaUrl), mfaCookie, MfaCookieName);
        }
    }

    public void ClearCookies()
    {
        _httpClient.ClearCookies(MasterUrl);
    }

    public string? Cookie(string name) => _httpClient.Cookie(MasterUrl, name);

    public void SetWilma2SidHeader(UserModel userModel)
    {
        // The old header is removed first so that repeated calls replace the value rather than add
        // a second one; TryAddWithoutValidation skips the header format checks.
        _httpClient.DefaultRequestHeaders.Remove(Wilma2SidName);
        _httpClient.DefaultRequestHeaders.TryAddWithoutValidation(Wilma2SidName, _httpClient.Cookie(new Uri(userModel.WilmaUrl), Wilma2SidName));
    }

    /// <summary>
    /// POST dispatch shared by both PostAsync overloads: a message-service request is sent as a
    /// whole request message, and anything else is posted as a URI plus content.
    /// </summary>
    private Task<HttpResponseMessage> Post(IRestPostRequest request, CancellationToken ctx) =>
        request is IMessageServicePostRequest messageRequest
            ? Send(messageRequest.ToHttpRequest(MasterUrl, HttpMethod.Post), ctx)
            : _httpClient.PostAsync(request.ToRequestUri(MasterUrl), request.ToHttpContent(), ctx);

    /// <summary>
    /// ResponseContentRead makes the returned task complete only after the whole body has been
    /// buffered.
    /// </summary>
    private Task<HttpResponseMessage> Send(HttpRequestMessage requestMessage, CancellationToken ctx) =>
        _httpClient.SendAsync(requestMessage, HttpCompletionOption.ResponseContentRead, ctx);

    private async Task SendAsync(Func<Task<HttpResponseMessage>> send, CancellationToken ctx)
    {
        // The response is disposed at once, since any failure has already been thrown by
        // SendCheckedAsync.
        using var response = await SendCheckedAsync(send, ctx).ConfigureAwait(false);
    }

    private async Task<T?> ReadAsync<T>(Func<Task<HttpResponseMessage>> send, CancellationToken ctx)
    {
        using var response = await SendCheckedAsync(send, ctx).ConfigureAwait(false);

        // A type that checks its own response is created through its parameterless constructor and
        // validates the raw response itself; its body is never parsed as JSON.
        if (typeof(ISuccessCheckHttpResponse).IsAssignableFrom(typeof(T)))
        {
            var check = (ISuccessCheckHttpResponse)Activator.CreateInstance(typeof(T))!;
            check.ValidateHttpResponseMessage(response);
            return (T)check;
        }

        // A byte[] result gets the raw body with no JSON step, which suits files and images.
        if (typeof(T) == typeof(byte[]))
        {
            return (T)(object)await response.Content.ReadAsByteArrayAsync(ctx).ConfigureAwait(false);
        }

        var content = await response.Content.ReadAsStringAsync(ctx).ConfigureAwait(false);
        // An empty or whitespace-only body gives null instead of a deserialization error.
        if (string.IsNullOrWhiteSpace(content))
        {
            return default;
        }

        T? result;
        try
        {
            result = JsonSerializer.Deserialize<T>(content, JsonOptions);
        }
        catch (JsonException ex)
        {
            // The raw body is kept on the exception so that the unparsable response can still be
            // inspected.
            throw new InvalidResponseException(ex.Message, ex, content);
        }

        // The MFA check comes before the error-envelope check, so a login result that asks for a
        // second factor throws MfaRequiredException even when the body also holds an error.
        if (result is ILoginResult { LoginResult: WilmaApi.loginResponse_Mfa_Required } loginResult)
        {
            throw new MfaRequiredException(loginResult);
        }

        // A successful status can still carry an error envelope, so the body is parsed a second
        // time to look for one.
        var error = ReadError(content);
        if (error != null)
        {
            error = WithStatus(error, response.StatusCode);
            // A login result whose status is non-empty and not OK makes the error a
            // LoginFailedException; a null or empty LoginResult falls through to
            // ApiErrorException.
            if (result is ILoginResult { LoginResult: not null and not "" and not WilmaApi.loginResponse_OK })
            {
                throw new LoginFailedException(error);
            }

            throw new ApiErrorException(error);
        }

        return result;
    }

    /// <summary>
    /// Sends the request and throws for timeouts, no answer and HTTP error statuses; the body of a
    /// successful response is read into a buffer and left to the caller.
    /// </summary>
    private static async Task<HttpResponseMessage> SendCheckedAsync(Func<Task<HttpResponseMessage>> send, CancellationToken ctx)
    {
        HttpResponseMessage response;
        string content;
        try
        {
            response = await send().ConfigureAwait(false);
            // The body is read inside the try, so a timeout or transport failure while reading
            // also counts as the server not answering. The bytes are decoded as UTF-8 whatever
            // charset the response declares.
            content = Encoding.UTF8.GetString(await response.Content.ReadAsByteArrayAsync(ctx).ConfigureAwait(false));
        }
        catch (OperationCanceledException ex) when (!ctx.IsCancellationRequested)
        {
            // Cancellation that the caller's token did not request comes from the HTTP client's
            // own timeout and is reported as no answer; cancellation the caller asked for
            // propagates unchanged.
            throw new ServerNotRespondingException(ex);
        }
        catch (HttpRequestException ex)
        {
            throw new ServerNotRespondingException(ex);
        }

        if (response.IsSuccessStatusCode)
        {
            // A successful response is returned undisposed, and the caller's using statement
            // disposes it.
            return response;
        }

        // Error responses are never returned, so they are disposed here before the exception
        // leaves.
        using (response)
        {
            var error = ReadError(content);
            // 401 is checked before everything else and is always a login failure, with or without
            // an error envelope.
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                throw error != null ? new LoginFailedException(WithStatus(error, response.StatusCode)) : new LoginFailedException();
            }

            if (error != null)
            {
                throw new ApiErrorException(WithStatus(error, response.StatusCode));
            }

            // This is reached only when there is no envelope. For example, 503 "Service
            // Unavailable" becomes ServerErrorException("503 Service Unavailable"), while a 404
            // becomes ApiErrorException with status 404 and the reason phrase.
            if ((int)response.StatusCode >= 500)
            {
                throw new ServerErrorException($"{(int)response.StatusCode} {response.ReasonPhrase}");
            }

            throw new ApiErrorException(new ErrorJson { StatusCode = (int)response.StatusCode, Message = response.ReasonPhrase ?? string.Empty });
        }
    }

    /// <summary>
    /// Finds the error object of an error envelope, either "error" or the first of "errors".
    /// </summary>
    private static ErrorJson? ReadError(string content)
    {
        if (string.IsNullOrWhiteSpace(content))
        {
            return null;
        }

        // Any JsonException, from parsing the body or from deserializing the error object, ends in
        // null instead of an exception, so bodies that are not JSON count as having no envelope.
        try
        {
            using var document = JsonDocument.Parse(content);
            if (document.RootElement.ValueKind != JsonValueKind.Object)
            {
                return null;
            }

            // Properties are scanned in document order, so whichever of the two names comes first
            // wins; an empty errors array is skipped and the scan goes on.
            foreach (var property in document.RootElement.EnumerateObject())
            {
                if (property.Name.Equals(WilmaApi.ERROR_OBJECT, StringComparison.OrdinalIgnoreCase) && property.Value.ValueKind == JsonValueKind.Object)
                {
                    return property.Value.Deserialize<ErrorJson>(JsonOptions);
                }

                if (property.Name.Equals(WilmaApi.ERROR_LIST, StringComparison.OrdinalIgnoreCase) && property.Value.ValueKind == JsonValueKind.Array && property.Value.GetArrayLength() > 0)
                {
                    return property.Value[0].Deserialize<ErrorJson>(JsonOptions);
                }
            }
        }
        catch (JsonException)
        {
        }

        return null;
    }

    private static ErrorJson WithStatus(ErrorJson error, HttpStatusCode statusCode)
    {
        // A status already set by the envelope is kept, and only zero is replaced by the HTTP
        // status; for example, 0 under a 403 response becomes 403. The object passed in is changed
        // and then returned.
        if (error.StatusCode == 0)
        {
            error.StatusCode = (int)statusCode;
        }

        return error;
    }
}
