/*
 * Records whether an HTTP response had a success status code and returns that same flag.
 */
using Wilma.Lib.V2.DataSources.Json.Contracts;

namespace Wilma.Lib.V2.DataSources.Json;

public class SuccessCheckResponse : ISuccessCheckHttpResponse
{
    public bool IsSuccess { get; private set; }

    /// <summary>
    /// IsSuccess stays false until this method runs. Only the 2xx status check is used; the
    /// response content is never read.
    /// </summary>
    public bool ValidateHttpResponseMessage(HttpResponseMessage response)
    {
        IsSuccess = response.IsSuccessStatusCode;
        return IsSuccess;
    }
}
