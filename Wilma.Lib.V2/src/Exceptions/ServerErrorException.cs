/*
 * Server error exception; the wrapping form copies the inner exception's message, so a null inner
 * exception throws.
 */
namespace Wilma.Lib.V2.Exceptions;

public class ServerErrorException : Exception
{
    public ServerErrorException(Exception innerException) : base(innerException.Message, innerException)
    {
    }

    public ServerErrorException(string message) : base(message)
    {
    }
}
