/*
 * Stores and reads mail message records in a local SQLite mail store. Each message is a base row,
 * and messages kept as files also get a companion row that holds the file path. Most members open
 * a fresh VmailDB context per call through GatewaysHelper's Entity Framework connection string, so
 * no context or connection is shared between calls; the class itself keeps only a logger and a
 * disposed flag. The two search members instead open a raw SQLiteConnection, splice caller-built
 * SQL fragments into a fixed column list and read the columns by ordinal. Errors are mostly
 * caught, so callers learn of failure through return values such as -1, null, false or 0.
 */
using System;
using System.Collections.Generic;
using RentaDor.Entity;
using RentaDor.Model;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using LanteRen.Logger;
namespace RentaDor.DataGateway
{
    /// <summary>
    /// Every data member is an explicit interface implementation, so callers reach them only
    /// through an IMailsDbMagament or IMailsDbSqlGateway reference, and overloads inside the class
    /// reach each other through a cast to the interface.
    /// </summary>
    public class MailMessagesGateway: IMailsDbMagament, IDisposable, IMailsDbSqlGateway
    {
        /// <summary>
        /// Guards Dispose(bool) so that its body runs its flag change only on the first call,
        /// whether that call comes from Dispose() or from the finalizer.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// May be null: every logging site below checks it first, so a gateway built without a
        /// logger still works and its caught errors are dropped silently.
        /// </summary>
        private ILoggerProvider logger;
        public MailMessagesGateway(ILoggerProvider logger)
        {
            this.logger = logger;
        }

        /// <summary>
        /// Flattens each address list into one string with CommonHelper.GetEmailAddressesString and
        /// forwards to the string overload, so both entry points store addresses in the same format
        /// and return the same new id or -1.
        /// </summary>
        long IMailsDbMagament.InsertNetMail(long mailBoxfolderId, string from, List<string> toAddresses, List<string> ccAddresses, List<string> bccAddresses, string subject, string mailFileName, bool isHtml, long? receivedOn, string userName, bool isRead, bool isFavorite, bool hasAttachments, long messageSize,
            long? forwardOrReplyActionType, long? forwardOrReplyActionMailId)
        {
            string to = CommonHelper.GetEmailAddressesString(toAddresses);
            string cc = CommonHelper.GetEmailAddressesString(ccAddresses);
            string bcc = CommonHelper.GetEmailAddressesString(bccAddresses);
            // The cast is required because the target overload is an explicit interface member and
            // has no callable name on the class itself.
            return ((IMailsDbMagament)this).InsertNetMail(mailBoxfolderId, from, to, cc, bcc, subject, mailFileName, isHtml, receivedOn, userName, isRead, isFavorite, hasAttachments, messageSize, forwardOrReplyActionType, forwardOrReplyActionMailId);

        }

        /// <summary>
        /// Writes the base row, then the companion row that links the file path to it, and returns
        /// the new base id; any exception is logged and the result is -1.
        /// </summary>
        long IMailsDbMagament.InsertNetMail(long mailBoxFolderId, string from, string to, string cc, string bcc, string subject, string mailFileName, bool isHtml, long? receivedOn, string userName, bool isRead, bool isFavorite, bool hasAttachments, long messageSize,
            long? forwardOrReplyActionType, long? forwardOrReplyActionMailId)
        {
            // -1 marks failure; the real id is assigned only after both saves have completed.
            var mailId = -1L;
            try
            {
                // A new context per call; the using block disposes it even when an exception
                // leaves for the catch below.
                using (VmailDB dbContext = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    DboBaseMailMessage mailmessage = new DboBaseMailMessage();
                    mailmessage.BccAddresses = bcc;
                    mailmessage.CcAddresses = cc;
                    // CreatedOn is the insertion moment as a Unix stamp and is kept apart from
                    // receivedOn, which may be null.
                    mailmessage.CreatedOn = CommonHelper.DateTimeToUnixTimeStamp(DateTime.Now);
                    // A null sender is replaced with "undisclosed" before the value passes through
                    // CommonHelper.GetString with a limit argument of 150.
                    mailmessage.FromAddress = CommonHelper.GetString(from ?? "undisclosed", 150);
                    // Flags are stored as integers through ParseBoolToSqLiteInt; the read queries
                    // below treat any stored value above zero as true.
                    mailmessage.HasAttachments = GatewaysHelper.ParseBoolToSqLiteInt(hasAttachments);
                    mailmessage.IsFavorite = GatewaysHelper.ParseBoolToSqLiteInt(isFavorite);
                    mailmessage.IsRead = GatewaysHelper.ParseBoolToSqLiteInt(isRead);
                    mailmessage.MailBoxFolderId = mailBoxFolderId;
                    mailmessage.IsHtml = GatewaysHelper.ParseBoolToSqLiteInt(isHtml);
                    mailmessage.ReceivedOn = receivedOn;
                    mailmessage.Subject = subject;
                    mailmessage.ToAddresses = to;
                    mailmessage.UserName = userName;
                    mailmessage.MessageSize = messageSize;
                    mailmessage.ForwardOrReplyAction = forwardOrReplyActionType;
                    mailmessage.ForwardOrReplyActionMailId = forwardOrReplyActionMailId;

                    // This first save must happen before the companion row is built: the database
                    // assigns BaseMailId on insert, and the tracked entity carries the value only
                    // after SaveChanges returns.
                    dbContext.DboBaseMailMessages.Add(mailmessage);
                    dbContext.SaveChanges();

                    // The companion row is linked by the base id; GetNetMessageByID and both
                    // UpdateMessage overloads find the file path through this link.
                    DboNetMailMessage netMail = new DboNetMailMessage();
                    netMail.BaseMailId = mailmessage.BaseMailId;
                    netMail.MailFilePath = mailFileName;

                    dbContext.DboNetMailMessages.Add(netMail);
                    dbContext.SaveChanges();

                    // Read back from the tracked entity, which the first save filled in.
                    mailId = mailmessage.BaseMailId;
                }
            }
            catch (Exception ex)
            {
                if (logger != null)
                {
                    logger.LogError("InsertNetMail", ex);
                }
                mailId = -1L;


            }
            return mailId;
        }

