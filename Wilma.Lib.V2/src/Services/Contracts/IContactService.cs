/*
 * Contract for contact lookups for a UserModel. It covers basic contacts, the students of a class
 * or group by id, course contacts split into current, future and past, and personnel or teacher
 * groups by school id. Each server call has a twin ending in Cache with the same parameters and
 * result type, and every result is nullable.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Contact;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IContactService
{
	Task<ContactGroupContainer?> GetBasicContacts(UserModel userModel);
	Task<IEnumerable<ContactStudent>?> GetContactsForClass(UserModel userModel, int classId);
	Task<IEnumerable<ContactStudent>?> GetContactsForGroup(UserModel userModel, int groupId);
	Task<IEnumerable<ContactCourse>?> GetCurrentGroupContacts(UserModel userModel);
	Task<IEnumerable<ContactCourse>?> GetFutureGroupContacts(UserModel userModel);
	Task<IEnumerable<ContactCourse>?> GetPastGroupContacts(UserModel userModel);
	/// <summary>
	/// These two school-scoped calls return a List of ContactGroup, not an IEnumerable like the
	/// class and group calls.
	/// </summary>
	Task<List<ContactGroup>?> GetPersonnelContacts(UserModel userModel, int schoolId);
	Task<List<ContactGroup>?> GetTeacherContacts(UserModel userModel, int schoolId);
	Task<ContactGroupContainer?> GetBasicContactsCache(UserModel userModel);
	Task<IEnumerable<ContactStudent>?> GetContactsForClassCache(UserModel userModel, int classId);
	Task<IEnumerable<ContactStudent>?> GetContactsForGroupCache(UserModel userModel, int groupId);
	Task<IEnumerable<ContactCourse>?> GetCurrentGroupContactsCache(UserModel userModel);
	Task<IEnumerable<ContactCourse>?> GetFutureGroupContactsCache(UserModel userModel);
	Task<IEnumerable<ContactCourse>?> GetPastGroupContactsCache(UserModel userModel);
	Task<List<ContactGroup>?> GetPersonnelContactsCache(UserModel userModel, int schoolId);
	Task<List<ContactGroup>?> GetTeacherContactsCache(UserModel userModel, int schoolId);
}
