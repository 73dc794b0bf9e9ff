/*
 * Exception type with the usual three constructors, each passing its arguments straight to
 * Exception.
 */
using System;

namespace Wilma.Lib.V2.Exceptions;

/// <summary>
/// It declares no fields, so all state it carries comes from Exception.
/// </summary>
[Serializable]
public class NoSessionFoundException : Exception
{
    public NoSessionFoundException() { }
    public NoSessionFoundException(string message) : base(message) { }
    public NoSessionFoundException(string message, Exception innerException) : base(message, innerException) { }
}
