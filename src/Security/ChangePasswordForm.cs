using System;
using System.Windows.Forms;

namespace RentaDor.Security
{
    // SKELETON: to be filled in by its issue.
    public class ChangePasswordForm : Form
    {
        public ChangePasswordForm(string userName) { }
    }
}
