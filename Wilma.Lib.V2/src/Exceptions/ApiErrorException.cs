/*
 * Exception for an error the API reported, built either from its error JSON or from a plain
 * message.
 */
using Wilma.Lib.V2.DataSources.Json;

namespace Wilma.Lib.V2.Exceptions;

public class ApiErrorException : BaseException
{
    public ApiErrorException(ErrorJson error) : base(error)
    {
    }

    public ApiErrorException(string message) : base(message)
    {
    }
}
