using Microsoft.Maui.Devices;
using Wilma.Lib.V2.Exceptions;
using Wilma.Lib.V2.Models;
using static Wilma.Lib.V2.Constants.Enumerators;
using Wilma.Utils.Crashlytics.Analytics;

namespace Wilma.Core.Helpers;

public static class AnalyticsHelper
{
    public const string LOG_LESSONNOTE_MULTICLEARANCE = "Lesson Note Multiclearance";
    public const string LOG_SCHEDULE_WEEK = "Schedule week view";

    public const string LOG_FAILED_WILMA_SELECT = "Failed_Wilma_select";

    public const string LOG_FAILED_ON_URL_SELECTED = "Failed_on_url_selected";

    public const string LOG_FAILED_ON_LOGIN = "Failed_on_login";

    public static string FeatureDicovered(string feature)
    {
        return "feature " + feature + " marked as seen";
    }

    public static void LogScreen(string screenName)
    {
        // Every screen is logged under one event name, with the screen carried as a property.
        Analytics.TrackEvent("Log-Screen", new Dictionary<string, string>
        {
            { "ScreenName", screenName }
        });
    }

    /// <summary>
    /// Each argument may be null, and its field is then sent as "none".
    /// </summary>
    public static void LogWilmaError(BaseException baseException, UserAccountModel currentAccount, UserModel currentRole)
    {
        Analytics.TrackEvent("Log-WilmaError", new Dictionary<string, string>
        {
            { "WilmaErrorId", baseException?.Id ?? "none" },
            { "WilmaUrl", currentAccount?.WilmaUrl ?? "none" },
            { "UserType", currentRole?.UserType.ToString() ?? "none" }
        });
    }


    /// <summary>
    /// Log user error, eg. text for missing input
    /// </summary>
    /// <param name="actionText"></param>
    /// <param name="dictionary"></param>
    public static void LogFailedAction(string actionText, Dictionary<string, string> dictionary)
    {
        // The caller's dictionary is changed in place by adding "Action".
        if (dictionary == null)
        {
            dictionary = new Dictionary<string, string>();
        }

        // Add throws if the caller's dictionary already holds an "Action" key.
        dictionary.Add("Action", actionText);

        Analytics.TrackEvent("Log-FailedAction", dictionary);
    }

    /// <summary>
    /// Log user action
    /// </summary>
    /// <param name="actionText"></param>
    public static void LogAction(
        string actionText)
    {
        Analytics.TrackEvent("Log-Action", new Dictionary<string, string>
        {
            { "Action", actionText }
        });
    }

    /// <summary>
    /// Log feature rating
    /// </summary>
    /// <param name="featureRating"></param>
    public static void LogFeatureRating(
        string featureRating)
    {
        // The property key is fixed to the multi-selection lesson note feature, whatever rating is
        // passed.
        Analytics.TrackEvent("Log-FeatureRating", new Dictionary<string, string>
        {
            { "LessonNote-MultiSelection", featureRating }
        });
    }

    /// <summary>
    /// Log user action
    /// </summary>
    /// <param name="actionText"></param>
    public static void LogFeatureFeedbackAction(
        string actionText)
    {
        Analytics.TrackEvent("Log-Feature-Feedback-Seen", new Dictionary<string, string>
        {
            { "Feature Feedback Seen", actionText }
        });
    }

    /// <summary>
    /// Log user action
    /// </summary>
    /// <param name="actionText"></param>
    public static void LogFeatureDiscoveryAction(
        string actionText)
    {
        Analytics.TrackEvent("Log-Feature-Discovery-Seen", new Dictionary<string, string>
        {
            { "Feature Discovery Seen", actionText }
        });
    }


    /// <summary>
    /// Log user action when missing roles is used
    /// </summary>
    /// <param name="url"></param>
    public static void LogMissingRoles(
        string url)
    {
        Analytics.TrackEvent("Log-Missing-Role", new Dictionary<string, string>
        {
            { "WilmaUrl", url }
        });
    }

    /// <summary>
    /// Log user action when the Wilma Survey icon is clicked
    /// </summary>
    /// <param name="usermodel"></param>
    public static void LogWilmaSurveyIcon(UserModel? usermodel)
    {
        Analytics.TrackEvent("Log-Wilma-Survey-Icon-Clicked", new Dictionary<string, string>
        {
            { "UserType", $"{usermodel?.UserType ?? UserLevel.UnKnown}" }
        });
    }

