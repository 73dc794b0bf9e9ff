/*
 * Hands out REST clients: a session-free one for a Uri, or a session client per account or per
 * user. RemoveSessionRestClient removes the client for an account.
 */
using System;
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IRestClientProvider
{
	IWilmaRestClient GetSessionFreeRestClient(Uri uri);
	IWilmaRestClient GetSessionRestClient(UserAccountModel userAccountModel);
	IWilmaRestClient GetSessionRestClient(UserModel userAccountModel);
	void RemoveSessionRestClient(UserAccountModel userAccountModel);
}
