/*
 * Tests the REST client against a local HttpListener standing in for the server. Each test starts
 * a client call, and Exchange accepts the single request it sends, records what arrived, then
 * answers with a chosen status, body and optional Set-Cookie. Exchange returns both the recorded
 * request and the call's result. The constructor starts the listener on a port from
 * TestHost.FreePort, and Dispose closes it, so each test instance has its own server.
 */
using System.Collections.Specialized;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Net;

namespace Wilma.Tests;

public class WilmaRestClientTests : IDisposable
{
    private readonly HttpListener _listener = new();
    private readonly string _url = $"http://127.0.0.1:{TestHost.FreePort()}";
    private readonly WilmaRestClient _client;

    public WilmaRestClientTests()
    {
        // HttpListener prefixes must end with a slash. The client gets the bare URL, and the
        // X-Wilmaurl check in the PATCH test expects the slash added back.
        _listener.Prefixes.Add(_url + "/");
        _listener.Start();
        _client = new WilmaRestClient(WilmaHttpClient.New("account"), _url);
    }

    public void Dispose() => _listener.Close();

    /// <summary>
    /// The client appends this language and format pair after the request's own parameters.
    /// Expected URLs and form bodies are built from it so they follow the selected language.
    /// </summary>
    private static string Query => $"langid={LocalizationHelper.SelectedLanguage}&format=json";

    [Fact]
    public async Task GetSendsPathQueryAndUserAgentAndKeepsCookies()
    {
        var request = new BaseGetRequest("/!01/schedule/index_json");
        request.AddParam("date", "1.2.2026 8:00");
        request.AddParam("mobile");

        var (arrived, result) = await Exchange(() => _client.GetAsync<EmptyResponseJson, BaseGetRequest>(request),
            body: "{\"FormKey\":\"k:1:2\"}", setCookie: "Wilma2SID=sid1; Path=/");

        Assert.Equal("GET", arrived.Method);
        // The space becomes %20 and the colons become %3A. The valueless "mobile" parameter
        // appears bare, and the fixed query comes last.
        Assert.Equal($"/!01/schedule/index_json?date=1.2.2026%208%3A00&mobile&{Query}", arrived.Url);
        Assert.Equal(PlatformInfoHelper.HttpUserAgent(), arrived.Headers["User-Agent"]);
        Assert.Equal("k:1:2", result.FormKey);
        Assert.Equal("sid1", _client.Cookie("Wilma2SID"));
    }

    [Fact]
    public async Task FormPostSendsFieldsWithSessionAndMfaCookies()
    {
        // This first exchange only makes the client store the session cookie, so the later POST
        // can be checked for it.
        await Exchange(() => _client.GetAsync<EmptyResponseJson>("/index_json"), setCookie: "Wilma2SID=sid1; Path=/");
        _client.SetMfaCookie("mfa1", _url);

        var (arrived, _) = await Exchange(() => _client.PostAsync<EmptyResponseJson, BasePostRequest>(new BasePostRequest("/logout") { FormKey = "k:1:2" }));

        Assert.Equal(("POST", "/logout"), (arrived.Method, arrived.Url));
        Assert.Equal("application/x-www-form-urlencoded", arrived.ContentType);
        // The FormKey "k:1:2" is form-encoded to k%3A1%3A2 and followed by the same fixed query as
        // GET requests.
        Assert.Equal($"FormKey=k%3A1%3A2&{Query}", arrived.Body);
        Assert.Contains("Wilma2SID=sid1", arrived.Cookies);
        Assert.Contains("Wilma2MFASID=mfa1", arrived.Cookies);
    }