        /// <summary>
        /// Wraps the single id in a one-element array so the folder query is kept in one place; for
        /// folder 7 the query filters on {7}.
        /// </summary>
        List<BridaliaEmailMessageBase> IMailsDbMagament.GetMailsGivenByFolderID(long mailBoxFolderID)
        { 
            long[] mailBoxFolderIDs = new long[] {mailBoxFolderID};
            return ((IMailsDbMagament)this).GetMailsGivenByFolderIDs(mailBoxFolderIDs);
        }

        /// <summary>
        /// Returns the messages of the given folders, newest received first. It returns null when
        /// the array is null or empty, when no row matches, or when the query fails, so callers
        /// must test for null rather than for an empty list.
        /// </summary>
        List<BridaliaEmailMessageBase> IMailsDbMagament.GetMailsGivenByFolderIDs(long[] mailBoxFolderIDs)
        {
            List<BridaliaEmailMessageBase> result = null;
            if (mailBoxFolderIDs != null && mailBoxFolderIDs.Length > 0)
            {
                try
                {
                    using (VmailDB dbContext = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                    {
                        // Contains on the captured array is translated by Entity Framework into a
                        // SQL IN list, so the folder filter runs in the database.
                        var mails = from m in dbContext.DboBaseMailMessages
                                       where mailBoxFolderIDs.Contains(m.MailBoxFolderId)
                                       orderby m.ReceivedOn descending
                                       select new BridaliaEmailMessageBase()
                                       {
                                           // The projection flattens the row into the model;
                                           // IsRead compares the stored integer with zero, and
                                           // IsFavorite also checks for a null value first.
                                           CreatedBy = m.UserName,
                                           CreatedOnUnix = m.CreatedOn,
                                           From = m.FromAddress,
                                           ID = m.BaseMailId,
                                           IsFavorite = m.IsFavorite.HasValue && m.IsFavorite.Value > 0 ? true : false,
                                           IsRead = m.IsRead > 0 ? true : false,
                                           MailBoxFolderID = m.MailBoxFolderId,
                                           ReceivedOnUnix = m.ReceivedOn,
                                           Subject = m.Subject,
                                           ForwardOrReplyAction = m.ForwardOrReplyAction == null && m.ForwardOrReplyActionDateTime != null? (long?)0 : m.ForwardOrReplyAction
                                       };

                        // Any() runs one query and ToList() a second, so the list is built only
                        // when at least one row exists; otherwise result stays null.
                        if (mails != null && mails.Any())
                        {
                            result = mails.ToList();
                        }
                    }

                }
                catch (Exception ex)
                {
                    if (logger != null)
                    {

                        logger.LogError("GetMailsGivenByFolders", ex);
                    }

                }

            }
            return result;
        }

        /// <summary>
        /// Runs a caller-supplied WHERE fragment over the listed folders and maps each row into a
        /// message. It returns an empty list when nothing matches and null when opening the
        /// connection or building the reader fails before reading starts.
        /// </summary>
        List<BridaliaEmailMessageBase> IMailsDbSqlGateway.GetMailMessagesOfFilter(string sql,string filterLookIntoFolders)
        {
            List<BridaliaEmailMessageBase> messages = null;
            try
            {
                // Uses the plain ADO.NET connection string type, because this path issues raw SQL
                // instead of going through the entity context.
                using (SQLiteConnection dbConnection = new SQLiteConnection(GatewaysHelper.GetConnectionString(ConnectionStringType.Slq)))
                {
                    dbConnection.Open();
                    // filterLookIntoFolders is pasted inside IN(...) and sql inside parentheses.
                    // With "3,5" and "IsRead = 0" the text ends "where MailBoxFolderId in(3,5) And
                    // (IsRead = 0)". The parentheses keep an OR inside sql from escaping the
                    // folder condition.
                    SQLiteCommand command = new SQLiteCommand(@"select BaseMailId, UserName,CreatedOn,FromAddress, IsFavorite, IsRead,MailBoxFolderId, ReceivedOn,
                     Subject, ForwardOrReplyAction from BaseMailMessages where MailBoxFolderId in("+filterLookIntoFolders+") And ("+sql+")", dbConnection);

                    var reader = command.ExecuteReader();
                    messages = new List<BridaliaEmailMessageBase>();
                    // The ordinals below follow the select list order, from 0 for BaseMailId to 9
                    // for ForwardOrReplyAction; reordering the columns means renumbering every
                    // read.
                    while (reader.Read())
                    {


                        BridaliaEmailMessageBase message = new BridaliaEmailMessageBase();

                        // A null text column becomes an empty string, so CreatedBy, From and
                        // Subject are never null on returned objects.
                        message.CreatedBy = (!reader.IsDBNull(1)) ? reader.GetString(1) : "";
                        // A null CreatedOn falls back to the current time, and a null ReceivedOn
                        // copies whatever CreatedOnUnix ended up with, so both stamps are always
                        // set on the returned object.
                        message.CreatedOnUnix = (!reader.IsDBNull(2)) ? reader.GetInt64(2) : CommonHelper.DateTimeToUnixTimeStamp(DateTime.Now);
                        message.From = (!reader.IsDBNull(3)) ? reader.GetString(3) : "";
                        // A null id becomes 0.
                        message.ID = (!reader.IsDBNull(0)) ? reader.GetInt64(0) : 0;
                        // Flags go through ParseLongToBoolean when present and default to false
                        // when the column is null.
                        message.IsFavorite = (!reader.IsDBNull(4)) ? GatewaysHelper.ParseLongToBoolean(reader.GetInt64(4)) : false;
                        message.IsRead = (!reader.IsDBNull(5)) ? GatewaysHelper.ParseLongToBoolean(reader.GetInt64(5)) : false;
                        // A null folder id becomes 1.
                        message.MailBoxFolderID = (!reader.IsDBNull(6)) ? reader.GetInt64(6) : 1;
                        message.ReceivedOnUnix = (!reader.IsDBNull(7)) ? reader.GetInt64(7) : message.CreatedOnUnix;
                        message.Subject = (!reader.IsDBNull(8)) ? reader.GetString(8) : "";

                        // Here -1 stands for no stored action, whereas the entity queries return
                        // null for the same case.
                        message.ForwardOrReplyAction = (!reader.IsDBNull(9)) ? reader.GetInt64(9) : -1;

                        messages.Add(message);



                    }

                    // The reader and command are not wrapped in using blocks, so on the normal
                    // path they are released here before the connection is closed.
                    reader.Dispose();
                    command.Dispose();
                    dbConnection.Close();
                    dbConnection.Dispose();
                }
            }
            catch (Exception ex)
            {
                if (logger != null)
                {

                    logger.LogError("IMailsDbMagament.GetMailMessagesOfFilter", ex);
                }
            }

            return messages;
        }

        /// <summary>
        /// Works like GetMailMessagesOfFilter, but the folder type picks the query shape and the
        /// caller's parameters are bound to the command, so sql may refer to them by name.
        /// </summary>
        List<BridaliaEmailMessageBase> IMailsDbSqlGateway.GetSearchMailMessages(string sql,BridaliaMessageFolderType selectedFolderType,string lookIntoFolderIds, params SQLiteParameter[] parameters)
        {
            List<BridaliaEmailMessageBase> messages = null;
            try
            {
                using (SQLiteConnection dbConnection = new SQLiteConnection(GatewaysHelper.GetConnectionString(ConnectionStringType.Slq)))
                {
                    dbConnection.Open();

                    // This is the default shape for ordinary folders: lookIntoFolderIds is a comma
                    // list for IN, and sql is joined with And inside parentheses.
                    var commandText =  @"select BaseMailId, UserName,CreatedOn,FromAddress, IsFavorite, IsRead,MailBoxFolderId, ReceivedOn,
                     Subject, ForwardOrReplyAction from BaseMailMessages where MailBoxFolderId in (" + lookIntoFolderIds + ") And (" + sql + ")";

                    // Sent searches by parent folder. lookIntoFolderIds is compared with =, so it
                    // must hold a single id here, and matches come from the folders whose parent
                    // is that id.
                    if (selectedFolderType == BridaliaMessageFolderType.Sent)
                    {
                        // MailBoxFolderId is prefixed with m because both joined tables have that
                        // column, and SQLite rejects an unqualified name that is ambiguous; the
                        // other selected names must stay unique across the join.
                        commandText = @"select BaseMailId, UserName,CreatedOn,FromAddress, IsFavorite, IsRead, m.MailBoxFolderId, ReceivedOn,
                     Subject, ForwardOrReplyAction from BaseMailMessages m join MailBoxFolders f on m.MailBoxFolderId = f.MailBoxFolderId where f.parentFolderID = " + lookIntoFolderIds + " And (" + sql + ")";
                    }
                    else if (selectedFolderType == BridaliaMessageFolderType.Favorite)
                    {
                        commandText = @"select BaseMailId, UserName,CreatedOn,FromAddress, IsFavorite, IsRead,MailBoxFolderId, ReceivedOn,
                     Subject, ForwardOrReplyAction from BaseMailMessages where IsFavorite = 1 And (" + sql + ")";
                    }
                    else if (selectedFolderType == BridaliaMessageFolderType.AllEmailMessages)
                    {
                        // sql is not wrapped in parentheses here because it forms the whole
                        // condition on its own.
                        commandText = @"select BaseMailId, UserName,CreatedOn,FromAddress, IsFavorite, IsRead,MailBoxFolderId, ReceivedOn,
                     Subject, ForwardOrReplyAction from BaseMailMessages where " + sql;
                    }
                    else if (selectedFolderType == BridaliaMessageFolderType.AllUnRead)
                    {
                        commandText = @"select BaseMailId, UserName,CreatedOn,FromAddress, IsFavorite, IsRead,MailBoxFolderId, ReceivedOn,
                     Subject, ForwardOrReplyAction from BaseMailMessages where IsRead = 0 And (" + sql + ")";
                    }


                    SQLiteCommand command = new SQLiteCommand(commandText, dbConnection);
                    // With no parameters passed, the params array is empty and nothing is bound,
                    // so sql must then contain no named placeholders.
                    command.Parameters.AddRange(parameters);
                    var reader = command.ExecuteReader();
                    messages = new List<BridaliaEmailMessageBase>();
                    // The mapping and its null defaults are the same as in
                    // GetMailMessagesOfFilter, using the same column ordinals.
                    while (reader.Read())
                    {


                        BridaliaEmailMessageBase message = new BridaliaEmailMessageBase();

                        message.CreatedBy = (!reader.IsDBNull(1)) ? reader.GetString(1) : "";
                        message.CreatedOnUnix = (!reader.IsDBNull(2)) ? reader.GetInt64(2) : CommonHelper.DateTimeToUnixTimeStamp(DateTime.Now);
                        message.From = (!reader.IsDBNull(3)) ? reader.GetString(3) : "";
                        message.ID = (!reader.IsDBNull(0)) ? reader.GetInt64(0) : 0;
                        message.IsFavorite = (!reader.IsDBNull(4)) ? GatewaysHelper.ParseLongToBoolean(reader.GetInt64(4)) : false;
                        message.IsRead = (!reader.IsDBNull(5)) ? GatewaysHelper.ParseLongToBoolean(reader.GetInt64(5)) : false;
                        message.MailBoxFolderID = (!reader.IsDBNull(6)) ? reader.GetInt64(6) : 1;
                        message.ReceivedOnUnix = (!reader.IsDBNull(7)) ? reader.GetInt64(7) : message.CreatedOnUnix;
                        message.Subject = (!reader.IsDBNull(8)) ? reader.GetString(8) : "";

                        message.ForwardOrReplyAction = (!reader.IsDBNull(9)) ? reader.GetInt64(9) : -1;

                        messages.Add(message);



                    }

                    // The reader and command are released explicitly on the normal path, as in the
                    // filter method.
                    reader.Dispose();
                    command.Dispose();
                    dbConnection.Close();
                    dbConnection.Dispose();
                }
            }
            catch (Exception ex)
            {
                if (logger != null)
                {

                    logger.LogError("IMailsDbMagament.GetMailMessagesOfFilter", ex);
                }
            }

            return messages;
        }


        /// <summary>
        /// Collects the ids of every message in a mailbox by joining messages to their folders and
        /// filtering on the folder's MailBoxId. It returns a list that is empty, not null, when
        /// nothing matches.
        /// </summary>
        List<long> IMailsDbMagament.GetMailIdsGivenByMailBoxId(long mailBoxId)
        {
            List<long> mailIds = new List<long>();
            try
            {
                using (VmailDB dbContext = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    // This is an inner join, so a message whose folder row is missing is left out.
                    var baseMailIds = from m in dbContext.DboBaseMailMessages
                                     join f in dbContext.DboMailBoxFolders on m.MailBoxFolderId equals f.MailBoxFolderId
                                     where f.MailBoxId == mailBoxId
                                     select m.BaseMailId;

                    // Any() and AddRange each run the query, and the list is filled only when at
                    // least one id exists.
                    if (baseMailIds != null && baseMailIds.Any())
                    {
                        mailIds.AddRange(baseMailIds);
                    }
                }

            }
            catch (Exception ex)
            {
                if (logger != null)
                {

                    logger.LogError("GetMailIdsGivenByMailBoxId", ex);
                }
            }
            return mailIds;
        }

        /// <summary>
        /// Returns all messages across every mailbox, newest created first, or null when there are
        /// none or the query fails.
        /// </summary>
        List<BridaliaEmailMessageBase> IMailsDbMagament.GetAllEmailsOfAllMailBoxes()
        {
            List<BridaliaEmailMessageBase> messages = null;
            try
            {
                using (VmailDB dbContext = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    var mails = from m in dbContext.DboBaseMailMessages
                                orderby m.CreatedOn descending
                                select new BridaliaEmailMessageBase()
                                {
                                    CreatedBy = m.UserName,
                                    CreatedOnUnix = m.CreatedOn,
                                    From = m.FromAddress,
                                    ID = m.BaseMailId,
                                    IsFavorite = (m.IsFavorite.HasValue && m.IsFavorite.Value > 0) ? true : false,
                                    IsRead = (m.IsRead > 0) ? true : false,
                                    MailBoxFolderID = m.MailBoxFolderId,
                                    ReceivedOnUnix = m.ReceivedOn,
                                    Subject = m.Subject,
                                    ForwardOrReplyAction = m.ForwardOrReplyAction

                                };

                    if (mails != null && mails.Any())
                    {
                        messages = mails.ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                if (logger != null)
                {

                    logger.LogError("GetAllEmailsOfAllMailBoxes", ex);
                }
            }
            return messages;
        }

        /// <summary>
        /// Returns favorite messages, newest created first, or null when there are none or the
        /// query fails.
        /// </summary>
        List<BridaliaEmailMessageBase> IMailsDbMagament.GetAllFavoriteEmails()
        {
            List<BridaliaEmailMessageBase> messages = null;
            try
            {
                using (VmailDB dbContext = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    var mails = from m in dbContext.DboBaseMailMessages
                                where m.IsFavorite == 1
                                orderby m.CreatedOn descending
                                select new BridaliaEmailMessageBase()
                                {
                                    CreatedBy = m.UserName,
                                    CreatedOnUnix = m.CreatedOn,
                                    From = m.FromAddress,
                                    ID = m.BaseMailId,
                                    IsFavorite = (m.IsFavorite.HasValue && m.IsFavorite.Value > 0) ? true : false,
                                    IsRead = (m.IsRead > 0) ? true : false,
                                    MailBoxFolderID = m.MailBoxFolderId,
                                    ReceivedOnUnix = m.ReceivedOn,
                                    Subject = m.Subject,
                                    ForwardOrReplyAction = m.ForwardOrReplyAction == null && m.ForwardOrReplyActionDateTime != null ? (long?)0 : m.ForwardOrReplyAction
                                };

                    if (mails != null && mails.Any())
                    {
                        messages = mails.ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                if (logger != null)
                {

                    logger.LogError("GetAllFavoriteEmails", ex);
                }
            }
            return messages;
        }

        /// <summary>
        /// Returns unread messages, newest created first, or null when there are none or the query
        /// fails.
        /// </summary>
        List<BridaliaEmailMessageBase> IMailsDbMagament.GetAllUnReadEmails()
        {
            List<BridaliaEmailMessageBase> messages = null;
            try
            {
                using (VmailDB dbContext = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    var mails = from m in dbContext.DboBaseMailMessages
                                where m.IsRead == 0
                                orderby m.CreatedOn descending
                                select new BridaliaEmailMessageBase()
                                {
                                    CreatedBy = m.UserName,
                                    CreatedOnUnix = m.CreatedOn,
                                    From = m.FromAddress,
                                    ID = m.BaseMailId,
                                    IsFavorite = (m.IsFavorite.HasValue && m.IsFavorite.Value > 0) ? true : false,
                                    IsRead = (m.IsRead > 0) ? true : false,
                                    MailBoxFolderID = m.MailBoxFolderId,
                                    ReceivedOnUnix = m.ReceivedOn,
                                    Subject = m.Subject,
                                    ForwardOrReplyAction = m.ForwardOrReplyAction
                                };

                    if (mails != null && mails.Any())
                    {
                        messages = mails.ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                if (logger != null)
                {

                    logger.LogError("IMailsDbMagament.GetAllUnReadEmails", ex);
                }
            }
            return messages;
        }

        /// <summary>
        /// Returns one message together with the type of its folder, taken from the joined folder
        /// row. It gives null when the id is unknown or its folder row is missing. There is no try
        /// block, so exceptions from the context reach the caller.
        /// </summary>
        BridaliaEmailMessageBase IMailsDbMagament.GetBaseMailGivenByID(long id)
        {
            BridaliaEmailMessageBase mail = null;

            using (VmailDB dbContext = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
            {
                var mails = from m in dbContext.DboBaseMailMessages
                            join f in dbContext.DboMailBoxFolders on m.MailBoxFolderId equals f.MailBoxFolderId
                            where m.BaseMailId == id
                            select new BridaliaEmailMessageBase()
                            {
                                CreatedBy = m.UserName,
                                CreatedOnUnix = m.CreatedOn,
                                From = m.FromAddress,
                                hasAttchments = m.HasAttachments > 0 ? true : false,
                                ID = m.BaseMailId,
                                IsFavorite = (m.IsFavorite.HasValue && m.IsFavorite.Value > 0) ? true : false,
                                IsRead = (m.IsRead > 0) ? true : false,
                                MailBoxFolderID = m.MailBoxFolderId,
                                MailBoxFolderType = f.FolderType,
                                ReceivedOnUnix = m.ReceivedOn,
                                Subject = m.Subject,

                                ForwardOrReplyAction = m.ForwardOrReplyAction
                            };

                // FirstOrDefault limits the query to one row and yields null when none match.
                mail = mails.FirstOrDefault();

            }
            return mail;
        }

        /// <summary>
        /// Returns the full message with recipients, file name, size and the source mail id of its
        /// action. Because of the three-way inner join, a base row without a folder row or without
        /// a companion file row yields null.
        /// </summary>
        BridaliaEmailMessage IMailsDbMagament.GetNetMessageByID(long id)
        {
            BridaliaEmailMessage mail = null;
            try
            {
                using (VmailDB dbContext = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    mail = (from m in dbContext.DboBaseMailMessages
                            join f in dbContext.DboMailBoxFolders on m.MailBoxFolderId equals f.MailBoxFolderId
                            join n in dbContext.DboNetMailMessages on m.BaseMailId equals n.BaseMailId
                            where m.BaseMailId == id
                            select new BridaliaEmailMessage()
                            {
                                CreatedBy = m.UserName,
                                CreatedOnUnix = m.CreatedOn,
                                From = m.FromAddress,
                                To = m.ToAddresses,
                                CC = m.CcAddresses,
                                Bcc = m.BccAddresses,
                                hasAttchments = m.HasAttachments > 0,
                                ID = m.BaseMailId,
                                IsFavorite = m.IsFavorite.HasValue && m.IsFavorite.Value > 0,
                                IsRead = m.IsRead > 0,
                                MailBoxFolderID = m.MailBoxFolderId,
                                MailBoxFolderType = f.FolderType,
                                ReceivedOnUnix = m.ReceivedOn,
                                Subject = m.Subject,
                                MailFileName = n.MailFilePath,
                                MessageSize = m.MessageSize,
                                ForwardOrReplyAction = m.ForwardOrReplyAction,
                                ForwardOrReplyActionMailId = m.ForwardOrReplyActionMailId
                            }).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                if (logger != null)
                {
                    logger.LogError("IMailsDbMagament.GetNetMessageByID", ex);
                }
            }
            return mail;
        }

        /// <summary>
        /// Count runs in the database. Errors are swallowed without logging and give 0, which looks
        /// the same as an empty folder.
        /// </summary>
        int IMailsDbMagament.GetTotalNumberOfMessages(long mailBoxFolderId)
        {
            var total = 0;
            try
            {
                using (VmailDB dbContext = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    total = (from m in dbContext.DboBaseMailMessages
                                  where m.MailBoxFolderId == mailBoxFolderId
                                  select m.BaseMailId).Count();
                }

            }
            catch (Exception)
            {



            }
            return total;
        }

        /// <summary>
        /// Counts messages in the folder whose stored read flag is exactly 0; errors are logged and
        /// return 0.
        /// </summary>
        int IMailsDbMagament.GetTotalNumberOfUnReadMessage(long mailBoxFolderId)
        {
            var total = 0;
            try
            {
                using (VmailDB dbContext = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    total = (from m in dbContext.DboBaseMailMessages
                                  where m.MailBoxFolderId == mailBoxFolderId && m.IsRead == 0
                                  select m.BaseMailId).Count();
                }

            }
            catch (Exception ex)
            {
                if (logger != null)
                {

                    logger.LogError("IMailsDbMagament.GetTotalNumberOfUnReadMessage", ex);
                }

            }
            return total;
        }

        /// <summary>
        /// Loads the tracked row, changes the flag and saves, so only that column changes. It
        /// returns false when no row has that id or when saving fails.
        /// </summary>
        bool IMailsDbMagament.UpdateMessageIsFavorite(long mailID, bool isFavorite)
        {
            var result = false;
            try
            {
                using (VmailDB dbContext = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    // The query returns a tracked entity, so changing its property and calling
                    // SaveChanges issues an UPDATE for that row.
                    var dbMail = (from m in dbContext.DboBaseMailMessages
                                  where m.BaseMailId == mailID
                                  select m).FirstOrDefault();

                    if (dbMail != null)
                    {
                        dbMail.IsFavorite = GatewaysHelper.ParseBoolToSqLiteInt(isFavorite);
                        dbContext.SaveChanges();
                        result = true;
                    }
                   
                }

            }
            catch (Exception ex)
            {
                if (logger != null)
                {

                    logger.LogError("UpdateMessageIsFavorite", ex);
                }
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Same load, change and save pattern as UpdateMessageIsFavorite, applied to the read flag.
        /// </summary>
        bool IMailsDbMagament.UpdateMessageIsRead(long mailID, bool isRead)
        {
            var result = false;
            try
            {
                using (VmailDB dbContext = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    var dbMail = (from m in dbContext.DboBaseMailMessages
                                  where m.BaseMailId == mailID
                                  select m).FirstOrDefault();

                    if (dbMail != null)
                    {
                        dbMail.IsRead = GatewaysHelper.ParseBoolToSqLiteInt(isRead);
                        dbContext.SaveChanges();
                        result = true;
                    }
                   
                }

            }
            catch (Exception ex)
            {
                if (logger != null)
                {

                    logger.LogError("MailDataGateway.UpdateMessageIsRead", ex);
                }
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Moves a message by rewriting its folder id; the target id is written as given. Errors
        /// return false without logging.
        /// </summary>
        bool IMailsDbMagament.UpdateMessageFolder(long mailID, long toMessageFolderId)
        {
            var result = false;
            try
            {
                using (VmailDB dbContext = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    var dbMail = (from m in dbContext.DboBaseMailMessages
                                  where m.BaseMailId == mailID
                                  select m).FirstOrDefault();

                    if (dbMail != null)
                    {
                        dbMail.MailBoxFolderId = toMessageFolderId;
                        dbContext.SaveChanges();
                        result = true;
                    }
                   
                }

            }
            catch (Exception)
            {


                result = false;
            }
            return result;
        }

        /// <summary>
        /// Records a forward or reply action on the given mail and stamps
        /// ForwardOrReplyActionDateTime with the current Unix time alongside the type.
        /// </summary>
        bool IMailsDbMagament.UpdateForwardOrReplyAction(long ofMailID, long actionType)
        {
            var result = false;
            try
            {
                using (VmailDB dbContext = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    var dbMail = (from m in dbContext.DboBaseMailMessages
                                  where m.BaseMailId == ofMailID
                                  select m).FirstOrDefault();

                    if (dbMail != null)
                    {
                        dbMail.ForwardOrReplyAction = actionType;
                        dbMail.ForwardOrReplyActionDateTime = CommonHelper.DateTimeToUnixTimeStamp(DateTime.Now);
                        dbContext.SaveChanges();
                        result = true;
                    }
                   
                }

            }
            catch (Exception)
            {


                result = false;
            }
            return result;
        }

        /// <summary>
        /// Updates the size on the base row and the file path on the companion row in two separate
        /// saves. The result depends only on whether the companion row was found.
        /// </summary>
        bool IMailsDbMagament.UpdateMessage(long messageId, string fileName, long messageSize)
        {
            var result = false;
            try
            {
                using (VmailDB dbContext = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    var dbBaseMessage = (from m in dbContext.DboBaseMailMessages
                                        where m.BaseMailId == messageId
                                        select m).FirstOrDefault();

                    if (dbBaseMessage != null)
                    {
                        dbBaseMessage.MessageSize = messageSize;
                        dbContext.SaveChanges();
                    }

                    // This runs whether or not the base row existed, since the two lookups are
                    // independent.
                    var dbNetMessage = (from m in dbContext.DboNetMailMessages
                                        where m.BaseMailId == messageId
                                        select m).FirstOrDefault();

                    if (dbNetMessage != null)
                    {

                        dbNetMessage.MailFilePath = fileName;
                        dbContext.SaveChanges();

                        result = true;
                    }

                }

            }
            catch (Exception)
            {


                result = false;
            }
            return result;
        }

        /// <summary>
        /// Rewrites the sender, recipients, subject, size and folder of an existing message, then
        /// its file path. CreatedOn takes modifiedAt, so the listings ordered by CreatedOn place an
        /// edited message by the time given here.
        /// </summary>
        bool IMailsDbMagament.UpdateMessage(long messageId, long mailBoxFolderId, string fileName, string fromAddress, List<string> toAddresses, List<string> ccAddresses, List<string> bccAddresses, string subject, long messageSize, long modifiedAt)
        {
            var result = false;
            try
            {
                using (VmailDB dbContext = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    var dbBaseMessage = (from m in dbContext.DboBaseMailMessages
                                        where m.BaseMailId == messageId
                                        select m).FirstOrDefault();

                    if (dbBaseMessage != null)
                    {
                        // The address lists are flattened the same way as in InsertNetMail, so
                        // stored recipients keep one format.
                        string toString = CommonHelper.GetEmailAddressesString(toAddresses);
                        string cc = CommonHelper.GetEmailAddressesString(ccAddresses);
                        string bcc = CommonHelper.GetEmailAddressesString(bccAddresses);

                        // fromAddress is stored as given, without the "undisclosed" default and
                        // the GetString call that InsertNetMail applies.
                        dbBaseMessage.FromAddress = fromAddress;
                        dbBaseMessage.ToAddresses = toString;
                        dbBaseMessage.CcAddresses = cc;
                        dbBaseMessage.BccAddresses = bcc;
                        dbBaseMessage.Subject = subject;
                        dbBaseMessage.MessageSize = messageSize;
                        dbBaseMessage.CreatedOn = modifiedAt;
                        dbBaseMessage.MailBoxFolderId = mailBoxFolderId;
                        dbContext.SaveChanges();
                    }

                    // As in the shorter overload, the result reports only whether the companion
                    // row was found and updated.
                    var dbNetMessage = (from m in dbContext.DboNetMailMessages
                                        where m.BaseMailId == messageId
                                        select m).FirstOrDefault();

                    if (dbNetMessage != null)
                    {

                        dbNetMessage.MailFilePath = fileName;
                        dbContext.SaveChanges();

                        result = true;
                    }

                }

            }
            catch (Exception)
            {


                result = false;
            }
            return result;
        }

        /// <summary>
        /// Removes a message by id and returns true once the save completes; errors return false
        /// without logging.
        /// </summary>
        bool IMailsDbMagament.DeleteMessage(long mailID)
        {
            var result = false;
            try
            {
                using (VmailDB dbContext = new VmailDB(GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    // The entity is loaded first so that it is tracked by this context, because
                    // Remove works on a tracked instance.
                    var messageToRemove = (from m in dbContext.DboBaseMailMessages
                                        where m.BaseMailId == mailID
                                        select m).FirstOrDefault();

                    dbContext.DboBaseMailMessages.Remove(messageToRemove);
                    dbContext.SaveChanges();

                    result = true;
                }

            }
            catch (Exception)
            {


                result = false;
            }
            return result;
        }

        ~MailMessagesGateway()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }
        /// <summary>
        /// Runs the shared Dispose(bool) path with disposing set to true. Every context and
        /// connection in this class is disposed inside the call that opened it.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Sets the flag on the first call; later calls find it already set and do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                this.disposed = true;
            }
        }



    }
}
