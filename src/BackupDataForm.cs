using System;
using System.Windows.Forms;

namespace RentaDor
{
    // SKELETON: to be filled in by its issue.
    public class BackupDataForm : Form
    {

    }
}
