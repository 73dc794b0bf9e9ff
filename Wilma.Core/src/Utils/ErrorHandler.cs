/*
 * Runs an asynchronous delegate and decides what happens to any exception it throws. If the
 * caller's token was already cancelled, the exception is swallowed and a default is returned. If
 * ExceptionHelper.TryHandleException reports it as handled, OnErrorHandled is raised and the
 * injected IDialogHandler shows a dialog. Anything else is rethrown to the caller. The overloads
 * differ only in what they return on failure: the supplied default value, false, or nothing.
 */
using System.Runtime.CompilerServices;
using Wilma.Lib.V2.Helpers;

namespace Wilma.Core.Utils;

public class ErrorHandler
{
    public EventHandler OnErrorHandled;
    private readonly IDialogHandler _dialogHandler;

    public ErrorHandler(IDialogHandler dialogHandler)
    {
        _dialogHandler = dialogHandler;
    }

    public async Task<TRet> InvokeWithErrorHandling<TRet>(Func<Task<TRet>> action, TRet defaultIfEmpty, CancellationToken ctx = default, [CallerMemberName]string caller = "")
    {
        try
        {
            // A null result from the delegate is replaced by defaultIfEmpty, so callers get the
            // same value for "nothing returned" as for "handled failure".
            return await action.Invoke().ConfigureAwait(true) ?? defaultIfEmpty;
        }
        catch (Exception e)
        {
            // The decision rests on the token's state, not on the exception type. Any exception
            // thrown after cancellation was requested is dropped without a dialog.
            if (ctx.IsCancellationRequested)
            {
                return defaultIfEmpty;
            }
            var handlerResponse = ExceptionHelper.TryHandleException(e);
            if (handlerResponse.IsHandled)
            {
                // Subscribers are notified before the dialog is shown.
                OnErrorHandled?.Invoke(this, EventArgs.Empty);
                _dialogHandler.ShowDialog(handlerResponse);
            }
            else
            {
                throw; //rethrow, so it goes to global handler
            }
        }
        return defaultIfEmpty;
    }

    public async Task<bool> InvokeWithErrorHandling(Func<Task> task, CancellationToken ctx = default, [CallerMemberName]string caller = "")
    {
        try
        {
            await task.Invoke().ConfigureAwait(true);
            return await Task.FromResult(true);
        }
        catch (Exception e)
        {
            if (ctx.IsCancellationRequested)
            {
                return false;
            }
            var handlerResponse = ExceptionHelper.TryHandleException(e);
            if (handlerResponse.IsHandled)
            {
                OnErrorHandled?.Invoke(this, EventArgs.Empty);
                _dialogHandler.ShowDialog(handlerResponse);
                return await Task.FromResult(false);
            }

            throw; //rethrow, so it goes to global handler
        }
    }

    public async Task InvokeWithErrorHandling(Task task, CancellationToken ctx = default, [CallerMemberName]string caller = "")
    {
        // The task is already running when passed in, so the lambda only hands back that same task
        // for the Func<Task> overload to await. The bool outcome is discarded, and exceptions that
        // are not handled still propagate from here.
        await InvokeWithErrorHandling(() => task, ctx, caller).ConfigureAwait(false);
    }
}
