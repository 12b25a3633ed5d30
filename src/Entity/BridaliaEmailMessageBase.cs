namespace RentaDor.Entity
{
    /// <summary>
    /// Shared message fields. The timestamps are long values, and ReceivedOnUnix and
    /// MailBoxFolderType may be null.
    /// </summary>
    public class BridaliaEmailMessageBase
    {
        public long ID { get; set; }
        public string CreatedBy { get; set; }
        public long CreatedOnUnix { get; set; }
        public string From { get; set; }
        public bool IsFavorite { get; set; }
        public bool IsRead { get; set; }
        public bool hasAttchments { get; set; }
        public long MailBoxFolderID { get; set; }
        public long? MailBoxFolderType { get; set; }
        public long? ReceivedOnUnix { get; set; }
        public string Subject { get; set; }
        public long? ForwardOrReplyAction { get; set; }
    }
}
