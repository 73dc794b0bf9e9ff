/*
 * Runs a web sign-in from a URL to a callback URL. The result may be null.
 */
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.OpenID;
using System;
namespace Wilma.Lib.V2.Services.Contracts;

public interface IWilmaWebAuthenticator
{
	Task<WilmaWebAuthenticatorResult?> AuthenticateAsync(Uri url, Uri callbackUrl);
}
