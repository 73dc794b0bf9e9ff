/*
 * Enumerates reply modes: none, reply all, reply to participant, and timed reply.
 */
namespace Wilma.Droid.Fragments.Message.V2
{
    public enum ReplyType
    {
        None,
        ReplyAll,
        ReplyToParticipant,
        TimedReply
    }
}
