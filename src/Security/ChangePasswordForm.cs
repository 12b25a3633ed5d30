using System;
using System.Windows.Forms;
using RentaDor.DataGateway;

namespace RentaDor.Security
{
    /// <summary>
    /// Changes the given user's password after the old one is checked.
    /// </summary>
    public partial class ChangePasswordForm : Form
    {
        private string userName;

        public ChangePasswordForm(string userName)
        {
            InitializeComponent();
            this.userName = userName;
            this.textBoxUserName.Text = userName;
        }

        /// <summary>
        /// Returns the message to show, or null when the password is changed.
        /// </summary>
        internal string ChangePassword(string oldPassword, string newPassword, string confirmPassword)
        {
            if (string.IsNullOrEmpty(newPassword))
            {
                return "Enter the new password.";
            }
            if (newPassword != confirmPassword)
            {
                return "The new password and its confirmation differ.";
            }
            using (IBridaliaMembershipProvider provider = new BridaliaMembershipProvider(CommonHelper.GetLoggerInstance))
            {
                if (!provider.ChangePassword(this.userName, oldPassword ?? "", newPassword))
                {
                    return "The old password is wrong.";
                }
            }
            return null;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string message = this.ChangePassword(this.textBoxOldPassword.Text, this.textBoxNewPassword.Text, this.textBoxConfirmPassword.Text);
            if (message != null)
            {
                this.labelMessage.Text = message;
                return;
            }
            MessageBox.Show(this, "The password is changed.", "Change Password", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
