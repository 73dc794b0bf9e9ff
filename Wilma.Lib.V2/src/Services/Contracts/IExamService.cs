/*
 * Contract for exams, fetched by string id or all at once, each from the cache or the server.
 * Single lookups may return null, and MarkAsRead takes the exam model itself.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Exams;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IExamService
{
	Task<ExamModel?> GetFromCache(string id, UserModel user);
	Task<IEnumerable<ExamModel>> GetAllFromCache(UserModel user);
	Task<ExamModel?> GetFromServer(string id, UserModel user);
	Task<IEnumerable<ExamModel>> GetAllFromServer(UserModel user);
	Task MarkAsRead(ExamModel exam, UserModel user);
}
