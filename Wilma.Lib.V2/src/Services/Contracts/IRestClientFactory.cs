/*
 * Creates a Wilma REST client for a master URL, or a bare IHttpClient.
 */
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IRestClientFactory
{
	IWilmaRestClient CreateClient(string masterUrl);

	IHttpClient CreateHttpClient();
}
