using RentaDor.Entity;
using System;
using System.Collections.Generic;

namespace RentaDor
{
    /// <summary>
    /// Stored mail messages: implemented by DataGateway.MailMessagesGateway.
    /// </summary>
    interface IMailsDbMagament : IDisposable
    {
        /// <summary>
        /// Recipients come as lists here and as single strings in the next overload; the two action
        /// arguments are null when left out.
        /// </summary>
        long InsertNetMail(long mailBoxfolderId, string from, List<string> toAddresses, List<string> ccAddresses, List<string> bccAddresses, string subject, string mailFileName, bool isHtml, long? receivedOn, string userName, bool isRead, bool isFavorite, bool hasAttachments, long messageSize, long? forwardOrReplyActionType = null, long? forwardOrReplyActionMailId = null);
        long InsertNetMail(long mailBoxFolderId, string from, string to, string cc, string bcc, string subject, string mailFileName, bool isHtml, long? receivedOn, string userName, bool isRead, bool isFavorite, bool hasAttachments, long messageSize, long? forwardOrReplyActionType = null, long? forwardOrReplyActionMailId = null);
        List<BridaliaEmailMessageBase> GetMailsGivenByFolderID(long mailBoxFolderID);
        /// <summary>
        /// Reads several folders in one call instead of one GetMailsGivenByFolderID per folder.
        /// </summary>
        List<BridaliaEmailMessageBase> GetMailsGivenByFolderIDs(long[] mailBoxFolderIDs);
        List<long> GetMailIdsGivenByMailBoxId(long mailBoxId);
        List<BridaliaEmailMessageBase> GetAllEmailsOfAllMailBoxes();
        List<BridaliaEmailMessageBase> GetAllFavoriteEmails();
        List<BridaliaEmailMessageBase> GetAllUnReadEmails();
        BridaliaEmailMessageBase GetBaseMailGivenByID(long id);
        BridaliaEmailMessage GetNetMessageByID(long id);
        int GetTotalNumberOfMessages(long mailBoxFolderId);
        int GetTotalNumberOfUnReadMessage(long mailBoxFolderId);
        bool UpdateMessageIsFavorite(long mailID, bool isFavorite);
        bool UpdateMessageIsRead(long mailID, bool isRead);
        bool UpdateMessageFolder(long mailID, long toMessageFolderId);
        bool UpdateForwardOrReplyAction(long ofMailID, long actionType);
        /// <summary>
        /// This overload changes only the file name and size; the next one also sets the folder,
        /// addresses, subject and modification time.
        /// </summary>
        bool UpdateMessage(long messageId, string fileName, long messageSize);
        bool UpdateMessage(long messageId, long mailBoxFolderId, string fileName, string fromAddress, List<string> toAddresses, List<string> ccAddresses, List<string> bccAddresses, string subject, long messageSize, long modifiedAt);
        bool DeleteMessage(long mailID);
    }
}
