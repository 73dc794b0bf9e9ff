namespace Wilma.Core.Utils;

using Wilma.Lib.V2.Helpers;

/// <summary>
/// Handles dialog showing and interaction for the UI.
/// </summary>
public interface IDialogHandler
{
    /// <summary>
    /// Shows a dialog for <see cref="ExceptionHandlerResponse"/>.
    /// </summary>
    /// <param name="response"><see cref="ExceptionHandlerResponse"/> object.</param>
    void ShowDialog(ExceptionHandlerResponse response);
}
