using System;
using System.Windows.Forms;

namespace RentaDor.RentaVel
{
    /// <summary>
    /// A button of the main window's tool bar (image before text, flat; set by the designer).
    /// </summary>
    public class MenuButton : Button
    {
    }
}
