using System;
using System.Collections.Generic;
using RentaDor.Entity;

namespace RentaDor.RentaVel
{
    /// <summary>
    /// The messages a search found.
    /// </summary>
    public class SearchMessagesEventArgs : EventArgs
    {
        public List<BridaliaEmailMessageBase> ListOfMails { get; set; }
    }
}
