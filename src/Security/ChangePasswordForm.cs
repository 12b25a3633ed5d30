using System;
using System.Windows.Forms;
using RentaDor.DataGateway;

namespace RentaDor.Security
{
    /// <summary>
    /// Changes the given user's password after the old one is checked. For another user (UsersForm
    /// allows that only to an Administrator or System user) the old password is not asked for.
    /// </summary>
    public partial class ChangePasswordForm : Form
    {
        private string userName;
        private bool isOwnPassword;

        public ChangePasswordForm(string userName)
        {
            InitializeComponent();
            this.userName = userName;
            this.textBoxUserName.Text = userName;
            this.isOwnPassword = userName == Global.LoggedInUserName;
            this.labelOldPassword.Visible = this.textBoxOldPassword.Visible = this.isOwnPassword;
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
                if (!this.isOwnPassword)
                {
                    return provider.ChangePasswordByForce(this.userName, newPassword) ? null : "The password could not be changed.";
                }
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
