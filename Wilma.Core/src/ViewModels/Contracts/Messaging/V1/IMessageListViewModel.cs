/*
 * Lists the messages of one folder, given as an Enumerators.MessageTypes value, from the server or
 * from cache. Either result may be null.
 */
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.Models.Messaging.V1;

namespace Wilma.Core.ViewModels.Contracts.Messaging.V1
{
    public interface IMessageListViewModel
    {
        ISessionService SessionService { get; }
        Task<List<MessageModel>?> GetMessagesFromServer(Wilma.Lib.V2.Constants.Enumerators.MessageTypes folder);
        Task<List<MessageModel>?> GetMessagesFromCache(Wilma.Lib.V2.Constants.Enumerators.MessageTypes folder);
    }
}
