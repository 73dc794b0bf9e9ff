/*
 * Builds relative paths for the messaging service endpoints, all under /ms/messaging/api/v1. Fixed
 * routes are constants or properties; routes needing an id or key are methods that place it in the
 * path. Ids typed long go in by interpolation, string keys by plain concatenation, so their text
 * appears in the path unchanged.
 */
namespace Wilma.Lib.V2.Constants;

public static class MessagingApiRoutes
{
    /// <summary>
    /// Create threads.
    /// </summary>
    public const string CreateThread = "/ms/messaging/api/v1/DiscussionThread";
    
    /// <summary>
    /// Uses the hyphenated discussion-threads resource with a trailing slash, unlike most routes
    /// here, which use DiscussionThread.
    /// </summary>
    public static string GetThreadsFromFolderCursor() => "/ms/messaging/api/v1/discussion-threads/";
    
    /// <summary>
    /// Internal, so only code in this assembly can build it; the resulting path is identical to
    /// PatchThread and DeleteTrashById, so the path alone does not tell these apart.
    /// </summary>
    internal static string PostReplyToDiscussionThread(long threadId) =>
        $"/ms/messaging/api/v1/DiscussionThread/{threadId}";
    
    public static string GetAllThreadsUnread => "/ms/messaging/api/v1/DiscussionThread/unread/";
    public static string GetThreadById(long threadId) => $"/ms/messaging/api/v1/discussion-threads/{threadId}";
    public static string FetchThreadMessageContent(long threadId) => $"/ms/messaging/api/v1/DiscussionThread/{threadId}/messages";
    public static string PostReplyToSender() => "/ms/messaging/api/v1/DiscussionThread/replytosender";
    /// <summary>
    /// Example: threadId 42 gives /ms/messaging/api/v1/DiscussionThread/42/markread.
    /// </summary>
    public static string MarkThreadAsRead(long threadId) => $"/ms/messaging/api/v1/DiscussionThread/{threadId}/markread";
    public static string PatchThread(long threadId) => $"/ms/messaging/api/v1/DiscussionThread/{threadId}";
    /// <summary>
    /// The selection is appended as given, e.g. "inbox" gives .../DiscussionThread/inbox; a null
    /// argument concatenates as empty, leaving only the trailing slash.
    /// </summary>
    public static string GetThreadsFromFolder(string folderSelection) => "/ms/messaging/api/v1/DiscussionThread/" + folderSelection;
    public static string GetAllDraftThreads => "/ms/messaging/api/v1/DiscussionThread/draft";
    public static string GetDraftThreadsCount => "/ms/messaging/api/v1/DiscussionThread/draft/count";

    /// <summary>
    /// Same path as GetAllDraftThreads; the path alone does not distinguish reading drafts from
    /// saving a new one.
    /// </summary>
    public static string SaveNewDraftThread => "/ms/messaging/api/v1/DiscussionThread/draft";

    /// <summary>
    /// UpdateDraftThread, SendDraftThread and DeleteDraftThread all yield
    /// .../DiscussionThread/draft/{threadId}, e.g. draft/42 for each.
    /// </summary>
    public static string UpdateDraftThread(long threadId) => $"/ms/messaging/api/v1/DiscussionThread/draft/{threadId}";

    public static string SendDraftThread(long threadId) => $"/ms/messaging/api/v1/DiscussionThread/draft/{threadId}";

    public static string DeleteDraftThread(long threadId) => $"/ms/messaging/api/v1/DiscussionThread/draft/{threadId}";

    public static string FetchDraftThreadMessageContent(long threadId) =>
        $"/ms/messaging/api/v1/DiscussionThread/draft/{threadId}/messages";

    public static string GetFeatureFlags() => "/ms/messaging/api/v1/FeatureFlag";
    public static string GetHealth() => "/ms/messaging/api/v1/Health";
    public static string GetDebugInfo() => "/ms/messaging/api/v1/Health/debug";
    public static string SearchRecipients() => "/ms/messaging/api/v1/Recipient/search";

