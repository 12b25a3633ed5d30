using System;
using System.Windows.Forms;
using System.Collections.Generic;
using RentaDor.Entity;
namespace RentaDor.RentaVel
{
    // SKELETON: to be filled in by its issue.
    public class SearchMessagesEventArgs : EventArgs
    {
        public List<BridaliaEmailMessageBase> ListOfMails { get; set; }
    }
}
