using System;
using System.Windows.Forms;
using RentaDor.Entity;
namespace RentaDor
{
    // SKELETON: to be filled in by its issue.
    public class DataSizeLimitOverConfirmation : Form
    {
        public DataSizeLimitOverActionResult GetActionResult() { return DataSizeLimitOverActionResult.Cancel; }
    }
}
