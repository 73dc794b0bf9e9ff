/*
 * Builds the sorted list of message recipient groups for a user. It merges a basic contact
 * container with per-school teacher and personnel groups, and adds past, present and future course
 * groups when the user is a teacher. Each source is read from a cache first and falls back to an
 * API result wrapped in a relogin-retry call when the cache gives null or nothing. The API task is
 * created while the arguments are evaluated, before the cache is checked, but its result is
 * awaited only on a cache miss.
 */
using System.Diagnostics;
using Wilma.Core.Services.Contracts;
using Wilma.Lib.V2.Constants;
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Contact;
using Wilma.Lib.V2.Models.Contracts;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Core.Services;

public class RecipientProcessor : IRecipientProcessor
{
    private readonly ISessionService _sessionService;
    private readonly IContactService _contactService;

    public RecipientProcessor(IContactService contactService, ISessionService sessionService)
    {
        _sessionService = sessionService;
        _contactService = contactService;
    }

    /// <summary>
    /// Runs the three course-group lookups side by side, then appends their groups to the caller's
    /// list in a fixed order: past, present, future.
    /// </summary>
    private async Task ProcessTeacherContactGroups(UserModel currentUser, List<ContactGroup> contactGroups)
    {
        var stopWatch = Stopwatch.StartNew();
        var taskList = new List<Task<ContactGroup>>();

        taskList.Add(ProcessContactGroup("MessageRecipientPastGroups",
            _contactService.GetPastGroupContactsCache(currentUser),
            _sessionService.ApiCallTryReloginIfRequiredAsync(call: () => _contactService.GetPastGroupContacts(currentUser))));

        taskList.Add(ProcessContactGroup("MessageRecipientPresentGroups",
            _contactService.GetCurrentGroupContactsCache(currentUser),
            _sessionService.ApiCallTryReloginIfRequiredAsync(call: () => _contactService.GetCurrentGroupContacts(currentUser))));

        taskList.Add(ProcessContactGroup("MessageRecipientFutureGroups",
            _contactService.GetFutureGroupContactsCache(currentUser),
            _sessionService.ApiCallTryReloginIfRequiredAsync(call: () => _contactService.GetFutureGroupContacts(currentUser))));

        if (taskList.Any())
            await Task.WhenAll(taskList);

        // Every task has finished by this point, so awaiting each one just unwraps its result in
        // list order.
        foreach (var contactGroup in taskList)
        {
            contactGroups.Add(await contactGroup);
        }
    }

    public async Task<List<ContactGroup>> FetchContactGroup(UserModel currentUser)
    {
        var contactGroups = new List<ContactGroup>();

        // The teacher course groups are started here but not awaited, so they load while basic
        // contacts are fetched. They are awaited further down, before the method returns.
        Task? processTeacherGroups = null;
        if (currentUser.UserType == UserLevel.Teacher)
        {
            processTeacherGroups = ProcessTeacherContactGroups(currentUser, contactGroups);
        }

        var basicContacts = await GetBasicContacts(currentUser);

        // A null container adds no groups, and the per-school step below is then skipped.
        if (basicContacts != null)
            contactGroups.AddRange(basicContacts.ContactGroups);

        var contactGroupsTaskList = new List<Task<List<ContactGroup>>>();
        if (basicContacts != null && basicContacts.SchoolIdNameDictionary.Any())
        {
            foreach (var school in basicContacts.SchoolIdNameDictionary)
            {
                var teacherGroupName = string.Concat(LocalizationHelper.GetLocalizedText("MessageRecipientTeachers"), " (", school.Value, ")");
                // If the basic contacts already hold a Teachers group for this school, that group
                // is retitled instead of being fetched again. For example, a school entry named
                // "North" yields the title "<localized teachers> (North)".
                if (!contactGroups.Exists(x => x.SchoolId == school.Key && x.Type == ContactGroupType.Teachers))
                    contactGroupsTaskList.Add(ProcessContactGroupList(teacherGroupName, _contactService.GetTeacherContactsCache(currentUser, school.Key), _sessionService.ApiCallTryReloginIfRequiredAsync(call: () => _contactService.GetTeacherContacts(currentUser, school.Key)), ContactGroupType.Teachers));
                else
                {
                    foreach (var group in contactGroups.Where(
                                 x => x.SchoolId == school.Key && x.Type == ContactGroupType.Teachers))
                    {
                        group.Title = teacherGroupName;
                        group.Type = ContactGroupType.Teachers;
                    }
                }

                var personnelGroupName = string.Concat(LocalizationHelper.GetLocalizedText("MessageRecipientPersonnel"), " (", school.Value, ")");
                // Personnel groups follow the same rule: a per-school fetch is queued only when no
                // Personnel group for that school is present yet.
                if (!contactGroups.Exists(x => x.SchoolId == school.Key && x.Type == ContactGroupType.Personnel))
                    contactGroupsTaskList.Add(ProcessContactGroupList(personnelGroupName, _contactService.GetPersonnelContactsCache(currentUser, school.Key), _sessionService.ApiCallTryReloginIfRequiredAsync(call: () => _contactService.GetPersonnelContacts(currentUser, school.Key)), ContactGroupType.Personnel));
                else
                {
                    foreach (var group in contactGroups.Where(
                                 x => x.SchoolId == school.Key && x.Type == ContactGroupType.Personnel))
                    {
                        group.Title = personnelGroupName;
                        group.Type = ContactGroupType.Personnel;
                    }
                }
            }
        }

        if (processTeacherGroups != null)
            await processTeacherGroups;

        // Results are added in whatever order the fetches complete. The final sort makes that
        // order irrelevant.
        while (contactGroupsTaskList.Any())
        {
            var contactGroupTask = await Task.WhenAny(contactGroupsTaskList);
            contactGroupsTaskList.Remove(contactGroupTask);
            var contact = await contactGroupTask;
            contactGroups.AddRange(contact);
        }

        // The list is ordered by the numeric order of the ContactGroupType enum, then
        // alphabetically by title within each type.
        return contactGroups.OrderBy(x => x.Type).ThenBy(x => x.Title).ToList();
    }

