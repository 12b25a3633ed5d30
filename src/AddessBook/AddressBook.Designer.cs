namespace RentaDor.AddessBook
{
    partial class AddressBook
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvContacts = new System.Windows.Forms.DataGridView();
            this.colAddressBookItemId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCompany = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDefaultEmail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelFirstName = new System.Windows.Forms.Label();
            this.textBoxFirstName = new System.Windows.Forms.TextBox();
            this.labelLastName = new System.Windows.Forms.Label();
            this.textBoxLastName = new System.Windows.Forms.TextBox();
            this.labelCompany = new System.Windows.Forms.Label();
            this.textBoxCompany = new System.Windows.Forms.TextBox();
            this.labelDesignation = new System.Windows.Forms.Label();
            this.textBoxDesignation = new System.Windows.Forms.TextBox();
            this.labelCountry = new System.Windows.Forms.Label();
            this.textBoxCountry = new System.Windows.Forms.TextBox();
            this.labelCity = new System.Windows.Forms.Label();
            this.textBoxCity = new System.Windows.Forms.TextBox();
            this.labelAddresses = new System.Windows.Forms.Label();
            this.listBoxAddresses = new System.Windows.Forms.ListBox();
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.buttonAddAddress = new System.Windows.Forms.Button();
            this.buttonRemoveAddress = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.groupBoxContact = new System.Windows.Forms.GroupBox();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonTo = new System.Windows.Forms.Button();
            this.textBoxTo = new System.Windows.Forms.TextBox();
            this.buttonCc = new System.Windows.Forms.Button();
            this.textBoxCc = new System.Windows.Forms.TextBox();
            this.buttonBcc = new System.Windows.Forms.Button();
            this.textBoxBcc = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.panelSelectedAddress = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvContacts)).BeginInit();
            this.groupBoxContact.SuspendLayout();
            this.panelSelectedAddress.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvContacts
            // 
            this.dgvContacts.AllowUserToAddRows = false;
            this.dgvContacts.AllowUserToDeleteRows = false;
            this.dgvContacts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvContacts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvContacts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvContacts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAddressBookItemId,
            this.colName,
            this.colCompany,
            this.colDefaultEmail});
            this.dgvContacts.Location = new System.Drawing.Point(12, 12);
            this.dgvContacts.MultiSelect = false;
            this.dgvContacts.Name = "dgvContacts";
            this.dgvContacts.ReadOnly = true;
            this.dgvContacts.RowHeadersVisible = false;
            this.dgvContacts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvContacts.Size = new System.Drawing.Size(430, 450);
            this.dgvContacts.TabIndex = 0;
            // 
            // colAddressBookItemId
            // 
            this.colAddressBookItemId.HeaderText = "Id";
            this.colAddressBookItemId.Name = "colAddressBookItemId";
            this.colAddressBookItemId.ReadOnly = true;
            this.colAddressBookItemId.Visible = false;
            // 
            // colName
            // 
            this.colName.HeaderText = "Name";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colCompany
            // 
            this.colCompany.HeaderText = "Company";
            this.colCompany.Name = "colCompany";
            this.colCompany.ReadOnly = true;
            // 
            // colDefaultEmail
            // 
            this.colDefaultEmail.HeaderText = "Default E-mail";
            this.colDefaultEmail.Name = "colDefaultEmail";
            this.colDefaultEmail.ReadOnly = true;
            // 
            // labelFirstName
            // 
            this.labelFirstName.AutoSize = true;
            this.labelFirstName.Location = new System.Drawing.Point(12, 28);
            this.labelFirstName.Name = "labelFirstName";
            this.labelFirstName.Text = "First name";
            // 
            // textBoxFirstName
            // 
            this.textBoxFirstName.Location = new System.Drawing.Point(110, 25);
            this.textBoxFirstName.Name = "textBoxFirstName";
            this.textBoxFirstName.Size = new System.Drawing.Size(230, 20);
            this.textBoxFirstName.TabIndex = 0;
            // 
            // labelLastName
            // 
            this.labelLastName.AutoSize = true;
            this.labelLastName.Location = new System.Drawing.Point(12, 55);
            this.labelLastName.Name = "labelLastName";
            this.labelLastName.Text = "Last name";
            // 
            // textBoxLastName
            // 
            this.textBoxLastName.Location = new System.Drawing.Point(110, 52);
            this.textBoxLastName.Name = "textBoxLastName";
            this.textBoxLastName.Size = new System.Drawing.Size(230, 20);
            this.textBoxLastName.TabIndex = 1;
            // 
            // labelCompany
            // 
            this.labelCompany.AutoSize = true;
            this.labelCompany.Location = new System.Drawing.Point(12, 82);
            this.labelCompany.Name = "labelCompany";
            this.labelCompany.Text = "Company";
            // 
            // textBoxCompany
            // 
            this.textBoxCompany.Location = new System.Drawing.Point(110, 79);
            this.textBoxCompany.Name = "textBoxCompany";
            this.textBoxCompany.Size = new System.Drawing.Size(230, 20);
            this.textBoxCompany.TabIndex = 2;
            // 
            // labelDesignation
            // 
            this.labelDesignation.AutoSize = true;
            this.labelDesignation.Location = new System.Drawing.Point(12, 109);
            this.labelDesignation.Name = "labelDesignation";
            this.labelDesignation.Text = "Designation";
            // 
            // textBoxDesignation
            // 
            this.textBoxDesignation.Location = new System.Drawing.Point(110, 106);
            this.textBoxDesignation.Name = "textBoxDesignation";
            this.textBoxDesignation.Size = new System.Drawing.Size(230, 20);
            this.textBoxDesignation.TabIndex = 3;
            // 
            // labelCountry
            // 
            this.labelCountry.AutoSize = true;
            this.labelCountry.Location = new System.Drawing.Point(12, 136);
            this.labelCountry.Name = "labelCountry";
            this.labelCountry.Text = "Country";
            // 
            // textBoxCountry
            // 
            this.textBoxCountry.Location = new System.Drawing.Point(110, 133);
            this.textBoxCountry.Name = "textBoxCountry";
            this.textBoxCountry.Size = new System.Drawing.Size(230, 20);
            this.textBoxCountry.TabIndex = 4;
            // 
            // labelCity
            // 
            this.labelCity.AutoSize = true;
            this.labelCity.Location = new System.Drawing.Point(12, 163);
            this.labelCity.Name = "labelCity";
            this.labelCity.Text = "City";
            // 
            // textBoxCity
            // 
            this.textBoxCity.Location = new System.Drawing.Point(110, 160);
            this.textBoxCity.Name = "textBoxCity";
            this.textBoxCity.Size = new System.Drawing.Size(230, 20);
            this.textBoxCity.TabIndex = 5;
            // 
            // labelAddresses
            // 
            this.labelAddresses.AutoSize = true;
            this.labelAddresses.Location = new System.Drawing.Point(12, 193);
            this.labelAddresses.Name = "labelAddresses";
            this.labelAddresses.Text = "E-mail addresses";
            // 
            // listBoxAddresses
            // 
            this.listBoxAddresses.Location = new System.Drawing.Point(110, 190);
            this.listBoxAddresses.Name = "listBoxAddresses";
            this.listBoxAddresses.Size = new System.Drawing.Size(230, 108);
            this.listBoxAddresses.TabIndex = 6;
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.Location = new System.Drawing.Point(110, 306);
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new System.Drawing.Size(150, 20);
            this.textBoxAddress.TabIndex = 7;
            // 
            // buttonAddAddress
            // 
            this.buttonAddAddress.Location = new System.Drawing.Point(266, 304);
            this.buttonAddAddress.Name = "buttonAddAddress";
            this.buttonAddAddress.Size = new System.Drawing.Size(74, 23);
            this.buttonAddAddress.TabIndex = 8;
            this.buttonAddAddress.Text = "Add";
            this.buttonAddAddress.UseVisualStyleBackColor = true;
            this.buttonAddAddress.Click += new System.EventHandler(this.buttonAddAddress_Click);
            // 
            // buttonRemoveAddress
            // 
            this.buttonRemoveAddress.Location = new System.Drawing.Point(266, 333);
            this.buttonRemoveAddress.Name = "buttonRemoveAddress";
            this.buttonRemoveAddress.Size = new System.Drawing.Size(74, 23);
            this.buttonRemoveAddress.TabIndex = 9;
            this.buttonRemoveAddress.Text = "Remove";
            this.buttonRemoveAddress.UseVisualStyleBackColor = true;
            this.buttonRemoveAddress.Click += new System.EventHandler(this.buttonRemoveAddress_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(266, 400);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(74, 26);
            this.buttonSave.TabIndex = 10;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // groupBoxContact
            // 
            this.groupBoxContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxContact.Controls.Add(this.labelFirstName);
            this.groupBoxContact.Controls.Add(this.textBoxFirstName);
            this.groupBoxContact.Controls.Add(this.labelLastName);
            this.groupBoxContact.Controls.Add(this.textBoxLastName);
            this.groupBoxContact.Controls.Add(this.labelCompany);
            this.groupBoxContact.Controls.Add(this.textBoxCompany);
            this.groupBoxContact.Controls.Add(this.labelDesignation);
            this.groupBoxContact.Controls.Add(this.textBoxDesignation);
            this.groupBoxContact.Controls.Add(this.labelCountry);
            this.groupBoxContact.Controls.Add(this.textBoxCountry);
            this.groupBoxContact.Controls.Add(this.labelCity);
            this.groupBoxContact.Controls.Add(this.textBoxCity);
            this.groupBoxContact.Controls.Add(this.labelAddresses);
            this.groupBoxContact.Controls.Add(this.listBoxAddresses);
            this.groupBoxContact.Controls.Add(this.textBoxAddress);
            this.groupBoxContact.Controls.Add(this.buttonAddAddress);
            this.groupBoxContact.Controls.Add(this.buttonRemoveAddress);
            this.groupBoxContact.Controls.Add(this.buttonSave);
            this.groupBoxContact.Location = new System.Drawing.Point(454, 12);
            this.groupBoxContact.Name = "groupBoxContact";
            this.groupBoxContact.Size = new System.Drawing.Size(354, 450);
            this.groupBoxContact.TabIndex = 1;
            this.groupBoxContact.TabStop = false;
            this.groupBoxContact.Text = "New contact";
            // 
            // buttonNew
            // 
            this.buttonNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonNew.Location = new System.Drawing.Point(12, 472);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(82, 27);
            this.buttonNew.TabIndex = 2;
            this.buttonNew.Text = "New";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDelete.Location = new System.Drawing.Point(106, 472);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(82, 27);
            this.buttonDelete.TabIndex = 3;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(726, 472);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(82, 27);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonTo
            // 
            this.buttonTo.Location = new System.Drawing.Point(12, 8);
            this.buttonTo.Name = "buttonTo";
            this.buttonTo.Size = new System.Drawing.Size(70, 23);
            this.buttonTo.TabIndex = 0;
            this.buttonTo.Text = "To ->";
            this.buttonTo.UseVisualStyleBackColor = true;
            this.buttonTo.Click += new System.EventHandler(this.buttonTo_Click);
            // 
            // textBoxTo
            // 
            this.textBoxTo.Location = new System.Drawing.Point(90, 9);
            this.textBoxTo.Name = "textBoxTo";
            this.textBoxTo.Size = new System.Drawing.Size(620, 20);
            this.textBoxTo.TabIndex = 1;
            // 
            // buttonCc
            // 
            this.buttonCc.Location = new System.Drawing.Point(12, 38);
            this.buttonCc.Name = "buttonCc";
            this.buttonCc.Size = new System.Drawing.Size(70, 23);
            this.buttonCc.TabIndex = 2;
            this.buttonCc.Text = "Cc ->";
            this.buttonCc.UseVisualStyleBackColor = true;
            this.buttonCc.Click += new System.EventHandler(this.buttonCc_Click);
            // 
            // textBoxCc
            // 
            this.textBoxCc.Location = new System.Drawing.Point(90, 39);
            this.textBoxCc.Name = "textBoxCc";
            this.textBoxCc.Size = new System.Drawing.Size(620, 20);
            this.textBoxCc.TabIndex = 3;
            // 
            // buttonBcc
            // 
            this.buttonBcc.Location = new System.Drawing.Point(12, 68);
            this.buttonBcc.Name = "buttonBcc";
            this.buttonBcc.Size = new System.Drawing.Size(70, 23);
            this.buttonBcc.TabIndex = 4;
            this.buttonBcc.Text = "Bcc ->";
            this.buttonBcc.UseVisualStyleBackColor = true;
            this.buttonBcc.Click += new System.EventHandler(this.buttonBcc_Click);
            // 
            // textBoxBcc
            // 
            this.textBoxBcc.Location = new System.Drawing.Point(90, 69);
            this.textBoxBcc.Name = "textBoxBcc";
            this.textBoxBcc.Size = new System.Drawing.Size(620, 20);
            this.textBoxBcc.TabIndex = 5;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(726, 67);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(82, 27);
            this.buttonOk.TabIndex = 6;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // panelSelectedAddress
            // 
            this.panelSelectedAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSelectedAddress.Controls.Add(this.buttonTo);
            this.panelSelectedAddress.Controls.Add(this.textBoxTo);
            this.panelSelectedAddress.Controls.Add(this.buttonCc);
            this.panelSelectedAddress.Controls.Add(this.textBoxCc);
            this.panelSelectedAddress.Controls.Add(this.buttonBcc);
            this.panelSelectedAddress.Controls.Add(this.textBoxBcc);
            this.panelSelectedAddress.Controls.Add(this.buttonOk);
            this.panelSelectedAddress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSelectedAddress.Location = new System.Drawing.Point(0, 510);
            this.panelSelectedAddress.Name = "panelSelectedAddress";
            this.panelSelectedAddress.Size = new System.Drawing.Size(820, 110);
            this.panelSelectedAddress.TabIndex = 1;
            this.panelSelectedAddress.Visible = false;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.dgvContacts);
            this.panelMain.Controls.Add(this.groupBoxContact);
            this.panelMain.Controls.Add(this.buttonNew);
            this.panelMain.Controls.Add(this.buttonDelete);
            this.panelMain.Controls.Add(this.buttonClose);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(820, 510);
            this.panelMain.TabIndex = 0;
            // 
            // AddressBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 510);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelSelectedAddress);
            this.MinimizeBox = false;
            this.Name = "AddressBook";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Address Book";
            ((System.ComponentModel.ISupportInitialize)(this.dgvContacts)).EndInit();
            this.groupBoxContact.ResumeLayout(false);
            this.groupBoxContact.PerformLayout();
            this.panelSelectedAddress.ResumeLayout(false);
            this.panelSelectedAddress.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvContacts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAddressBookItemId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCompany;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDefaultEmail;
        private System.Windows.Forms.Label labelFirstName;
        private System.Windows.Forms.TextBox textBoxFirstName;
        private System.Windows.Forms.Label labelLastName;
        private System.Windows.Forms.TextBox textBoxLastName;
        private System.Windows.Forms.Label labelCompany;
        private System.Windows.Forms.TextBox textBoxCompany;
        private System.Windows.Forms.Label labelDesignation;
        private System.Windows.Forms.TextBox textBoxDesignation;
        private System.Windows.Forms.Label labelCountry;
        private System.Windows.Forms.TextBox textBoxCountry;
        private System.Windows.Forms.Label labelCity;
        private System.Windows.Forms.TextBox textBoxCity;
        private System.Windows.Forms.Label labelAddresses;
        private System.Windows.Forms.ListBox listBoxAddresses;
        private System.Windows.Forms.TextBox textBoxAddress;
        private System.Windows.Forms.Button buttonAddAddress;
        private System.Windows.Forms.Button buttonRemoveAddress;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.GroupBox groupBoxContact;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonTo;
        private System.Windows.Forms.TextBox textBoxTo;
        private System.Windows.Forms.Button buttonCc;
        private System.Windows.Forms.TextBox textBoxCc;
        private System.Windows.Forms.Button buttonBcc;
        private System.Windows.Forms.TextBox textBoxBcc;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Panel panelSelectedAddress;
        private System.Windows.Forms.Panel panelMain;
    }
}
