/*
 * Login failure exception that can carry the server's error JSON through BaseException.
 */
using Wilma.Lib.V2.DataSources.Json;

namespace Wilma.Lib.V2.Exceptions;

public class LoginFailedException : BaseException
{
    public LoginFailedException()
    {
    }

    public LoginFailedException(ErrorJson error) : base(error)
    {
    }
}
