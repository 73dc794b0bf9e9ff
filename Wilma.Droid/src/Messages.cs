/*
 * Each property looks up its localized text on every read, using its own name as the key, so
 * FolderNameInbox reads the key "FolderNameInbox".
 */
using Wilma.Lib.V2.Helpers;

namespace Wilma.Droid;

/// <summary>
/// Localised message folder names, looked up under their own property names.
/// </summary>
public static class Messages
{
    public static string FolderNameUnread => LocalizationHelper.GetLocalizedText(nameof(FolderNameUnread));
    public static string FolderNameInbox => LocalizationHelper.GetLocalizedText(nameof(FolderNameInbox));
    public static string FolderNameOutbox => LocalizationHelper.GetLocalizedText(nameof(FolderNameOutbox));
    public static string FolderNameArchive => LocalizationHelper.GetLocalizedText(nameof(FolderNameArchive));
    public static string FolderNameDrafts => LocalizationHelper.GetLocalizedText(nameof(FolderNameDrafts));
    public static string FolderNameEvents => LocalizationHelper.GetLocalizedText(nameof(FolderNameEvents));
}