    [Fact]
    public async Task JsonPatchSendsBodyAndMessagingHeaders()
    {
        var request = new MessageServicePostRequest<object>("/ms/messaging/api/v1/discussion-threads/5",
            new UserModel { Slug = "!01" }, new { Status = "Read", Note = (string)null });

        var (arrived, _) = await Exchange(() => _client.PatchAsync<EmptyResponseJson, MessageServicePostRequest<object>>(request));

        Assert.Equal(("PATCH", "/ms/messaging/api/v1/discussion-threads/5"), (arrived.Method, arrived.Url));
        Assert.Equal("application/json; charset=utf-8", arrived.ContentType);
        // The null Note property is left out of the serialized JSON body.
        Assert.Equal("{\"Status\":\"Read\"}", arrived.Body);
        Assert.Equal(_url + "/", arrived.Headers["X-Wilmaurl"]);
        Assert.Equal("!01", arrived.Headers["X-Wilmaslug"]);
    }

    [Fact]
    public async Task ErrorAnswersBecomeTheAppsExceptions()
    {
        // The exchange result is dropped, and any exception raised by the awaited call propagates
        // to ThrowsAsync.
        Task Answer(int status, string body) => Exchange(() => _client.GetAsync<EmptyResponseJson>("/api/v1/x"), status, body);

        var forbidden = await Assert.ThrowsAsync<ApiErrorException>(() =>
            Answer(403, "{\"error\":{\"id\":\"e1\",\"message\":\"No\",\"description\":\"Not yours\"}}"));
        Assert.Equal((403, "e1", "Not yours"), (forbidden.StatusCode, forbidden.Id, forbidden.Description));
        // A 200 status with an "errors" array still throws, and the first entry's message becomes
        // the exception message.
        var listed = await Assert.ThrowsAsync<ApiErrorException>(() => Answer(200, "{\"errors\":[{\"message\":\"Bad date\"}]}"));
        Assert.Equal("Bad date", listed.Message);
        await Assert.ThrowsAsync<LoginFailedException>(() => Answer(401, "{\"error\":{\"message\":\"Session expired\"}}"));
        // A failed login is detected from the body even though the status is 200.
        await Assert.ThrowsAsync<LoginFailedException>(() => Answer(200, "{\"LoginResult\":\"Failed\",\"Error\":{\"message\":\"Wrong password\"}}"));
        var mfa = await Assert.ThrowsAsync<MfaRequiredException>(() => Answer(200, "{\"LoginResult\":\"mfa-required\",\"FormKey\":\"k:1:2\"}"));
        Assert.Equal("k:1:2", mfa.FormKey);
        await Assert.ThrowsAsync<ServerErrorException>(() => Answer(500, ""));
    }

    [Fact]
    public async Task UnparsableBodyAndNoAnswer()
    {
        var invalid = await Assert.ThrowsAsync<InvalidResponseException>(() =>
            Exchange(() => _client.GetAsync<EmptyResponseJson>("/messages/delete"), body: "<html>sorry</html>"));
        Assert.Equal("<html>sorry</html>", invalid.Content);

        // Nothing in this test listens on the new port, so the connection fails instead of getting
        // an answer.
        var silent = new WilmaRestClient(WilmaHttpClient.New(), $"http://127.0.0.1:{TestHost.FreePort()}");
        await Assert.ThrowsAsync<ServerNotRespondingException>(() => silent.GetAsync<EmptyResponseJson>("/index_json"));
    }

    private record Arrived(string Method, string Url, string Body, string ContentType, string Cookies, NameValueCollection Headers);

    private async Task<(Arrived, T)> Exchange<T>(Func<Task<T>> call, int status = 200, string body = "{}", string setCookie = null)
    {
        // The call must start before waiting for the listener. Awaiting it first would hang,
        // because its response is only written below.
        var pending = call();
        var context = await _listener.GetContextAsync();
        var request = context.Request;
        var arrived = new Arrived(request.HttpMethod, request.RawUrl, await new StreamReader(request.InputStream).ReadToEndAsync(),
            request.ContentType, request.Headers["Cookie"], request.Headers);
        context.Response.StatusCode = status;
        context.Response.ContentType = "application/json";
        if (setCookie != null)
        {
            context.Response.Headers.Add("Set-Cookie", setCookie);
        }
        await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(body));
        // Closing the response completes the client's request. Awaiting pending afterwards
        // rethrows the client's exceptions to the test.
        context.Response.Close();
        return (arrived, await pending);
    }


}
