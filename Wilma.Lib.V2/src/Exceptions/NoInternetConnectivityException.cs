/*
 * Parameterless exception with no message, told apart only by its type.
 */
namespace Wilma.Lib.V2.Exceptions;

public class NoInternetConnectivityException : Exception
{
    public NoInternetConnectivityException()
    {
    }
}
