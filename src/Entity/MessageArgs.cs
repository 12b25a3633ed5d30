using System;

namespace RentaDor.Entity
{
    /// <summary>
    /// Event data naming one message by id within a mailbox.
    /// </summary>
    public class MessageArgs : EventArgs
    {
        public long MessageID { get; set; }
        public long MailBoxID { get; set; }
    }
}
