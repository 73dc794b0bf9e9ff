/*
 * Exception for an unresponsive server; the wrapping form copies the inner message, so it needs a
 * non-null inner exception.
 */
namespace Wilma.Lib.V2.Exceptions;

public class ServerNotRespondingException : Exception
{
    public ServerNotRespondingException(Exception innerException) : base(innerException.Message, innerException)
    {
    }

    public ServerNotRespondingException(string message) : base(message)
    {
    }
}
