using System;
using System.Windows.Forms;
using RentaDor.Entity;
namespace RentaDor.RentaVel
{
    // SKELETON: to be filled in by its issue.
    public class ShowEmailMessageControl : UserControl
    {
        public void ClearControls() { }
        public void ShowMessage(BridaliaEmailMessage message) { }
    }
}
