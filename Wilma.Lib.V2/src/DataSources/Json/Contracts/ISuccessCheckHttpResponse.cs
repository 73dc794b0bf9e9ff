namespace Wilma.Lib.V2.DataSources.Json.Contracts;

/// <summary>
/// Interface to check success of the HttpResponseMessage.
/// </summary>
public interface ISuccessCheckHttpResponse
{
    /// <summary>
    /// Logic to knows success of the response.
    /// </summary>
    bool IsSuccess { get; }

    /// <summary>
    /// Body content needs to be available to set success flag.
    /// </summary>
    /// <param name="response">HttpResponseMessage</param>
    /// <returns>bool</returns>
    bool ValidateHttpResponseMessage(HttpResponseMessage response);
}
