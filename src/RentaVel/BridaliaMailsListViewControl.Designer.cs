namespace RentaDor.RentaVel
{
    partial class BridaliaMailsListViewControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listViewMails = new System.Windows.Forms.ListView();
            this.columnHeaderFavorite = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFrom = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSubject = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
            this.imageListFavorite = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStripMessage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.replyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forwardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unreadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToInboxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToDraftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToOutboxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToSentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewMails
            // 
            this.listViewMails.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderFavorite,
            this.columnHeaderFrom,
            this.columnHeaderSubject,
            this.columnHeaderDate});
            this.listViewMails.ContextMenuStrip = this.contextMenuStripMessage;
            this.listViewMails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewMails.FullRowSelect = true;
            this.listViewMails.HideSelection = false;
            this.listViewMails.Location = new System.Drawing.Point(0, 0);
            this.listViewMails.Name = "listViewMails";
            this.listViewMails.Size = new System.Drawing.Size(350, 400);
            this.listViewMails.SmallImageList = this.imageListFavorite;
            this.listViewMails.TabIndex = 0;
            this.listViewMails.UseCompatibleStateImageBehavior = false;
            this.listViewMails.View = System.Windows.Forms.View.Details;
            this.listViewMails.SelectedIndexChanged += new System.EventHandler(this.listViewMails_SelectedIndexChanged);
            this.listViewMails.MouseClick += new System.Windows.Forms.MouseEventHandler(this.listViewMails_MouseClick);
            this.listViewMails.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewMails_MouseDoubleClick);
            // 
            // columnHeaderFavorite
            // 
            this.columnHeaderFavorite.Text = "";
            this.columnHeaderFavorite.Width = 24;
            // 
            // columnHeaderFrom
            // 
            this.columnHeaderFrom.Text = "From";
            this.columnHeaderFrom.Width = 120;
            // 
            // columnHeaderSubject
            // 
            this.columnHeaderSubject.Text = "Subject";
            this.columnHeaderSubject.Width = 160;
            // 
            // columnHeaderDate
            // 
            this.columnHeaderDate.Text = "Date";
            this.columnHeaderDate.Width = 110;
            // 
            // imageListFavorite
            // 
            this.imageListFavorite.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListFavorite.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListFavorite.Images.Add(global::RentaDor.Properties.Resources.Favorite_Yellow_Outline_16x16);
            this.imageListFavorite.Images.Add(global::RentaDor.Properties.Resources.Favorite_Yellow_16x16);
            // 
            // contextMenuStripMessage
            // 
            this.contextMenuStripMessage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.replyToolStripMenuItem,
            this.forwardToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.unreadToolStripMenuItem,
            this.moveToToolStripMenuItem});
            this.contextMenuStripMessage.Name = "contextMenuStripMessage";
            this.contextMenuStripMessage.Size = new System.Drawing.Size(160, 114);
            this.contextMenuStripMessage.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripMessage_Opening);
            // 
            // replyToolStripMenuItem
            // 
            this.replyToolStripMenuItem.Image = global::RentaDor.Properties.Resources.Reply_Blue_16x16;
            this.replyToolStripMenuItem.Name = "replyToolStripMenuItem";
            this.replyToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.replyToolStripMenuItem.Tag = RentaDor.MessageUserAction.Reply;
            this.replyToolStripMenuItem.Text = "Reply";
            this.replyToolStripMenuItem.Click += new System.EventHandler(this.messageActionToolStripMenuItem_Click);
            // 
            // forwardToolStripMenuItem
            // 
            this.forwardToolStripMenuItem.Image = global::RentaDor.Properties.Resources.Forward_Blue_16x16;
            this.forwardToolStripMenuItem.Name = "forwardToolStripMenuItem";
            this.forwardToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.forwardToolStripMenuItem.Tag = RentaDor.MessageUserAction.Forward;
            this.forwardToolStripMenuItem.Text = "Forward";
            this.forwardToolStripMenuItem.Click += new System.EventHandler(this.messageActionToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.deleteToolStripMenuItem.Tag = RentaDor.MessageUserAction.Delete;
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.messageActionToolStripMenuItem_Click);
            // 
            // unreadToolStripMenuItem
            // 
            this.unreadToolStripMenuItem.Image = global::RentaDor.Properties.Resources.Unread_Email_Blue_16x16;
            this.unreadToolStripMenuItem.Name = "unreadToolStripMenuItem";
            this.unreadToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.unreadToolStripMenuItem.Tag = RentaDor.MessageUserAction.Unread;
            this.unreadToolStripMenuItem.Text = "Mark as Unread";
            this.unreadToolStripMenuItem.Click += new System.EventHandler(this.messageActionToolStripMenuItem_Click);
            // 
            // moveToToolStripMenuItem
            // 
            this.moveToToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveToInboxToolStripMenuItem,
            this.moveToDraftToolStripMenuItem,
            this.moveToOutboxToolStripMenuItem,
            this.moveToSentToolStripMenuItem});
            this.moveToToolStripMenuItem.Name = "moveToToolStripMenuItem";
            this.moveToToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.moveToToolStripMenuItem.Text = "Move To";
            // 
            // moveToInboxToolStripMenuItem
            // 
            this.moveToInboxToolStripMenuItem.Name = "moveToInboxToolStripMenuItem";
            this.moveToInboxToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.moveToInboxToolStripMenuItem.Tag = RentaDor.MessageUserAction.MoveToInbox;
            this.moveToInboxToolStripMenuItem.Text = "Inbox";
            this.moveToInboxToolStripMenuItem.Click += new System.EventHandler(this.messageActionToolStripMenuItem_Click);
            // 
            // moveToDraftToolStripMenuItem
            // 
            this.moveToDraftToolStripMenuItem.Name = "moveToDraftToolStripMenuItem";
            this.moveToDraftToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.moveToDraftToolStripMenuItem.Tag = RentaDor.MessageUserAction.MoveToDraft;
            this.moveToDraftToolStripMenuItem.Text = "Draft";
            this.moveToDraftToolStripMenuItem.Click += new System.EventHandler(this.messageActionToolStripMenuItem_Click);
            // 
            // moveToOutboxToolStripMenuItem
            // 
            this.moveToOutboxToolStripMenuItem.Name = "moveToOutboxToolStripMenuItem";
            this.moveToOutboxToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.moveToOutboxToolStripMenuItem.Tag = RentaDor.MessageUserAction.MoveToOutbox;
            this.moveToOutboxToolStripMenuItem.Text = "Outbox";
            this.moveToOutboxToolStripMenuItem.Click += new System.EventHandler(this.messageActionToolStripMenuItem_Click);
            // 
            // moveToSentToolStripMenuItem
            // 
            this.moveToSentToolStripMenuItem.Name = "moveToSentToolStripMenuItem";
            this.moveToSentToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.moveToSentToolStripMenuItem.Tag = RentaDor.MessageUserAction.MoveToSent;
            this.moveToSentToolStripMenuItem.Text = "Sent";
            this.moveToSentToolStripMenuItem.Click += new System.EventHandler(this.messageActionToolStripMenuItem_Click);
            // 
            // BridaliaMailsListViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewMails);
            this.Name = "BridaliaMailsListViewControl";
            this.Size = new System.Drawing.Size(350, 400);
            this.contextMenuStripMessage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.ListView listViewMails;
        private System.Windows.Forms.ColumnHeader columnHeaderFavorite;
        private System.Windows.Forms.ColumnHeader columnHeaderFrom;
        private System.Windows.Forms.ColumnHeader columnHeaderSubject;
        private System.Windows.Forms.ColumnHeader columnHeaderDate;
        private System.Windows.Forms.ImageList imageListFavorite;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMessage;
        private System.Windows.Forms.ToolStripMenuItem replyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forwardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unreadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveToToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveToInboxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveToDraftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveToOutboxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveToSentToolStripMenuItem;
    }
}
