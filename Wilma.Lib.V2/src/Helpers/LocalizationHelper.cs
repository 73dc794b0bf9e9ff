/*
 * Static front for an ILocalizationService: Init stores the service once and builds the language
 * list, and every later lookup goes through that service. GetLocalizedText and GetLocalizedDate
 * catch failures, report them to analytics and return a fallback. The recipient, role and
 * message-type lookups call the service directly and let exceptions escape, including before Init.
 * The chosen language is kept in MAUI Preferences as a decimal string, with the service's own
 * value as the default.
 */
using Microsoft.Maui.Storage;

using System.Runtime.InteropServices;
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Lib.V2.DataSources.Json.Messaging;
using Wilma.Lib.V2.Services.Messaging;
using Wilma.Utils.Crashlytics.Analytics;

namespace Wilma.Lib.V2.Helpers;

public static class LocalizationHelper
{
    /// <summary>
    /// Null until Init; every lookup dereferences it.
    /// </summary>
    private static ILocalizationService localizationservice;
    private const string selectedLanguageCode = "selectedLanguageCode";

    /// <summary>
    /// Null until Init runs; it then holds Finnish, Swedish and English entries in that order.
    /// </summary>
    public static List<Language> Languages { get; set; }

    /// <summary>
    /// Only the first call with a non-null service takes effect; later calls neither swap the
    /// service nor rebuild Languages. A call with a null service leaves the field null, so the next
    /// call runs again.
    /// </summary>
    public static void Init(ILocalizationService service)
    {
        if (localizationservice != null)
        {
            return;
        }

        localizationservice = service;

        Languages = new List<Language>
        {
            new Language(Wilma.Lib.V2.Constants.Enumerators.Languages.fi, "Suomi"),
            new Language(Wilma.Lib.V2.Constants.Enumerators.Languages.sv, "Svenska"),
            new Language(Wilma.Lib.V2.Constants.Enumerators.Languages.en, "English")
        };
    }

    #region Get Localized Methods
    /// <summary>
    /// Guardian and old-style guardian share one key, and each group type reuses its member role's
    /// key, so PersonnelGroup gives the Personnel text. Unlisted values fall back to "other".
    /// </summary>
    public static string GetLocalizedRecipientNode(RecipientNodeType nodeType)
    {
            return nodeType switch
            {
                RecipientNodeType.Guardian or RecipientNodeType.OldStyleGuardian => localizationservice.GetLocalizedText("guardian"),
                RecipientNodeType.Teacher => localizationservice.GetLocalizedText("Teacher"),
                RecipientNodeType.Student => localizationservice.GetLocalizedText("Student"),
                RecipientNodeType.Other => localizationservice.GetLocalizedText("other"),
                RecipientNodeType.Personnel => localizationservice.GetLocalizedText("Personnel"),
                RecipientNodeType.School => localizationservice.GetLocalizedText("school"),
                RecipientNodeType.WorkplaceInstructor => localizationservice.GetLocalizedText("Instructor"),
                RecipientNodeType.TrainingCoordinator => localizationservice.GetLocalizedText("Coordinator"),
                RecipientNodeType.Course => localizationservice.GetLocalizedText("course"),
                RecipientNodeType.Class => localizationservice.GetLocalizedText("Class"),
                RecipientNodeType.PrimusGroup => localizationservice.GetLocalizedText("primus_group"),
                RecipientNodeType.StudentGroup => localizationservice.GetLocalizedText("students"),
                RecipientNodeType.TeacherGroup => localizationservice.GetLocalizedText("teachers"),
                RecipientNodeType.PersonnelGroup => localizationservice.GetLocalizedText("Personnel"),
                RecipientNodeType.TrainingCoordinatorGroup => localizationservice.GetLocalizedText("Coordinator"),
                RecipientNodeType.WorkplaceInstructorGroup => localizationservice.GetLocalizedText("Instructor"),
                RecipientNodeType.Error => localizationservice.GetLocalizedText("WilmaErrorCodeNoun"),
                _ => localizationservice.GetLocalizedText("other"),
            };
    }

    /// <summary>
    /// Uses the same keys as the recipient node mapping, so a role and its matching node type show
    /// identical text.
    /// </summary>
    public static string GetLocalizedRoleType(RoleType roleType)
    {
            return roleType switch
            {
                RoleType.Other => localizationservice.GetLocalizedText("other"),
                RoleType.Teacher => localizationservice.GetLocalizedText("Teacher"),
                RoleType.Student => localizationservice.GetLocalizedText("Student"),
                RoleType.Personnel => localizationservice.GetLocalizedText("Personnel"),
                RoleType.Guardian => localizationservice.GetLocalizedText("guardian"),
                RoleType.WorkplaceInstructor => localizationservice.GetLocalizedText("Instructor"),
                RoleType.TrainingCoordinator => localizationservice.GetLocalizedText("Coordinator"),
                RoleType.OldStyleGuardian => localizationservice.GetLocalizedText("guardian"),
                _ => localizationservice.GetLocalizedText("other"),
            };
    }

    #endregion

    /// <summary>
    /// The setter stores value.ToString(), so 2 is saved as "2" and read back by int.Parse in
    /// SelectedLanguageInternal.
    /// </summary>
    public static int SelectedLanguage
    {
        get
        {
            return SelectedLanguageInternal();
        }

        set
        {
            Preferences.Set(selectedLanguageCode, value.ToString());
        }
    }

    /// <summary>
    /// The service's language is the default when the key is absent or Preferences throws. A stored
    /// value that is not an integer makes int.Parse throw.
    /// </summary>
    static int SelectedLanguageInternal()
    {
        int defaultLanguage = localizationservice.SelectedLanguage();

        string selectedValue;
        try
        {
            selectedValue = Preferences.Get(selectedLanguageCode, defaultLanguage.ToString());
        }
        catch
        {
            selectedValue = defaultLanguage.ToString();
        }

        return int.Parse(selectedValue);
    }

    /// <summary>
    /// Before Init, or on any service error, the failure is tracked with its message and
    /// date.ToString(format) in the current culture is returned instead.
    /// </summary>
    public static string GetLocalizedDate(this DateTime date, string format)
    {
        try
        {
            return localizationservice.GetLocalizedDated(date, format);
        }
        catch(Exception e)
        {
            Analytics.TrackEvent("Unable to localize date", new Dictionary<string, string>
            {
                { "e", e.Message }
            });
        }
        return date.ToString(format);
    }

    /// <summary>
    /// A missing key or an uninitialised service is tracked as MissingLocalization with the key,
    /// and an empty string is returned. That empty string is what ExceptionHelper and
    /// JsonHelper.DayName receive in that case.
    /// </summary>
    public static string GetLocalizedText(string key)
    {
        try
        {
            return localizationservice.GetLocalizedText(key);
        }
        catch 
        {
            Analytics.TrackEvent("MissingLocalization", new Dictionary<string, string>
            {
                { "e", key }
            });
            return string.Empty;
        }
    }

    /// <summary>
    /// The enum member's name is the lookup key, and there is no fallback when the service fails.
    /// </summary>
    public static string GetMessageTypeExplanation(MessageTypes mtype)
    {
        return localizationservice.GetLocalizedText(mtype.ToString());
    }
}
