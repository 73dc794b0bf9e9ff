// Stand-in for the school server: start-up, request context, accounts, sessions, MFA and the OpenID provider.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using SchoolServer;

var builder = WebApplication.CreateBuilder(args);
if (string.IsNullOrEmpty(builder.Configuration["urls"]))
    builder.WebHost.UseUrls($"http://127.0.0.1:{builder.Configuration["PORT"] ?? "5080"}");
builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
var app = builder.Build();
var store = Store.Load(builder.Configuration["SEED"] ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
var gate = new SemaphoreSlim(1);

app.Use(async (http, next) =>
{
    var path = http.Request.Path.Value ?? "";
    if (path.StartsWith("/!"))
    {
        var end = path.IndexOf('/', 1);
        http.Items["slug"] = end < 0 ? path[1..] : path[1..end];
        http.Request.Path = end < 0 ? "/" : path[end..];
    }
    Interlocked.Increment(ref Web.Busy);
    Interlocked.Increment(ref Web.Served);
    await gate.WaitAsync();
    try { await next(http); } finally { gate.Release(); Interlocked.Decrement(ref Web.Busy); }
});
app.UseRouting();

Web.Store = store;
Accounts.Map(app, store);
SchoolRoutes.Map(app, store);
Messaging.Map(app, store);
app.Run();

public class Ctx
{
    public HttpContext Http { get; set; } = null!;
    public Store S { get; set; } = null!;
    public Session Session { get; set; } = null!;
    public Account Account { get; set; } = null!;
    public Role Role { get; set; } = null!;
    public IFormCollection? Form { get; set; }
    public Person? Me => S.Actor(Role);
    public string Q(string k) => Http.Request.Query[k].ToString();
    public string F(string k) => Form?[k].ToString() ?? "";
    public string R(string k) => Http.Request.RouteValues[k]?.ToString() ?? "";
    public int Int(string k) => int.TryParse(R(k), out var i) ? i : 0;
}

public static class Web
{
    public static Store Store = null!;

    /// <summary>Requests in progress and requests taken, for a host in the same process to wait on.</summary>
    public static int Busy, Served;

    public static string NewToken(int bytes = 8) => Convert.ToHexString(RandomNumberGenerator.GetBytes(bytes)).ToLowerInvariant();

    public static IResult Err(int status, string message) =>
        Results.Json(new { error = new { Id = status.ToString(), InternalErrorCode = status.ToString(), Message = message, Description = message, StatusCode = status } }, statusCode: status);

    public static Session? SessionOf(HttpContext http, bool allowMfaPending = false)
    {
        var sid = http.Request.Cookies["Wilma2SID"];
        var s = Store.Sessions.FirstOrDefault(x => x.Sid == sid);
        return s == null || (s.MfaPending && !allowMfaPending) ? null : s;
    }

    public static bool KeyOk(Session s, string? formKey)
    {
        var parts = (formKey ?? "").Split(':');
        return parts.Length >= 3 && parts[2] == s.Token;
    }

    public static string BaseUrl(HttpContext http) => $"{http.Request.Scheme}://{http.Request.Host}";

    // A call that needs a session: Wilma2SID, the role from the slug prefix or X-Wilmaslug, and for writes the FormKey's third field.
    public static Func<HttpContext, Task<IResult>> Api(Func<Ctx, IResult> handler, bool write = false) => async http =>
    {
        var session = SessionOf(http);
        if (session == null) return Err(401, "No session");
        var account = Store.AccountOf(session)!;
        var slug = http.Items["slug"] as string ?? http.Request.Headers["X-Wilmaslug"].ToString();
        var role = slug == "" ? account.Roles.FirstOrDefault(r => r.Type != "passwd") : account.Roles.FirstOrDefault(r => r.Slug == slug);
        if (role == null) return Err(403, "Unknown role");
        IFormCollection? form = http.Request.HasFormContentType ? await http.Request.ReadFormAsync() : null;
        var key = form?["FormKey"].ToString() is { Length: > 0 } fk ? fk : http.Request.Query["formkey"].ToString();
        if ((write || key != "") && !KeyOk(session, key)) return Err(403, "Invalid FormKey");
        return handler(new Ctx { Http = http, S = Store, Session = session, Account = account, Role = role, Form = form });
    };
}

public static class Accounts
{
    static string AccountKey(Session s) => $"passwd:{s.AccountId}:{s.Token}";

    static Session StartSession(HttpContext http, Store store, Account account, bool mfaPending)
    {
        var old = http.Request.Cookies["Wilma2SID"];
        store.Sessions.RemoveAll(x => x.Sid == old);
        var s = new Session { Sid = Web.NewToken(16), AccountId = account.Id, Token = Web.NewToken(6), MfaPending = mfaPending };
        store.Sessions.Add(s);
        account.LastLogin = Store.Now();
        http.Response.Cookies.Append("Wilma2SID", s.Sid, new CookieOptions { HttpOnly = true, Path = "/" });
        return s;
    }

    static object LoginResult(Store store, string result, Session? s, string? error = null) => new
    {
        LoginResult = result,
        FormKey = s == null ? null : AccountKey(s),
        store.WilmaId,
        store.ApiVersion,
        Error = error == null ? null : new { Id = "401", InternalErrorCode = "401", Message = error, Description = error, StatusCode = 401 }
    };

    public static void Map(WebApplication app, Store store)
    {
        app.MapGet("/index_json", (HttpContext http) =>
        {
            var sessionId = Web.NewToken(12);
            store.IssuedSessionIds.Add(sessionId);
            var s = Web.SessionOf(http);
            return Results.Json(new
            {
                LoginResult = s == null ? null : "Ok",
                SessionID = sessionId,
                FormKey = s == null ? null : AccountKey(s),
                store.WilmaId,
                store.ApiVersion,
                OIDC_test_mode = false,
                OIDC_Providers = store.OidcProviders.Select(p => new { p.Name, p.ClientId, ConfigurationUri = Web.BaseUrl(http) + "/.well-known/openid-configuration" })
            });
        });

        app.MapPost("/login", async (HttpContext http) =>
        {
            var form = await http.Request.ReadFormAsync();
            if (!store.IssuedSessionIds.Remove(form["SessionId"].ToString()))
                return Results.Json(LoginResult(store, "Failed", null, "Unknown SessionId"), statusCode: 401);
            var account = store.Accounts.FirstOrDefault(a => string.Equals(a.Username, form["Login"], StringComparison.OrdinalIgnoreCase) && a.Password == form["Password"]);
            if (account == null)
                return Results.Json(LoginResult(store, "Failed", null, "Invalid username or password"), statusCode: 401);
            var mfaCookie = http.Request.Cookies["Wilma2MFASID"];
            var pending = account.MfaCode != null && !store.TrustedDevices.Any(d => d.Id == mfaCookie && d.AccountId == account.Id);
            var s = StartSession(http, store, account, pending);
            return Results.Json(LoginResult(store, pending ? "mfa-required" : "Ok", s));
        });

        app.MapPost("/logout", Web.Api(c =>
        {
            c.S.Sessions.Remove(c.Session);
            c.Http.Response.Cookies.Delete("Wilma2SID");
            var sessionId = Web.NewToken(12);
            c.S.IssuedSessionIds.Add(sessionId);
            return Results.Json(new { SessionID = sessionId });
        }, write: true));

        app.MapGet("/api/v2/accounts/me/roles", Web.Api(c => Results.Json(new
        {
            StatusCode = 200,
            payload = c.Account.Roles.Select(r =>
            {
                var p = r.Type == "passwd" ? null : c.S.PersonOf(r.Type, r.PrimusId);
                var first = p?.FirstName ?? c.Account.FirstName;
                return new
                {
                    CallingName = first.Split(' ')[0],
                    FirstNames = first.Split(' '),
                    LastName = p?.LastName ?? c.Account.LastName,
                    r.Type,
                    r.PrimusId,
                    FormKey = $"{r.Type}:{r.PrimusId}:{c.Session.Token}",
                    r.Slug,
                    Schools = c.S.Schools.Where(x => r.Schools.Contains(x.Id)).Select(x => new { x.Id, x.Caption, x.Features }),
                    r.CommonFeatures
                };
            })
        })));

        app.MapPost("/api/v1/accounts/me/mfa/otp/check", async (HttpContext http) =>
        {
            var s = Web.SessionOf(http, allowMfaPending: true);
            if (s == null) return Web.Err(401, "No session");
            var form = await http.Request.ReadFormAsync();
            if (!Web.KeyOk(s, form["formkey"])) return Web.Err(403, "Invalid FormKey");
            var payload = JsonDocument.Parse(form["payload"].ToString()).RootElement;
            var account = store.AccountOf(s)!;
            var ok = account.MfaCode != null && payload.TryGetProperty("otp", out var otp) && otp.GetString() == account.MfaCode;
            if (ok)
            {
                s.MfaPending = false;
                var device = new TrustedDevice { Id = Web.NewToken(16), AccountId = account.Id, TimeStamp = Store.Now(), Name = payload.TryGetProperty("sessionName", out var n) ? n.GetString() ?? "" : "" };
                store.TrustedDevices.Add(device);
                http.Response.Cookies.Append("Wilma2MFASID", device.Id, new CookieOptions { HttpOnly = true, Path = "/", Expires = DateTimeOffset.UtcNow.AddDays(90) });
            }
            return Results.Json(new { StatusCode = 200, payload = new { Success = ok } });
        });

        app.MapGet("/api/v1/accounts/me", Web.Api(c => Results.Json(new
        {
            StatusCode = 200,
            payload = new
            {
                id = c.Account.Id,
                firstName = c.Account.FirstName,
                lastName = c.Account.LastName,
                username = c.Account.Username,
                lastLogin = c.Account.LastLogin,
                sessions = c.S.TrustedDevices.Where(d => d.AccountId == c.Account.Id).Select(d => new { id = d.Id[..8], name = d.Name, timestamp = d.TimeStamp }),
                multiFactorAuthentication = c.Account.MfaCode != null
            }
        })));

        app.MapPost("/forgotpasswd", async (HttpContext http) =>
        {
            var form = await http.Request.ReadFormAsync();
            var account = store.Accounts.FirstOrDefault(a => string.Equals(a.Username, form["username"], StringComparison.OrdinalIgnoreCase)
                && string.Equals(a.Email, form["email"], StringComparison.OrdinalIgnoreCase));
            if (account == null) return Results.Json(new { Result = "notfound" });
            store.ResetRequests.Add((account.Username, account.Email, DateTime.Now));
            return Results.Json(new { Result = "ok" });
        });

        app.MapPost("/notifyuri", Web.Api(c =>
        {
            var channel = c.F("PrimaryChannel");
            c.S.PushRegistrations.RemoveAll(p => p.AccountId == c.Account.Id && p.Channel == channel);
            if (!c.Form!.ContainsKey("remove_live_id"))
                c.S.PushRegistrations.Add(new PushRegistration { AccountId = c.Account.Id, Channel = channel, DeviceType = c.F("DeviceType") });
            return Results.Json(new { LoginResult = "Ok", Registrations = c.S.PushRegistrations.Count(p => p.AccountId == c.Account.Id) });
        }, write: true));

        app.MapGet("/wilmat", (HttpContext http) => Results.Json(new
        {
            wilmat = store.ServerList.Select(e => new { url = e.url.Replace("{base}", Web.BaseUrl(http)), e.name, formerUrl = e.formerUrl.Replace("{base}", Web.BaseUrl(http)) })
        }));

        MapOpenId(app, store);
    }

    static string B64Url(byte[] bytes) => Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');

    static string IdToken(HttpContext http, Store store, Account account, string clientId)
    {
        var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        var head = B64Url(JsonSerializer.SerializeToUtf8Bytes(new { alg = "HS256", typ = "JWT" }));
        var body = B64Url(JsonSerializer.SerializeToUtf8Bytes(new { iss = Web.BaseUrl(http), sub = account.Id.ToString(), aud = clientId, email = account.Email, iat = now, exp = now + 3600 }));
        var sig = B64Url(HMACSHA256.HashData(Encoding.UTF8.GetBytes(store.OidcSecret), Encoding.ASCII.GetBytes($"{head}.{body}")));
        return $"{head}.{body}.{sig}";
    }

    static void MapOpenId(WebApplication app, Store store)
    {
        app.MapGet("/.well-known/openid-configuration", (HttpContext http) =>
        {
            var b = Web.BaseUrl(http);
            return Results.Json(new
            {
                issuer = b,
                authorization_endpoint = b + "/oidc/authorize",
                token_endpoint = b + "/oidc/token",
                jwks_uri = b + "/oidc/jwks",
                response_types_supported = new[] { "code" },
                grant_types_supported = new[] { "authorization_code", "refresh_token" },
                subject_types_supported = new[] { "public" },
                id_token_signing_alg_values_supported = new[] { "HS256" },
                scopes_supported = new[] { "openid", "email", "offline_access" },
                code_challenge_methods_supported = new[] { "S256", "plain" }
            });
        });

        app.MapGet("/oidc/jwks", () => Results.Json(new { keys = Array.Empty<object>() }));

        // Signs in the account named by login_hint, or the seed's default account, without a page.
        app.MapGet("/oidc/authorize", (HttpContext http) =>
        {
            var q = http.Request.Query;
            if (!store.OidcProviders.Any(p => p.ClientId == q["client_id"])) return Results.Json(new { error = "unauthorized_client" }, statusCode: 400);
            var hint = q["login_hint"].ToString() is { Length: > 0 } h ? h : store.OidcDefaultAccount;
            var account = store.Accounts.FirstOrDefault(a => string.Equals(a.Username, hint, StringComparison.OrdinalIgnoreCase) || string.Equals(a.Email, hint, StringComparison.OrdinalIgnoreCase));
            if (account == null) return Results.Json(new { error = "access_denied" }, statusCode: 400);
            var code = Web.NewToken(16);
            var challenge = q["code_challenge"].ToString();
            store.OidcCodes[code] = (account.Id, q["client_id"].ToString(), challenge == "" ? null : (q["code_challenge_method"] == "plain" ? "plain:" : "S256:") + challenge);
            var redirect = q["redirect_uri"].ToString() is { Length: > 0 } r ? r : "wilma://oauth";
            return Results.Redirect($"{redirect}{(redirect.Contains('?') ? '&' : '?')}code={code}&state={Uri.EscapeDataString(q["state"].ToString())}");
        });

        app.MapPost("/oidc/token", async (HttpContext http) =>
        {
            var form = await http.Request.ReadFormAsync();
            int accountId;
            string clientId = form["client_id"].ToString();
            if (form["grant_type"] == "authorization_code")
            {
                if (!store.OidcCodes.Remove(form["code"].ToString(), out var grant) || grant.ClientId != clientId)
                    return Results.Json(new { error = "invalid_grant" }, statusCode: 400);
                if (grant.Challenge != null)
                {
                    var verifier = form["code_verifier"].ToString();
                    var expected = grant.Challenge.StartsWith("plain:") ? verifier : B64Url(SHA256.HashData(Encoding.ASCII.GetBytes(verifier)));
                    if (grant.Challenge[(grant.Challenge.IndexOf(':') + 1)..] != expected) return Results.Json(new { error = "invalid_grant" }, statusCode: 400);
                }
                accountId = grant.AccountId;
            }
            else if (form["grant_type"] == "refresh_token")
            {
                if (!store.OidcRefreshTokens.TryGetValue(form["refresh_token"].ToString(), out accountId))
                    return Results.Json(new { error = "invalid_grant" }, statusCode: 400);
            }
            else return Results.Json(new { error = "unsupported_grant_type" }, statusCode: 400);

            var account = store.Accounts.First(a => a.Id == accountId);
            var access = Web.NewToken(24);
            store.OidcTokens[access] = (accountId, DateTime.UtcNow.AddHours(1));
            var refresh = form["refresh_token"].ToString() is { Length: > 0 } rt ? rt : Web.NewToken(24);
            store.OidcRefreshTokens[refresh] = accountId;
            return Results.Json(new { access_token = access, refresh_token = refresh, id_token = IdToken(http, store, account, clientId), token_type = "Bearer", expires_in = 3600 });
        });

        app.MapPost("/api/v1/external/openid/login", async (HttpContext http) =>
        {
            var form = await http.Request.ReadFormAsync();
            var payload = JsonSerializer.Deserialize<Dictionary<string, string?>>(form["payload"].ToString()) ?? [];
            if (!store.IssuedSessionIds.Remove(payload.GetValueOrDefault("sessionId") ?? ""))
                return Web.Err(400, "Unknown sessionId");
            if (!store.OidcTokens.TryGetValue(payload.GetValueOrDefault("accessToken") ?? "", out var token) || token.Expires < DateTime.UtcNow)
                return Web.Err(400, "Invalid access token");
            StartSession(http, store, store.Accounts.First(a => a.Id == token.AccountId), false);
            return Results.Json(new { StatusCode = 200, payload = new { Success = true } });
        });
    }
}
