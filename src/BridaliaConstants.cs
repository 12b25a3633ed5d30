/*
 * Enumerations shared across the namespace for mail protocols, mobile send outcomes, user actions
 * on a message, and setting names used as keys.
 */
namespace RentaDor
{
    public enum MailProtocol
    {
        IDP = 1,
        /// <summary>
        /// Implicit values follow IDP, so POP3 is 2 and IMAP4 is 3.
        /// </summary>
        POP3,
        IMAP4
    }

    public enum ToMobileMessageStatus
    {
        undefined = -1,

        Cancelled = 2,

        Success = 3,

        Failure = 4
    }

    public enum MessageUserAction
    {
        None = -1,
        Reply = 1,
        Forward,
        Delete,
        /// <summary>
        /// Unread is 4, and the move actions take 5 through 8 in order.
        /// </summary>
        Unread,
        
        //Move To folders
        MoveToInbox,
        MoveToDraft,
        MoveToOutbox,
        MoveToSent
    }
    public enum VMailSettingName
    {
        DBVersion, AppVersion, BackupPath, CommPort, BatchDownloadLimitSize, BatchDownloadLimitUnit, DefaultFontName, DefaultFontSize, AutoCheckSpelling
    }
}
