/*
 * Response failure exception that keeps the raw response body in Content alongside the inner
 * exception.
 */
namespace Wilma.Lib.V2.Exceptions;

public class InvalidResponseException : Exception
{
    public InvalidResponseException(string message, Exception innerException, string content) : base(message,
        innerException)
    {
        Content = content;
    }

    public string Content { get; set; }
}
