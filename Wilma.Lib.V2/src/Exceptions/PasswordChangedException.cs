/*
 * Exception for a changed password that can carry the server's error JSON through BaseException.
 */
using Wilma.Lib.V2.DataSources.Json;

namespace Wilma.Lib.V2.Exceptions;

public class PasswordChangedException : BaseException
{
    public PasswordChangedException()
    {
    }

    public PasswordChangedException(ErrorJson error) : base(error)
    {
    }
}
