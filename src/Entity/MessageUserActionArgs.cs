using System;
using System.Collections.Generic;

namespace RentaDor.Entity
{
    public class MessageUserActionArgs : EventArgs
    {
        /// <summary>
        /// One Operation applies to every id listed; the list is null unless set.
        /// </summary>
        public List<long> MessagesIds { get; set; }
        public MessageUserAction Operation { get; set; }
        public long MailBoxID { get; set; }
    }
}
