/*
 * Hands out Wilma REST clients that share cached HTTP clients, kept one per key in a concurrent
 * map. Session-free clients are keyed by host authority and account sessions by account Id. A
 * user's role session reuses its parent account's client, so the account overload must run first.
 */
using System;
using System.Collections.Concurrent;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Net;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Services;

public class RestClientProvider : IRestClientProvider
{
    internal ConcurrentDictionary<string, IHttpClient> _httpClients;
    private bool _isDisposed;

    public RestClientProvider()
    {
        _httpClients = new ConcurrentDictionary<string, IHttpClient>();
    }

    public IWilmaRestClient GetSessionFreeRestClient(Uri uri)
    {
        var httpClient = _httpClients.GetOrAdd(uri.Authority, _ => WilmaHttpClient.New());
        return new WilmaRestClient(httpClient, uri.Scheme + "://" + uri.Authority);
    }

    public IWilmaRestClient GetSessionRestClient(UserAccountModel userAccountModel)
    {
        var httpClient = _httpClients.GetOrAdd(userAccountModel.Id, id => WilmaHttpClient.New(id));
        return new WilmaRestClient(httpClient, userAccountModel.WilmaUrl);
    }

    public IWilmaRestClient GetSessionRestClient(UserModel userModel)
    {
        // Only looks up and never creates: a ParentId with no earlier account session throws
        // below.
        if (_httpClients.TryGetValue(userModel.ParentId, out var httpClient))
        {
            return new WilmaRestClient(httpClient, userModel.WilmaUrl);
        }

        throw new NoSessionFoundException("No role session found for user in " + userModel?.WilmaUrl);
    }

    public void RemoveSessionRestClient(UserAccountModel userAccountModel)
    {
        _httpClients.TryRemove(userAccountModel.Id, out _);
    }

    protected virtual void Dispose(bool disposing)
    {
        if (!_isDisposed)
        {
            if (disposing)
            {
                foreach (var key in _httpClients.Keys)
                {
                    // Keys is a snapshot, so each value is re-read to skip entries removed
                    // meanwhile.
                    if (_httpClients.TryGetValue(key, out var httpClient))
                    {
                        httpClient.Dispose();
                    }
                }
            }

            _isDisposed = true;
        }
    }

    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }
}
