/*
 * Fetches the Wilma server list from the cache or the network, and fetches server info for one
 * URL.
 */
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Net;
using System.Net.Http;
using System.Text.Json;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IWilmaServerService
{
	Task<List<WilmaUrlEntity>> FetchWilmaListFromCache();

	Task<List<WilmaUrlEntity>> FetchWilmaList();


	Task<ServerInfo> FetchServerInfo(string url);
}
