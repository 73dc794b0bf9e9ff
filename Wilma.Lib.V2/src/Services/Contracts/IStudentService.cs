/*
 * Fetches a student's basic data by id, from the server or the cache. The result may be null.
 */
using Wilma.Lib.V2.Models;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IStudentService
{
  Task<StudentModel?> GetStudentBasicData(UserModel userModel, int studentId);
  Task<StudentModel?> GetStudentBasicDataCache(UserModel userModel, int studentId);
}