    /// <summary>
    /// Reads from the cache first and calls the API only when the cache returns null. If both
    /// return null, null is returned. Classes groups get a localized title, with the school name
    /// appended when their SchoolId is in the container's dictionary, and Guardians groups get
    /// their own localized title. Groups of any other type keep their titles.
    /// </summary>
    public async Task<ContactGroupContainer> GetBasicContacts(UserModel currentUser)
    {
        var contactGroupContainer = await _contactService.GetBasicContactsCache(currentUser);

        contactGroupContainer ??= await _sessionService.ApiCallTryReloginIfRequiredAsync(call: () => _contactService.GetBasicContacts(currentUser));

        if (contactGroupContainer != null && contactGroupContainer.ContactGroups?.Any() == true)
        {
            foreach (var contactGroup in contactGroupContainer.ContactGroups)
            {
                if (contactGroup.Type == ContactGroupType.Classes)
                {
                    var wasSchoolMatched =
                        contactGroupContainer.SchoolIdNameDictionary.TryGetValue(key: contactGroup.SchoolId,
                            out var schoolName);

                    contactGroup.Title = LocalizationHelper.GetLocalizedText("MessageRecipientClasses");

                    // A group whose SchoolId is not in the dictionary keeps the plain localized
                    // title with no school suffix.
                    if (wasSchoolMatched)
                        contactGroup.Title = $"{contactGroup.Title} ({schoolName})";
                }
                else if (contactGroup.Type == ContactGroupType.Guardians)
                    contactGroup.Title = LocalizationHelper.GetLocalizedText("MessageRecipientsAddGuardians");
            }
        }

        return contactGroupContainer;
    }

    /// <summary>
    /// Wraps course contacts in one Course-type group whose title is the localized text for
    /// groupName. Each member added is marked as a ContactGroup contact.
    /// </summary>
    private ContactGroup ToContactGroup(string groupName, IEnumerable<ContactCourse> contactCourse)
    {
        var title = LocalizationHelper.GetLocalizedText(groupName);

        var contactGroup = new ContactGroup
        {
            Contacts = new(),
            Title = title,
            Type = ContactGroupType.Course
        };

        foreach (var groupMember in contactCourse)
        {
            // Only the first contact with a given Id is kept; later ones are skipped and left
            // unmarked. With Ids 1, 2, 1, the group gets 1 and 2.
            if (contactGroup.Contacts.Any(x => x.Id.Equals(groupMember.Id)) == true) continue;
            groupMember.ContactType = UserLevel.ContactGroup;
            contactGroup.Contacts.Add(groupMember);
        }

        return contactGroup;
    }

    /// <summary>
    /// Every returned group is stamped with the same type and title. As a result, several groups
    /// from one school all share one name.
    /// </summary>
    private async Task<List<ContactGroup>> ProcessContactGroupList(string name, Task<List<ContactGroup>> cacheCall,
        Task<List<ContactGroup>> apiCall, ContactGroupType contactGroupType)
    {
        var contactData = await cacheCall;
        if (contactData == null || !contactData.Any()) contactData = await apiCall;

        contactData.ForEach(x => x.Type = contactGroupType);
        contactData.ForEach(x => x.Title = name);

        return contactData;
    }

    private async Task<ContactGroup> ProcessContactGroup(string name, Task<IEnumerable<ContactCourse>>? cacheCall,
        Task<IEnumerable<ContactCourse>> apiCall)
    {
        var data = await cacheCall;

        if (data == null || !data.Any()) data = await apiCall;

        return ToContactGroup(name, data);
    }
}
