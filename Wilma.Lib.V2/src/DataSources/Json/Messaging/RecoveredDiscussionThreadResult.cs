
/*
 * Init-only result pairing a recovered discussion thread with the folder names it was returned to.
 */
namespace Wilma.Lib.V2.DataSources.Json.Messaging;

public record RecoveredDiscussionThreadResult
{
  public string[] ReturnedToFolders { get; init; }

  public DiscussionThreadDetailsView discussionThread { get; init; }
}
