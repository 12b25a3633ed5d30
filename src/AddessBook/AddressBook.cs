using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RentaDor.DataGateway;
using RentaDor.Entity;

namespace RentaDor.AddessBook
{
    /// <summary>
    /// The address book: lists every contact, adds, edits and deletes them. With
    /// ShowSelectedAddressPanel another window can take To, Cc and Bcc addresses from it.
    /// </summary>
    public partial class AddressBook : Form
    {
        /// <summary>
        /// The address type that the gateway stores for e-mail addresses (auto-complete reads 2).
        /// </summary>
        private const long EmailAddressType = 2;

        private static readonly Regex emailRegex = new Regex(@"^[^@\s,;<>]+@[^@\s,;<>]+\.[^@\s,;<>]+$");

        /// <summary>
        /// The id of the contact in the fields; 0 for a new one.
        /// </summary>
        private long editingItemId;

        /// <summary>
        /// Starts false to match the designer, where the panel is hidden.
        /// </summary>
        private bool showSelectedAddressPanel;

        public AddressBook()
        {
            InitializeComponent();
            // Contacts are bound on Load rather than here, so a caller can set
            // ShowSelectedAddressPanel before the window appears.
            this.Load += AddressBook_Load;
        }

        public bool ShowSelectedAddressPanel
        {
            get { return this.showSelectedAddressPanel; }
            set
            {
                // Without this return, setting true twice would grow the window by the panel
                // height twice.
                if (this.showSelectedAddressPanel == value)
                {
                    return;
                }
                this.showSelectedAddressPanel = value;
                this.panelSelectedAddress.Visible = value;
                // The panel is docked below the rest, so the window grows or shrinks by its height.
                this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height + (value ? this.panelSelectedAddress.Height : -this.panelSelectedAddress.Height));
            }
        }

        /// <summary>
        /// The addresses chosen in the selected-address panel, comma separated.
        /// </summary>
        public string SelectedToAddresses
        {
            get { return this.textBoxTo.Text; }
        }

        public string SelectedCcAddresses
        {
            get { return this.textBoxCc.Text; }
        }

        public string SelectedBccAddresses
        {
            get { return this.textBoxBcc.Text; }
        }

        private void AddressBook_Load(object sender, EventArgs e)
        {
            // Bind first: binding leaves no row selected, and clearing then puts the fields in
            // new-contact state.
            this.bindContacts();
            this.clearFields();
        }

        private void bindContacts()
        {
            // Detached while rows are rebuilt so that clearing and adding rows does not load
            // contacts into the fields. It is reattached only after the selection is cleared.
            this.dgvContacts.SelectionChanged -= dgvContacts_SelectionChanged;
            this.dgvContacts.Rows.Clear();
            using (IAddressBookDbManagement gateway = new AddressBookGateway(CommonHelper.GetLoggerInstance))
            {
                List<AddressBookItem> items = gateway.GetAllAddressBook_Addresses();
                if (items != null)
                {
                    foreach (AddressBookItem item in items)
                    {
                        // Cell order must stay id, name, company, default e-mail. Other methods
                        // read cells 0, 1 and 3. Trim drops the space when one name part is
                        // missing.
                        this.dgvContacts.Rows.Add(item.AddressBookItemId, ((item.FirstName ?? "") + " " + (item.LastName ?? "")).Trim(), item.CompanyName, item.DefaultEmailAddress);
                    }
                }
            }
            this.dgvContacts.ClearSelection();
            this.dgvContacts.SelectionChanged += dgvContacts_SelectionChanged;
        }

        private long getSelectedItemId()
        {
            if (this.dgvContacts.SelectedRows.Count > 0)
            {
                // Cell 0 is the hidden id column.
                return Convert.ToInt64(this.dgvContacts.SelectedRows[0].Cells[0].Value);
            }
            // 0 doubles as "nothing selected" and the id of a new contact.
            return 0;
        }

        private void clearFields()
        {
            // Back to 0, so the next save inserts.
            this.editingItemId = 0;
            this.textBoxFirstName.Text = string.Empty;
            this.textBoxLastName.Text = string.Empty;
            this.textBoxCompany.Text = string.Empty;
            this.textBoxDesignation.Text = string.Empty;
            this.textBoxCountry.Text = string.Empty;
            this.textBoxCity.Text = string.Empty;
            this.textBoxAddress.Text = string.Empty;
            this.listBoxAddresses.Items.Clear();
            this.groupBoxContact.Text = "New contact";
        }

