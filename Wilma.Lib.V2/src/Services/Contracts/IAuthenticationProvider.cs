/*
 * Contract for a sign-in mechanism: Login and Logout each take an account model and return an
 * account model.
 */
using System.Threading.Tasks;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IAuthenticationProvider
{
	Task<UserAccountModel> Login(UserAccountModel userAccountModel);
	Task<UserAccountModel> Logout(UserAccountModel userAccountModel);
}
