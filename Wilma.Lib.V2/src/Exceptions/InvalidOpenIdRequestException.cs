/*
 * Exception for a rejected OpenID request that carries only a message.
 */
namespace Wilma.Lib.V2.Exceptions;

public class InvalidOpenIdRequestException : Exception
{
    public InvalidOpenIdRequestException(string message) : base(message)
    {
    }
}
