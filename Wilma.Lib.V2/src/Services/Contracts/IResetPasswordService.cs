/*
 * Sends a password reset link for a Wilma address, an email and a username, and offers a
 * synchronous email check.
 */
using System.Threading.Tasks;
using Wilma.Lib.V2.Utils;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IResetPasswordService
{
	Task<ResetPasswordResult> SendResetPassowrdLink(string wilmauri, string email, string username);
	bool ValidateEmail(string email);
}
