/*
 * Contract for profile data: the user's list of schools and a class's details by id, each from the
 * server or the cache.
 */
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IProfileService
{
  public Task<IEnumerable<WilmaClassModel>> GetProfilesClassDetailsAsync(UserModel userModel, int classId);
  public Task<IEnumerable<WilmaSchoolModel>> GetProfilesListAsync(UserModel userModel);
  public Task<IEnumerable<WilmaClassModel>> GetProfilesClassDetailsCache(UserModel userModel, int classId);
  public Task<IEnumerable<WilmaSchoolModel>> GetProfilesListCache(UserModel userModel);
}