        /// <summary>
        /// Brings the contact into the fields for editing.
        /// </summary>
        internal void LoadContact(long addressBookItemId)
        {
            // Cleared first, so an id that is not found leaves an empty new-contact form.
            this.clearFields();
            using (IAddressBookDbManagement gateway = new AddressBookGateway(CommonHelper.GetLoggerInstance))
            {
                AddressBookItem item = gateway.GetAddressBook_Address(addressBookItemId);
                if (item == null)
                {
                    return;
                }
                this.editingItemId = item.AddressBookItemId;
                this.textBoxFirstName.Text = item.FirstName;
                this.textBoxLastName.Text = item.LastName;
                this.textBoxCompany.Text = item.CompanyName;
                this.textBoxDesignation.Text = item.Designation;
                this.textBoxCountry.Text = item.Country;
                this.textBoxCity.Text = item.City;
                if (item.ListOfAddresses != null)
                {
                    foreach (AddressBookAddress address in item.ListOfAddresses)
                    {
                        this.listBoxAddresses.Items.Add(address.DestinationAddress);
                    }
                }
                this.groupBoxContact.Text = "Edit contact";
            }
        }

        /// <summary>
        /// Adds the contact in the fields, or updates it when one was loaded. Returns the message
        /// to show, or null when it is saved.
        /// </summary>
        internal string SaveContact(string firstName, string lastName, string companyName, string designation, string country, string city, List<string> addresses)
        {
            addresses = addresses.Where(a => !string.IsNullOrWhiteSpace(a)).Select(a => a.Trim()).ToList();
            // A company or city alone is not enough to save.
            if (string.IsNullOrWhiteSpace(firstName) && string.IsNullOrWhiteSpace(lastName) && addresses.Count == 0)
            {
                return "Enter a name or an e-mail address.";
            }
            // The first bad address stops the save; nothing is written.
            foreach (string address in addresses)
            {
                if (!emailRegex.IsMatch(address))
                {
                    return string.Format("\"{0}\" is not an e-mail address.", address);
                }
            }

            AddressBookItem item = new AddressBookItem();
            item.AddressBookItemId = this.editingItemId;
            item.FirstName = (firstName ?? "").Trim();
            item.LastName = (lastName ?? "").Trim();
            item.CompanyName = (companyName ?? "").Trim();
            item.Designation = (designation ?? "").Trim();
            item.Country = (country ?? "").Trim();
            item.City = (city ?? "").Trim();
            item.CreatedBy = Global.LoggedInUserName;
            // Set on every save, updates included.
            item.CreatedOn = CommonHelper.DateTimeToUnixTimeStamp(DateTime.Now);
            // Duplicates differing only in case collapse to the first spelling. Each address takes
            // the contact id as it is now, which is 0 for a new contact.
            item.ListOfAddresses = addresses.Distinct(StringComparer.OrdinalIgnoreCase).Select(a => new AddressBookAddress()
            {
                AddressBookItemId = this.editingItemId,
                AddressType = EmailAddressType,
                DestinationAddress = a,
                CreatedBy = item.CreatedBy,
                CreatedOn = item.CreatedOn
            }).ToList();

            using (IAddressBookDbManagement gateway = new AddressBookGateway(CommonHelper.GetLoggerInstance))
            {
                if (this.editingItemId == 0)
                {
                    int newId = gateway.InsertAddressBook_Address(item);
                    // A failed insert leaves editingItemId at 0, so a retry inserts again.
                    if (newId <= 0)
                    {
                        return "The contact could not be saved.";
                    }
                    // Kept so a second save updates this contact instead of inserting a copy.
                    this.editingItemId = newId;
                }
                else if (!gateway.UpdateAddressBookItem(item))
                {
                    return "The contact could not be saved.";
                }
            }
            this.bindContacts();
            return null;
        }

        internal bool DeleteContact(long addressBookItemId)
        {
            bool result;
            using (IAddressBookDbManagement gateway = new AddressBookGateway(CommonHelper.GetLoggerInstance))
            {
                result = gateway.DeleteAddressBookItem(addressBookItemId);
            }
            // Fields and grid are reset whether or not the delete succeeded.
            this.clearFields();
            this.bindContacts();
            return result;
        }

