/*
 * Tracks whether the device has internet access through MAUI Connectivity and re-raises changes as
 * a simpler event that carries one bool. A single shared instance is built lazily on the first
 * read of Instance, and Init can swap in another implementation only if it runs before that read.
 * The constructor subscribes to the platform event and records the current state, so the event
 * fires only when that state flips. Dispose unsubscribes.
 */
namespace Wilma.Core.Helpers
{
    using System;
    using Microsoft.Maui.Networking;

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public ConnectivityChangedEventArgs(bool hasNetworkAccess)
        {
            HasNetworkAccess = hasNetworkAccess;
        }

        public bool HasNetworkAccess { get; }
    }

    public sealed class ConnectivityHelper : IConnectivityHelper, IDisposable
    {
        private bool _currentHasNetwork;
        private static IConnectivityHelper _forcedInstance = null;
        /// <summary>
        /// The factory runs once, so a call to Init after Instance has been read has no effect.
        /// </summary>
        private static readonly Lazy<IConnectivityHelper> lazy = new Lazy<IConnectivityHelper>(() => { return _forcedInstance ?? new ConnectivityHelper(); });

        internal static void Init(IConnectivityHelper instance)
        {
            _forcedInstance = instance;
        }

        internal ConnectivityHelper()
        {
            Microsoft.Maui.Networking.Connectivity.ConnectivityChanged += ConnectivityOnConnectivityChanged;
            _currentHasNetwork = IsConnected;
        }

        private void ConnectivityOnConnectivityChanged(object sender, Microsoft.Maui.Networking.ConnectivityChangedEventArgs e)
        {
            // Any access level other than Internet counts as offline, so moving between two such
            // levels raises no event.
            if (_currentHasNetwork == (e?.NetworkAccess == NetworkAccess.Internet))
            {
                return;
            }

            _currentHasNetwork = (e?.NetworkAccess == NetworkAccess.Internet);
            ConnectivityChanged?.Invoke(this, new Core.Helpers.ConnectivityChangedEventArgs(e?.NetworkAccess == NetworkAccess.Internet));
        }

        /// <summary>
        /// Read live from the platform each time, not from the cached field.
        /// </summary>
        public bool IsConnected => Microsoft.Maui.Networking.Connectivity.NetworkAccess == NetworkAccess.Internet;

        public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        public static IConnectivityHelper Instance => lazy.Value;

        public void Dispose()
        {
            Microsoft.Maui.Networking.Connectivity.ConnectivityChanged -= ConnectivityOnConnectivityChanged;
        }
    }
}
