/*
 * Describes a GET request: a language id, a path, and how to build the full URI from a base.
 */
using System;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IRestGetRequest
{
	int LangId { get; set; }

	string Path { get; }

	string ToRequestUri(Uri uri);
}
