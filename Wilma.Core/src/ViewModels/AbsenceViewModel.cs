using System.Globalization;
using Wilma.Core.Helpers;
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Constants;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.EarlyEdu;
using Wilma.Lib.V2.Models.Observation;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Core.ViewModels;

/// <summary>
/// Absence of the selected role: the school absence report, and the daycare absence
/// of a day with its reasons.
/// </summary>
public class AbsenceViewModel(IDaycareAbsenceService daycareAbsenceService, ILessonNotesService lessonNotesService, ISessionService sessionService) : IAbsenceViewModel
{
    private readonly IDaycareAbsenceService _daycareAbsenceService = daycareAbsenceService;
    private readonly ILessonNotesService _lessonNotesService = lessonNotesService;

    public ISessionService SessionService { get; } = sessionService;

    private UserModel CurrentUser => SessionService.SelectedUserRole;

    public async Task<AbsenceReportModel> GetAbsenceReportAsync()
    {
        return await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
            _lessonNotesService.GetReportingAbsenceAsync(CurrentUser)).ConfigureAwait(false);
    }

    /// <summary>
    /// Sends the report's date, its CurrentReportText and the excuse marked Selected.
    /// </summary>
    public async Task SaveAbsenceReport(AbsenceReportModel absenceReport)
    {
        var report = new LessonNoteReport
        {
            ReportDate = int.Parse(absenceReport.ReportDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture)),
            ReportText = absenceReport.CurrentReportText,
        };
        var excuse = absenceReport.Excuses.First(e => e.Selected);
        await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
            _lessonNotesService.SaveLessonNoteReportAsync(CurrentUser, report, excuse)).ConfigureAwait(false);
    }

    public async Task<List<DaycareAbsenceModel>> GetDaycareAbasencesAsync(DateTime date)
    {
        return await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
            _daycareAbsenceService.GetAbsences(CurrentUser, date)).ConfigureAwait(false);
    }

    public async Task<List<AbsenceTypeModel>> GetDaycareAbsenceTypesAsync()
    {
        return await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
            _daycareAbsenceService.GetAbsenceTypes(CurrentUser)).ConfigureAwait(false);
    }

    /// <summary>
    /// Only a role with daycare, for today or a later day, and only while nothing is reported for
    /// that day.
    /// </summary>
    public async Task<bool> CanSaveAbsenceAsync(DateTime date)
    {
        if (!IsDaycareReservationFeatureVisible() || date.Date < DateTime.Today)
        {
            return false;
        }

        var absences = await GetDaycareAbasencesAsync(date).ConfigureAwait(false);
        return absences.Count == 0;
    }

    /// <summary>
    /// The day the report is for, e.g. "Monday 05.03.2024" in the chosen language.
    /// </summary>
    public string GetAbsenceDateMessageText()
    {
        return LocalizationHelper.GetLocalizedDate(DateTime.Today, "dddd dd.MM.yyyy");
    }

    public string GetAbsenceHeadingText()
    {
        var title = LocalizationHelper.GetLocalizedText("TitleReportAbsence");
        if (!string.IsNullOrEmpty(CurrentUser?.Name))
        {
            return $"{title} - {CurrentUser.Name}";
        }
        return title;
    }

    public bool IsDaycareReservationFeatureVisible()
    {
        return FeatureVisibilityHelper.IsFeatureVisible(CurrentUser, Enumerators.Features.DaycareDiary);
    }

    /// <summary>
    /// The absence is for the selected role unless the model names another student.
    /// </summary>
    public async Task SaveDaycareAbsenceAsync(AbsenceDataModel absenceDataModel)
    {
        var user = CurrentUser;
        if (absenceDataModel.StudentId == 0)
        {
            absenceDataModel.StudentId = user.PrimusID;
        }

        await SessionService.ApiCallTryReloginIfRequiredAsync(() =>
            _daycareAbsenceService.CreateAbsence(user, absenceDataModel)).ConfigureAwait(false);
    }
}
