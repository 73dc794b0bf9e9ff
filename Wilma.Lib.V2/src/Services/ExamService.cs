/*
 * Loads a user's exams from the server, maps them into models and caches the whole list under a
 * key for that user. A single exam is found by the composite string from GetID, searched in either
 * the cached list or a fresh server list. MarkAsRead sends the exam's Id and ExamID through the
 * data source.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Exams;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Lib.V2.Services;

public class ExamService : IExamService
{
	private readonly IRestClientProvider _restClientProvider;
	private readonly IExamDataSource _source;
	private readonly IGenericCache<ExamModel[]> _cache;

	/// <summary>
	/// A user with id 42 gives the cache key "Exams:42".
	/// </summary>
	internal static string Key(UserModel user) => $"Exams:{user.Id}";

	public ExamService(
		IRestClientProvider restClientProvider,
		IExamDataSource source,
		IGenericCache<ExamModel[]> cache)
	{
		_restClientProvider = restClientProvider;
		_source = source;
		_cache = cache;
	}

	/// <summary>
	/// The id joins Id, ExamID and the timestamp: Id 7 and ExamID 3 give "7_3_" followed by the
	/// time as dd.MM.yyyy HH:mm. InvariantCulture keeps that text the same under any thread
	/// culture.
	/// </summary>
	public static string GetID(ExamModel exam) =>
		$"{exam.Id}_{exam.ExamID}_{exam.Timestamp.ToString("dd.MM.yyyy HH:mm", CultureInfo.InvariantCulture)}";

	/// <summary>
	/// Returns null when no cached exam matches.
	/// </summary>
	public async Task<ExamModel> GetFromCache(string id, UserModel user) =>
		(await GetAllFromCache(user).ConfigureAwait(false))
			.FirstOrDefault(e => GetID(e) == id);

	/// <summary>
	/// This fetches the whole list and refreshes the cache before searching it.
	/// </summary>
	public async Task<ExamModel> GetFromServer(string id, UserModel user) =>
		(await GetAllFromServer(user).ConfigureAwait(false))
			.FirstOrDefault(e => GetID(e) == id);

	public async Task MarkAsRead(ExamModel exam, UserModel user)
	{
		var restClient = _restClientProvider.GetSessionRestClient(user);
		await _source.MarkAsRead(restClient, user, exam.Id, exam.ExamID)
			.ConfigureAwait(false);
	}

	public async Task<IEnumerable<ExamModel>> GetAllFromCache(UserModel user)
	{
		// A null user, or a cache miss that returns null, yields an empty sequence instead.
		if (user == null)
			return [];

		return await _cache.Get(Key(user))
			.ConfigureAwait(false) ?? [];
	}

	public async Task<IEnumerable<ExamModel>> GetAllFromServer(UserModel user)
	{
		var restClient = _restClientProvider.GetSessionRestClient(user);
		var examJsonModel = await _source.GetExams(restClient, user)
				.ConfigureAwait(false);

		// When there are no exams, it returns without touching the cache, so a previously cached
		// list remains.
		if(examJsonModel.Exams is null || !examJsonModel.Exams.Any())
		{
			return [];
		}

		List<ExamModel> examModels = Map(examJsonModel.Exams).ToList();
		await _cache.Insert(Key(user), examModels.ToArray())
			.ConfigureAwait(false);
		return examModels;
	}

	/// <summary>
	/// StartTime and EndTime are read with "HH:mm" only, ExamSeen with "yyyy-MM-dd", and Timestamp
	/// with "yyyy-MM-dd HH:mm".
	/// </summary>
	private static IEnumerable<ExamModel> Map(IEnumerable<ExamJson> list)
		=> list.Select(e => new ExamModel
		{
			Id = e.Id,
			CourseName = e.Course,
			Grade = e.Grade,
			Info = e.Info,
			Name = e.Name,
			Timestamp = JsonHelper.TimeFromJson(e.Date, "yyyy-MM-dd HH:mm"),
			Unseen = e.Unseen,
			VerbalGrade = e.VerbalGrade,
			CategoryGrades = e.CategoryGrades,
			StartTime = JsonHelper.TimeFromJson(e.TimeStart, "HH:mm"),
			EndTime = JsonHelper.TimeFromJson(e.TimeEnd, "HH:mm"),
			ExamSeen = JsonHelper.TimeFromJson(e.ExamSeen, "yyyy-MM-dd"),
			ExamID = e.ExamId,
		});
}
