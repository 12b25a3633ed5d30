using System;

namespace RentaDor.Entity
{
    /// <summary>
    /// Event data naming a mailbox, a folder and its tree node.
    /// </summary>
    public class BridaliaTreeNodeArgs : EventArgs
    {
        public long MailBoxID { get; set; }
        public long MailBoxFolderId { get; set; }
        public BridaliaMessageFolderType Folder { get; set; }
        public RentaVel.BridaliaTreeNode Node { get; set; }
    }
}
