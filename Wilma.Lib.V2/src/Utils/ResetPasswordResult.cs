/*
 * Outcomes of a password reset request; Ok is 0, the default.
 */
namespace Wilma.Lib.V2.Utils;

public enum ResetPasswordResult {
    Ok,
    InvalidEmail,
    UnknownError
}
