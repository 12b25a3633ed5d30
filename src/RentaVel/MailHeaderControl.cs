using System;
using System.Windows.Forms;

namespace RentaDor.RentaVel
{
    // SKELETON: to be filled in by its issue.
    public class MailHeaderControl : UserControl
    {
        public event EventHandler OnDeleteOptionChanged;
        public void ShowHeader(int index, MimeKit.HeaderList headers) { }
        public string SubjectText { get { return null; } }
        public bool IsSelectedForDelete { get { return false; } }
        public int? MessageIndex { get { return null; } }
    }
}
