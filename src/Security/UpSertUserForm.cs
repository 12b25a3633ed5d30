using System;
using System.Windows.Forms;

namespace RentaDor.Security
{
    // SKELETON: to be filled in by its issue.
    public class UpSertUserForm : Form
    {
        public enum ConnectionString { NewUser, UpdateUser }
        public ConnectionString FormConnectionString { get; set; }
        public event EventHandler OnDataUpdated;
        public void GetUserInfo(string userName) { }
    }
}
