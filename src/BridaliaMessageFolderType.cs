namespace RentaDor
{
    /// <summary>
    /// Stored as a long in MailBoxFolders.FolderType; Root is 0.
    /// </summary>
    public enum BridaliaMessageFolderType
    {
        Root,
        Inbox,
        Draft,
        Compose,
        Sent,
        Trash,
        Favorite,
        AllEmailMessages,
        AllUnRead,
        /// <summary>
        /// A folder of a mailbox whose messages are those its FilterRule finds.
        /// </summary>
        Filter
    }
}
