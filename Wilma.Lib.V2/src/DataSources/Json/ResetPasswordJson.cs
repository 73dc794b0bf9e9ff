/*
 * Holds the result of a password reset as a single string.
 */
namespace Wilma.Lib.V2.DataSources.Json;

public class ResetPasswordJson
{
    public string Result { get; set; }
}
