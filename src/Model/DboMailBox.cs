/*
 * Plain entity class for one mail account's settings: display and vessel names, address and
 * password, incoming and outgoing server addresses and ports, and numeric options such as
 * protocol, check interval, size limits and enable flags. Those numbers and flags are nullable
 * longs, so a row can leave any of them unset.
 */
namespace RentaDor.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class DboMailBox
    {
        public long MailBoxId { get; set; }
        public string DisplayName { get; set; }
        public string VesselName { get; set; }
        public string EmailAddress { get; set; }
        public string Password { get; set; }
        public string IncomingServerAddress { get; set; }
        public long? IncomingServerPort { get; set; }
        public string OutGoingServerAddress { get; set; }
        public long? OutGoingServerPort { get; set; }
        public long? Protocol { get; set; }
        public long? CheckMailsAddressMinutes { get; set; }
        public long? EmailBodyTextLimit { get; set; }
        public long? AttachmentSizeLimit { get; set; }
        public long? AllowHtmlBody { get; set; }
        public long? IsEnabled { get; set; }
        public string Signature { get; set; }
        public string UserName { get; set; }
        public long CreatedOn { get; set; }
    }
}
