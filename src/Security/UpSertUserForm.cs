using System;
using System.Windows.Forms;
using RentaDor.DataGateway;
using RentaDor.Entity;

namespace RentaDor.Security
{
    /// <summary>
    /// Adds a user, or edits one (GetUserInfo) whose user name then stays as it is.
    /// </summary>
    public partial class UpSertUserForm : Form
    {
        /// <summary>
        /// Mode of the form: NewUser adds an account, UpdateUser edits an existing one.
        /// </summary>
        public enum ConnectionString { NewUser, UpdateUser }

        private ConnectionString formConnectionString;

        public event EventHandler OnDataUpdated;

        public UpSertUserForm()
        {
            InitializeComponent();
            this.comboBoxRole.Items.Add(RentaDorUserRole.Standard);
            this.comboBoxRole.Items.Add(RentaDorUserRole.Administrator);
            this.comboBoxRole.SelectedIndex = 0;
            // Set through the property so that the title, the user-name lock and the password
            // fields match the mode from the start.
            this.FormConnectionString = ConnectionString.NewUser;
        }

        public ConnectionString FormConnectionString
        {
            get { return this.formConnectionString; }
            set
            {
                this.formConnectionString = value;
                bool isNewUser = value == ConnectionString.NewUser;
                this.Text = isNewUser ? "New User" : "Edit User";
                // The user name picks the account to update, so it is locked when editing.
                // Passwords are asked for only for a new user.
                this.textBoxUserName.ReadOnly = !isNewUser;
                this.labelPassword.Visible = isNewUser;
                this.textBoxPassword.Visible = isNewUser;
                this.labelConfirmPassword.Visible = isNewUser;
                this.textBoxConfirmPassword.Visible = isNewUser;
            }
        }

        /// <summary>
        /// Brings the user's data into the fields.
        /// </summary>
        public void GetUserInfo(string userName)
        {
            using (IBridaliaMembershipLinqProvider provider = new BridaliaMembershipLinqProvider(CommonHelper.GetLoggerInstance))
            {
                // An unknown user leaves the fields unchanged.
                RentaDorUser user = provider.GetUser(userName);
                if (user != null)
                {
                    this.textBoxUserName.Text = user.UserName;
                    this.textBoxFullName.Text = user.FullName;
                    this.textBoxEmailAddress.Text = user.EmailAddress;
                    this.comboBoxRole.SelectedItem = user.UserRole;
                }
            }
            // A Standard user may edit their own account but not raise its role.
            this.comboBoxRole.Enabled = CommonHelper.GetUserRole(Global.LoggedInUserName) != RentaDorUserRole.Standard;
        }

        /// <summary>
        /// Creates or updates the user. Returns the message to show, or null when it is saved.
        /// </summary>
        internal string SaveUser(string userName, string fullName, string emailAddress, RentaDorUserRole role, string password, string confirmPassword)
        {
            // Only the user name is trimmed, and null or blank gives the message below. Other
            // fields go through as typed.
            userName = (userName ?? "").Trim();
            if (userName.Length == 0)
            {
                return "Enter the user name.";
            }
            // Password checks apply to new users only. In update mode both password arguments are
            // ignored.
            if (this.FormConnectionString == ConnectionString.NewUser)
            {
                if (string.IsNullOrEmpty(password))
                {
                    return "Enter the password.";
                }
                // Ordinal comparison, so case and spaces must match exactly.
                if (password != confirmPassword)
                {
                    return "The password and its confirmation differ.";
                }
                try
                {
                    using (IBridaliaMembershipLinqProvider provider = new BridaliaMembershipLinqProvider(CommonHelper.GetLoggerInstance))
                    {
                        if (!provider.CreateUser(userName, password, emailAddress, (int)role, fullName))
                        {
                            return "The user could not be saved.";
                        }
                    }
                }
                catch (DuplicateRentaDorUserName ex)
                {
                    return ex.Message;
                }
            }
            else
            {
                using (IBridaliaMembershipProvider provider = new BridaliaMembershipProvider(CommonHelper.GetLoggerInstance))
                {
                    if (!provider.UpdateUserInformation(userName, fullName, emailAddress, (int)role))
                    {
                        return "The user could not be saved.";
                    }
                }
            }
            // Raised only after a successful save, before the dialog closes.
            if (this.OnDataUpdated != null)
            {
                this.OnDataUpdated(this, EventArgs.Empty);
            }
            return null;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string message = this.SaveUser(this.textBoxUserName.Text, this.textBoxFullName.Text, this.textBoxEmailAddress.Text, (RentaDorUserRole)this.comboBoxRole.SelectedItem, this.textBoxPassword.Text, this.textBoxConfirmPassword.Text);
            if (message != null)
            {
                MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // OK is set only on success. After a warning the form stays open for correction.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
