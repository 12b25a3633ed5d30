/*
 * Plain entity class for a folder in a mailbox, keyed by MailBoxFolderId, with a MailBoxId, an
 * optional parent folder id for nesting, position and message counts, and filter rule settings
 * kept as strings.
 */
namespace RentaDor.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class DboMailBoxFolder
    {
        public long MailBoxFolderId { get; set; }
        public long MailBoxId { get; set; }
        public string DisplayName { get; set; }
        public long? FolderType { get; set; }
        public long? ParentFolderId { get; set; }
        public long? PositionIndex { get; set; }
        public long? TotalMessages { get; set; }
        public long? DisplayCount { get; set; }
        public string FilterRule { get; set; }
        public string  FilterALLRulesOperator { get; set; }
        public string FilterApplyOnFolders { get; set; }
    }
}
