/*
 * Parameterless exception with no message or data; only its type tells it apart.
 */
namespace Wilma.Lib.V2.Exceptions;

public class InvalidObjectException : Exception
{
    public InvalidObjectException()
    {
    }
}
