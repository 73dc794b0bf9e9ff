/*
 * Exception whose message is exactly the object name given to it.
 */
namespace Wilma.Core.ViewModels.Exceptions;

public class NotInitializedException : Exception
{
    public NotInitializedException(string objectName) : base(objectName)
    {
    }
}
