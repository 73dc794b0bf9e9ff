/*
 * Message status with only Unread, set to 1, so the default 0 has no name.
 */
namespace Wilma.Lib.V2.Models.Messaging.V1;

public enum MessageEntityStatus { Unread = 1 }
