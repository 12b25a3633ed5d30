/*
 * Plain entity class for a mail message's header data: folder id, address lists held as single
 * strings, subject, user name, and flags, sizes, counts and times all stored as long or nullable
 * long rather than bool or DateTime. The body is not a property here; DboNetMailMessage pairs a
 * file path with a BaseMailId.
 */
namespace RentaDor.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class DboBaseMailMessage
    {
        public long BaseMailId { get; set; }
        public long MailBoxFolderId { get; set; }
        public long? IsHtml { get; set; }
        public string FromAddress { get; set; }
        public string ToAddresses { get; set; }
        public string CcAddresses { get; set; }
        public string BccAddresses { get; set; }
        public string Subject { get; set; }
        public long? ReceivedOn { get; set; }
        public long IsRead { get; set; }
        public long HasAttachments { get; set; }
        public long? IsFavorite { get; set; }
        public string UserName { get; set; }
        public long CreatedOn { get; set; }
        public long? MessageSize { get; set; }
        public long? ForwardOrReplyAction { get; set; }
        public long? ForwardOrReplyActionDateTime { get; set; }
        public long? ForwardOrReplyActionMailId { get; set; }
        public long? GroupCount { get; set; }
    }
}
