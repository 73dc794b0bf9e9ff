/*
 * Exception whose message names the user whose model has no slug; a null user throws while that
 * message is built.
 */
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.Exceptions;

public class InvalidUserModelSlugMissingException : Exception
{
    public InvalidUserModelSlugMissingException(UserModel user) : base($"Invalid usermodel for user {user.Name}. Slug missing. Check user account type")
    {
    }
}
