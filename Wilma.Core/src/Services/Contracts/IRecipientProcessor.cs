namespace Wilma.Core.Services.Contracts
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Wilma.Lib.V2.Models;
    using Wilma.Lib.V2.Models.Contact;

    /// <summary>
    /// Handles operations to find contacts which are grouped to lists.
    /// </summary>
    public interface IRecipientProcessor
    {
        /// <summary>
        /// Fetches all fetchable group entries for the user's children.
        /// </summary>
        /// <param name="currentUser">User whose grouped children are used.</param>
        /// <returns>The task object.</returns>
        Task<List<ContactGroup>> FetchContactGroup(UserModel currentUser);

        /// <summary>
        /// Fetches all basic contacts like Teachers and Admins as feasible.
        /// </summary>
        /// <param name="currentUser">The user whose contacts are fetched.</param>
        /// <returns>The result for fetching.</returns>
        Task<ContactGroupContainer> GetBasicContacts(UserModel currentUser);
    }
}
