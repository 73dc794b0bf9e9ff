/*
 * A POST request that can build its own HttpRequestMessage. IWilmaRestClient's PatchAsync and
 * PutAsync require this type.
 */
using System;
using System.Net.Http;
using System.Web;
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.Services.Contracts
{
  public interface IMessageServicePostRequest : IRestPostRequest 
  {
		System.Net.Http.HttpRequestMessage ToHttpRequest(Uri baseAddress, HttpMethod httpMethod);
	}
}
