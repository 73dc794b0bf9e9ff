/*
 * xUnit tests that check several helpers with inputs built inline: prefix deletion in the generic
 * cache, provider validation, MFA code format, reservation filtering by day, and lesson status at
 * a given time.
 */
using Wilma.Core.ViewModels;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.DataSources;
using Wilma.Lib.V2.DataSources.Json;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.EarlyEdu;
using Wilma.Lib.V2.Services;

namespace Wilma.Tests;

public class RuleTests
{
    [Fact]
    public async Task CacheEntriesGoWithTheirCreatedAtKeyByPrefix()
    {
        var cache = new GenericCache<string>();
        await cache.Insert("rule:a", "A");
        await cache.Insert("rule:b", "B");
        await cache.Insert("other:c", "C");

        // No key starts with a space, so nothing is deleted; "rule:" matches two of the three
        // keys. The static helper is expected to reach entries inserted through this instance.
        Assert.Equal(0, await GenericCacheHelpers.DeleteByPrefix(" "));
        Assert.Equal(2, await GenericCacheHelpers.DeleteByPrefix("rule:"));
        Assert.Null(await cache.Get("rule:a"));
        // The created-at record goes with its entry, while the unmatched key keeps both.
        Assert.Null(await cache.GetCustomCreatedAt("rule:b"));
        Assert.Equal("C", await cache.Get("other:c"));
        Assert.NotNull(await cache.GetCustomCreatedAt("other:c"));
    }

    [Fact]
    public void ProvidersAndCodes()
    {
        var providers = new[] { new OidcProvider { Name = "School sign-in" }, new OidcProvider() };
        // With false, one of the two providers passes; with true, neither does.
        Assert.Single(AddAccountViewModel.ValidateProviders(false, providers));
        Assert.Empty(AddAccountViewModel.ValidateProviders(true, providers));

        // Exactly six digits pass; five digits or a letter fail.
        Assert.True(MfaService.IsMFACodeValid("123456"));
        Assert.False(MfaService.IsMFACodeValid("12345"));
        Assert.False(MfaService.IsMFACodeValid("12a456"));
    }

    [Fact]
    public void ReservationDaysAndLessonStates()
    {
        // A reservation with no end belongs to its start day.
        var day = new DateTime(2026, 3, 5);
        var open = new ReservationModel { StartDate = day.AddHours(7.5), EndDate = DateTime.MinValue };
        Assert.Single(ReservationsViewModel.FilterReservationsForDay([open], day));
        Assert.Empty(ReservationsViewModel.FilterReservationsForDay([open], day.AddDays(1)));

        var lesson = new ScheduleModel { EventStart = day.AddHours(8), EventEnd = day.AddHours(9) };
        Assert.Equal(Enumerators.OnGoingStatus.Future, ScheduleViewModel.IsOnGoing(lesson, day.AddHours(7)));
        Assert.Equal(Enumerators.OnGoingStatus.OnGoing, ScheduleViewModel.IsOnGoing(lesson, day.AddHours(8.5)));
        // At exactly EventEnd the lesson counts as Ended, so the end is exclusive.
        Assert.Equal(Enumerators.OnGoingStatus.Ended, ScheduleViewModel.IsOnGoing(lesson, day.AddHours(9)));
    }
}
