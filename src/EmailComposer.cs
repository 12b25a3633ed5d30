using System;
using System.Windows.Forms;
using RentaDor.Entity;
namespace RentaDor
{
    // SKELETON: to be filled in by its issue.
    internal class EmailComposer : Form
    {
        public event EventHandler<MessageArgs> TryMessageSend;
        public EmailComposer(long? mailBoxId, IMessageGuiUpdate owner) { }
        public void OpenMessage(long messageId, MessageUserAction action, bool isDraft) { }
    }
}
