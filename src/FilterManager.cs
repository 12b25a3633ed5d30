using System;
using System.Windows.Forms;

namespace RentaDor
{
    // SKELETON: to be filled in by its issue.
    public class FilterManager : Form
    {

    }
}
