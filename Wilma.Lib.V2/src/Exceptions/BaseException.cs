/*
 * Wraps an optional server error JSON and exposes its fields, with fallbacks when no error JSON is
 * attached.
 */
using Wilma.Lib.V2.DataSources.Json;

namespace Wilma.Lib.V2.Exceptions;

public class BaseException : Exception
{
    /// <summary>
    /// A null error passes a null message, so Exception supplies its default text.
    /// </summary>
    public BaseException(ErrorJson error) : base(error?.Message)
    {
        WilmaError = error;
    }

    public BaseException(string message) : base(message)
    {
    }

    public BaseException()
    {
    }

    public ErrorJson WilmaError { get; set; }

    public string Id => WilmaError?.Id;

    public string InternalErrorCode => WilmaError?.InternalErrorCode;

    /// <summary>
    /// With no error JSON, Description returns Message and StatusCode below returns 0.
    /// </summary>
    public string Description => WilmaError?.Description ?? Message;

    public int StatusCode
    {
        get
        {
            if (WilmaError != null)
            {
                return WilmaError.StatusCode;
            }

            return 0;
        }
    }
}
