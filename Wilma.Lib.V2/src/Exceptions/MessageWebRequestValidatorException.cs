/*
 * Exception type that adds no fields or behaviour to Exception; its constructors only pass an
 * optional message and inner exception to the base.
 */
using System;

namespace Wilma.Lib.V2.Exceptions;

public class MessageWebRequestValidatorException : Exception
{
    public MessageWebRequestValidatorException()
    {
    }

    public MessageWebRequestValidatorException(string message)
        : base(message)
    {
    }

    /// <summary>
    /// Keeps the underlying exception as InnerException so its cause and stack trace stay
    /// reachable.
    /// </summary>
    public MessageWebRequestValidatorException(string message, Exception innerException)
        : base(message, innerException)
    {
    }
}
