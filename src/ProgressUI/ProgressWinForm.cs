using System;
using System.Windows.Forms;

namespace RentaDor.Actions
{
    // SKELETON: to be filled in by its issue.
    public class ProgressWinForm : Form
    {
        public int MaxProgressValue { get; set; }
        public int ProgressValue { get; set; }
        public int ProgressStepValue { get; set; }
    }
}
