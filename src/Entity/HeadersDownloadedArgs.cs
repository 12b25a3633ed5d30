using System;
using System.Collections.Generic;

namespace RentaDor.Entity
{
    public class HeadersDownloadedArgs : EventArgs
    {
        /// <summary>
        /// Message indexes here are int, unlike the long ids used elsewhere.
        /// </summary>
        public List<int> ListOfMessagesIndex { get; set; }
        public Model.DboMailBox MailBox { get; set; }
        public HeadersDownloadOperationOption OperationOption { get; set; }
    }
}
