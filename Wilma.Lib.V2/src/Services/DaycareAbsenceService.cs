/*
 * Fetches a user's daycare absences and absence types, and submits new absences. Each public
 * method gets a session REST client for the user from the provider and passes it, with the user,
 * to the data source. The JSON payload that comes back is then turned into models by the private
 * Map overloads. Nothing is cached, and the only state is the two injected dependencies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.DataSources.Json.EarlyEdu;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.EarlyEdu;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Services;

public class DaycareAbsenceService : IDaycareAbsenceService
{
	private readonly IRestClientProvider _restClientProvider;
	private readonly IDaycareAbsenceDataSource _daycareAbsenceDataSource;

	public DaycareAbsenceService(IRestClientProvider restClientProvider, IDaycareAbsenceDataSource daycareAbsenceDataSource)
	{
		_restClientProvider = restClientProvider;
		_daycareAbsenceDataSource = daycareAbsenceDataSource;
	}

	public async Task<List<DaycareAbsenceModel>> GetAbsences(UserModel user, DateTime date)
	{
		var restClient = _restClientProvider.GetSessionRestClient(user);
		var absences = await _daycareAbsenceDataSource.GetAbsences(restClient, user, date).ConfigureAwait(false);

		// The overload taking List<AbsenceJson> is chosen from the payload's element type, and it
		// maps each item with the single-item overload.
		return Map(absences.payload);
	}

	public async Task<List<AbsenceTypeModel>> GetAbsenceTypes(UserModel user)
	{
		var restClient = _restClientProvider.GetSessionRestClient(user);
		var absenceTypeResponse = await _daycareAbsenceDataSource.GetAbsenceTypes(restClient, user).ConfigureAwait(false);

		return Map(absenceTypeResponse.payload);
	}

	public async Task CreateAbsence(UserModel user, AbsenceDataModel absenceData, CancellationToken cancellationToken = default)
	{
		var restClient = _restClientProvider.GetSessionRestClient(user);

		// Only this call forwards a cancellation token, so only absence creation can be abandoned
		// by the caller.
		await _daycareAbsenceDataSource.CreateAbsence(restClient, user, absenceData, cancellationToken).ConfigureAwait(false);
	}

	/// <summary>
	/// Select(Map) picks the single-item AbsenceTypeJson overload, and ToList makes a new list with
	/// one model per item, in server order.
	/// </summary>
	private List<AbsenceTypeModel> Map(List<AbsenceTypeJson> jsonModel)
		=> jsonModel.Select(Map).ToList();

	private static List<DaycareAbsenceModel> Map(List<AbsenceJson> jsonModel)
		=> jsonModel.Select(Map).ToList();

	private static AbsenceTypeModel Map(AbsenceTypeJson jsonModel)
		=> new AbsenceTypeModel
		{
			Caption = jsonModel.Caption,
			Id = jsonModel.Id
		};

	/// <summary>
	/// Student must be present, because its Id and names are copied into a new PersonModel.
	/// Enum.IsDefined guards the cast: any ModifierUsertype number that is not a UserLevel member
	/// becomes UserLevel.None rather than an undefined enum value. Date is read with the
	/// "yyyy-MM-dd" pattern.
	/// </summary>
	private static DaycareAbsenceModel Map(AbsenceJson jsonModel)
		=> new DaycareAbsenceModel
		{
			Id = jsonModel.Id,
			Date = JsonHelper.TimeFromJson(jsonModel.Date, "yyyy-MM-dd"),
			Child = new PersonModel
			{
				Id = jsonModel.Student.Id,
				FirstName = jsonModel.Student.FirstName,
				LastName = jsonModel.Student.LastName
			},
			GroupId = jsonModel.GroupId,
			Editable = jsonModel.Editable,
			ModifierId = jsonModel.ModifierId,
			ModifierUserType = Enum.IsDefined(typeof(UserLevel), jsonModel.ModifierUsertype) ? (UserLevel)jsonModel.ModifierUsertype : UserLevel.None,
			ReasonId = jsonModel.ReasonId
		};
}
