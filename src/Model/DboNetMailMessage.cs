/*
 * Plain entity class pairing a BaseMailId with the path of a stored mail file.
 */
namespace RentaDor.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class DboNetMailMessage
    {
        public long NetMailId { get; set; }
        public long BaseMailId { get; set; }
        public string MailFilePath { get; set; }
    }
}