    /// <summary>
    /// Log exception
    /// </summary>
    /// <param name="message"></param>
    /// <param name="ex"></param>
    public static void LogException(
        string message,
        Exception ex)
    {
        // The message itself becomes the event name, so each distinct message shows up as a
        // separate event.
        Analytics.TrackEvent(message, new Dictionary<string, string>
        {
            { "Exception Message", ex.Message }
        });
    }

    /// <summary>
    /// Used for New Messaging, the Feature Flag event
    /// </summary>
    /// <param name="userModel"></param>
    public static void LogNewMessagingFlag(UserModel userModel)
    {
        Analytics.TrackEvent("New Messaging - Feature Flag", new Dictionary<string, string>
        {
            { "UserType", userModel != null ? userModel.UserType.ToString() : "None" }
        });
    }

    /// <summary>
    /// Used for to log on which screen could be tracked for New Messaging,
    /// </summary>
    /// <param name="screenName"></param>
    public static void LogNewMessagingScreen(string screenName)
    {
        Analytics.TrackEvent("New Messaging - LogScreen", new Dictionary<string, string>
        {
            { "Screen Name", screenName }
        });
    }

    /// <summary>
    /// Log the new messaging sent
    /// </summary>
    /// <param name="userModel"></param>
    /// <param name="isSuccess"></param>
    /// <param name="screenName"></param>
    public static void LogNewMessagingSent(UserModel userModel, bool isSuccess, string screenName)
    {
        Analytics.TrackEvent("New Messaging - Sent Message", new Dictionary<string, string>
        {
            { $"{screenName} Status", isSuccess ? "Success" : "Failed" },
            { "UserType", userModel != null ? userModel.UserType.ToString() : "None" }
        });
    }

    /// <summary>
    /// Log the New Messaging delete action
    /// </summary>
    /// <param name="isSuccess"></param>
    /// <param name="screenName"></param>
    public static void LogNewMessagingDelete(bool isSuccess, string screenName)
    {
        // New Messaging - Delete Message
        Analytics.TrackEvent("New Messaging - Delete Message", new Dictionary<string, string>
        {
            {  $"{screenName} Status", isSuccess ? "Success" : "Failed" }
        });
    }

    /// <summary>
    /// Log the New Messaging move to trash action
    /// </summary>
    /// <param name="isSuccess"></param>
    /// <param name="screenName"></param>
    public static void LogNewMessagingMoveToTrash(bool isSuccess, string screenName)
    {
        // New Messaging - Move Message To Trash
        Analytics.TrackEvent("New Messaging - Move Message To Trash", new Dictionary<string, string>
        {
            {  $"{screenName} Status", isSuccess ? "Success" : "Failed" }
        });
    }

    /// <summary>
    /// Log the New Messaging save draft action
    /// </summary>
    /// <param name="isSuccess"></param>
    public static void LogNewMessagingSaveDraft(bool isSuccess)
    {
        // New Messaging - Save Message To Draft
        Analytics.TrackEvent("New Messaging - Save Message To Draft", new Dictionary<string, string>
        {
            {  "Status", isSuccess ? "Success" : "Failed" }
        });
    }

    /// <summary>
    /// Log the New Messaging Mark Unread Action
    /// </summary>
    /// <param name="isSuccess"></param>
    /// <param name="screenName"></param>
    public static void LogNewMessagingThreadMarkUnread(bool isSuccess, string screenName)
    {
        // New Messaging - Mark Unread
        Analytics.TrackEvent("New Messaging - Mark Unread", new Dictionary<string, string>
        {
            {  $"{screenName} Status", isSuccess ? "Success" : "Failed" }
        });
    }

    /// <summary>
    /// Log the New Messaging Mark Read Action
    /// </summary>
    /// <param name="isSuccess"></param>
    /// <param name="screenName"></param>
    public static void LogNewMessagingThreadMarkRead(bool isSuccess, string screenName)
    {
        // New Messaging - Mark Read
        Analytics.TrackEvent("New Messaging - Mark Read", new Dictionary<string, string>
        {
            {  $"{screenName} Status", isSuccess ? "Success" : "Failed" }
        });
    }

    /// <summary>
    /// The key includes the screen name, as in the other messaging status events.
    /// </summary>
    public static void LogNewMessagingRecoverTrashedThread(bool isSuccess, string screenName)
    {
        // New Messaging - Recover Trashed Thread
        Analytics.TrackEvent("New Messaging - Recover Trashed Thread", new Dictionary<string, string>
        {
            { $"{screenName} Status", isSuccess ? "Success" : "Failed" }
        });
    }
}
