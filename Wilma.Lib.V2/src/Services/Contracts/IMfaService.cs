/*
 * Contract for multi-factor checks on an account: verify a code, and fetch MFA info as a response
 * container.
 */
using System.Threading.Tasks;
using System.Text.Json;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models;
using System.Net.Http;
namespace Wilma.Lib.V2.Services.Contracts
{
	public interface IMfaService
	{
		Task<MfaResponse> CheckMfaCode(UserAccountModel userAccount, string code);
		Task<MeResponseContainer> GetMfaInfo(UserAccountModel userAccount);
	}
}
