namespace RentaDor.Entity
{
    /// <summary>
    /// A message handed to the satellite terminal, waiting for its delivery status.
    /// </summary>
    public class BridaliaTerminalMessage
    {
        public long MessageID { get; set; }
        public int TerminalAssigesMessageID { get; set; }
    }
}