    public static string GetRecipients() => "/ms/messaging/api/v1/Recipient";
    public static string GetOwnTeachers() => "/ms/messaging/api/v1/Recipient/ownteachers";
    /// <summary>
    /// Example: classId "12" gives /ms/messaging/api/v1/Recipient/class/12.
    /// </summary>
    public static string GetRecipientsByClassId(string classId) => "/ms/messaging/api/v1/Recipient/class/" + classId;
    public static string GetGroupsCurrent() => "/ms/messaging/api/v1/Recipient/groups/current";
    public static string GetGroupsPast() => "/ms/messaging/api/v1/Recipient/groups/past";
    public static string GetGroupsFuture() => "/ms/messaging/api/v1/Recipient/groups/future";
    public static string GetRecipientsByGroupId(string groupId) => "/ms/messaging/api/v1/Recipient/group/" + groupId;
    public static string GetTeachersBySchoolId(string schoolId) => "/ms/messaging/api/v1/Recipient/teachers/" + schoolId;
    public static string GetPersonnelBySchoolId(string schoolId) => "/ms/messaging/api/v1/Recipient/personnel/" + schoolId;
    public static string GetWorkplaceInstructorsBySchoolId(string schoolId) => "/ms/messaging/api/v1/Recipient/workplaceinstructor/" + schoolId;
    public static string GetTrainingCoordinatorsBySchoolId(string schoolId) => "/ms/messaging/api/v1/Recipient/trainingcoordinator/" + schoolId;
    public static string GetPrimusSearches(string schoolId) => "/ms/messaging/api/v1/Recipient/primussearches/" + schoolId;
    /// <summary>
    /// Arguments go in school-then-search order: ("3", "9") gives .../primussearches/students/3/9;
    /// the four sibling methods follow the same pattern.
    /// </summary>
    public static string GetPrimusSearchStudents(string schoolId, string searchId) => "/ms/messaging/api/v1/Recipient/primussearches/students/" + schoolId + "/" + searchId;
    public static string GetPrimusSearchTeachers(string schoolId, string searchId) => "/ms/messaging/api/v1/Recipient/primussearches/teachers/" + schoolId + "/" + searchId;
    public static string GetPrimusSearchPersonnel(string schoolId, string searchId) => "/ms/messaging/api/v1/Recipient/primussearches/personnel/" + schoolId + "/" + searchId;
    public static string GetPrimusSearchWorkplaceinstructors(string schoolId, string searchId) => "/ms/messaging/api/v1/Recipient/primussearches/workplaceinstructors/" + schoolId + "/" + searchId;
    public static string GetPrimusSearchTrainingcoordinators(string schoolId, string searchId) => "/ms/messaging/api/v1/Recipient/primussearches/trainingcoordinators/" + schoolId + "/" + searchId;
    public static string PostSearch() => "/ms/messaging/api/v1/Search";
    public static string GetUserInfo() => "/ms/messaging/api/v1/UserInfo";

    /// <summary>
    /// Thread id comes before message id: (42, 7) gives .../DiscussionThread/42/7/messageopened.
    /// </summary>
    public static string GetMessageReadStatus(long threadId, long messageId) =>
        $"/ms/messaging/api/v1/DiscussionThread/{threadId}/{messageId}/messageopened";

    /// <summary>
    /// Same path as PatchThread and PostReplyToDiscussionThread for a given id.
    /// </summary>
    public static string DeleteTrashById(long threadId) => $"/ms/messaging/api/v1/DiscussionThread/{threadId}";

    /// <summary>
    /// Trash and untrash add a suffix to the thread path, e.g. 42 gives
    /// .../DiscussionThread/42/trash and .../42/untrash.
    /// </summary>
    public static string MoveThreadToTrash(long threadId) =>
        $"/ms/messaging/api/v1/DiscussionThread/{threadId}/trash";
    public static string RecoverThreadFromTrash(long threadId) => $"/ms/messaging/api/v1/DiscussionThread/{threadId}/untrash";
}
