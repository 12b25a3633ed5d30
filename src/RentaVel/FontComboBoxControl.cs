using System;
using System.Drawing;
using System.Windows.Forms;

namespace RentaDor.RentaVel
{
    /// <summary>
    /// A combo box listing the names of the installed font families; the selected item is the
    /// family name as a string.
    /// </summary>
    public class FontComboBoxControl : ComboBox
    {
        public FontComboBoxControl()
        {
            this.Sorted = true;
            foreach (FontFamily fontFamily in FontFamily.Families)
            {
                this.Items.Add(fontFamily.Name);
            }
        }
    }
}
