using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using RentaDor.DataGateway;
using RentaDor.Entity;
namespace RentaDor.RentaVel
{
    /// <summary>
    /// The messages of the folder selected in the folder tree: favourite star, from, subject and
    /// date, unread messages in bold. It loads a folder's messages itself when
    /// BridaliaTreeView.OnSelectedNodeChanged fires.
    /// </summary>
    public partial class BridaliaMailsListViewControl : UserControl
    {
        #region Events
        public event EventHandler<MessageArgs> OnMessageSelected;
        public event EventHandler<MessageIsFavoriteAgrs> OnMessageFavoriteStatusChanged;
        public event EventHandler<MessageUserActionArgs> OnContextMenuItemClicked;
        public event EventHandler<MessageArgs> OnMessageDoubleClick;
        #endregion

        /// <summary>
        /// Null until the tree first selects a node. While null, AddMessage ignores every message
        /// and isInCurrentFolder is false, so UpdateMessageListItem can only remove rows.
        /// </summary>
        private BridaliaTreeNodeArgs currentFolder;
        /// <summary>
        /// Bold copy of the list font for unread rows. This control owns it and disposes it with
        /// itself.
        /// </summary>
        private Font unreadFont;

        public BridaliaMailsListViewControl()
        {
            InitializeComponent();
            this.unreadFont = new Font(this.listViewMails.Font, FontStyle.Bold);
            // The tree's event is static, so it keeps this control alive and would still call it
            // after disposal. The Disposed handler unsubscribes.
            BridaliaTreeView.OnSelectedNodeChanged += BridaliaTreeView_OnSelectedNodeChanged;
            this.Disposed += (s, e) =>
            {
                BridaliaTreeView.OnSelectedNodeChanged -= BridaliaTreeView_OnSelectedNodeChanged;
                this.unreadFont.Dispose();
            };
        }

        #region Public methods

        /// <summary>
        /// Shows the given messages in place of the present ones.
        /// </summary>
        public void MyDataBind(List<BridaliaEmailMessageBase> messages)
        {
            // Invoke blocks the calling thread until the rebind has run on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => this.MyDataBind(messages)));
                return;
            }
            this.listViewMails.BeginUpdate();
            this.listViewMails.Items.Clear();
            // Null just clears the list, as when no folder is selected.
            if (messages != null)
            {
                foreach (BridaliaEmailMessageBase message in messages)
                {
                    this.listViewMails.Items.Add(this.createItem(message));
                }
            }
            this.listViewMails.EndUpdate();
        }

        /// <summary>
        /// Shows a new or changed message when the list shows the given folder and the message
        /// belongs to it.
        /// </summary>
        public void AddMessage(BridaliaTreeNodeArgs folder, long messageId)
        {
            // Both the folder id and the type are compared because the Favourite, All messages and
            // Unread views all carry folder id 0.
            if (folder == null || this.currentFolder == null || folder.MailBoxFolderId != this.currentFolder.MailBoxFolderId || folder.Folder != this.currentFolder.Folder)
            {
                return;
            }
            this.UpdateMessageListItem(messageId);
        }

