/*
 * Reads and writes mailbox settings through the VmailDB Entity Framework context, creating a new
 * context from the EntityFramwork connection string for each call and saving changes before that
 * context is disposed. Insert, update, activation and delete find a box by its numeric id, while
 * the two settings updates find it by e-mail address compared in lower case. UpSertMailBox either
 * overwrites an existing box or creates a new one with defaults that depend on the protocol. Only
 * GetAllMailBoxes and the two settings updates catch and log errors; the other methods let
 * exceptions from the context reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FalconMegaSolutions.Logger;
using RentaDor.Model;
namespace RentaDor.DataGateway
{
    internal class MailBoxesGateway:IDisposable
    {
        private bool disposed = false;
        private ILoggerProvider logger = null;
        public MailBoxesGateway(ILoggerProvider logger)
        {
            this.logger = logger;
        }

        /// <summary>
        /// Returns null rather than an empty list, both when the table has no rows and when the
        /// query fails. Any() runs its own query before ToList loads the rows.
        /// </summary>
        public List<DboMailBox> GetAllMailBoxes()
        {
            List<DboMailBox> returnResult = null;
            try
            {
                using (VmailDB db = new VmailDB(
                    GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    IQueryable<DboMailBox> mailBoxes =
                        (from m in db.DboMailBoxes select m);
                    if (mailBoxes != null && mailBoxes.Any())
                    {
                        returnResult = mailBoxes.ToList();
                    }
                }
            }
            catch (Exception ex)
            { 
                if (logger!=null) logger.LogError("GetMailsGivenByFolders", ex);
            }
            return returnResult;
        }

        /// <summary>
        /// Given an id, updates that box and returns its id, or returns 0 if no box has that id.
        /// Without an id, inserts a new box and returns the id the store assigns. The mailbox
        /// password is stored exactly as given.
        /// </summary>
        public long UpSertMailBox(long? mailBoxId, string displayName, string vesselName,
            string emailAddress, string password, MailProtocol protocol,
            string incomingServerAddress, int incomingServerport, string outGoingServerAddress,
            int outGoingServerport, string signature, long autoCheckEmail, string loggedInUserName)
        {
            long returnResult = 0;
            if (mailBoxId.HasValue)
            {
                using (VmailDB db = new VmailDB(
                        GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    DboMailBox mb = (from m in db.DboMailBoxes where m.MailBoxId == mailBoxId.Value select m).FirstOrDefault();
                    if (mb != null)
                    {
                        // DisplayName goes through CommonHelper.GetString with 150 on both the
                        // update and insert paths; the other strings are stored unchanged.
                        mb.DisplayName = CommonHelper.GetString(displayName, 150);
                        mb.VesselName = vesselName;
                        mb.EmailAddress = emailAddress;
                        mb.Password = password;
                        mb.Protocol = (long)protocol;
                        mb.IncomingServerAddress = incomingServerAddress;
                        mb.IncomingServerPort = incomingServerport;
                        mb.OutGoingServerAddress = outGoingServerAddress;
                        mb.OutGoingServerPort = outGoingServerport;
                        // The update path leaves IsEnabled, the size and text limits and
                        // AllowHtmlBody as they were.
                        mb.UserName = loggedInUserName;
                        mb.Signature = signature;
                        mb.CheckMailsAddressMinutes = autoCheckEmail;
                        db.SaveChanges();
                        returnResult = mb.MailBoxId;
                    }
                }
            }
            else
            { 
            using (VmailDB db = new VmailDB(
                        GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
            {
            DboMailBox mb = new DboMailBox();
            mb.DisplayName = CommonHelper.GetString(displayName, 150);
            mb.VesselName = vesselName;
            mb.EmailAddress = emailAddress;
            mb.Password = password;
            mb.Protocol = (long) protocol;
            mb.IncomingServerAddress = incomingServerAddress;
            mb.IncomingServerPort = incomingServerport;
            mb.OutGoingServerAddress = outGoingServerAddress;
            mb.OutGoingServerPort = outGoingServerport;
            mb.UserName = loggedInUserName;
            mb.Signature = signature;
            // New boxes always start enabled.
            mb.IsEnabled = 1;
            // POP3 and IMAP4 boxes get an attachment limit of 1048576 (1024 × 1024), a body text
            // limit of 10240, HTML bodies off and the given check interval.
            if (protocol == MailProtocol.POP3 || protocol == MailProtocol.IMAP4)
            {
                mb.AttachmentSizeLimit = 1048576;
                mb.CheckMailsAddressMinutes = autoCheckEmail;
                mb.AllowHtmlBody = 0;
                mb.EmailBodyTextLimit = 10240;
            }
            // IDP boxes get a body text limit of 1000 and HTML off, but neither a check interval
            // nor an attachment limit, so autoCheckEmail is not used for them. Other protocols get
            // none of these defaults.
            if (protocol == MailProtocol.IDP)
            { 
                mb.AllowHtmlBody = 0;
                mb.EmailBodyTextLimit = 1000;
            }
            db.DboMailBoxes.Add(mb);
            db.SaveChanges();
            // MailBoxId is read after SaveChanges, once the store has filled it in.
            returnResult = mb.MailBoxId;
           }
            }
            return returnResult;
        }

        /// <summary>
        /// Returns false when no box has the id. The flag is stored as the integer that
        /// GatewaysHelper.ParseBoolToSqLiteInt returns.
        /// </summary>
        public bool ChangeActivationStatus(long mailBoxid, bool isActive)
        {
            bool returnResult = false;
            using (VmailDB db = new VmailDB(
                        GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
            {
                DboMailBox mb = (from m in db.DboMailBoxes where m.MailBoxId == mailBoxid select m).FirstOrDefault();
                if (mb != null)
                {
                    mb.IsEnabled = GatewaysHelper.ParseBoolToSqLiteInt(isActive);
                    db.SaveChanges();
                    returnResult = true;
                }
            }
            return returnResult;
        }

        /// <summary>
        /// Removes the box with this id; false means no box had it.
        /// </summary>
        public bool DeleteMailBox(long mailBoxid)
        {
            bool returnResult = false;
            using (VmailDB db = new VmailDB(
                        GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
            {
                DboMailBox mb = (from m in db.DboMailBoxes where m.MailBoxId == mailBoxid select m).FirstOrDefault();
                if (mb != null)
                {
                    db.DboMailBoxes.Remove(mb);
                    db.SaveChanges();
                    returnResult = true;
                }
            }
            return returnResult;
        }

        /// <summary>
        /// Updates the first box whose address matches when both sides are lowered to lower case.
        /// Each null argument leaves its setting unchanged. False means either no box matched or an
        /// error was logged.
        /// </summary>
        public bool UpdateMessageSettings(string emailAddress, long? emailBodyTextLimit, 
            long? attachmentSizeLimit, long? allowHtmlBody, long? checkMailsAddressMinutes)
        {
            bool returnResult = false;
            try
            {
                using (VmailDB db = new VmailDB(
                            GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    DboMailBox mb = 
                        (from m in db.DboMailBoxes where m.EmailAddress.ToLower() == emailAddress.ToLower() select m)
                        .FirstOrDefault();
                    if (mb != null)
                    {
                        if (emailBodyTextLimit.HasValue) mb.EmailBodyTextLimit = emailBodyTextLimit.Value;
                        if (attachmentSizeLimit.HasValue) mb.AttachmentSizeLimit = attachmentSizeLimit.Value;
                        if (allowHtmlBody.HasValue) mb.AllowHtmlBody = allowHtmlBody;
                        if (checkMailsAddressMinutes.HasValue) mb.CheckMailsAddressMinutes = checkMailsAddressMinutes.Value;
                        db.SaveChanges();
                        returnResult = true;
                    }
                }
            }
            catch (Exception ex)
            {
                logger?.LogError("MailBoxesGateway.UpdateMessageSettings", ex);
            }
            return returnResult;
        }

        /// <summary>
        /// On the first box whose address matches ignoring case, overwrites every server field and
        /// replaces the address itself with updateToEmailAddress. False means either no box matched
        /// or an error was logged.
        /// </summary>
        public bool UpdateMailServerSettings(string emailAddress, string updateToEmailAddress, 
            string incomingServerAddress, long incomingServerPort,
            string outGoingServerAddress, long outGoingServerPort,  long protocol)
        {
            bool returnResult = false;
            try
            {
                using (VmailDB db = new VmailDB(
                            GatewaysHelper.GetConnectionString(ConnectionStringType.EntityFramwork)))
                {
                    DboMailBox mb =
                        (from m in db.DboMailBoxes where m.EmailAddress.ToLower() == emailAddress.ToLower() select m)
                        .FirstOrDefault();
                    if (mb != null)
                    {
                        mb.EmailAddress = updateToEmailAddress;
                        mb.IncomingServerAddress = incomingServerAddress;
                        mb.IncomingServerPort = incomingServerPort;
                        mb.OutGoingServerAddress = outGoingServerAddress;
                        mb.OutGoingServerPort = outGoingServerPort;
                        mb.Protocol = protocol;
                        db.SaveChanges();
                        returnResult = true;
                    }
                }
            }
            catch (Exception ex)
            {
                logger?.LogError("MailBoxesGateway.UpdateMailServerSettings", ex);
            }
            return returnResult;
        }

		 ~MailBoxesGateway()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);  
        }

        /// <summary>
        /// Only sets the flag; each method disposes its own context, so there is nothing else to
        /// release.
        /// </summary>
        protected void Dispose(bool disposing)
		{
			if(!disposed)
			{
				disposed = true;
			}
		}
    }
}
