using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RentaDor.DataGateway;
using RentaDor.Entity;
namespace RentaDor
{
    /// <summary>
    /// One message in its own window, with reply, forward and delete; the main window handles
    /// these through OnUserAction.
    /// </summary>
    public partial class ShowEmailMessage : Form
    {
        public event EventHandler<MessageUserActionArgs> OnUserAction;

        private BridaliaTreeNodeArgs folder;
        private BridaliaEmailMessage message;

        public ShowEmailMessage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before any button is clicked, since the click handler reads this message's ID
        /// and the folder stored here.
        /// </summary>
        public void ShowEmail(BridaliaTreeNodeArgs folder, BridaliaEmailMessage message)
        {
            this.folder = folder;
            this.message = message;
            this.Text = message.Subject;
            this.showEmailMessageControl.ShowMessage(message);
            this.Show();
        }

        private void buttonUserAction_Click(object sender, EventArgs e)
        {
            // With no folder, or a folder outside any mailbox, the ID is 0 and the message's own
            // folder decides it.
            long mailBoxId = this.folder != null ? this.folder.MailBoxID : 0;
            if (mailBoxId == 0)
            {
                // The Favourite, All messages and Unread views belong to no mailbox.
                using (MailBoxFoldersGateway gateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
                {
                    Model.DboMailBoxFolder messageFolder = gateway.GetMailBoxFolder(this.message.MailBoxFolderID);
                    // If that folder is not found, the action is still raised with MailBoxID 0.
                    mailBoxId = messageFolder != null ? messageFolder.MailBoxId : 0;
                }
            }
            // Each action button's Tag must hold a MessageUserAction, or the cast throws. With no
            // subscriber, the click does nothing.
            this.OnUserAction?.Invoke(this, new MessageUserActionArgs()
            {
                MessagesIds = new List<long>() { this.message.ID },
                Operation = (MessageUserAction)((Control)sender).Tag,
                MailBoxID = mailBoxId
            });
        }
    }
}
