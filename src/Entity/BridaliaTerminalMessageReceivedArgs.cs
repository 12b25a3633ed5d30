using System;

namespace RentaDor.Entity
{
    /// <summary>
    /// Event data carrying MessageID together with TerminalAssigesMessageID.
    /// </summary>
    public class BridaliaTerminalMessageReceivedArgs : EventArgs
    {
        public int MessageID { get; set; }
        public int TerminalAssigesMessageID { get; set; }
    }
}
