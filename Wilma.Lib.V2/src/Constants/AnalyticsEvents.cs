/*
 * Holds string constants for analytics event names, grouped under comments by the class and action
 * they belong to. Each value comes from nameof on its own constant, so the recorded string is
 * exactly the identifier text.
 */
namespace Wilma.Lib.V2.Constants;

/// <summary>
/// Callers in other assemblies embed const values when they compile, so a renamed constant reaches
/// them only after they are rebuilt.
/// </summary>
public static class AnalyticsEvents
{
    /// <summary>
    /// For example, this value is the string AddAccountViewModel_GetApiVersionAsync, so renaming
    /// the constant also renames the recorded event.
    /// </summary>
    public const string AddAccountViewModel_GetApiVersionAsync = nameof(AddAccountViewModel_GetApiVersionAsync);
    public const string AddAccountViewModel_InstanceInfo = nameof(AddAccountViewModel_InstanceInfo);

    // SettingsService
    public const string SettingsService_ReadServers = nameof(SettingsService_ReadServers);
    public const string SettingsService_SaveServers = nameof(SettingsService_SaveServers);

    // AbsenceService
    public const string AbsenceService_ToggleAbsence = nameof(AbsenceService_ToggleAbsence);

    // GroupService
    public const string GroupService_AddVisit = nameof(GroupService_AddVisit);
    public const string GroupService_SavePersonnelCount = nameof(GroupService_SavePersonnelCount);
    public const string GroupService_TogglePresence = nameof(GroupService_TogglePresence);

    // StudentService
    public const string StudentService_Search = nameof(StudentService_Search);

    // StudentDataSource
    public const string StudentDataSource_StudentsDetail = nameof(StudentDataSource_StudentsDetail);

    // VisitService
    public const string VisitService_AddVisit = nameof(VisitService_AddVisit);

    // PresenceService
    public const string PresenceService_SavePresence = nameof(PresenceService_SavePresence);
    public const string PresenceService_DeletePresence = nameof(PresenceService_DeletePresence);

    // Reservations calendar offline
    public const string ReservationsCalendarPageFragment_OnResume = nameof(ReservationsCalendarPageFragment_OnResume);

    // Daycare Diary
    public const string DaycareDiaryService_SaveReservation = nameof(DaycareDiaryService_SaveReservation);
    public const string DaycareDiaryService_DeleteReservation = nameof(DaycareDiaryService_DeleteReservation);
    public const string DaycareDiaryService_UpdateReservation = nameof(DaycareDiaryService_UpdateReservation);
    public const string DaycareDiaryService_GetReservationTimes = nameof(DaycareDiaryService_GetReservationTimes);
    public const string DaycareDiaryService_CreateMassReservation = nameof(DaycareDiaryService_CreateMassReservation);
    /// <summary>
    /// Unlike the names around it, this one has no method part and is just the bare name
    /// DaycareDiarySettingsService.
    /// </summary>
    public const string DaycareDiarySettingsService = nameof(DaycareDiarySettingsService);

    // Missing localization
    public const string MissingLocalization = nameof(MissingLocalization);
}
