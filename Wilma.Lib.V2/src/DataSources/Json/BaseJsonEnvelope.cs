/*
 * Base for response envelopes: it carries LoginResult, FormKey and an optional ErrorJson, and
 * inherits ToString from BaseSerializableJson.
 */
using Wilma.Lib.V2.DataSources.Json.Contracts;

namespace Wilma.Lib.V2.DataSources.Json;

public abstract class BaseJsonEnvelope : BaseSerializableJson, IErrorJson, ILoginResult
{
    public string LoginResult { get; set; }

    public string FormKey { get; set; }

    public ErrorJson? Error { get; set; }
}
