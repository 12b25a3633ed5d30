using System;
using System.Windows.Forms;

namespace RentaDor
{
    // SKELETON: to be filled in by its issue.
    public class TaskbarNotifier : Form
    {
        public void Show(string from, string subject, string body) { }
    }
}
