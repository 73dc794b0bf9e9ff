/*
 * Contract for a message list view model that loads one folder's messages, either from the server
 * or from a cache.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Models.Messaging.V1;

namespace Wilma.Core.ViewModels.Contracts
{
    public interface IMessageListViewModel
    {
        ISessionService SessionService { get; }
        /// <summary>
        /// The folder to load is chosen by a message type value.
        /// </summary>
        Task<List<MessageModel>> GetMessagesFromServer(Enumerators.MessageTypes folder);
        Task<List<MessageModel>> GetMessagesFromCache(Enumerators.MessageTypes folder);
    }
}
