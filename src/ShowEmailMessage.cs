using System;
using System.Windows.Forms;
using RentaDor.Entity;
namespace RentaDor
{
    // SKELETON: to be filled in by its issue.
    public class ShowEmailMessage : Form
    {
        public event EventHandler<MessageUserActionArgs> OnUserAction;
        public void ShowEmail(BridaliaTreeNodeArgs folder, BridaliaEmailMessage message) { }
    }
}
