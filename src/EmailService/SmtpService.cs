using MailKit.Net.Smtp;
using MimeKit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace RentaDor.EmailService
{
    /// <summary>
    /// This class can be used to send emails via smpt
    /// </summary>
    public class SmtpService : IDisposable
    {
        string emailAddress = String.Empty;
        string password = String.Empty;
        string smtpServerAddress = String.Empty;
        int smtpServerPort = 25;
        MailKit.Net.Smtp.SmtpClient smtpClient = null;
        bool useSSL = false;

        public SmtpService(String emailAddress, String password, String serverUrl, int serverPort, bool useSSL)
        {
            this.emailAddress = emailAddress;
            this.password = password;
            this.smtpServerAddress = serverUrl;
            this.smtpServerPort = serverPort;
            this.useSSL = useSSL;
        }

        /// <summary>
        /// sends email via smtp
        /// </summary>
        /// <param name="message">the mime message to be sent</param>
        public bool SendEmail(MimeMessage message, CancellationToken cancellationToken, MailKit.ITransferProgress dtp)
        {
            bool successful = false;
            // connectSmtpServer either returns true or throws. Connection and authentication
            // errors reach the caller, not a false result.
            if (connectSmtpServer())
            {
                try
                {
                    this.smtpClient.Send(message, cancellationToken, dtp);
                }
                finally
                {
                    message = null;
                    this.smtpClient.Disconnect(true);
                    this.smtpClient.Dispose();
                    this.smtpClient = null;
                }

                successful = true;
            }

            return successful;
        }

        /// <summary>
        /// connects to smtp server
        /// </summary>
        /// <returns>true on success</returns>
        private bool connectSmtpServer()
        {
            this.smtpClient = new MailKit.Net.Smtp.SmtpClient();
            try
            {
                this.smtpClient.Connect(this.smtpServerAddress, this.smtpServerPort, this.useSSL);
                this.smtpClient.Authenticate(this.emailAddress, this.password);
            }
            catch
            {
                // A refused connection or login releases the client before the error goes on.
                this.smtpClient.Dispose();
                this.smtpClient = null;
                throw;
            }
            // Set after Connect and Authenticate, so those calls use the default timeout. Only
            // Send gets 600000 ms.
            this.smtpClient.Timeout = 600000; //10 min

            return true;
        }

        /// <summary>
        /// disconnects form the smtp server
        /// </summary>
        public void Disconnect()
        {
            try
            {
                if (this.smtpClient != null && this.smtpClient.IsConnected)
                {
                    this.smtpClient.Disconnect(true);
                    this.smtpClient.Dispose();
                    this.smtpClient = null;
                }
            }
            catch
            {
                //ignore this error, but release the client
                this.smtpClient?.Dispose();
                this.smtpClient = null;
            }
        }

        /// <summary>
        /// Used to create email id's comma seperated string
        /// </summary>
        /// <param name="list">list of email id's</param>
        /// <returns>a comma seperated string of email id's</returns>
        public static string CreateCommaSeperatedString(List<String> list)
        {
            string emailList = String.Empty;

            // An empty or null list gives String.Empty. Entries are joined unchanged, so null or
            // empty entries give empty slots, e.g. ["a", "", "b"] becomes "a,,b".
            if (list != null && list.Count > 0)
            {
                int i = 1;
                foreach (var email in list)
                {
                    // Only the last entry gets no trailing comma: ["a", "b", "c"] becomes "a,b,c".
                    if (i == list.Count)
                    {
                        emailList += email;
                    }
                    else
                    {
                        emailList += email + ",";
                    }
                    i++;
                }
            }

            return emailList;
        }

        #region IDisposable Support
        private bool disposedValue = false; // To detect redundant calls

        /// <summary>
        /// Disconnects and releases a client still held, as after a failed send.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    this.Disconnect();
                }
                disposedValue = true;
            }
        }

         //This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
            Dispose(true);
        }
        #endregion
    }
}
