using Android.Content;

using static Wilma.Lib.V2.Constants.Enumerators;

namespace Wilma.Droid.Fragments.Message;

/// <summary>
/// Lightweight broadcast signals for refreshing message folder UI.
///
/// We keep this separate from <see cref="SearchQueryReceiver"/> so search filtering isn't coupled
/// to folder invalidation logic.
/// </summary>
internal static class MessageFolderRefreshBroadcast
{
	/// <summary>
	/// Indicates cached data in the Trash folder is stale and should be refreshed from server on next open.
	/// </summary>
	public const string ActionTrashFolderDirty = "fi.Dorrolor.wilma.MESSAGES_TRASH_DIRTY";

	/// <summary>
	/// A null context is ignored. The broadcast is limited to this package, so only receivers in
	/// the app get it.
	/// </summary>
	public static void BroadcastTrashFolderDirty(Context? context)
	{
		if (context == null)
		{
			return;
		}

		var intent = new Intent(ActionTrashFolderDirty);
		// Restrict to our app to avoid unintended receivers.
		intent.SetPackage(context.PackageName);
		context.SendBroadcast(intent);
	}
}
