using System;

namespace Wilma.Lib.V2.DataSources;

/// <summary>
/// Folder constants for MessagesController and reference for uind statement with string.
/// </summary>
public static class MessageFolders
{
    /// <summary>
    /// These lowercase strings are the folder names as text, so their spelling has to stay the
    /// same.
    /// </summary>
    public const String RECEIVED = "received";
    public const String SENT = "sent";
    public const String DRAFT = "draft";
    public const String TRASH = "trash";
}
