using System;
using System.Windows.Forms;

namespace RentaDor.AddessBook
{
    // SKELETON: to be filled in by its issue.
    public class AddressBook : Form
    {
        public bool ShowSelectedAddressPanel { get; set; }
    }
}
