namespace RentaDor.Entity
{
    /// <summary>
    /// Adds recipient strings and mail file details to the base message fields.
    /// </summary>
    public class BridaliaEmailMessage : BridaliaEmailMessageBase
    {
        public string To { get; set; }
        public string CC { get; set; }
        public string Bcc { get; set; }
        public string MailFileName { get; set; }
        public long? MessageSize { get; set; }
        public long? ForwardOrReplyActionMailId { get; set; }
    }
}
