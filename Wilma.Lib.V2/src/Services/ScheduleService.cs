/*
 * Fetches a user's weekly schedule from the server, flattens it into one ScheduleModel per event
 * group, and caches the week's list under a key built from the user id and the week start.
 * ListFromServer and ListFromCache both normalise the given date with ToBeginOfWeek, so any date
 * in a week reads and writes the same entry. IsScheduleCacheTimeValid reads that entry's creation
 * time so callers can choose between the cache and the network.
 */
using Newtonsoft.Json.Linq;
using Wilma.Lib.V2.DataSources.Contracts;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Extensions;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Entities;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Lib.V2.Utils;

namespace Wilma.Lib.V2.Services;

/// <summary>
/// Handles fetching of the schedule from the API
/// or the cache.
/// </summary>
public class ScheduleService : IScheduleService
{
    private IScheduleDataSource _scheduleDataSource;
    private IGenericCache<ScheduleModel[]> _scheduleCache;
    private readonly IRestClientProvider _restClientProvider;
    /// <summary>
    /// Age limit for a cached week; IsScheduleCacheTimeValid compares against its Minutes
    /// component, which is 30 for this value.
    /// </summary>
    internal static TimeSpan outdatedCacheTimeSpan = TimeSpan.FromMinutes(30);

    public ScheduleService(IScheduleDataSource scheduleService, IGenericCache<ScheduleModel[]> scheduleCache, IRestClientProvider restClientProvider)
    {
        _scheduleDataSource = scheduleService;
        _scheduleCache = scheduleCache;
        _restClientProvider = restClientProvider;
    }


    /// <summary>
    /// Fetches the user's schedule from the server
    /// </summary>
    /// <param name="user">user to fetch schedule for</param>
    /// <param name="dateTime">some date that's needed for the query</param>
    /// <returns></returns>
    public async Task<IEnumerable<ScheduleModel>> ListFromServer(UserModel user, DateTime dateTime)
    {
        IWilmaRestClient client = _restClientProvider.GetSessionRestClient(user);
        var monday = dateTime.ToBeginOfWeek();
        var json = await _scheduleDataSource.FetchSchedule(client, user, monday).ConfigureAwait(false);
        // Map resolves every event time against the same week start that is used for the cache
        // key.
        var models = Map(json?.Schedule, monday).ToList();

        await InsertWeekOfScheduleToCache(user, models, monday).ConfigureAwait(false);
        return models;
    }


    /// <summary>
    /// Fetches the schedule given a specific date
    /// </summary>
    /// <param name="user"></param>
    /// <param name="dateTime"></param>
    /// <returns></returns>
    public async Task<IEnumerable<ScheduleModel>?> ListFromCache(UserModel user, DateTime dateTime)
    {
        var monday = dateTime.ToBeginOfWeek();

        return await _scheduleCache.Get(Key(user, monday)).ConfigureAwait(false);
    }

    /// <summary>
    /// Inserts the week in which a specific date is in, to
    /// the service's internal cache.
    /// </summary>
    /// <param name="user">user whose cache to update</param>
    /// <param name="schedules">the week's schedule</param>
    /// <param name="monday"></param>
    private async Task InsertWeekOfScheduleToCache(UserModel user, IEnumerable<ScheduleModel> schedules, DateTime monday)
    {
        // No expiration time is passed here; freshness is checked separately by
        // IsScheduleCacheTimeValid.
        await _scheduleCache.Insert(Key(user, monday), schedules.ToArray());
        return;
    }

    /// <summary>
    /// The date is formatted through string interpolation, so the key text follows the current
    /// culture's date format; writes and reads must run under the same culture to match.
    /// </summary>
    internal static string Key(UserModel userModel, DateTime monday) => $"Schedule:{userModel.Id}:{monday.Date}";


    public static IEnumerable<ScheduleModel> Map(IEnumerable<ScheduleEntity> schedules, DateTime date)
    {
        var result = new List<ScheduleModel>();

        foreach (var s in schedules)
        {
            var eventGroups = s.Groups.ToList();
            // Example: an entity with two groups yields two models with identical times but
            // different Group values; an entity with no groups yields one model whose Group is
            // null.
            if (eventGroups is { Count: > 0 })
            {
                foreach (var eventGroup in eventGroups)
                {
                    result.Add(MapEntityToGroup(s, eventGroup, date));
                }
            }
            else
            {
                result.Add(MapEntityToGroup(s, null, date));
            }
        }
        return result;
    }

    private static ScheduleModel MapEntityToGroup(ScheduleEntity entity, ScheduleEventModel groupEntity, DateTime date) => new()
    {
        ReservationID = entity.ReservationID,
        Day = entity.Day,
        EventStart = ParseDateTime(entity.Day, date, entity.Start),
        EventEnd = ParseDateTime(entity.Day, date, entity.End),
        Color = entity.Color,
        ClassName = entity.Class,
        Group = groupEntity
    };

    public static DateTime ParseDateTime(int day, DateTime date, string time)
    {
        // Example: day 3 with time "08:15" gives the week start plus two days at 08:15; only the
        // time of day from the parsed value is kept.
        var firstDayFixed = DateUtils.DateToMonday(date).Date;
        firstDayFixed = firstDayFixed.AddDays((day - 1));
        var timeParsed = JsonHelper.TimeFromJson(time, "HH:mm");
        return firstDayFixed + timeParsed.TimeOfDay;

    }
    public async Task<bool> IsScheduleCacheTimeValid(UserModel user, DateTime dateTime)
    {
        var monday = dateTime.ToBeginOfWeek();
        var expiration = await _scheduleCache.GetCreatedAt(Key(user, monday));
        // A null creation time means nothing is cached for that week, which is reported as not
        // valid.
        if (expiration == (DateTimeOffset?)null)
            return false;

        var expirationDeltaMinutes = DateTimeOffset.UtcNow - (DateTimeOffset)expiration;
        // Example: an entry created 20 minutes ago gives 20 < 30, so it is valid; at 30 minutes or
        // more it is not.
        return expirationDeltaMinutes.TotalMinutes < outdatedCacheTimeSpan.Minutes;
    }
}
