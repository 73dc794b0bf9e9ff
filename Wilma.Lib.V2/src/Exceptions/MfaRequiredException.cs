/*
 * Signals that login needs a second factor. The login-result form keeps that result's FormKey for
 * the next step; the other form carries error JSON instead.
 */
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.DataSources.Json.Contracts;

namespace Wilma.Lib.V2.Exceptions;

public class MfaRequiredException : BaseException
{
    public MfaRequiredException(ILoginResult loginResult)
    {
        FormKey = loginResult.FormKey;
    }

    public MfaRequiredException(ErrorJson error) : base(error)
    {
    }

    public string FormKey { get; set; }
}
