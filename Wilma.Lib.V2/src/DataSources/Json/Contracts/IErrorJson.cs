namespace Wilma.Lib.V2.DataSources.Json.Contracts;

/// <summary>
/// Interface for rest API ErrorJson.
/// </summary>
public interface IErrorJson
{
    /// <summary>
    /// Property probably wrong login credentials.
    /// </summary>
    public ErrorJson Error { get; set; }
}
