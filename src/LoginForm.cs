using System;
using System.Windows.Forms;
using RentaDor.DataGateway;

namespace RentaDor
{
    /// <summary>
    /// The sign-in form: a good user name and password set Global.LoggedInUserName.
    /// </summary>
    public partial class LoginForm : Form
    {
        public LoginForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the message to show, or null when the user is signed in.
        /// </summary>
        internal string SignIn(string userName, string password)
        {
            if (string.IsNullOrWhiteSpace(userName) || string.IsNullOrEmpty(password))
            {
                return "Enter the user name and the password.";
            }
            using (IBridaliaMembershipProvider provider = new BridaliaMembershipProvider(CommonHelper.GetLoggerInstance))
            {
                if (!provider.ValidateUser(userName.Trim(), password))
                {
                    return "The user name or the password is wrong.";
                }
            }
            Global.LoggedInUserName = userName.Trim();
            return null;
        }

        private void buttonSignIn_Click(object sender, EventArgs e)
        {
            string message = SignIn(textBoxUserName.Text, textBoxPassword.Text);
            if (message != null)
            {
                labelMessage.Text = message;
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
