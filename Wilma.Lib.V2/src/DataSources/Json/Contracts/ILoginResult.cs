namespace Wilma.Lib.V2.DataSources.Json.Contracts;

/// <summary>
/// Interface for two properties with redirect values.
/// E.g. LoginResultJson.
/// </summary>
public interface ILoginResult
{
    /// <summary>
    /// Empty if OK
    /// </summary>
    string LoginResult { get; set; }

    /// <summary>
    /// Empty if OK
    /// </summary>
    string FormKey { get; set; }
}
