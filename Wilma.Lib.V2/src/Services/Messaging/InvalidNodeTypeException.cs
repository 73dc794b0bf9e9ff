/*
 * Declares an exception type that only carries a message to the base Exception.
 */
using System;

namespace Wilma.Lib.V2.Services.Messaging;

public class InvalidNodeTypeException(string message) : Exception(message)
{
}
