using System;
using System.Windows.Forms;

namespace RentaDor.RentaVel
{
    // SKELETON: to be filled in by its issue.
    public class MenuButton : Button
    {

    }
}
