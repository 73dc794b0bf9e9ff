/*
 * Maps the library's exceptions to an ExceptionHandlerResponse that a caller can display: a title,
 * a description, an optional error id and whether to send the user back to login. Text comes
 * either from the exception's own fields or from LocalizationHelper keys.
 * LocalizationHelper.GetLocalizedText catches its own failures, so an uninitialised service or a
 * missing key gives an empty string here rather than an exception. Exceptions with no matching arm
 * come back with IsHandled false and every other field at its default.
 */
using System;
using Wilma.Lib.V2.Exceptions;

namespace Wilma.Lib.V2.Helpers;

public static class ExceptionHelper
{
    /// <summary>
    /// Switch arms are tried from top to bottom and the first matching type wins. An arm for a
    /// derived exception type must therefore stay above any arm for its base type.
    /// </summary>
    public static ExceptionHandlerResponse TryHandleException(Exception ex)
    {
        // The password-changed, login-failed, MFA-required and no-session arms set ShowLogin true;
        // the rest leave it false. ApiErrorException uses its Description unless that is null or
        // empty, in which case it falls back to the ExceptionError text. The MFA, no-session,
        // server, connection and message-validation arms carry no ErrorId.
        return ex switch
        {
            PasswordChangedException passwordChanged => new ExceptionHandlerResponse { IsHandled = true, MessageDescription = passwordChanged.Description, MessageTitle = passwordChanged.Message, ErrorId = passwordChanged.Id, ShowLogin = true },
            LoginFailedException loginex => new ExceptionHandlerResponse
            {
                IsHandled = true,
                MessageDescription = LocalizationHelper.GetLocalizedText("LoginFailedMessage"),
                MessageTitle = LocalizationHelper.GetLocalizedText("ApplicationName"),
                ErrorId = loginex.Id,
                ShowLogin = true,
            },
            MfaRequiredException => new ExceptionHandlerResponse
            {
                IsHandled = true,
                MessageDescription = LocalizationHelper.GetLocalizedText("mfa_auth_info"),
                MessageTitle = LocalizationHelper.GetLocalizedText("is_mfa_enable_text"),
                ShowLogin = true
            },
            ApiErrorException apiex => new ExceptionHandlerResponse { IsHandled = true, MessageDescription = string.IsNullOrEmpty(apiex.Description) ? LocalizationHelper.GetLocalizedText("ExceptionError") : apiex.Description, MessageTitle = apiex.Message, ErrorId = apiex.Id, ShowLogin = false },
            ServerErrorException => new ExceptionHandlerResponse { IsHandled = true, MessageDescription = LocalizationHelper.GetLocalizedText("OccurredError"), MessageTitle = LocalizationHelper.GetLocalizedText("ExceptionError"), ShowLogin = false },
            ServerNotRespondingException => new ExceptionHandlerResponse { IsHandled = true, MessageDescription = LocalizationHelper.GetLocalizedText("BasicConnectionErrorMessage"), MessageTitle = LocalizationHelper.GetLocalizedText("ExceptionError"), ShowLogin = false },
            NoSessionFoundException => new ExceptionHandlerResponse
            {
                IsHandled = true,
                MessageDescription = LocalizationHelper.GetLocalizedText("LoginFailedMessage"),
                MessageTitle = LocalizationHelper.GetLocalizedText("ApplicationName"),
                ShowLogin = true,
            },
            
            MessageWebRequestValidatorException => new ExceptionHandlerResponse
            {
                IsHandled = true,
                MessageDescription = LocalizationHelper.GetLocalizedText("MessageFailed"),
                MessageTitle = LocalizationHelper.GetLocalizedText("ApplicationName"),
                ShowLogin = false,
            },
            
            NoInternetConnectivityException => new ExceptionHandlerResponse
            {
                IsHandled = true,
                MessageDescription = LocalizationHelper.GetLocalizedText("LoginErrorMessage"),
                MessageTitle = LocalizationHelper.GetLocalizedText("NetworkConnectionLost"),
                ShowLogin = false
            },
            _ => new ExceptionHandlerResponse { IsHandled = false }
        };
    }
}
