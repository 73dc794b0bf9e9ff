/*
 * Contract for daycare absences: list a user's absences for a date, list the absence types, and
 * create an absence. Only the create call takes a cancellation token.
 */
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.DataSources.Json.EarlyEdu;

using M = Wilma.Lib.V2.Models.EarlyEdu;

namespace Wilma.Lib.V2.Services.Contracts;

public interface IDaycareAbsenceService
{
	Task<List<Models.EarlyEdu.DaycareAbsenceModel>> GetAbsences(UserModel user, DateTime date);
	Task<List<Models.EarlyEdu.AbsenceTypeModel>> GetAbsenceTypes(UserModel user);
	Task CreateAbsence(UserModel user, AbsenceDataModel absenceData, CancellationToken cancellationToken = default);
}
