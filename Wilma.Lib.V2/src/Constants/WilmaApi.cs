/*
 * Collects the constants for talking to the Wilma server: relative endpoint paths, user agent
 * strings, form values, role and feature names, API version numbers, and two enums for push
 * devices and appointment actions. Paths are relative; the only absolute address is the URL list
 * domain, read from the environment. Most members are const; the one static readonly field is
 * evaluated once when the class is first used.
 */
using System;

namespace Wilma.Lib.V2.Constants
{
    public class WilmaApi
    {
        /// <summary>
        /// Explicit numbers with a gap: no member has 1 to 3, and None is 0, the default value.
        /// </summary>
        public enum PushDeviceType
        {
            None = 0, Android = 4, iOS = 5, Web = 6, Unknown = 7
        }

        /// <summary>
        /// Undefined has no string form; AppointmentActionToString throws for it.
        /// </summary>
        public enum AppointmentAction
        {
            Apply = 0, Cancel = 1, Modify = 2, Dismiss = 3, CancelDismiss = 4, Undefined = 5,
        }

        public const string Key = "YOUR_API_KEY";


        public const string RoleDataV2 = "/api/v2/accounts/me/roles";
        public const string Login = "/login";
        public const string Logout = "/logout";
        public const string Token = "/api/v1/token";
        /// <summary>
        /// Marked obsolete so uses are flagged; RootPage carries the same path.
        /// </summary>
        [Obsolete] public const string RoleData = "/index_json";

        public const string RootPage = "/index_json";
        public const string PushNotifyUri = "/notifyuri";

        /// <summary>
        /// User agent strings per client platform, with separate daycare variants for Android and
        /// iOS.
        /// </summary>
        public const string HttpUserAgentWP8 = "Wilma/1.0.wp8";
        public const string HttpUserAgentWin8 = "Wilma/1.0.win8";
        public const string HttpUserAgentAndroid = "Wilma/2.1.android";
        public const string HttpUserAgentAndroidDaycare = "Wilma/1.0.daycare.android";
        public const string HttpUserAgentiOS = "Wilma/2.1.ios";
        public const string HttpUserAgentiOSDaycare = "Wilma/1.0.daycare.ios";

        /// <summary>
        /// The inbox list and MessageDetails share /messages/index_json, and MessageSend equals
        /// MessageSendFailRedirectUrl; equal values here are not distinct routes.
        /// </summary>
        public const string MessageListInbox = "/messages/index_json";
        public const string MessageListOutbox = "/messages/index_json/outbox";
        public const string MessageListArchive = "/messages/index_json/archive";
        public const string MessageListDrafts = "/messages/index_json/drafts";
        public const string MessageListAppointmentInvites = "/messages/index_json/appointments";
        public const string MessageListAll = "/messages/index_json/all";
        public const string MessageDetails = "/messages/index_json";
        public const string MessageSendReply = "/messages/collatedreply";
        public const string MessageSend = "/messages/compose";
        public const string MessageDelete = "/messages/delete";
        public const string MessageArchive = "/messages/archivetool";
        public const string MessageSendFailRedirectUrl = "/messages/compose";

        public const string Overview = "/overview";

        public const string AppointmentsSave = "/messages/apply";

        /// <summary>
        /// Maps an action to its lowercase form value by switch; Modify maps to alterpersoncount
        /// rather than its own name. Undefined, and any number cast to the enum outside 0 to 4,
        /// reaches default and throws a plain Exception, so callers must pass one of the five
        /// handled actions.
        /// </summary>
        public static string AppointmentActionToString(WilmaApi.AppointmentAction action)
        {
            switch (action)
            {
                case AppointmentAction.Apply: return "apply";
                case AppointmentAction.Cancel: return "cancel";
                case AppointmentAction.Modify: return "alterpersoncount";
                case AppointmentAction.Dismiss: return "dismiss";
                case AppointmentAction.CancelDismiss: return "canceldismiss";
                default: throw (new Exception("Invalid action for appointment"));
            }
        }


        /// <summary>
        /// Scheme name only, with no separator or path.
        /// </summary>
        public const string OpenIdCallbackScheme = "wilma";

        /// <summary>
        /// Root url to fetch recipients, URL alone returns all gropus
        /// </summary>
        public const string ContactsRoot = "/messages/recipients";


        /// <summary>
        /// List and details share one path, as do CoursesList and CourseDetails below.
        /// </summary>
        public const string AnnouncementList = "/news/index_json";
        public const string AnnouncementDetails = "/news/index_json";

        public const string ObservationList = "/attendance/index_json";
        public const string ObservationSingleStudentList = "/attendance/index_json/student";
        public const string ObservationReportInfo = "/attendance/report";
        public const string ObservationReportSave = "/attendance/savereport";
        public const string ObservationClearanceInfo = "/attendance";
        public const string ObservationClearanceSave = "/attendance/saveexcuse";
        public const string ObservationEditClass = "/attendance/editclass";
        public const string ObservationEditGroup = "/attendance/editgroup";
        public const string ObservationEditStudent = "/attendance/editstudent";
        public const string ObservationSave = "/attendance/commit";

