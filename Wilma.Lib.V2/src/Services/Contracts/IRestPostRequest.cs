/*
 * Describes a POST request: a path, a body as HttpContent, and the full URI built from a base.
 */
using System;
using System.Net.Http;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IRestPostRequest
{
	string Path { get; }

	HttpContent ToHttpContent();

	string ToRequestUri(Uri baseAddress);
}