        public void RemoveMessage(long messageId)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => this.RemoveMessage(messageId)));
                return;
            }
            ListViewItem item = this.findItem(messageId);
            if (item != null)
            {
                this.listViewMails.Items.Remove(item);
            }
        }

        /// <summary>
        /// Reads the message again: it is shown as it now is, added at the top when it has come
        /// into the shown folder, and removed when it is deleted or no longer in the folder.
        /// </summary>
        public void UpdateMessageListItem(long messageId)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => this.UpdateMessageListItem(messageId)));
                return;
            }
            BridaliaEmailMessageBase message = null;
            // A failed read is logged and leaves message null, so the row is then removed as if
            // the message were gone.
            try
            {
                using (IMailsDbMagament gateway = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
                {
                    message = gateway.GetBaseMailGivenByID(messageId);
                }
            }
            catch (Exception ex)
            {
                CommonHelper.GetLoggerInstance.LogError("BridaliaMailsListViewControl.UpdateMessageListItem", ex);
            }
            ListViewItem item = this.findItem(messageId);
            if (message == null || !this.isInCurrentFolder(message))
            {
                if (item != null)
                {
                    this.listViewMails.Items.Remove(item);
                }
            }
            else if (item != null)
            {
                this.showMessage(item, message);
            }
            else
            {
                // A message new to the folder goes on top, whatever the order of the rows below
                // it.
                this.listViewMails.Items.Insert(0, this.createItem(message));
            }
        }

        #endregion

        #region Event handlers

        private void BridaliaTreeView_OnSelectedNodeChanged(object sender, BridaliaTreeNodeArgs e)
        {
            this.currentFolder = e;
            this.MyDataBind(e != null ? GetFolderMessages(e.Folder, e.MailBoxFolderId) : null);
        }

        /// <summary>
        /// The messages a folder node shows: the three views across all mailboxes, a filter
        /// folder's matches, or the folder's own messages.
        /// </summary>
        internal static List<BridaliaEmailMessageBase> GetFolderMessages(BridaliaMessageFolderType folder, long mailBoxFolderId)
        {
            // The Filter case does not use this gateway, but it is still opened and disposed.
            using (IMailsDbMagament gateway = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                switch (folder)
                {
                    case BridaliaMessageFolderType.Favorite:
                        return gateway.GetAllFavoriteEmails();
                    case BridaliaMessageFolderType.AllEmailMessages:
                        return gateway.GetAllEmailsOfAllMailBoxes();
                    case BridaliaMessageFolderType.AllUnRead:
                        return gateway.GetAllUnReadEmails();
                    case BridaliaMessageFolderType.Filter:
                        return GatewaysHelper.GetMessageOfFilterFolder(mailBoxFolderId);
                    default:
                        return gateway.GetMailsGivenByFolderID(mailBoxFolderId);
                }
            }
        }

        private void listViewMails_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a single selection raises OnMessageSelected. Selecting several rows does
            // nothing here.
            if (this.listViewMails.SelectedItems.Count != 1)
            {
                return;
            }
            ListViewItem item = this.listViewMails.SelectedItems[0];
            BridaliaEmailMessageBase message = (BridaliaEmailMessageBase)item.Tag;
            this.OnMessageSelected?.Invoke(this, new MessageArgs() { MessageID = message.ID, MailBoxID = this.getMailBoxId(message) });
            // The main window marks the message read when it shows it.
            message.IsRead = true;
            // Redraws the row in the regular font without reading the message again.
            this.showMessage(item, message);
        }

        private void listViewMails_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem item = this.listViewMails.GetItemAt(e.X, e.Y);
            // Only a left click inside the star column, its first 24 pixels, toggles the
            // favourite. Clicks elsewhere on the row just select it.
            if (item == null || e.Button != MouseButtons.Left || e.X > this.columnHeaderFavorite.Width)
            {
                return;
            }
            BridaliaEmailMessageBase message = (BridaliaEmailMessageBase)item.Tag;
            // The flag is flipped locally first. The listener of OnMessageFavoriteStatusChanged is
            // what stores it.
            message.IsFavorite = !message.IsFavorite;
            this.showMessage(item, message);
            this.OnMessageFavoriteStatusChanged?.Invoke(this, new MessageIsFavoriteAgrs() { MessageID = message.ID, isFavorite = message.IsFavorite });
        }

        private void listViewMails_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ListViewItem item = this.listViewMails.GetItemAt(e.X, e.Y);
            if (item == null)
            {
                return;
            }
            BridaliaEmailMessageBase message = (BridaliaEmailMessageBase)item.Tag;
            this.OnMessageDoubleClick?.Invoke(this, new MessageArgs() { MessageID = message.ID, MailBoxID = this.getMailBoxId(message) });
        }

        private void contextMenuStripMessage_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Without a selection the menu does not open, so every action works on at least one
            // message.
            e.Cancel = this.listViewMails.SelectedItems.Count == 0;
        }

        /// <summary>
        /// Raises OnContextMenuItemClicked with the selected messages, then reads them again, so
        /// that moved, deleted and unread messages show as the main window has left them.
        /// </summary>
        private void messageActionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<BridaliaEmailMessageBase> selected = this.listViewMails.SelectedItems.Cast<ListViewItem>().Select(i => (BridaliaEmailMessageBase)i.Tag).ToList();
            if (selected.Count == 0)
            {
                return;
            }
            // Every item wired to this handler carries a MessageUserAction in its Tag. Move To
            // itself has no handler, only its sub-items.
            MessageUserAction operation = (MessageUserAction)((ToolStripItem)sender).Tag;
            this.OnContextMenuItemClicked?.Invoke(this, new MessageUserActionArgs()
            {
                MessagesIds = selected.Select(m => m.ID).ToList(),
                Operation = operation,
                MailBoxID = this.getMailBoxId(selected[0])
            });
            // Reply and Forward leave the selected messages as they are, so they are not read
            // again.
            if (operation != MessageUserAction.Reply && operation != MessageUserAction.Forward)
            {
                foreach (BridaliaEmailMessageBase message in selected)
                {
                    this.UpdateMessageListItem(message.ID);
                }
            }
        }

        #endregion

        #region Helpers

        private ListViewItem createItem(BridaliaEmailMessageBase message)
        {
            // One text per column. The first stays empty because the favourite column shows only
            // the image.
            ListViewItem item = new ListViewItem(new string[] { string.Empty, string.Empty, string.Empty, string.Empty });
            this.showMessage(item, message);
            return item;
        }

        private void showMessage(ListViewItem item, BridaliaEmailMessageBase message)
        {
            // Seconds since 1970 UTC, shown in local time. For example, 0 shows as 01-Jan-1970
            // 00:00 on a UTC machine.
            long unixTime = message.ReceivedOnUnix ?? message.CreatedOnUnix;
            item.Tag = message;
            item.Name = message.ID.ToString();
            // Indexes imageListFavorite: 0 is the outline star, 1 the filled one.
            item.ImageIndex = message.IsFavorite ? 1 : 0;
            item.SubItems[1].Text = message.From;
            item.SubItems[2].Text = message.Subject;
            item.SubItems[3].Text = DateTimeOffset.FromUnixTimeSeconds(unixTime).LocalDateTime.ToString("dd-MMM-yyyy HH:mm");
            item.Font = message.IsRead ? this.listViewMails.Font : this.unreadFont;
        }

        private ListViewItem findItem(long messageId)
        {
            // Linear search by the message in the Tag, not by the item Name. Every item must carry
            // a BridaliaEmailMessageBase.
            return this.listViewMails.Items.Cast<ListViewItem>().FirstOrDefault(i => ((BridaliaEmailMessageBase)i.Tag).ID == messageId);
        }

        private bool isInCurrentFolder(BridaliaEmailMessageBase message)
        {
            if (this.currentFolder == null)
            {
                return false;
            }
            switch (this.currentFolder.Folder)
            {
                case BridaliaMessageFolderType.Favorite:
                    return message.IsFavorite;
                case BridaliaMessageFolderType.AllEmailMessages:
                    return true;
                case BridaliaMessageFolderType.AllUnRead:
                    return !message.IsRead;
                case BridaliaMessageFolderType.Filter:
                    // Each call reads the whole filter folder again.
                    List<BridaliaEmailMessageBase> found = GatewaysHelper.GetMessageOfFilterFolder(this.currentFolder.MailBoxFolderId);
                    return found != null && found.Any(m => m.ID == message.ID);
                default:
                    return message.MailBoxFolderID == this.currentFolder.MailBoxFolderId;
            }
        }

        /// <summary>
        /// The mailbox of the message's folder; the Favourite, All messages and Unread views
        /// belong to no mailbox.
        /// </summary>
        private long getMailBoxId(BridaliaEmailMessageBase message)
        {
            // Mailbox folders carry their mailbox id, while the views carry 0. For the views the
            // message's own folder is looked up, and 0 is returned when it is not found.
            if (this.currentFolder != null && this.currentFolder.MailBoxID > 0)
            {
                return this.currentFolder.MailBoxID;
            }
            using (MailBoxFoldersGateway gateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
            {
                Model.DboMailBoxFolder folder = gateway.GetMailBoxFolder(message.MailBoxFolderID);
                return folder != null ? folder.MailBoxId : 0;
            }
        }

        #endregion
    }
}
