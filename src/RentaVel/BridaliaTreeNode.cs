/*
 * Builds a Windows Forms tree node that carries a mailbox id, a folder id and a raw folder type
 * number alongside its label and image indexes, plus unread and total message counts. Both
 * constructors store the same three values and pass the label and images to the base TreeNode; the
 * second also passes child nodes. The folder type is kept as a long and turned into a
 * BridaliaMessageFolderType through CommonHelper on every read.
 */
using System.Windows.Forms;
using RentaDor.Core;
namespace RentaDor.RentaVel
{
    public class BridaliaTreeNode : TreeNode
    {
        #region Fields
        private long _mailBoxFolderType;
        private int _totalMessages;
        /// <summary>
        /// Starts at -1, so a node whose unread count was never assigned reports -1 rather than 0.
        /// </summary>
        private int _unreadMessages = -1;
        #endregion
        #region Constructors
        public BridaliaTreeNode(long mailBoxID,
                           long mailBoxFolderID,
                           long mailBoxFolderType,
                           string text,
                           int imageIndex,
                           int selectedImageIndex)
            : base(text, imageIndex, selectedImageIndex)
        {
            MailBoxID = mailBoxID;
            MailBoxFolderId = mailBoxFolderID;
            this._mailBoxFolderType = mailBoxFolderType;
        }

        public BridaliaTreeNode(long mailBoxID,
                           long mailBoxFolderID,
                           long mailBoxFolderType,
                           string text,
                           int imageIndex,
                           int selectedImageIndex,
                           BridaliaTreeNode[] children)
            : base(text, imageIndex, selectedImageIndex, children)
        {
            MailBoxID = mailBoxID;
            MailBoxFolderId = mailBoxFolderID;
            this._mailBoxFolderType = mailBoxFolderType;
        }
        #endregion
        #region Properties
        public long MailBoxID { get; set; }
        public long MailBoxFolderId { get; set; }
        public BridaliaMessageFolderType MailBoxFolderType
        {
            get
            {
                // The conversion runs on each get, and its result is not cached.
                return Core.CommonHelper.GetFolderFromIntValue(this._mailBoxFolderType);
            }
        }
        public int UnReadMessages
        {
            get { return this._unreadMessages; }
            set
            {
                if (this._unreadMessages != value)
                    this._unreadMessages = value;
            }
        }
        public int TotalMessages
        {
            get { return this._totalMessages; }
            set { this._totalMessages = value; }
        }
        #endregion
    }
}
