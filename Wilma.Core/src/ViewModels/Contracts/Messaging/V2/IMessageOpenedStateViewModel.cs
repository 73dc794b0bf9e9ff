/*
 * Initialize takes a thread id and a message id. LoadOpenedStates loads opened states by page,
 * with page 1 and size 10 by default, and OpenedStates exposes the paged result.
 */
using Wilma.Lib.V2.Models.Messaging.V2;

namespace Wilma.Core.ViewModels.Contracts.Messaging.V2
{
    public interface IMessageOpenedStateViewModel
    {
        Task LoadOpenedStates(int pageNumber = 1, int pageSize = 10);
        void Initialize(long threadId, long messageId);
        PagedMessageOpenedStateItemModelResult OpenedStates { get; }

    }
}
