using System;

namespace RentaDor.Entity
{
    /// <summary>
    /// Event data reporting a ToMobileMessageStatus for a TerminalAssigesMessageID.
    /// </summary>
    public class BridaliaTerminalMessageStatusArgs : EventArgs
    {
        public int TerminalAssigesMessageID { get; set; }
        public ToMobileMessageStatus ToMobileMessageStatus { get; set; }
    }
}
