/*
 * Lists users in a grid and lets the logged-in user add, edit or delete them or change a password,
 * depending on role. The constructor builds fixed grid columns bound to a BindingSource, and every
 * reload goes through bindUsersGridViewData, which fetches the users from the membership provider.
 * New and Edit open UpSertUserForm modally and reload the grid when it raises OnDataUpdated.
 * Delete asks for confirmation, calls the provider and reloads on success. A click in the link
 * column opens ChangePasswordForm. All handlers rely on the column order: the user name is read
 * from cell 1 and the link column sits at index 5.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RentaDor.DataGateway;
using RentaDor.Entity;

namespace RentaDor.Security
{
    public partial class UsersForm : Form
    {
        /// <summary>
        /// Holds the list from the latest reload; it is replaced on each call to
        /// bindUsersGridViewData and becomes the binding source's data.
        /// </summary>
        private List<RentaDorUser> listOfUsers;
        /// <summary>
        /// Sits between the grid and listOfUsers, and is created before createUsersDataGridView
        /// because that method sets its AllowNew and binds the grid to it.
        /// </summary>
        private BindingSource bindingSourceUsers; 

        public UsersForm()
        {
            InitializeComponent();
            this.bindingSourceUsers = new BindingSource();
            // Under Mono the grid maps its columns only to an item type known when it is bound.
            this.bindingSourceUsers.DataSource = typeof(RentaDorUser);
            // Columns are built by hand with AutoGenerateColumns off, so they exist in a fixed
            // order before any data arrives.
            this.createUsersDataGridView();

            // Data loading waits for Shown, so the provider is first queried once the form is on
            // screen rather than in the constructor.
            this.Shown += Users_Shown;
            this.bttnNewUser.Click += bttnNewUser_Click;
            this.bttnEdit.Click += bttnEdit_Click;
            this.bttnDelete.Click += bttnDelete_Click;
        }

        #region Private methods

        private void Users_Shown(object sender, EventArgs e)
        {
            this.bindUsersGridViewData();

            // Standard users lose only New and Delete; Edit stays enabled because its handler
            // checks rights against the selected user.
            if (CommonHelper.GetUserRole(Global.LoggedInUserName) == RentaDorUserRole.Standard)
            {
                this.bttnNewUser.Enabled = false;
                this.bttnDelete.Enabled = false;
            }
        }

        private void bttnNewUser_Click(object sender, EventArgs e)
        {
            using (UpSertUserForm userForm = new UpSertUserForm())
            {
                // The handler reloads the grid so a newly saved user appears without reopening
                // this form.
                userForm.OnDataUpdated += UpSertUserForm_OnDataUpdated;
                userForm.FormConnectionString = UpSertUserForm.ConnectionString.NewUser;
                userForm.StartPosition = FormStartPosition.CenterParent;
                // ShowDialog blocks until the dialog closes, and the using block then disposes it.
                userForm.ShowDialog(this);
            }
        }

        private void bttnEdit_Click(object sender, EventArgs e)
        {
            string selectedUserName = string.Empty;

            // MultiSelect is off, so at most one row is selected; cell 1 is the UserName column,
            // since index 0 holds the hidden UserID.
            if (this.dgvUsers.SelectedRows != null && this.dgvUsers.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in this.dgvUsers.SelectedRows)
                {
                    if (row.Cells != null && row.Cells.Count > 1)
                    {
                        selectedUserName = row.Cells[1].Value.ToString();
                    }
                }

                // If no usable name was found, nothing happens and no message is shown.
                if (!string.IsNullOrEmpty(selectedUserName))
                {
                    // Editing is allowed on the user's own account, or on any account when the
                    // logged-in role is Administrator or System.
                    if (Global.LoggedInUserName == selectedUserName || CommonHelper.GetUserRole(Global.LoggedInUserName) == RentaDorUserRole.Administrator || CommonHelper.GetUserRole(Global.LoggedInUserName) == RentaDorUserRole.System)
                    {
                        using (UpSertUserForm userForm = new UpSertUserForm())
                        {
                            // The user's data is loaded before the dialog is shown, and UpdateUser
                            // mode is set below.
                            userForm.GetUserInfo(selectedUserName);
                            // Does the same as UpSertUserForm_OnDataUpdated: it reloads the grid
                            // after a save.
                            userForm.OnDataUpdated += (a, b) =>
                            {
                                this.bindUsersGridViewData();
                            };
                            userForm.FormConnectionString = UpSertUserForm.ConnectionString.UpdateUser;
                            userForm.StartPosition = FormStartPosition.CenterParent;
                            userForm.ShowDialog(this);
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "You are not allowed to perform this operaion.", "Not Allowed", MessageBoxButtons.OK);
                    }
                }
            }
            else 
            {
                MessageBox.Show(this, "Select user and then press edit button", "Not Found", MessageBoxButtons.OK);
            }
        }

        private void bttnDelete_Click(object sender, EventArgs e)
        {
            string selectedUserName = string.Empty;

            if (this.dgvUsers.SelectedRows != null && this.dgvUsers.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow row in this.dgvUsers.SelectedRows)
                {
                    if (row.Cells != null && row.Cells.Count > 1)
                    {
                        selectedUserName = row.Cells[1].Value.ToString();
                    }
                }

                if (!string.IsNullOrEmpty(selectedUserName))
                {
                    var result = MessageBox.Show(this, string.Format("Do you want to delete user : {0}", selectedUserName), "Confirmation", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        // A provider is created for this one operation and disposed by using; the
                        // grid reloads only when DeleteUser returns true, so a failed delete
                        // leaves the list as it was.
                        using (IBridaliaMembershipProvider provider = new BridaliaMembershipProvider(CommonHelper.GetLoggerInstance))
                        {
                            if (provider != null)
                            {
                                bool status = provider.DeleteUser(selectedUserName);
                                if (status)
                                {
                                    bindUsersGridViewData();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(this, "Select user and then press edit button", "Not Found", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Used by the New dialog to refresh the list after a save.
        /// </summary>
        private void UpSertUserForm_OnDataUpdated(object sender, EventArgs e)
        {
            this.bindUsersGridViewData();
        }

        private void createUsersDataGridView()
        {
            // Headers use the form's own font name and size, made bold.
            this.dgvUsers.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(this.Font.Name, this.Font.Size, System.Drawing.FontStyle.Bold);
            this.dgvUsers.AutoGenerateColumns = false;
            this.dgvUsers.AutoSize = true;
            this.dgvUsers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            // Single, full-row selection is what lets Edit, Delete and the link click each resolve
            // exactly one user name.
            this.dgvUsers.MultiSelect = false;
            this.dgvUsers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Columns are added in this order, giving the indexes UserID 0, UserName 1, FullName
            // 2, EmailAddress 3, UserRole 4 and the link 5; the handlers hard-code 1 and 5, so
            // inserting a column shifts them.
            DataGridViewTextBoxColumn userIDColumn = new DataGridViewTextBoxColumn();
            userIDColumn.DataPropertyName = "UserID";
            userIDColumn.Name = "UserID";
            userIDColumn.Visible = false;
            this.dgvUsers.Columns.Add(userIDColumn);

            DataGridViewTextBoxColumn userNameColumn = new DataGridViewTextBoxColumn();
            userNameColumn.DataPropertyName = "UserName";
            userNameColumn.Name = "UserName";
            userNameColumn.HeaderText = "User Name";
            userNameColumn.ReadOnly = true;
            this.dgvUsers.Columns.Add(userNameColumn);
            
            DataGridViewTextBoxColumn fullNameColumn = new DataGridViewTextBoxColumn();
            fullNameColumn.DataPropertyName = "FullName";
            fullNameColumn.Name = "FullName";
            fullNameColumn.HeaderText = "Full Name";
            fullNameColumn.ReadOnly = true;
            this.dgvUsers.Columns.Add(fullNameColumn);

            DataGridViewTextBoxColumn emailAddressColumn = new DataGridViewTextBoxColumn();
            emailAddressColumn.DataPropertyName = "EmailAddress";
            emailAddressColumn.Name = "EmailAddress";
            emailAddressColumn.HeaderText = "Email Address";
            emailAddressColumn.ReadOnly = true;            
            this.dgvUsers.Columns.Add(emailAddressColumn);


            DataGridViewTextBoxColumn userRoleColumn = new DataGridViewTextBoxColumn();
            userRoleColumn.DataPropertyName = "UserRole";
            userRoleColumn.Name = "UserRole";
            userRoleColumn.HeaderText = "User Role";
            userRoleColumn.ReadOnly = true;
            userRoleColumn.Width = 100;
            this.dgvUsers.Columns.Add(userRoleColumn);

            DataGridViewLinkColumn changePasswdColumn = new DataGridViewLinkColumn();
            // Under Mono the link column's setters reach its grid, so it is added first.
            this.dgvUsers.Columns.Add(changePasswdColumn);
            changePasswdColumn.UseColumnTextForLinkValue = true;
            changePasswdColumn.TrackVisitedState = false;
            changePasswdColumn.LinkBehavior = LinkBehavior.HoverUnderline;
            changePasswdColumn.Text = "Change Password";
            changePasswdColumn.HeaderText = "Change Password";

			this.dgvUsers.MultiSelect = false;

            // Keeps the grid from offering a blank row for a new user.
            this.bindingSourceUsers.AllowNew = false;
            this.dgvUsers.CellClick += dgvUsers_CellClick;
            // At this point the source holds only the item type; real rows arrive in
            // bindUsersGridViewData.
            this.dgvUsers.DataSource = this.bindingSourceUsers;
        }

        void dgvUsers_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Index 5 is the link column added last in createUsersDataGridView; clicks on any
            // other column are ignored.
            if (e.ColumnIndex == 5) // Change Password
            {
                string selectedUserName = string.Empty;

                // The user is taken from the selected row rather than from e.RowIndex.
                if (this.dgvUsers.SelectedRows != null && this.dgvUsers.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow row in this.dgvUsers.SelectedRows)
                    {
                        if (row.Cells != null && row.Cells.Count > 1)
                        {
                            selectedUserName = row.Cells[1].Value.ToString();

                            if (!string.IsNullOrEmpty(selectedUserName))
                            {
                                // Same rule as Edit: the user's own account, or any account for
                                // Administrator or System.
                                if (Global.LoggedInUserName == selectedUserName || CommonHelper.GetUserRole(Global.LoggedInUserName) == RentaDorUserRole.Administrator || CommonHelper.GetUserRole(Global.LoggedInUserName) == RentaDorUserRole.System)
                                {
                                    using (ChangePasswordForm form = new ChangePasswordForm(selectedUserName))
                                    {
                                        form.StartPosition = FormStartPosition.CenterParent;
                                        form.ShowDialog(this);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show(this, "You are not allowed to perform this operaion.", "Not Allowed", MessageBoxButtons.OK);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void bindUsersGridViewData()
        {
            using (IBridaliaMembershipProvider provider = new BridaliaMembershipProvider(CommonHelper.GetLoggerInstance)) 
            {
                if (provider != null)
                {
                    // System users are left out of the list, so they never show up here and cannot
                    // be edited, deleted or given a new password from this form.
                    listOfUsers = provider.GetAllUsersButNotSystemUsers();
                    // Assigning a new DataSource rebuilds the grid rows, which is why the link
                    // text has to be set again after every bind.
                    this.bindingSourceUsers.DataSource = listOfUsers;
                    // Under Mono a row's link cell does not take the column's UseColumnTextForLinkValue,
                    // so each row is given the column's text.
                    foreach (DataGridViewRow row in this.dgvUsers.Rows)
                    {
                        // Index 5 is the link column; see the column order in
                        // createUsersDataGridView.
                        row.Cells[5].Value = "Change Password";
                    }
                    // No row starts out selected, so Edit and Delete need an explicit choice;
                    // columns are then sized to the loaded text.
                    this.dgvUsers.ClearSelection();
                    this.dgvUsers.AutoResizeColumns();
                }
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Close ends the form; an owner that opened it with ShowDialog then gets control back.
            this.Close();
        }
        #endregion
    }
}
