/*
 * Builds a new WilmaRestClient or IHttpClient on each call, each wrapping a fresh
 * WilmaHttpClient.New(string.Empty); the class is marked obsolete.
 */
using System;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Lib.V2.Net;

namespace Wilma.Lib.V2.Services;

[Obsolete]
public class RestClientFactory : IRestClientFactory
{
    public IWilmaRestClient CreateClient(string masterUrl)
    {
        return new WilmaRestClient(WilmaHttpClient.New(string.Empty), masterUrl);
    }

    public IHttpClient CreateHttpClient()
    {
        return WilmaHttpClient.New(string.Empty);
    }
}
