/*
 * Picks the IAuthenticationProvider to use for a given account model.
 */
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IAuthenticationProviderFactory
{
	IAuthenticationProvider GetLoginProvider(UserAccountModel userAccountModel);
}
