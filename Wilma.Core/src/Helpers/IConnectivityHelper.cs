namespace Wilma.Core.Helpers;

/// <summary>
/// Handles connectivity status changes.
/// </summary>
public interface IConnectivityHelper
{
    /// <summary>
    /// Raised on connection status change.
    /// </summary>
    public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

    /// <summary>
    /// Value of connectivity: <c>true</c> if connected, <c>false</c> otherwise.
    /// </summary>
    public bool IsConnected { get; }
}
