/*
 * Decides whether a survey prompt is hidden and which survey link to open, based on the selected
 * user role and a locale code. Links come from a table keyed by role and locale, either passed in
 * or built from built-in constants, with a per-language default when no entry matches. Opt-out and
 * page-visited flags are kept through the settings service under two fixed keys. The prompt is
 * hidden by the opt-out flag or by a cutoff date.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.Services.Contracts;

namespace Wilma.Core.ViewModels;

public class SurveyViewModel : ISurveyViewModel
{
    public ISessionService SessionService { get; }
    private ISettingsService _settingsService;

    /// <summary>
    /// Roles or locales without an entry fall back to the default URL properties in GetSurveyUrl.
    /// </summary>
    private readonly Dictionary<(UserLevel, String), String> _urls;

    public String DateLimitText => _dateLimit.ToString("dd.MM.yyyy");
    /// <summary>
    /// This initializer is kept by the two-argument constructor; the four-argument constructor
    /// overwrites it.
    /// </summary>
    private readonly DateTime _dateLimit = new DateTime(2023, 4, 10);

    private const string _surveyGuardianUrl_FI = "https://survey.example/guardian/fi";
    private const string _surveyGuardianUrl_EN = "https://survey.example/guardian/en";
    private const string _surveyGuardianUrl_SV = "https://survey.example/guardian/sv";

    private const string _surveyStudentUrl_FI = "https://survey.example/student/fi";
    private const string _surveyStudentUrl_EN = "https://survey.example/student/en";
    private const string _surveyStudentUrl_SV = "https://survey.example/student/sv";

    private const string _surveyTeacherUrl_FI = "https://survey.example/teacher/fi";
    private const string _surveyTeacherUrl_EN = "https://survey.example/teacher/en";
    private const string _surveyTeacherUrl_SV = "https://survey.example/teacher/sv";

    private const string _surveyDefaultUrl_FI = "https://survey.example/default/fi";
    private const string _surveyDefaultUrl_EN = "https://survey.example/default/en";
    private const string _surveyDefaultUrl_SV = "https://survey.example/default/sv";

    /// <summary>
    /// These fallbacks are settable, so callers can replace them after construction.
    /// </summary>
    public String SurveyDefaultUrlFi { get; set; } = _surveyDefaultUrl_FI;
    public String SurveyDefaultUrlEn { get; set; } = _surveyDefaultUrl_EN;
    public String SurveyDefaultUrlSv { get; set; } = _surveyDefaultUrl_SV;

    public const string SURVEY_KEY_NOT_PARTICIPATING = "SURVEY_KEY_NOT_PARTICIPATING";
    public const string SURVEY_VIEW_VISITED_KEY = "SURVEY_VIEW_VISITED_KEY_V1";

    public const string Fi = "fi";
    public const string En = "en";
    public const string Sv = "sv";

    /// <summary>
    /// Stores the given dictionary reference as is, so later changes the caller makes to it affect
    /// lookups.
    /// </summary>
    public SurveyViewModel(
        ISessionService sessionService,
        ISettingsService settingsService,
        Dictionary<(UserLevel, string), string> urls,
        DateTime dateLimit)
    {
        SessionService = sessionService;
        _settingsService = settingsService;
        _dateLimit = dateLimit;
        _urls = urls;
    }

    /// <summary>
    /// Fills the table with the nine entries for the three roles and three locales. The cutoff
    /// keeps its field default.
    /// </summary>
    public SurveyViewModel(
        ISessionService sessionService,
        ISettingsService settingsService)
    {
        SessionService = sessionService;
        _settingsService = settingsService;

        _urls = new Dictionary<(UserLevel, String), String>
        {
            {(UserLevel.Student, Fi), _surveyStudentUrl_FI},
            {(UserLevel.Student, En), _surveyStudentUrl_EN},
            {(UserLevel.Student, Sv), _surveyStudentUrl_SV },
            {(UserLevel.Teacher, Fi), _surveyTeacherUrl_FI },
            {(UserLevel.Teacher, En), _surveyTeacherUrl_EN },
            {(UserLevel.Teacher, Sv), _surveyTeacherUrl_SV },
            {(UserLevel.Guardian, Fi), _surveyGuardianUrl_FI },
            {(UserLevel.Guardian, En), _surveyGuardianUrl_EN },
            {(UserLevel.Guardian, Sv), _surveyGuardianUrl_SV }
        };
    }

    public String GetSurveyUrl(string locale)
    {
        // Needs SelectedUserRole to be set. Locale matching is exact, so "FI" finds no entry and
        // falls through to the defaults.
        if (_urls.TryGetValue((SessionService.SelectedUserRole.UserType, locale), out String url))
            return url;

        // "fi" and "sv" map to their own defaults. Any other locale, such as "de" or "FI", gets
        // English.
        return locale switch
        {
            Fi => SurveyDefaultUrlFi,
            Sv => SurveyDefaultUrlSv,
            _ => SurveyDefaultUrlEn
        };
    }

    /// <summary>
    /// The settings read always happens first. Because the date test uses strict greater-than, the
    /// survey still shows on the cutoff day itself.
    /// </summary>
    public async Task<Boolean> IsSurveyHidden() => await _settingsService.ReadFromSettings<Boolean>(SURVEY_KEY_NOT_PARTICIPATING) || DateTime.Today > _dateLimit;

    /// <summary>
    /// Writes the opt-out flag, which makes IsSurveyHidden return true whatever the date.
    /// </summary>
    public async Task DismissSurvey() => await _settingsService.WriteToSettings(SURVEY_KEY_NOT_PARTICIPATING, true);

    public async Task<Boolean> IsSurveyPageVisited() => await _settingsService.ReadFromSettings<Boolean>(SURVEY_VIEW_VISITED_KEY);

    /// <summary>
    /// Stores hasKey as given, so passing false records not-visited instead of deleting the key.
    /// </summary>
    public async Task SetSurveyPageVisited(Boolean hasKey) => await _settingsService.WriteToSettings<Boolean>(SURVEY_VIEW_VISITED_KEY, hasKey);

    /// <summary>
    /// Undoes DismissSurvey by deleting the key rather than writing false.
    /// </summary>
    public async Task SurveyRemoveKey() => await _settingsService.RemoveFromSettings(SURVEY_KEY_NOT_PARTICIPATING);

    public async Task SurveyVisitedRemoveKey() => await _settingsService.RemoveFromSettings(SURVEY_VIEW_VISITED_KEY);
}
