/*
 * Checks a one-time MFA code against the account API and reads the account's MFA details, both
 * over the account's session REST client. The check posts a login payload carrying the code and a
 * session name made of device manufacturer, model and a random four-character suffix, plus the
 * account's form key. After the post, tokens are taken from the client and the MFA session cookie
 * is copied into the returned result. A static check decides whether a code has the expected shape
 * before it is sent.
 */
using Newtonsoft.Json;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.DataSources.Requests;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Net;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Services;

public class MfaService : IMfaService {

  /// <summary>
  /// Name of the cookie read from the client after a successful post.
  /// </summary>
  public static string COOKIE_NAME = "Wilma2MFASID";

  private readonly IRestClientProvider _restClientProvider;
  private readonly IAuthTokenHandler _authTokenHandler;


  public MfaService(IRestClientProvider restClientProvider, IAuthTokenHandler authTokenHandler) {
    _restClientProvider = restClientProvider;
    _authTokenHandler = authTokenHandler;
  }

  public async Task<MfaResponse> CheckMfaCode(UserAccountModel userAccount, string code) {

    var payload = new MfaPayload {
      otp = code,
      action = "login",
      sessionName = $"{Microsoft.Maui.Devices.DeviceInfo.Manufacturer} {Microsoft.Maui.Devices.DeviceInfo.Model} ({RandomID()})"
    };

    var request = new MfaPostRequest("/api/v1/accounts/me/mfa/otp/check") {
      FormKey = userAccount.FormKey,
      Payload = JsonConvert.SerializeObject(payload),
    };

    var client = _restClientProvider.GetSessionRestClient(userAccount);

    var response =
      await client.PostAsync<MfaResponseContainer, MfaPostRequest>(request)
      .ConfigureAwait(false);

    // Runs before the cookie is read, after the post has filled the client's session state.
    await _authTokenHandler.TrySetTokens(client, userAccount);

    var mfaResponse = response.payload;
    // Gives the caller the MFA cookie from the same client, null if the client returns none.
    mfaResponse.MfaCookie = client.Cookie(COOKIE_NAME);

    return mfaResponse;


  }

  public async Task<MeResponseContainer> GetMfaInfo(UserAccountModel userAccount) {

    var client = _restClientProvider.GetSessionRestClient(userAccount);

    var response = await client.GetAsync<MeResponseContainer>("/api/v1/accounts/me").ConfigureAwait(false);

    return response;
  }

  static string RandomID() {
    return OpenIDService.CreateRandomString(4);
  }

  /// <summary>
  /// A code passes only with exactly six characters that parse as an int, e.g. "123456" passes,
  /// "12345" and "12a456" fail.
  /// </summary>
  public static bool IsMFACodeValid(string mfaCode) {
    if (string.IsNullOrEmpty(mfaCode)) {
      return false;
    }
    int result;
    bool success = int.TryParse(mfaCode, out result);

    if (mfaCode.Length != 6) {
      return false;
    }
    return success;
  }


}

public class MfaPayload : BaseSerializableJson
{
    public string otp { get; set; }
    public string action { get; set; }
    public string sessionName { get; set; }
}

public class MfaResponseContainer : BaseApiV2JsonEnvelope<MfaResponse>
{
}

public class MfaResponse
{
    public bool Success { get; set; }
    /// <summary>
    /// Filled locally from the client cookie, not from the response body.
    /// </summary>
    public string? MfaCookie { get; set; }
}

public class MeResponseContainer : BaseApiV2JsonEnvelope<MeResponse>
{
}

public class MeResponse
{
    public int id { get; set; }
    public string firstName { get; set; }
    public string lastName { get; set; }
    public string username { get; set; }
    public string lastLogin { get; set; }
    public Sessions[] sessions { get; set; }
    public bool multiFactorAuthentication { get; set; }
}

public class Sessions
{
    public string id { get; set; }
    public string name { get; set; }
    public string timestamp { get; set; }
}