        public const string ExamList = "/exams/index_json";
        public const string ExamMarkAsSeen = "/exams/seen";

        public const string CoursesList = "/groups/index_json";
        public const string CoursesListPast = "/groups/index_json/past";
        public const string CoursesListFuture = "/groups/index_json/future";
        public const string CourseDetails = "/groups/index_json";

        public const string ProfilesList = "/profiles/index_json";
        public const string ProfilesClassDetails = "/profiles/classes";

        public const string Schedule = "/schedule/index_json";

        public const string Photo = "/profiles/photo";
        /// <summary>
        /// Ends with a slash so an id can be appended directly; StudentDetailv2 follows the same
        /// rule.
        /// </summary>
        public const string PhotoStudent = "/profiles/photo/student/";

        public const string PushCategoryMessages = "messages";
        public const string PushCategoryObservations = "observations";

        /// <summary>
        /// Lowercase text forms of booleans, and below, the keys for a single error object and an
        /// error list.
        /// </summary>
        public const string TRUE = "true";
        public const string FALSE = "false";

        public const string ERROR_OBJECT = "error";
        public const string ERROR_LIST = "errors";

        /// <summary>
        /// Visits and Diary share 8, and the values rise with the feature list: 5, 6, 7, 8, 8, 9.
        /// </summary>
        public const int ApiVersion_Appointments = 5;
        public const int ApiVersion_EditObservations = 6;
        public const int ApiVersion_MarkExamsAsSeen = 7;
        public const int ApiVersion_Visits = 8;
        public const int ApiVersion_Diary = 8;
        public const int ApiVersion_Absence_Diary = 9;



        public const string RecipientsCurrentGroups = "/groups/current";
        public const string RecipientsPastGroups = "/groups/past";
        public const string RecipientsFutureGroups = "/groups/future";

        //HUB
        public static readonly string WilmaUrlListDomain = Environment.GetEnvironmentVariable("WILMA_URL_LIST_DOMAIN") ?? "https://urllist.service.example";
        /// <summary>
        /// Page path on the URL list service. WilmaUrlListDomain above comes from
        /// WILMA_URL_LIST_DOMAIN when set and otherwise from a built-in default; being static
        /// readonly, it is read once, so later changes to the variable are not seen.
        /// </summary>
        public const string WilmaUrlListPage = "/wilmat";
        public const string ResetPassword = "/forgotpasswd";

        #region New API endpoints
        public const string GroupsListv2 = "/api/v1/groups";
        public const string StudentDetailv2 = "/api/v2/students/";
        #endregion

        public const string Absence = "/absences";

        #region "CLASS Diary"

        public const string StudentSearch = "/api/v2/students/search";
        /// <summary>
        /// SaveVisit is the same path as GroupsListv2.
        /// </summary>
        public const string SaveVisit = "/api/v1/groups";
        public const string GetPresences = "/api/v1/presences";
        public const string GetAbsenceTypes = "/api/v2/absences/types";
        public const string GetAbsences = "/api/v2/absences";
        public const string Visits = "/api/v1/visits";

        /// <summary>
        /// A compile-time constant, so code that reads it can't switch reservations off at run
        /// time.
        /// </summary>
        public const bool DaycareReservationsEnabled = true;
        public const string Reservations = "/api/v1/reservations";
        public const string ReservationsMassCreation = "/api/v1/reservations/collection";
        public const string ReservationSettings = "/api/v1/settings/schools";
        public const string ReservationTimes = "/api/v1/reservations/times";
        #endregion

        #region MFA

        /// <summary>
        /// Post with Json serialized OtpRequest to validate otp code
        /// </summary>
        public const string MfaValidation = "/api/v1/accounts/me/mfa/otp/check";

        /// <summary>
        /// Get -> account row id, post to update
        /// </summary>
        public const string RoleInfo = "/api/v1/accounts/me";

        /// <summary>
        /// 
        /// {
        ///     "rolesonnistus": "Ok"
        /// }
        /// </summary>
        public const string loginResponse_Mfa_Required = "mfa-required";
        /// <summary>
        /// Counterpart of loginResponse_Mfa_Required; it matches the value in the sample JSON
        /// above.
        /// </summary>
        public const string loginResponse_OK = "Ok";



        #endregion

        #region feature flags

        /// <summary>
        /// Role names as plain lowercase strings; training and trainingcoordinator differ only by
        /// suffix, so compare whole values, not prefixes.
        /// </summary>
        public const string role_name_teacher = "teacher";
        public const string role_name_student = "student";
        public const string role_name_personnel = "personnel";
        public const string role_name_guardian = "guardian";
        public const string role_name_workplaceinstructor = "workplaceinstructor";
        public const string role_name_board = "board";
        public const string role_name_passwd = "passwd";
        public const string role_name_trainingcoordinator = "trainingcoordinator";
        public const string role_name_training = "training";

        /// <summary>
        /// Feature names as strings, in the same lowercase underscore style.
        /// </summary>
        public const string feature_name_school_common = "school_common";
        public const string feature_name_reservations = "reservations";
        public const string feature_name_new_messaging = "new_messaging";
        #endregion
    }
}
