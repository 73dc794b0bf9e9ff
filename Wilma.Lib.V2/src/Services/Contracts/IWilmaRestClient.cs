/*
 * Contract for calls to one Wilma server at MasterUrl: GET by path or by request object, plus
 * POST, PATCH, PUT and DELETE with typed results, and cookie and header handling. In the
 * two-parameter forms, T is the response type and K is the request object, which builds the URI
 * and the body. Results are nullable.
 */
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IWilmaRestClient
{
  Uri MasterUrl { get; }

  Task<T?> GetAsync<T>(string path, CancellationToken ctx = default(CancellationToken))
		where T : class;

	Task<T?> GetAsync<T, K>(K request, CancellationToken ctx = default(CancellationToken))
		where K : class, IRestGetRequest;

	Task<T?> PostAsync<T, K>(K request, CancellationToken ctx = default(CancellationToken))
		where T : class
		where K : class, IRestPostRequest;

	/// <summary>
	/// In this form and in the single-parameter DeleteAsync, T is the request type and no response
	/// is returned.
	/// </summary>
	Task PostAsync<T>(T request, CancellationToken ctx = default(CancellationToken))
		where T : class, IRestPostRequest;

	Task<T?> PatchAsync<T, K>(K request, CancellationToken ctx = default(CancellationToken))
		where T : class
		where K : class, IMessageServicePostRequest;

	Task<T?> DeleteAsync<T, K>(K request, CancellationToken ctx = default(CancellationToken))
		where T : class
		where K : class, IRestPostRequest;

	/// <summary>
	/// Although the verb is DELETE, the request here must be a GET-style request.
	/// </summary>
	Task DeleteAsync<T>(T request, CancellationToken ctx = default(CancellationToken))
		where T : class, IRestGetRequest;

	Task<T?> PutAsync<T, K>(K request, CancellationToken ctx = default(CancellationToken))
		where T : class
		where K : class, IMessageServicePostRequest;

  void SetMfaCookie(string mfaCookie, string WilmaUrl);

	void ClearCookies();

  string? Cookie(string name);

  void SetWilma2SidHeader(UserModel userModel);
}
