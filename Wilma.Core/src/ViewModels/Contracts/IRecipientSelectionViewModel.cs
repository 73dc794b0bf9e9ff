/*
 * Gets contacts grouped under string keys, the contacts of a class or of a group by id, and the
 * guardians of one student found within a ContactGroup the caller passes in. Class and guardian
 * lookups can return null.
 */
using Wilma.Core.Model;
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.Models.Contact;

namespace Wilma.Core.ViewModels.Contracts
{
    public interface IRecipientSelectionViewModel
    {
        ISessionService SessionService { get; }
        Task<Dictionary<string, List<ContactItemModel>>> GetGroupedContacts();
        Task<ContactGroup?> GetClassContacts(int classId);
        Task<ContactGroup> GetGroupContacts(int groupId);
        Task<ContactGroup?> GetGuardiansForStudent(ContactGroup contactGroup, int studentId);
    }
}
