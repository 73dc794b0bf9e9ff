/*
 * Declares asynchronous operations, each taking a UserModel, that return a MainNode or report
 * whether its cache time is valid.
 */
using System.Threading.Tasks;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Messaging.V2;

namespace Wilma.Lib.V2
{
    public interface IRecipientService
    {
        Task<MainNode> LoadFullMainNodeAsync(UserModel user);
        Task<MainNode> GetMainNodeCache(UserModel user);
        Task<bool> IsCacheTimeValid(UserModel user);
    }
}
