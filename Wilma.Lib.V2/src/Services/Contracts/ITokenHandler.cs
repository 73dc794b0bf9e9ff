/*
 * Loads a nullable stored token string and saves a new one.
 */
using System.Threading.Tasks;

namespace Wilma.Lib.V2.Services.Contracts;

public interface ITokenHandler
{
	Task<string?> LoadToken();
	Task SaveToken(string token);
}
