using MailKit.Net.Pop3;
using MimeKit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace RentaDor.EmailService
{
    /// <summary>
    /// Process-wide POP3 session. All connection state lives in static fields, so every caller
    /// shares one client and the credentials last passed to Connect.
    /// </summary>
    class MailKitPopService : IDisposable
    {
        #region Singleton
        private static object syncRoot = new Object();
        /// <summary>
        /// Volatile so the double-checked lock in Instance never hands out a partly built object.
        /// </summary>
        private static volatile MailKitPopService instance;

        private MailKitPopService()
        {

        }

        public static MailKitPopService Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again inside the lock because another thread may have created
                        // the instance between the outer check and taking the lock.
                        if (instance == null)
                        {
                            instance = new MailKitPopService();
                        }
                    }
                }
                return instance;
            }
        }
        #endregion

        /// <summary>
        /// Stores pop3 client 
        /// </summary>
        private static MailKit.Net.Pop3.Pop3Client popClient = null;
        /// <summary>
        /// used to store email address
        /// </summary>
        private static string emailAddress = String.Empty;
        /// <summary>
        /// stores password for email account
        /// </summary>
        private static string password = String.Empty;
        /// <summary>
        /// stores pop server address
        /// </summary>
        private static string pop3ServerAddress = String.Empty;
        /// <summary>
        /// stores pop3 server port
        /// </summary>
        private static int pop3ServerPort = 110;
        /// <summary>
        /// stores information whether ssl is to be used or not
        /// </summary>
        private static bool useSSL = false;
        /// <summary>
        /// Pop3 timeout time minutes
        /// </summary>
        private static int timeOutMinutes = 2;

        /// <summary>
        /// connects to pop3 server
        /// </summary>
        /// <param name="emailAddress">email address from which you want to access the email</param>
        /// <param name="password">password of the email address </param>
        /// <param name="serverUrl">pop3 server url</param>
        /// <param name="serverPort">pop3 server port</param>
        /// <param name="useSSL">whether ssl to be used or not</param>
        public void Connect(String emailAddress, String password, String serverUrl, int serverPort, bool useSSL, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Credentials and server settings are kept so the parameterless Connect can reconnect
            // after DeleteMessage or DeleteMessages has closed the session.
            MailKitPopService.emailAddress = emailAddress;
            MailKitPopService.password = password;
            MailKitPopService.pop3ServerAddress = serverUrl;
            MailKitPopService.pop3ServerPort = serverPort;
            MailKitPopService.useSSL = useSSL;
            if (MailKitPopService.popClient == null)
            {
                MailKitPopService.popClient = new MailKit.Net.Pop3.Pop3Client();
                // Timeout is in milliseconds: 60000 * 2 = 120000, two minutes.
                MailKitPopService.popClient.Timeout = 60000 * timeOutMinutes;
            }

            if (MailKitPopService.popClient != null)
            {
                // Connect throws if the client is already connected, so callers check IsConnected
                // first.
                MailKitPopService.popClient.Connect(pop3ServerAddress, pop3ServerPort, MailKitPopService.useSSL, cancellationToken);
                // XOAUTH2 is dropped so authentication uses the stored password, not an OAuth
                // token.
                MailKitPopService.popClient.AuthenticationMechanisms.Remove("XOAUTH2");
                MailKitPopService.popClient.Authenticate(MailKitPopService.emailAddress, MailKitPopService.password, cancellationToken);
            }
        }

        /// <summary>
        /// connects to pop3 server
        /// </summary>
        public static void Connect(CancellationToken cancellationToken = default(CancellationToken))
        {
            // Reuses the settings from the last instance Connect; called before that, it connects
            // with the empty address and port 110.
            if (MailKitPopService.popClient == null)
            {
                MailKitPopService.popClient = new MailKit.Net.Pop3.Pop3Client();
                MailKitPopService.popClient.Timeout = 60000 * timeOutMinutes;
            }

            if (MailKitPopService.popClient != null)
            {
                MailKitPopService.popClient.Connect(pop3ServerAddress, pop3ServerPort, MailKitPopService.useSSL, cancellationToken);
                popClient.AuthenticationMechanisms.Remove("XOAUTH2");
                MailKitPopService.popClient.Authenticate(MailKitPopService.emailAddress, MailKitPopService.password, cancellationToken);
            }
        }

        /// <summary>
        /// Is pop3 client connected or not
        /// </summary>
        public bool IsConnected
        {
            get
            {
                if (MailKitPopService.popClient != null && MailKitPopService.popClient.IsConnected)
                {
                    return true;
                }
                else { return false; }
            }

        }

        /// <summary>
        /// disconnects the pop client from the pop3 server
        /// </summary>
        public void Disconnect()
        {
            if (MailKitPopService.popClient == null)
            {
                MailKitPopService.popClient = new MailKit.Net.Pop3.Pop3Client();
                // The client created here is never connected, so the Disconnect below runs against
                // a fresh client.
                MailKitPopService.popClient.Timeout = 60000;
            }
            if (MailKitPopService.popClient != null)
            {
                MailKitPopService.popClient.Disconnect(true);
            }
        }

        /// <summary>
        /// Gets headers from all emails
        /// </summary>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public List<HeaderList> GetEmailsHeaders(CancellationToken cancellationToken)
        {
            List<HeaderList> headers = null; //stores email headers

            // Reconnects on demand, so this can be called after a delete has closed the session.
            if (Instance.IsConnected == false) { Connect(cancellationToken); }

            // Returns null, not an empty list, when not connected, when the server lacks TOP, or
            // when the mailbox is empty.
            if (MailKitPopService.popClient != null && MailKitPopService.popClient.IsConnected && MailKitPopService.popClient.Capabilities.HasFlag(Pop3Capabilities.Top))
            {
                if (MailKitPopService.popClient.Count > 0)
                {
                    headers = new List<HeaderList>();
                    // The cast assumes the client returns a List<int>; any other IList<int> would
                    // throw InvalidCastException.
                    List<int> emailSizes = (List<int>)MailKitPopService.popClient.GetMessageSizes(cancellationToken);
                    if (emailSizes.Count > 0)
                    {
                        // Fetches headers for message indexes 0 through Count-1 in one call, so
                        // index i in messageHeaders matches emailSizes[i].
                        var messageHeaders = MailKitPopService.popClient.GetMessageHeaders(0, emailSizes.Count, cancellationToken);
                        if (messageHeaders != null && messageHeaders.Count > 0)
                        {
                            int i = 0;
                            foreach (var header in messageHeaders)
                            {
                                // Adds a "MailSize" header holding the size in bytes, so callers
                                // can read the size without a second server call.
                                header.Add("MailSize", emailSizes[i].ToString());
                                headers.Add(header);
                                i++;
                            }
                        }
                    }
                    else { throw new Exception("No email found to download headers"); }
                }
            }

            return headers;
        }

        /// <summary>
        /// gets the size of the message list
        /// </summary>
        /// <returns>the size of the message list</returns>
        public List<int> GetMessageSizes()
        {
            IList<int> messageSizes = new List<int>();

            // With no client yet, or a closed one, the parameterless Connect makes and connects it.
            if (MailKitPopService.popClient == null || MailKitPopService.popClient.IsConnected == false)
            {
                Connect();
            }

            if (MailKitPopService.popClient != null && MailKitPopService.popClient.IsConnected)
            {
                messageSizes = MailKitPopService.popClient.GetMessageSizes();
            }

            // Same List<int> cast assumption as in GetEmailsHeaders.
            return (List<int>)messageSizes;
        }

        /// <summary>
        /// Fetches a message by message number
        /// </summary>
        /// <param name="id">message id to be fetched</param>
        /// <returns>a <see cref="MimeMessage"/></returns>
        public MimeMessage FetchMessageByID(int id, CancellationToken cancellationToken, MailKit.ITransferProgress dtp)
        {
            MimeMessage ms = null;
            // id is a zero-based message index, not a UID; negative ids skip the fetch and return
            // null.
            if (MailKitPopService.popClient != null && MailKitPopService.popClient.IsConnected == false)
            {
                Connect(cancellationToken);
            }
            if (MailKitPopService.popClient != null && MailKitPopService.popClient.IsConnected && id >= 0)
            {
                // dtp receives progress reports as the message downloads.
                ms = MailKitPopService.popClient.GetMessage(id, cancellationToken, dtp);
            }
            return ms;
        }

        /// <summary>
        /// deletes a pop3 email from the pop3 server
        /// </summary>
        /// <param name="messageNumber">the Id number of the email to be deleted</param>
        public bool DeleteMessageByMessageNumberFromServer(int messageNumber)
        {
            bool successful = false;
            if (MailKitPopService.popClient != null && MailKitPopService.popClient.IsConnected == false)
            {
                Connect();
            }
            if (MailKitPopService.popClient != null && MailKitPopService.popClient.IsConnected)
            {
                MailKitPopService.popClient.DeleteMessage(messageNumber);
                // POP3 deletes are only committed when the session ends with QUIT, so it
                // disconnects right after marking. The next call reconnects, and message indexes
                // may have shifted.
                MailKitPopService.popClient.Disconnect(true);
                successful = true;
            }

            return successful;
        }

        /// <summary>
        /// deletes multiple messages
        /// </summary>
        /// <param name="messageIndexes">list of indexes of messages to be deleted</param>
        /// <returns>true if messages are deleted</returns>
        public bool DeleteMessages(List<int> messageIndexes, CancellationToken cancellationToken)
        {
            bool successful = false;
            if (MailKitPopService.popClient != null && MailKitPopService.popClient.IsConnected == false)
            {
                Connect(cancellationToken);
            }
            if (MailKitPopService.popClient != null && MailKitPopService.popClient.IsConnected)
            {
                // The list holds zero-based message indexes, and all of them are marked before the
                // single QUIT that commits them.
                MailKitPopService.popClient.DeleteMessages(messageIndexes, cancellationToken);
                MailKitPopService.popClient.Disconnect(true, cancellationToken);
                successful = true;
            }
            return successful;
        }



        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Disconnect(true) sends QUIT, which also commits any pending deletions.
                    this.Disconnect();
                }

                disposedValue = true;
            }
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }
        #endregion
    }
}