        private void dgvContacts_SelectionChanged(object sender, EventArgs e)
        {
            long id = this.getSelectedItemId();
            // A cleared selection leaves the fields as they are.
            if (id > 0)
            {
                this.LoadContact(id);
            }
        }

        private void buttonAddAddress_Click(object sender, EventArgs e)
        {
            string address = this.textBoxAddress.Text.Trim();
            if (address.Length == 0)
            {
                return;
            }
            if (!emailRegex.IsMatch(address))
            {
                MessageBox.Show(this, string.Format("\"{0}\" is not an e-mail address.", address), "Address Book", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // This match is exact, so case variants can both be listed. SaveContact merges them.
            if (!this.listBoxAddresses.Items.Contains(address))
            {
                this.listBoxAddresses.Items.Add(address);
            }
            // Only emptied once the address is listed; an invalid one stays for correction.
            this.textBoxAddress.Text = string.Empty;
        }

        private void buttonRemoveAddress_Click(object sender, EventArgs e)
        {
            if (this.listBoxAddresses.SelectedIndex >= 0)
            {
                this.listBoxAddresses.Items.RemoveAt(this.listBoxAddresses.SelectedIndex);
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            this.dgvContacts.ClearSelection();
            this.clearFields();
            this.textBoxFirstName.Focus();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Only strings are ever added to the list box, so the cast holds.
            List<string> addresses = this.listBoxAddresses.Items.Cast<string>().ToList();
            // An address typed but not yet added goes with the others.
            if (this.textBoxAddress.Text.Trim().Length > 0)
            {
                // Added untrimmed; SaveContact trims and removes duplicates.
                addresses.Add(this.textBoxAddress.Text);
            }
            string message = this.SaveContact(this.textBoxFirstName.Text, this.textBoxLastName.Text, this.textBoxCompany.Text, this.textBoxDesignation.Text, this.textBoxCountry.Text, this.textBoxCity.Text, addresses);
            if (message != null)
            {
                MessageBox.Show(this, message, "Address Book", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Reloads from the store so the fields show what was saved under "Edit contact".
            // bindContacts left no row selected.
            this.LoadContact(this.editingItemId);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Deletes the highlighted row, not necessarily the contact in the fields. After New
            // there is none.
            long id = this.getSelectedItemId();
            if (id <= 0)
            {
                MessageBox.Show(this, "Select a contact and then press delete button", "Not Found", MessageBoxButtons.OK);
                return;
            }
            string name = Convert.ToString(this.dgvContacts.SelectedRows[0].Cells[1].Value);
            if (string.IsNullOrEmpty(name))
            {
                // Falls back to the default e-mail when both name parts were empty.
                name = Convert.ToString(this.dgvContacts.SelectedRows[0].Cells[3].Value);
            }
            var result = MessageBox.Show(this, string.Format("Do you want to delete contact : {0}", name), "Confirmation", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                this.DeleteContact(id);
            }
        }

        private void addSelectedAddressTo(TextBox textBox)
        {
            if (this.dgvContacts.SelectedRows.Count == 0)
            {
                return;
            }
            // Only the contact's default e-mail is taken; a contact without one adds nothing.
            string address = Convert.ToString(this.dgvContacts.SelectedRows[0].Cells[3].Value);
            if (string.IsNullOrEmpty(address))
            {
                return;
            }
            // The field is parsed, the address appended once, and the list written back.
            List<string> list = CommonHelper.CreateListFromCommaSeperatedString(textBox.Text);
            if (!list.Contains(address))
            {
                list.Add(address);
            }
            textBox.Text = CommonHelper.GetEmailAddressesString(list);
        }

        private void buttonTo_Click(object sender, EventArgs e)
        {
            this.addSelectedAddressTo(this.textBoxTo);
        }

        private void buttonCc_Click(object sender, EventArgs e)
        {
            this.addSelectedAddressTo(this.textBoxCc);
        }

        private void buttonBcc_Click(object sender, EventArgs e)
        {
            this.addSelectedAddressTo(this.textBoxBcc);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Set before Close so ShowDialog returns OK. Closing through buttonClose_Click returns
            // Cancel instead.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
