/*
 * Builds the contact lists used for choosing message recipients, on behalf of the session's
 * selected user role. The grouped view merges the processor's contact groups by title. The class
 * and group lookups take contacts from the contact service's cache first and fall back to a live
 * call through the session's re-login helper. They then take a caption from the processor's groups
 * and wrap both in a new ContactGroup. Each method that needs the user returns null when no role
 * is selected.
 */
using System.Runtime.CompilerServices;
using Wilma.Core.Model;
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Constants;
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Contact;
using Wilma.Lib.V2.Models.Contracts;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Core.ViewModels;

public class RecipientSelectionViewModel : IRecipientSelectionViewModel
{
    public ISessionService SessionService { get; }
    public RecipientSelectionViewModel(IContactService contactService,
        ISessionService sessionService,
        IRecipientProcessor recipientProcessor)
    {
        SessionService = sessionService;
        _recipientProcessor = recipientProcessor;
        _contactService = contactService;
    }

    /// <summary>
    /// Groups with no contacts are skipped, and groups sharing a Title are merged into one list in
    /// SchoolId order. For example, two "Teachers" groups from schools 1 and 2 become a single
    /// entry that lists school 1's contacts first.
    /// </summary>
    public async Task<Dictionary<string, List<ContactItemModel>>> GetGroupedContacts()
    {
        var currentUser = GetCurrentUser;
        if (currentUser == null)
        {
            // Null rather than an empty dictionary, so callers can tell that no role is selected.
            return null;
        }
        var contactGroups = (await _recipientProcessor.FetchContactGroup(currentUser))
            .OrderBy(x => x.SchoolId).ToList();

        var dictionary = new Dictionary<string, List<ContactItemModel>>();

        foreach (var group in contactGroups)
        {
            var hasContacts =
                group.Contacts.Any();

            if (hasContacts)
            {
                if (dictionary.ContainsKey(group.Title))
                {
                    dictionary[group.Title]
                        .AddRange(group.Contacts.Select(x => new ContactItemModel(x)));
                }
                else
                {
                    dictionary.Add(group.Title, group.Contacts.Select(x => new ContactItemModel(x)).ToList());
                }
            }
        }

        return dictionary;
    }

    public async Task<ContactGroup> GetClassContacts(int classId)
    {
        var currentUser = GetCurrentUser;
        if (currentUser == null)
        {
            return null;
        }
        // The live call is made only when the cache returns null; a cached empty list is used as
        // is.
        var contacts = await _contactService.GetContactsForClassCache(currentUser, classId) ??
                           await SessionService.ApiCallTryReloginIfRequiredAsync(async () =>
                               await _contactService.GetContactsForClass(currentUser, classId));

        // The caption comes from the first class contact whose ClassId matches; if none
        // matches, null is returned even when contacts were fetched.
        var group = (await _recipientProcessor.GetBasicContacts(currentUser))
            ?.ContactGroups?.Where(x => x.Type == ContactGroupType.Classes).SelectMany(x => x.Contacts)
            .FirstOrDefault(x => x.ClassId == classId);

        if (group != null)
        {
            // The contacts come from the class fetch, while only the title is taken from the
            // matched class entry.
            var guardiansForClass = new ContactGroup()
            {
                Contacts = contacts.ToList<IContact>(),
                Title = group.Caption,
                Type = ContactGroupType.ClassGuardians
            };

            return guardiansForClass;
        }
        return null;
    }

    public async Task<ContactGroup> GetGroupContacts(int groupId)
    {
        var currentUser = GetCurrentUser;
        if (currentUser == null)
        {
            return null;
        }
        // Same cache-first rule as for classes, keyed by group id.
        var contacts = await _contactService.GetContactsForGroupCache(currentUser, groupId) ??
                      await SessionService.ApiCallTryReloginIfRequiredAsync(async () =>
                          await _contactService.GetContactsForGroup(currentUser, groupId));
        // The caption is found among HandlerGroupGuardians groups by a contact Id equal to
        // groupId; with no match, null is returned even when contacts were fetched.
        var matchedContact = (await _recipientProcessor.FetchContactGroup(currentUser))
            .Where(x => x.Type == ContactGroupType.HandlerGroupGuardians)
            .SelectMany(x => x.Contacts)
            .FirstOrDefault(x => x.Id == groupId);

        if (matchedContact != null)
        {
            var guardiansForClass = new ContactGroup()
            {
                Contacts = contacts.ToList<IContact>(),
                Title = matchedContact.Caption,
                Type = ContactGroupType.HandlerGroupGuardians
            };

            return guardiansForClass;
        }
        return null;
    }

    /// <summary>
    /// Works synchronously on the given group and returns an already completed task.
    /// </summary>
    public Task<ContactGroup> GetGuardiansForStudent(ContactGroup contactGroup, int studentId)
    {
        // Null results both when no contact has the id and when the match is not a ContactStudent.
        var student = contactGroup.Contacts.FirstOrDefault(x => x.Id == studentId) as ContactStudent;
        if (student == null)
        {
            return Task.FromResult<ContactGroup>(null);
        }
        return Task.FromResult(new ContactGroup()
        {
            Title = student.Caption,
            Type = ContactGroupType.StudentGuardian,
            Contacts = student.GuardianRecords.ToList<IContact>()
        });
    }

    /// <summary>
    /// Read on every access, so each call uses whichever role is selected at that moment.
    /// </summary>
    private UserModel GetCurrentUser => SessionService.SelectedUserRole;
    private readonly IContactService _contactService;
    private readonly IRecipientProcessor _recipientProcessor;
}
