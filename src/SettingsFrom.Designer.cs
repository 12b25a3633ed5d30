namespace RentaDor
{
    partial class SettingsFrom
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabEmailSettings = new System.Windows.Forms.TabControl();
            this.tabPageIdpEmailSetting = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxIdpDisplayName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxIdpEmailAddress = new System.Windows.Forms.TextBox();
            this.labelIDPServerDomain = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxFromName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxPhone = new System.Windows.Forms.TextBox();
            this.buttonIDPActive = new System.Windows.Forms.Button();
            this.buttonIdpDelete = new System.Windows.Forms.Button();
            this.buttonIdpSave = new System.Windows.Forms.Button();
            this.buttonIdpCancel = new System.Windows.Forms.Button();
            this.tabPageInternetEmailSetting = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxInternetDisplayName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxVesselName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.textBoxInternetEmailAddress = new System.Windows.Forms.TextBox();
            this.labelInternetServerDomain = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxInternetPassword = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxPopServer = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxPopPort = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxSmtpServer = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxSmtpPort = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxAutoCheckEmails = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDownBatchDownloadLimit = new System.Windows.Forms.NumericUpDown();
            this.labelEqualSign = new System.Windows.Forms.Label();
            this.labelSizeDisplayLimit = new System.Windows.Forms.Label();
            this.linkLabelSetDefaultLimit = new System.Windows.Forms.LinkLabel();
            this.label14 = new System.Windows.Forms.Label();
            this.textBoxAttachmentSize = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBoxInternetSignature = new System.Windows.Forms.TextBox();
            this.buttonInternetActive = new System.Windows.Forms.Button();
            this.buttonInternetDelete = new System.Windows.Forms.Button();
            this.buttonInternetSave = new System.Windows.Forms.Button();
            this.buttonInternetCancel = new System.Windows.Forms.Button();
            this.tabPageGeneralSettings = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.fontComboBoxControl1 = new RentaDor.RentaVel.FontComboBoxControl();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBoxFontSize = new System.Windows.Forms.ComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.buttonSaveGeneralSettings = new System.Windows.Forms.Button();
            this.buttonCancelGeneralSetting = new System.Windows.Forms.Button();
            this.contextMenuStripActivatedButton = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.activedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notActivatedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabEmailSettings.SuspendLayout();
            this.tabPageIdpEmailSetting.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPageInternetEmailSetting.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBatchDownloadLimit)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.tabPageGeneralSettings.SuspendLayout();
            this.contextMenuStripActivatedButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabEmailSettings
            // 
            this.tabEmailSettings.Controls.Add(this.tabPageIdpEmailSetting);
            this.tabEmailSettings.Controls.Add(this.tabPageInternetEmailSetting);
            this.tabEmailSettings.Controls.Add(this.tabPageGeneralSettings);
            this.tabEmailSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabEmailSettings.Location = new System.Drawing.Point(0, 0);
            this.tabEmailSettings.Name = "tabEmailSettings";
            this.tabEmailSettings.SelectedIndex = 0;
            this.tabEmailSettings.Size = new System.Drawing.Size(584, 471);
            this.tabEmailSettings.TabIndex = 0;
            this.tabEmailSettings.SelectedIndexChanged += new System.EventHandler(this.tabEmailSettins_SelectedIndexChanged);
            // 
            // tabPageIdpEmailSetting
            // 
            this.tabPageIdpEmailSetting.Controls.Add(this.groupBox1);
            this.tabPageIdpEmailSetting.Controls.Add(this.buttonIDPActive);
            this.tabPageIdpEmailSetting.Controls.Add(this.buttonIdpDelete);
            this.tabPageIdpEmailSetting.Controls.Add(this.buttonIdpSave);
            this.tabPageIdpEmailSetting.Controls.Add(this.buttonIdpCancel);
            this.tabPageIdpEmailSetting.Location = new System.Drawing.Point(4, 22);
            this.tabPageIdpEmailSetting.Name = "tabPageIdpEmailSetting";
            this.tabPageIdpEmailSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageIdpEmailSetting.Size = new System.Drawing.Size(576, 445);
            this.tabPageIdpEmailSetting.TabIndex = 0;
            this.tabPageIdpEmailSetting.Text = "IDP e-mail settings";
            this.tabPageIdpEmailSetting.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.textBoxIdpDisplayName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxIdpEmailAddress);
            this.groupBox1.Controls.Add(this.labelIDPServerDomain);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(552, 220);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "IDP (satellite) e-mail account";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 32);
            this.label5.Name = "label5";
            this.label5.Text = "Display name";
            // 
            // textBoxIdpDisplayName
            // 
            this.textBoxIdpDisplayName.Location = new System.Drawing.Point(150, 29);
            this.textBoxIdpDisplayName.Name = "textBoxIdpDisplayName";
            this.textBoxIdpDisplayName.Size = new System.Drawing.Size(220, 20);
            this.textBoxIdpDisplayName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 62);
            this.label2.Name = "label2";
            this.label2.Text = "E-mail account";
            // 
            // textBoxIdpEmailAddress
            // 
            this.textBoxIdpEmailAddress.Location = new System.Drawing.Point(150, 59);
            this.textBoxIdpEmailAddress.Name = "textBoxIdpEmailAddress";
            this.textBoxIdpEmailAddress.Size = new System.Drawing.Size(150, 20);
            this.textBoxIdpEmailAddress.TabIndex = 1;
            // 
            // labelIDPServerDomain
            // 
            this.labelIDPServerDomain.AutoSize = true;
            this.labelIDPServerDomain.Location = new System.Drawing.Point(302, 62);
            this.labelIDPServerDomain.Name = "labelIDPServerDomain";
            this.labelIDPServerDomain.Text = "@";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.textBoxFromName);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.textBoxPhone);
            this.groupBox3.Location = new System.Drawing.Point(16, 100);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(520, 100);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Signature";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 30);
            this.label8.Name = "label8";
            this.label8.Text = "From name";
            // 
            // textBoxFromName
            // 
            this.textBoxFromName.Location = new System.Drawing.Point(134, 27);
            this.textBoxFromName.Name = "textBoxFromName";
            this.textBoxFromName.Size = new System.Drawing.Size(220, 20);
            this.textBoxFromName.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 60);
            this.label12.Name = "label12";
            this.label12.Text = "Phone";
            // 
            // textBoxPhone
            // 
            this.textBoxPhone.Location = new System.Drawing.Point(134, 57);
            this.textBoxPhone.Name = "textBoxPhone";
            this.textBoxPhone.Size = new System.Drawing.Size(220, 20);
            this.textBoxPhone.TabIndex = 1;
            // 
            // buttonIDPActive
            // 
            this.buttonIDPActive.Location = new System.Drawing.Point(12, 405);
            this.buttonIDPActive.Name = "buttonIDPActive";
            this.buttonIDPActive.Size = new System.Drawing.Size(110, 26);
            this.buttonIDPActive.TabIndex = 3;
            this.buttonIDPActive.Text = "Not Activated";
            this.toolTip1.SetToolTip(this.buttonIDPActive, "Activate or deactivate this mailbox");
            // 
            // buttonIdpDelete
            // 
            this.buttonIdpDelete.Location = new System.Drawing.Point(128, 405);
            this.buttonIdpDelete.Name = "buttonIdpDelete";
            this.buttonIdpDelete.Size = new System.Drawing.Size(90, 26);
            this.buttonIdpDelete.TabIndex = 4;
            this.buttonIdpDelete.Text = "Delete";
            this.toolTip1.SetToolTip(this.buttonIdpDelete, "Delete this mailbox and all its e-mails");
            // 
            // buttonIdpSave
            // 
            this.buttonIdpSave.Location = new System.Drawing.Point(378, 405);
            this.buttonIdpSave.Name = "buttonIdpSave";
            this.buttonIdpSave.Size = new System.Drawing.Size(90, 26);
            this.buttonIdpSave.TabIndex = 1;
            this.buttonIdpSave.Text = "Save";
            // 
            // buttonIdpCancel
            // 
            this.buttonIdpCancel.Location = new System.Drawing.Point(474, 405);
            this.buttonIdpCancel.Name = "buttonIdpCancel";
            this.buttonIdpCancel.Size = new System.Drawing.Size(90, 26);
            this.buttonIdpCancel.TabIndex = 2;
            this.buttonIdpCancel.Text = "Cancel";
            // 
            // tabPageInternetEmailSetting
            // 
            this.tabPageInternetEmailSetting.Controls.Add(this.label9);
            this.tabPageInternetEmailSetting.Controls.Add(this.textBoxInternetDisplayName);
            this.tabPageInternetEmailSetting.Controls.Add(this.label4);
            this.tabPageInternetEmailSetting.Controls.Add(this.textBoxVesselName);
            this.tabPageInternetEmailSetting.Controls.Add(this.label6);
            this.tabPageInternetEmailSetting.Controls.Add(this.flowLayoutPanel1);
            this.tabPageInternetEmailSetting.Controls.Add(this.label10);
            this.tabPageInternetEmailSetting.Controls.Add(this.textBoxInternetPassword);
            this.tabPageInternetEmailSetting.Controls.Add(this.label1);
            this.tabPageInternetEmailSetting.Controls.Add(this.textBoxPopServer);
            this.tabPageInternetEmailSetting.Controls.Add(this.label16);
            this.tabPageInternetEmailSetting.Controls.Add(this.textBoxPopPort);
            this.tabPageInternetEmailSetting.Controls.Add(this.label3);
            this.tabPageInternetEmailSetting.Controls.Add(this.textBoxSmtpServer);
            this.tabPageInternetEmailSetting.Controls.Add(this.label17);
            this.tabPageInternetEmailSetting.Controls.Add(this.textBoxSmtpPort);
            this.tabPageInternetEmailSetting.Controls.Add(this.label7);
            this.tabPageInternetEmailSetting.Controls.Add(this.comboBoxAutoCheckEmails);
            this.tabPageInternetEmailSetting.Controls.Add(this.label11);
            this.tabPageInternetEmailSetting.Controls.Add(this.numericUpDownBatchDownloadLimit);
            this.tabPageInternetEmailSetting.Controls.Add(this.labelEqualSign);
            this.tabPageInternetEmailSetting.Controls.Add(this.labelSizeDisplayLimit);
            this.tabPageInternetEmailSetting.Controls.Add(this.linkLabelSetDefaultLimit);
            this.tabPageInternetEmailSetting.Controls.Add(this.label14);
            this.tabPageInternetEmailSetting.Controls.Add(this.textBoxAttachmentSize);
            this.tabPageInternetEmailSetting.Controls.Add(this.groupBox4);
            this.tabPageInternetEmailSetting.Controls.Add(this.buttonInternetActive);
            this.tabPageInternetEmailSetting.Controls.Add(this.buttonInternetDelete);
            this.tabPageInternetEmailSetting.Controls.Add(this.buttonInternetSave);
            this.tabPageInternetEmailSetting.Controls.Add(this.buttonInternetCancel);
            this.tabPageInternetEmailSetting.Location = new System.Drawing.Point(4, 22);
            this.tabPageInternetEmailSetting.Name = "tabPageInternetEmailSetting";
            this.tabPageInternetEmailSetting.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageInternetEmailSetting.Size = new System.Drawing.Size(576, 445);
            this.tabPageInternetEmailSetting.TabIndex = 1;
            this.tabPageInternetEmailSetting.Text = "Internet e-mail settings";
            this.tabPageInternetEmailSetting.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 18);
            this.label9.Name = "label9";
            this.label9.Text = "Display name";
            // 
            // textBoxInternetDisplayName
            // 
            this.textBoxInternetDisplayName.Location = new System.Drawing.Point(190, 15);
            this.textBoxInternetDisplayName.Name = "textBoxInternetDisplayName";
            this.textBoxInternetDisplayName.Size = new System.Drawing.Size(220, 20);
            this.textBoxInternetDisplayName.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 46);
            this.label4.Name = "label4";
            this.label4.Text = "Vessel name";
            // 
            // textBoxVesselName
            // 
            this.textBoxVesselName.Location = new System.Drawing.Point(190, 43);
            this.textBoxVesselName.Name = "textBoxVesselName";
            this.textBoxVesselName.Size = new System.Drawing.Size(220, 20);
            this.textBoxVesselName.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 74);
            this.label6.Name = "label6";
            this.label6.Text = "E-mail account";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.textBoxInternetEmailAddress);
            this.flowLayoutPanel1.Controls.Add(this.labelInternetServerDomain);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(187, 68);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(380, 26);
            this.flowLayoutPanel1.TabIndex = 2;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // textBoxInternetEmailAddress
            // 
            this.textBoxInternetEmailAddress.Location = new System.Drawing.Point(3, 3);
            this.textBoxInternetEmailAddress.Name = "textBoxInternetEmailAddress";
            this.textBoxInternetEmailAddress.Size = new System.Drawing.Size(120, 20);
            this.textBoxInternetEmailAddress.TabIndex = 0;
            // 
            // labelInternetServerDomain
            // 
            this.labelInternetServerDomain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.labelInternetServerDomain.Location = new System.Drawing.Point(126, 6);
            this.labelInternetServerDomain.Margin = new System.Windows.Forms.Padding(0, 6, 3, 0);
            this.labelInternetServerDomain.Name = "labelInternetServerDomain";
            this.labelInternetServerDomain.ReadOnly = true;
            this.labelInternetServerDomain.Size = new System.Drawing.Size(180, 13);
            this.labelInternetServerDomain.TabIndex = 1;
            this.labelInternetServerDomain.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 102);
            this.label10.Name = "label10";
            this.label10.Text = "Password";
            // 
            // textBoxInternetPassword
            // 
            this.textBoxInternetPassword.Location = new System.Drawing.Point(190, 99);
            this.textBoxInternetPassword.Name = "textBoxInternetPassword";
            this.textBoxInternetPassword.Size = new System.Drawing.Size(220, 20);
            this.textBoxInternetPassword.TabIndex = 3;
            this.textBoxInternetPassword.UseSystemPasswordChar = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 130);
            this.label1.Name = "label1";
            this.label1.Text = "POP (incoming) server";
            // 
            // textBoxPopServer
            // 
            this.textBoxPopServer.Location = new System.Drawing.Point(190, 127);
            this.textBoxPopServer.Name = "textBoxPopServer";
            this.textBoxPopServer.Size = new System.Drawing.Size(220, 20);
            this.textBoxPopServer.TabIndex = 4;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(420, 130);
            this.label16.Name = "label16";
            this.label16.Text = "Port";
            // 
            // textBoxPopPort
            // 
            this.textBoxPopPort.Location = new System.Drawing.Point(460, 127);
            this.textBoxPopPort.Name = "textBoxPopPort";
            this.textBoxPopPort.Size = new System.Drawing.Size(60, 20);
            this.textBoxPopPort.TabIndex = 5;
            this.textBoxPopPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPopPort_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 158);
            this.label3.Name = "label3";
            this.label3.Text = "SMTP (outgoing) server";
            // 
            // textBoxSmtpServer
            // 
            this.textBoxSmtpServer.Location = new System.Drawing.Point(190, 155);
            this.textBoxSmtpServer.Name = "textBoxSmtpServer";
            this.textBoxSmtpServer.Size = new System.Drawing.Size(220, 20);
            this.textBoxSmtpServer.TabIndex = 6;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(420, 158);
            this.label17.Name = "label17";
            this.label17.Text = "Port";
            // 
            // textBoxSmtpPort
            // 
            this.textBoxSmtpPort.Location = new System.Drawing.Point(460, 155);
            this.textBoxSmtpPort.Name = "textBoxSmtpPort";
            this.textBoxSmtpPort.Size = new System.Drawing.Size(60, 20);
            this.textBoxSmtpPort.TabIndex = 7;
            this.textBoxSmtpPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSmtpPort_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 186);
            this.label7.Name = "label7";
            this.label7.Text = "Check e-mails every (minutes)";
            // 
            // comboBoxAutoCheckEmails
            // 
            this.comboBoxAutoCheckEmails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAutoCheckEmails.Location = new System.Drawing.Point(190, 183);
            this.comboBoxAutoCheckEmails.Name = "comboBoxAutoCheckEmails";
            this.comboBoxAutoCheckEmails.Size = new System.Drawing.Size(100, 21);
            this.comboBoxAutoCheckEmails.TabIndex = 8;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 214);
            this.label11.Name = "label11";
            this.label11.Text = "Batch download limit (bytes)";
            // 
            // numericUpDownBatchDownloadLimit
            // 
            this.numericUpDownBatchDownloadLimit.Increment = new decimal(new int[] { 1024, 0, 0, 0 });
            this.numericUpDownBatchDownloadLimit.Location = new System.Drawing.Point(190, 211);
            this.numericUpDownBatchDownloadLimit.Maximum = new decimal(new int[] { 1073741824, 0, 0, 0 });
            this.numericUpDownBatchDownloadLimit.Name = "numericUpDownBatchDownloadLimit";
            this.numericUpDownBatchDownloadLimit.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownBatchDownloadLimit.TabIndex = 9;
            this.toolTip1.SetToolTip(this.numericUpDownBatchDownloadLimit, "0 = do not check the size of a download");
            // 
            // labelEqualSign
            // 
            this.labelEqualSign.AutoSize = true;
            this.labelEqualSign.Location = new System.Drawing.Point(296, 214);
            this.labelEqualSign.Name = "labelEqualSign";
            this.labelEqualSign.Text = "=";
            // 
            // labelSizeDisplayLimit
            // 
            this.labelSizeDisplayLimit.AutoSize = true;
            this.labelSizeDisplayLimit.Location = new System.Drawing.Point(312, 214);
            this.labelSizeDisplayLimit.Name = "labelSizeDisplayLimit";
            this.labelSizeDisplayLimit.Text = "(Do not check)";
            // 
            // linkLabelSetDefaultLimit
            // 
            this.linkLabelSetDefaultLimit.AutoSize = true;
            this.linkLabelSetDefaultLimit.Location = new System.Drawing.Point(440, 214);
            this.linkLabelSetDefaultLimit.Name = "linkLabelSetDefaultLimit";
            this.linkLabelSetDefaultLimit.TabIndex = 10;
            this.linkLabelSetDefaultLimit.TabStop = true;
            this.linkLabelSetDefaultLimit.Text = "Set default";
            this.linkLabelSetDefaultLimit.Click += new System.EventHandler(this.linkLabelSetDefaultLimit_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 242);
            this.label14.Name = "label14";
            this.label14.Text = "Attachment size limit";
            // 
            // textBoxAttachmentSize
            // 
            this.textBoxAttachmentSize.Location = new System.Drawing.Point(190, 239);
            this.textBoxAttachmentSize.Name = "textBoxAttachmentSize";
            this.textBoxAttachmentSize.ReadOnly = true;
            this.textBoxAttachmentSize.Size = new System.Drawing.Size(100, 20);
            this.textBoxAttachmentSize.TabIndex = 11;
            this.textBoxAttachmentSize.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBoxInternetSignature);
            this.groupBox4.Location = new System.Drawing.Point(12, 270);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(8, 3, 8, 8);
            this.groupBox4.Size = new System.Drawing.Size(552, 125);
            this.groupBox4.TabIndex = 12;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Signature";
            // 
            // textBoxInternetSignature
            // 
            this.textBoxInternetSignature.AcceptsReturn = true;
            this.textBoxInternetSignature.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxInternetSignature.Multiline = true;
            this.textBoxInternetSignature.Name = "textBoxInternetSignature";
            this.textBoxInternetSignature.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxInternetSignature.TabIndex = 0;
            // 
            // buttonInternetActive
            // 
            this.buttonInternetActive.Location = new System.Drawing.Point(12, 405);
            this.buttonInternetActive.Name = "buttonInternetActive";
            this.buttonInternetActive.Size = new System.Drawing.Size(110, 26);
            this.buttonInternetActive.TabIndex = 15;
            this.buttonInternetActive.Text = "Not Activated";
            this.toolTip1.SetToolTip(this.buttonInternetActive, "Activate or deactivate this mailbox");
            // 
            // buttonInternetDelete
            // 
            this.buttonInternetDelete.Location = new System.Drawing.Point(128, 405);
            this.buttonInternetDelete.Name = "buttonInternetDelete";
            this.buttonInternetDelete.Size = new System.Drawing.Size(90, 26);
            this.buttonInternetDelete.TabIndex = 16;
            this.buttonInternetDelete.Text = "Delete";
            this.toolTip1.SetToolTip(this.buttonInternetDelete, "Delete this mailbox and all its e-mails");
            // 
            // buttonInternetSave
            // 
            this.buttonInternetSave.Location = new System.Drawing.Point(378, 405);
            this.buttonInternetSave.Name = "buttonInternetSave";
            this.buttonInternetSave.Size = new System.Drawing.Size(90, 26);
            this.buttonInternetSave.TabIndex = 13;
            this.buttonInternetSave.Text = "Save";
            // 
            // buttonInternetCancel
            // 
            this.buttonInternetCancel.Location = new System.Drawing.Point(474, 405);
            this.buttonInternetCancel.Name = "buttonInternetCancel";
            this.buttonInternetCancel.Size = new System.Drawing.Size(90, 26);
            this.buttonInternetCancel.TabIndex = 14;
            this.buttonInternetCancel.Text = "Cancel";
            // 
            // tabPageGeneralSettings
            // 
            this.tabPageGeneralSettings.Controls.Add(this.label13);
            this.tabPageGeneralSettings.Controls.Add(this.fontComboBoxControl1);
            this.tabPageGeneralSettings.Controls.Add(this.label15);
            this.tabPageGeneralSettings.Controls.Add(this.comboBoxFontSize);
            this.tabPageGeneralSettings.Controls.Add(this.checkBox1);
            this.tabPageGeneralSettings.Controls.Add(this.buttonSaveGeneralSettings);
            this.tabPageGeneralSettings.Controls.Add(this.buttonCancelGeneralSetting);
            this.tabPageGeneralSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageGeneralSettings.Name = "tabPageGeneralSettings";
            this.tabPageGeneralSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGeneralSettings.Size = new System.Drawing.Size(576, 445);
            this.tabPageGeneralSettings.TabIndex = 2;
            this.tabPageGeneralSettings.Text = "General settings";
            this.tabPageGeneralSettings.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 22);
            this.label13.Name = "label13";
            this.label13.Text = "Default font";
            // 
            // fontComboBoxControl1
            // 
            this.fontComboBoxControl1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fontComboBoxControl1.Location = new System.Drawing.Point(150, 19);
            this.fontComboBoxControl1.Name = "fontComboBoxControl1";
            this.fontComboBoxControl1.Size = new System.Drawing.Size(240, 21);
            this.fontComboBoxControl1.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 52);
            this.label15.Name = "label15";
            this.label15.Text = "Default font size";
            // 
            // comboBoxFontSize
            // 
            this.comboBoxFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFontSize.Location = new System.Drawing.Point(150, 49);
            this.comboBoxFontSize.Name = "comboBoxFontSize";
            this.comboBoxFontSize.Size = new System.Drawing.Size(80, 21);
            this.comboBoxFontSize.TabIndex = 1;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(150, 82);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "Check spelling automatically";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // buttonSaveGeneralSettings
            // 
            this.buttonSaveGeneralSettings.Location = new System.Drawing.Point(378, 405);
            this.buttonSaveGeneralSettings.Name = "buttonSaveGeneralSettings";
            this.buttonSaveGeneralSettings.Size = new System.Drawing.Size(90, 26);
            this.buttonSaveGeneralSettings.TabIndex = 3;
            this.buttonSaveGeneralSettings.Text = "Save";
            this.buttonSaveGeneralSettings.Click += new System.EventHandler(this.buttonSaveGeneralSettings_Click);
            // 
            // buttonCancelGeneralSetting
            // 
            this.buttonCancelGeneralSetting.Location = new System.Drawing.Point(474, 405);
            this.buttonCancelGeneralSetting.Name = "buttonCancelGeneralSetting";
            this.buttonCancelGeneralSetting.Size = new System.Drawing.Size(90, 26);
            this.buttonCancelGeneralSetting.TabIndex = 4;
            this.buttonCancelGeneralSetting.Text = "Cancel";
            // 
            // contextMenuStripActivatedButton
            // 
            this.contextMenuStripActivatedButton.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.activedToolStripMenuItem,
            this.notActivatedToolStripMenuItem});
            this.contextMenuStripActivatedButton.Name = "contextMenuStripActivatedButton";
            this.contextMenuStripActivatedButton.Size = new System.Drawing.Size(150, 48);
            // 
            // activedToolStripMenuItem
            // 
            this.activedToolStripMenuItem.Name = "activedToolStripMenuItem";
            this.activedToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.activedToolStripMenuItem.Text = "Activated";
            this.activedToolStripMenuItem.Click += new System.EventHandler(this.activedToolStripMenuItem_Click);
            // 
            // notActivatedToolStripMenuItem
            // 
            this.notActivatedToolStripMenuItem.Name = "notActivatedToolStripMenuItem";
            this.notActivatedToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.notActivatedToolStripMenuItem.Text = "Not Activated";
            this.notActivatedToolStripMenuItem.Click += new System.EventHandler(this.notActivatedToolStripMenuItem_Click);
            // 
            // SettingsFrom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 471);
            this.Controls.Add(this.tabEmailSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsFrom";
            this.Text = "Settings";
            this.tabEmailSettings.ResumeLayout(false);
            this.tabPageIdpEmailSetting.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPageInternetEmailSetting.ResumeLayout(false);
            this.tabPageInternetEmailSetting.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownBatchDownloadLimit)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPageGeneralSettings.ResumeLayout(false);
            this.tabPageGeneralSettings.PerformLayout();
            this.contextMenuStripActivatedButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
