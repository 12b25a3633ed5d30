using System;
using System.Windows.Forms;
using RentaDor.Entity;

namespace RentaDor
{
    /// <summary>
    /// Asked when the messages waiting on the server are more than the batch download limit.
    /// </summary>
    public partial class DataSizeLimitOverConfirmation : Form
    {
        private DataSizeLimitOverActionResult actionResult = DataSizeLimitOverActionResult.Cancel;

        public DataSizeLimitOverConfirmation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the dialog and returns the user's choice. Called from the worker thread, so the
        /// dialog is shown on the thread of the first open form (the main window). Closing the
        /// window reads as Cancel.
        /// </summary>
        public DataSizeLimitOverActionResult GetActionResult()
        {
            Form owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (owner != null && owner.InvokeRequired)
            {
                owner.Invoke(new MethodInvoker(() =>
                {
                    this.ShowDialog(owner);
                }));
            }
            else
            {
                this.ShowDialog(owner);
            }
            return actionResult;
        }

        private void buttonDownloadHeaders_Click(object sender, EventArgs e)
        {
            actionResult = DataSizeLimitOverActionResult.DownloadHeaders;
            this.Close();
        }

        private void buttonDownloadAll_Click(object sender, EventArgs e)
        {
            actionResult = DataSizeLimitOverActionResult.DownloadAll;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            actionResult = DataSizeLimitOverActionResult.Cancel;
            this.Close();
        }
    }
}
