using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using RentaDor.DataGateway;
using RentaDor.Entity;
using RentaDor.Model;

namespace RentaDor.RentaVel
{
    /// <summary>
    /// Search box above the message list. It searches the folder selected in the tree for the
    /// typed text in the subject, sender and recipients.
    /// </summary>
    public partial class SearchMessagesControl : UserControl
    {
        public event EventHandler<SearchMessagesEventArgs> OnSearchCompleted;
        public event EventHandler OnSearchClose;

        private BridaliaTreeNodeArgs selectedFolder;

        public SearchMessagesControl()
        {
            InitializeComponent();
            // The tree view event is static, so this subscription must be removed in Dispose, or
            // the tree view keeps this control alive.
            BridaliaTreeView.OnSelectedNodeChanged += BridaliaTreeView_OnSelectedNodeChanged;
        }

        private void BridaliaTreeView_OnSelectedNodeChanged(object sender, BridaliaTreeNodeArgs e)
        {
            this.selectedFolder = e;
            // Results shown belong to the previous folder, so a new selection drops the close
            // button.
            this.buttonClose.Visible = false;
        }

        private void textBoxSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Stops Enter from reaching the box itself, so only the search runs.
                e.SuppressKeyPress = true;
                this.buttonSearch_Click(sender, EventArgs.Empty);
            }
        }

        internal void buttonSearch_Click(object sender, EventArgs e)
        {
            string text = this.textBoxSearch.Text.Trim();
            // With blank text or no folder selected, nothing runs and no event fires.
            if (text.Length == 0 || this.selectedFolder == null)
            {
                return;
            }

            string sql = "Subject like @search or FromAddress like @search or ToAddresses like @search or CcAddresses like @search";
            string lookIntoFolderIds = this.selectedFolder.MailBoxFolderId.ToString();
            if (this.selectedFolder.Folder == BridaliaMessageFolderType.Filter || this.selectedFolder.Folder == BridaliaMessageFolderType.Root)
            {
                using (MailBoxFoldersGateway gateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
                {
                    if (this.selectedFolder.Folder == BridaliaMessageFolderType.Root)
                    {
                        // An account: all of its folders.
                        List<DboMailBoxFolder> folders = gateway.GetAllMailBoxesFolders(this.selectedFolder.MailBoxID) ?? new List<DboMailBoxFolder>();
                        // An account with no folders yields "0" instead of an empty string, so the
                        // id list is never empty.
                        lookIntoFolderIds = string.Join(",", folders.Select(f => f.MailBoxFolderId).DefaultIfEmpty(0));
                    }
                    else
                    {
                        // A filter folder: its own rule over the folders it looks into.
                        DboMailBoxFolder filter = gateway.GetMailBoxFolder(this.selectedFolder.MailBoxFolderId);
                        if (filter == null || string.IsNullOrEmpty(filter.FilterRule) || string.IsNullOrEmpty(filter.FilterApplyOnFolders))
                        {
                            // A filter without a rule or target folders gives no search and no
                            // event.
                            return;
                        }
                        // The rule is parenthesised because it may hold its own "or" terms;
                        // without the brackets, "A or B And (…)" would bind as "A or (B And …)".
                        sql = "(" + GatewaysHelper.FormatSql(filter.FilterRule) + ") And (" + sql + ")";
                        lookIntoFolderIds = filter.FilterApplyOnFolders;
                    }
                }
            }

            List<BridaliaEmailMessageBase> mails;
            using (IMailsDbSqlGateway gateway = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                // One parameter feeds all four "like" terms. Any % or _ the user types also acts
                // as a wildcard.
                mails = gateway.GetSearchMailMessages(sql, this.selectedFolder.Folder, lookIntoFolderIds, new SQLiteParameter("@search", "%" + text + "%"));
            }

            this.buttonClose.Visible = true;
            // Subscribers always get a list, never null.
            this.OnSearchCompleted?.Invoke(this, new SearchMessagesEventArgs() { ListOfMails = mails ?? new List<BridaliaEmailMessageBase>() });
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.textBoxSearch.Text = string.Empty;
            this.buttonClose.Visible = false;
            this.OnSearchClose?.Invoke(this, EventArgs.Empty);
        }

        private void buttonClose_MouseEnter(object sender, EventArgs e)
        {
            this.buttonClose.Image = Properties.Resources.delete_red_icon12x12;
        }

        private void buttonClose_MouseLeave(object sender, EventArgs e)
        {
            this.buttonClose.Image = Properties.Resources.delete_gray_icon12x12;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                BridaliaTreeView.OnSelectedNodeChanged -= BridaliaTreeView_OnSelectedNodeChanged;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
