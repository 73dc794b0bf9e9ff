/*
 * Registers an OidcProvider against a Wilma URL and returns the resulting account model.
 */
using System.Threading.Tasks;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IOpenIdAuthenticationProvider
{
	Task<UserAccountModel> Register(OidcProvider provider, string wilmaUrl);
}
