/*
 * A GET request that can also build a complete HttpRequestMessage from a base address and an HTTP
 * method.
 */
using System;
using System.Net.Http;
using System.Web;
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.Services.Contracts
{
  public interface IMessageServiceGetRequest : IRestGetRequest
  {
		System.Net.Http.HttpRequestMessage ToHttpRequest(Uri baseAddress, HttpMethod httpMethod);
	}
}
