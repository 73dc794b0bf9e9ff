/*
 * Fetches a user's contacts through a session REST client and the contact data source, maps the
 * JSON into contact models, and stores each result in one of four typed caches for 20 minutes.
 * Each live method writes its entry under a key built from the user id, the live method's name and
 * an optional detail id. Each Cache method reads under that same key, so it finds data only after
 * the matching live call has run for the same user and id. Basic contacts are cached as raw JSON
 * and mapped again on every read. All other results are cached already mapped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Extensions;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Contact;
using Wilma.Lib.V2.Models.Contracts;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Services;

public class ContactService : IContactService
{
    private readonly IRestClientProvider _restClientProvider;
    private readonly IContactDataSource _contactDatasource;
    /// <summary>
    /// Holds unmapped basic-contacts JSON, so GetBasicContactsCache has to run
    /// MapContactGroupContainer again on every hit.
    /// </summary>
    private readonly IGenericCache<RecipientsJson> _contactGroupContainerCache;
    /// <summary>
    /// Shared by GetTeacherContacts and GetPersonnelContacts; their entries are kept apart only by
    /// the method name inside the key.
    /// </summary>
    private readonly IGenericCache<List<ContactGroup>> _contactGroupCache;
    /// <summary>
    /// Shared by class and group student lists, kept apart by method name and id in the key.
    /// </summary>
    private readonly IGenericCache<ContactStudent[]> _contactStudentCache;
    private readonly IGenericCache<ContactCourse[]> _contactCourseCache;
    /// <summary>
    /// Expiry passed with every Insert in this class.
    /// </summary>
    private readonly TimeSpan contactCacheTime = TimeSpan.FromMinutes(20);

    public ContactService(
        IRestClientProvider restClientProvider,
        IContactDataSource contactDataSource,
        IGenericCache<RecipientsJson> contactGroupContainerCache,
        IGenericCache<ContactStudent[]> contactStudentCache,
        IGenericCache<ContactCourse[]> contactCourseCache,
        IGenericCache<List<ContactGroup>> contactGroupCache)
    {
        _restClientProvider = restClientProvider;
        _contactDatasource = contactDataSource;
        _contactGroupContainerCache = contactGroupContainerCache;
        _contactStudentCache = contactStudentCache;
        _contactCourseCache = contactCourseCache;
        _contactGroupCache = contactGroupCache;
    }

    public async Task<ContactGroupContainer> GetBasicContacts(UserModel userModel)
    {
        var restClient = _restClientProvider.GetSessionRestClient(userModel);
        var response = await _contactDatasource.GetBasicContacts(restClient, userModel);
        // The raw JSON is stored before mapping, so an int.Parse failure inside
        // MapContactGroupContainer still leaves the entry cached.
        await _contactGroupContainerCache.Insert(this.Key(userModel, nameof(GetBasicContacts)), response, contactCacheTime);
        return MapContactGroupContainer(response);
    }

    public async Task<List<ContactGroup>> GetTeacherContacts(UserModel userModel, int schoolId)
    {
        var restClient = _restClientProvider.GetSessionRestClient(userModel);
        var json = await _contactDatasource.GetTeacherContacts(restClient, userModel, schoolId);

        var contactGroups = new List<ContactGroup>();
        // A null response or no teacher records leaves the list empty, and that empty list is
        // still cached below.
        if (json != null && (json.TeacherRecords != null && json.TeacherRecords.Any()))
        {
            var assignmentGroup = new ContactGroup
            {
                Contacts = new List<IContact>(),
                Type = ContactGroupType.Teachers,
                SchoolId = schoolId
            };

            // Records without AllowTeacher are skipped, yet the group is added even if this filter
            // removes every record. Each Id must parse as an int or int.Parse throws.
            assignmentGroup.Contacts.AddRange(
                json.TeacherRecords.Where(item => item != null && item.AllowTeacher != null)
                    .Select(item => new ContactTeacher
                    {
                        Id = int.Parse(item.Id),
                        ContactType = UserLevel.Teacher,
                        Caption = item.Caption
                    }));

            contactGroups.Add(assignmentGroup);
        }

        // Example: user 7 and school 3 give the key "7:GetTeacherContacts3", which
        // GetTeacherContactsCache rebuilds to read it back.
        await _contactGroupCache.Insert(this.Key(userModel, nameof(GetTeacherContacts), schoolId), contactGroups, contactCacheTime);
        return contactGroups;
    }

    public async Task<List<ContactGroup>> GetPersonnelContacts(UserModel userModel, int schoolId)
    {
        var restClient = _restClientProvider.GetSessionRestClient(userModel);
        var json = await _contactDatasource.GetPersonnelContacts(restClient, userModel, schoolId);

        var contactGroups = new List<ContactGroup>();
        // Same shape as GetTeacherContacts, but it filters on AllowPersonnel and tags contacts as
        // Personnel.
        if (json != null && (json.PersonnelRecords != null && json.PersonnelRecords.Any()))
        {
            var assignmentGroup = new ContactGroup
            {
                Contacts = new List<IContact>(),
                Type = ContactGroupType.Personnel,
                SchoolId = schoolId
            };

            assignmentGroup.Contacts.AddRange(
                json.PersonnelRecords.Where(item => item != null && item.AllowPersonnel != null)
                    .Select(item => new ContactPersonnel
                    {
                        Id = int.Parse(item.Id),
                        ContactType = UserLevel.Personnel,
                        Caption = item.Caption
                    }));

            contactGroups.Add(assignmentGroup);
        }

        await _contactGroupCache.Insert(this.Key(userModel, nameof(GetPersonnelContacts), schoolId), contactGroups, contactCacheTime);

        return contactGroups;
    }

    public async Task<IEnumerable<ContactStudent>> GetContactsForClass(UserModel userModel, int classId)
    {
        var restClient = _restClientProvider.GetSessionRestClient(userModel);
        // Map returns a deferred query. The ToArray below runs it, so a bad id throws there,
        // before anything is cached. The returned sequence is still that query, so enumerating it
        // again builds new ContactStudent objects.
        var response = Map(await _contactDatasource.GetContactsForClass(restClient, userModel, classId));
        await _contactStudentCache.Insert(this.Key(userModel, nameof(GetContactsForClass), classId), response.ToArray(), contactCacheTime);

        return response;
    }

    public async Task<IEnumerable<ContactStudent>> GetContactsForGroup(UserModel userModel, int groupId)
    {
        var restClient = _restClientProvider.GetSessionRestClient(userModel);
        var response = Map(await _contactDatasource.GetContactsForGroup(restClient, userModel, groupId));
        await _contactStudentCache.Insert(this.Key(userModel, nameof(GetContactsForGroup), groupId), response.ToArray(), contactCacheTime);
        return response;
    }

    public async Task<IEnumerable<ContactCourse>> GetCurrentGroupContacts(UserModel userModel)
    {
        var restClient = _restClientProvider.GetSessionRestClient(userModel);
        // Map(RecipientGroupJson) reads json.PeriodGroups directly, so this relies on the data
        // source returning a non-null object.
        var response = Map(await _contactDatasource.GetCurrentGroupContacts(restClient, userModel));
        await _contactCourseCache.Insert(this.Key(userModel, nameof(GetCurrentGroupContacts)), response.ToArray(), contactCacheTime);

        return response;
    }

    public async Task<IEnumerable<ContactCourse>> GetPastGroupContacts(UserModel userModel)
    {
        var restClient = _restClientProvider.GetSessionRestClient(userModel);
        var response = Map(await _contactDatasource.GetPastGroupContacts(restClient, userModel));
        await _contactCourseCache.Insert(this.Key(userModel, nameof(GetPastGroupContacts)), response.ToArray(), contactCacheTime);

        return response;
    }

    public async Task<IEnumerable<ContactCourse>> GetFutureGroupContacts(UserModel userModel)
    {
        var restClient = _restClientProvider.GetSessionRestClient(userModel);
        var response = Map(await _contactDatasource.GetFutureGroupContacts(restClient, userModel));
        await _contactCourseCache.Insert(this.Key(userModel, nameof(GetFutureGroupContacts)), response.ToArray(), contactCacheTime);

        return response;
    }

    #region cache methods

    public async Task<ContactGroupContainer> GetBasicContactsCache(UserModel userModel)
    {
        // Reads under the live method's name, so only a prior GetBasicContacts call for this user
        // fills this entry.
        var response = await _contactGroupContainerCache.Get(this.Key(userModel, nameof(GetBasicContacts)));
        // A null cache result is returned as null rather than as an empty container, so callers
        // can tell a miss from a user with no contacts.
        if (response == null)
        {
            return null;
        }
        return MapContactGroupContainer(response);
    }

    public async Task<IEnumerable<ContactStudent>> GetContactsForClassCache(UserModel userModel, int classId)
    {
        // Returns the cached array as stored, with no mapping or null handling, unlike
        // GetBasicContactsCache.
        return await _contactStudentCache.Get(this.Key(userModel, nameof(this.GetContactsForClass), classId));
    }

    public async Task<IEnumerable<ContactStudent>> GetContactsForGroupCache(UserModel userModel, int groupId)
    {
        return await _contactStudentCache.Get(this.Key(userModel, nameof(this.GetContactsForGroup), groupId));
    }

    public async Task<IEnumerable<ContactCourse>> GetCurrentGroupContactsCache(UserModel userModel)
    {
        return await _contactCourseCache.Get(this.Key(userModel, nameof(this.GetCurrentGroupContacts)));
    }

    public async Task<IEnumerable<ContactCourse>> GetFutureGroupContactsCache(UserModel userModel)
    {
        return await _contactCourseCache.Get(this.Key(userModel, nameof(this.GetFutureGroupContacts)));
    }

    public async Task<IEnumerable<ContactCourse>> GetPastGroupContactsCache(UserModel userModel)
    {
        return await _contactCourseCache.Get(this.Key(userModel, nameof(this.GetPastGroupContacts)));
    }

    public async Task<List<ContactGroup>> GetPersonnelContactsCache(UserModel userModel, int schoolId)
    {
        // The key includes schoolId, so it must equal the id passed to GetPersonnelContacts for
        // the entry to be found.
        return await _contactGroupCache.Get(this.Key(userModel, nameof(GetPersonnelContacts), schoolId));
    }

    public async Task<List<ContactGroup>> GetTeacherContactsCache(UserModel userModel, int schoolId)
    {
        return await _contactGroupCache.Get(this.Key(userModel, nameof(GetTeacherContacts), schoolId));
    }

    #endregion

    #region methods

    /// <summary>
    /// A null json or null StudentRecords yields an empty sequence. A student with null
    /// GuardianRecords gets a null list, not an empty one. Id, ClassID and each guardian's Id and
    /// PasswdID must all parse as ints.
    /// </summary>
    private static IEnumerable<ContactStudent> Map(ContactJson json)
    {
        return json?.StudentRecords?.Select(x => new ContactStudent
        {
            Id = int.Parse(x.Id),
            Caption = x.Caption,
            StudentTitle = x.StudentTitle,
            ClassId = int.Parse(x.ClassID),
            GuardianRecords = x.GuardianRecords?.Select(k => new ContactGuardian
            {
                Id = int.Parse(k.Id),
                Caption = k.Caption,
                PasswdID = int.Parse(k.PasswdID)
            }).ToList()
        }) ?? [];
    }

    /// <summary>
    /// Builds a guardians group first, then walks the index records, each keyed by a school id,
    /// adding that school's class, teacher and personnel groups in that order.
    /// </summary>
    private static ContactGroupContainer MapContactGroupContainer(RecipientsJson response)
    {
        var contactGroupContainer = new ContactGroupContainer();

        var contactGroups = new List<ContactGroup>();

        // Returns a container whose ContactGroups and SchoolIdNameDictionary are not assigned by
        // this method.
        if (response == null)
        {
            return contactGroupContainer;
        }

        // The guardians group is added only if at least one non-null record survives the filter.
        if (response.GuardianRecords?.Any() == true)
        {
            var guardiansGroup = new ContactGroup
            {
                Contacts = new List<IContact>(),
                Type = ContactGroupType.Guardians
            };

            guardiansGroup.Contacts.AddRange(
            response
                .GuardianRecords
                .EmptyIfNull()
                .Where(item => item != null)
                .Select(item => new ContactGuardian
                {
                    Id = int.Parse(item.Id),
                    PasswdID = int.Parse(item.PasswdID),
                    ContactType = UserLevel.Guardian,
                    Caption = item.Caption
                })
            );

            if (guardiansGroup.Contacts.Any())
            {
                contactGroups.Add(guardiansGroup);
            }
        }

        // Maps each school id from the index records to its caption, for callers to label the
        // per-school groups.
        var schoolNameDictionary = new Dictionary<int, string>();

        if (response.IndexRecords?.Any() == true)
        {
            foreach (var indexRecord in response.IndexRecords)
            {
                var schoolId = int.Parse(indexRecord.Id);
                // When a school id repeats, the first caption is kept and later ones are ignored.
                if (!schoolNameDictionary.ContainsKey(schoolId))
                {
                    schoolNameDictionary.Add(schoolId, indexRecord.Caption);
                }

                // An existing group for this school is reused, so repeated index records merge.
                // Example: two records both with Id "5" and one class each give one Classes group
                // for school 5 holding two classes. A newly created group that stays empty is
                // never added and is discarded.
                var classGroup = contactGroups.FirstOrDefault(x => x.Type == ContactGroupType.Classes && x.SchoolId.Equals(schoolId)) ??
                           new ContactGroup
                           {
                               SchoolId = schoolId,
                               Contacts = new List<IContact>(),
                               Type = ContactGroupType.Classes
                           };
                // Both Id and ClassId come from item.Id. Classes with null AllowClass are skipped,
                // and an empty or null SupervisorID becomes 0 instead of being parsed.
                classGroup.Contacts.AddRange(indexRecord.ClassRecords
                    .EmptyIfNull()
                    .Where(item => item != null && item.AllowClass != null)
                    .Select(item => new ContactClass
                    {
                        Id = int.Parse(item.Id),
                        ClassId = int.Parse(item.Id),
                        ContactType = UserLevel.Class,
                        Caption = item.Caption,
                        SupervisorID = string.IsNullOrEmpty(item.SupervisorID) ? 0 : int.Parse(item.SupervisorID)
                    }));

                // Contains stops a reused group from being added to the list a second time.
                if (classGroup.Contacts.Any() && !contactGroups.Contains(classGroup))
                {
                    contactGroups.Add(classGroup);
                }

                var teacherGroup = contactGroups.FirstOrDefault(x =>
                    x.Type == ContactGroupType.Teachers && x.SchoolId.Equals(schoolId)) ??
                           new ContactGroup
                           {
                               SchoolId = schoolId,
                               Contacts = new List<IContact>(),
                               Type = ContactGroupType.Teachers
                           };
                teacherGroup.Contacts.AddRange(indexRecord.TeacherRecords
                    .EmptyIfNull()
                    .Where(item => item != null && item.AllowTeacher != null)
                    .Select(item => new ContactTeacher
                    {
                        Id = int.Parse(item.Id),
                        ContactType = UserLevel.Teacher,
                        Caption = item.Caption
                    }));

                // Same merge rule as the class group, applied to this school's teachers.
                if (teacherGroup.Contacts.Any() && !contactGroups.Contains(teacherGroup))
                {
                    contactGroups.Add(teacherGroup);
                }

                var personnelGroup = contactGroups.FirstOrDefault(x =>
                    x.Type == ContactGroupType.Personnel && x.SchoolId.Equals(schoolId)) ??
                           new ContactGroup
                           {
                               SchoolId = schoolId,
                               Contacts = new List<IContact>(),
                               Type = ContactGroupType.Personnel
                           };

                personnelGroup.Contacts.AddRange(
                    indexRecord.PersonnelRecords
                        .EmptyIfNull()
                        .Where(item => item != null && item.AllowPersonnel != null)
                        .Select(item => new ContactPersonnel
                        {
                            Id = int.Parse(item.Id),
                            ContactType = UserLevel.Personnel,
                            Caption = item.Caption
                        }));

                // Same merge rule again, for this school's personnel.
                if (personnelGroup.Contacts.Any() && !contactGroups.Contains(personnelGroup))
                {
                    contactGroups.Add(personnelGroup);
                }
            }
        }

        // Groups end up ordered guardians first, then per school in first-seen order: classes,
        // teachers, personnel, each present only if non-empty.
        contactGroupContainer.ContactGroups = contactGroups;
        contactGroupContainer.SchoolIdNameDictionary = schoolNameDictionary;

        return contactGroupContainer;
    }

    private static IEnumerable<ContactCourse> Map(RecipientGroupJson json)
    {
        // A null PeriodGroups yields an empty sequence. The ID of each period group must parse as
        // an int, or int.Parse throws when the sequence is enumerated.
        return json.PeriodGroups?.Select(x => new ContactCourse
        {
            Id = int.Parse(x.ID),
            Caption = x.Caption
        }) ?? [];
    }

    /// <summary>
    /// The detail id follows the name with no separator. User 7 with no detail gives
    /// "7:GetBasicContacts-1", and class 12 gives "7:GetContactsForClass12".
    /// </summary>
    private string Key(UserModel userModel, string name, int detailId = -1)
    {
        return $"{userModel.Id}:{name}{detailId}";
    }

    #endregion
}
