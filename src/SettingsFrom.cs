/*
 * Settings window for two mailboxes, an IDP one and an Internet (POP3/SMTP) one, plus general
 * editor defaults (font name, font size, spell checking) and a batch download limit. The
 * constructor wires the handlers and fills the two combo boxes. When the form is shown,
 * getBothMailBoxes fills every tab from MailBoxesGateway and VMailSettingsHelper. Each save button
 * validates its tab, upserts its mailbox, stores the general settings, creates or renames the
 * mailbox's folders, and then reloads through getBothMailBoxes. The two nullable ids record which
 * mailboxes exist and are shared by save, activation and delete, while isDataNotSavedYet, raised
 * by any bound text box edit, guards tab switches and closing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RentaDor.DataGateway;
using RentaDor.Helper;
using RentaDor.Model;

namespace RentaDor
{
    public partial class SettingsFrom : Form
    {
        /// <summary>
        /// Id of the stored IDP mailbox, null while none is known; passed to UpSertMailBox, where
        /// null leads to the new-mailbox branch and a value updates that mailbox, and read by the
        /// activation menu and the delete button.
        /// </summary>
        private long? idpMailBoxId;
        /// <summary>
        /// Same role as idpMailBoxId for the POP3 mailbox: set when loading finds one, cleared by
        /// its delete button.
        /// </summary>
        private long? internetMailBoxId;
        /// <summary>
        /// Set by a TextChanged handler on the bound text boxes and cleared after each reload or
        /// save; while it is set, switching tabs or closing the form asks the user first.
        /// </summary>
        private bool isDataNotSavedYet;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabEmailSettings;
        private System.Windows.Forms.TabPage tabPageIdpEmailSetting;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonIDPActive;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button buttonIdpDelete;
        private System.Windows.Forms.Button buttonIdpCancel;
        private System.Windows.Forms.Label labelIDPServerDomain;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox textBoxPhone;
        private System.Windows.Forms.TextBox textBoxFromName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonIdpSave;
        private System.Windows.Forms.TextBox textBoxIdpDisplayName;
        private System.Windows.Forms.TextBox textBoxIdpEmailAddress;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabPageGeneralSettings;
        private System.Windows.Forms.Button buttonCancelGeneralSetting;
        private System.Windows.Forms.Button buttonSaveGeneralSettings;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox comboBoxFontSize;
        private System.Windows.Forms.Label label13;
        private RentaDor.RentaVel.FontComboBoxControl fontComboBoxControl1;
        private System.Windows.Forms.ToolStripMenuItem activedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem notActivatedToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripActivatedButton;
        private System.Windows.Forms.TabPage tabPageInternetEmailSetting;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxPopServer;
        private System.Windows.Forms.TextBox textBoxSmtpServer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxPopPort;
        private System.Windows.Forms.TextBox textBoxSmtpPort;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown numericUpDownBatchDownloadLimit;
        private System.Windows.Forms.LinkLabel linkLabelSetDefaultLimit;
        private System.Windows.Forms.Label labelSizeDisplayLimit;
        private System.Windows.Forms.Label labelEqualSign;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TextBox textBoxInternetEmailAddress;
        private System.Windows.Forms.TextBox labelInternetServerDomain;
        private System.Windows.Forms.ComboBox comboBoxAutoCheckEmails;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button buttonInternetDelete;
        private System.Windows.Forms.Button buttonInternetActive;
        private System.Windows.Forms.Button buttonInternetCancel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxVesselName;
        private System.Windows.Forms.Button buttonInternetSave;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBoxInternetSignature;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxInternetDisplayName;
        private System.Windows.Forms.TextBox textBoxInternetPassword;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxAttachmentSize;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        public SettingsFrom()
        {
            InitializeComponent();

            // Selecting fires before the tab changes, which is what lets
            // TabEmailSettings_Selecting cancel the switch.
            tabEmailSettings.Selecting += new TabControlCancelEventHandler(TabEmailSettings_Selecting);

            this.FormClosing += new FormClosingEventHandler(SettingsFrom_FormClosing);

            // All three cancel buttons share one handler that only closes the form, so the
            // unsaved-changes prompt in FormClosing still applies to them.
            buttonInternetCancel.Click += new EventHandler(this.buttonInternetCancel_Click);
            buttonIdpCancel.Click += new EventHandler(this.buttonInternetCancel_Click);
            buttonCancelGeneralSetting.Click += new EventHandler(this.buttonInternetCancel_Click);

            buttonIdpSave.Click += new EventHandler(ButtonIdpSave_Click);
            buttonInternetSave.Click += new EventHandler(ButtonInternetSave_Click);

            // Loading waits for Shown rather than running here, so the form is already visible
            // when the database is read, and any exception is swallowed by the Shown handler.
            this.Shown += SettingsFrom_Shown;

            // Both activation buttons open the same context menu; the menu item handlers decide
            // which mailbox to change from the selected tab.
            this.buttonIDPActive.Click += new EventHandler(buttonActive_Click);
            this.buttonInternetActive.Click += new EventHandler(buttonActive_Click);

            this.buttonIdpDelete.Click += new EventHandler(buttonIdpDelete_Click);
            this.buttonInternetDelete.Click += new EventHandler(buttonInternetDelete_Click);

            this.textBoxInternetEmailAddress.TextChanged += new EventHandler(this.textBoxInternetEmailAddress_TextChanged);

            // These defaults are set before bindTextChangedEventInForm below, so they do not raise
            // the unsaved flag.
            this.textBoxPopServer.Text = "mail.ship-post.example";
            this.textBoxSmtpServer.Text = "mail.ship-post.example";

            // Hooks every enabled text box under the tab control to set isDataNotSavedYet; any
            // text set after this point, including by getBothMailBoxes, raises the flag until it
            // is cleared again.
            bindTextChangedEventInForm(this.tabEmailSettings);

            // Delete and activation stay disabled until getBothMailBoxes finds the matching
            // mailbox.
            buttonInternetDelete.Enabled = false;
            buttonInternetActive.Enabled = false;
            buttonIdpDelete.Enabled = false;
            buttonIDPActive.Enabled = false;

            this.labelIDPServerDomain.Text = "@terminal-relay.example";
            this.labelInternetServerDomain.Text = emailServerDomain;

            // Maps display text to a check interval in minutes, with -1 for "Disabled". The values
            // are long, so SelectedValue has to be set with a long (as getBothMailBoxes does with
            // Convert.ToInt64(-1)), and it is cast back to long on save.
            Dictionary<string, long> timedictionary = new Dictionary<string, long> { { "Disabled", -1 }, { "5", 5 }, { "10", 10 }, { "15", 15 }, { "30", 30 }, { "45", 45 }, { "60", 60 } };

            // A BindingSource over the dictionary makes each item a KeyValuePair, so the combo
            // shows the key and SelectedValue yields the value.
            comboBoxAutoCheckEmails.DataSource = new BindingSource(timedictionary, null);
            comboBoxAutoCheckEmails.DisplayMember = "key";
            comboBoxAutoCheckEmails.ValueMember = "value";

            // KeyUp is routed to the same handler, so the size label is refreshed on key release
            // as well as on a committed value change.
            this.numericUpDownBatchDownloadLimit.ValueChanged += new EventHandler(NumericUpDownBatchDownloadLimit_ValueChanged);
            this.numericUpDownBatchDownloadLimit.KeyUp +=
                    new KeyEventHandler((s1, e1) => { NumericUpDownBatchDownloadLimit_ValueChanged(s1, EventArgs.Empty); });

            // Font sizes keyed by their display text; the double value is what getBothMailBoxes
            // selects and what saveGeneralSettings stores as text, so 10.5 is saved in its
            // ToString form.
            Dictionary<string, double> fontsizedictionary = new Dictionary<string, double>() 
            {   { "8", 8 },
                { "9", 9 }
                ,{ "10.5", 10.5 }
                ,{ "11", 11 }
                ,{ "12", 12 }
                ,{ "14", 14 }
                ,{ "16", 16 }
                ,{ "18", 18 }
                ,{ "20", 20 }
                ,{ "24", 24 }
                ,{ "32", 32 }

            };

            comboBoxFontSize.DataSource = new BindingSource(fontsizedictionary, null);
            comboBoxFontSize.DisplayMember = "key";
            comboBoxFontSize.ValueMember = "value";
        }

        /// <summary>
        /// Shows any positive limit as a data size string and zero or below as "(Do not check)".
        /// The decimal is cast to int before it is formatted.
        /// </summary>
        void NumericUpDownBatchDownloadLimit_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDownBatchDownloadLimit.Value > 0)
            {
                labelSizeDisplayLimit.Text = CommonHelper.ConvertToDataSizeString((int)numericUpDownBatchDownloadLimit.Value);
            }
            else
            {
                labelSizeDisplayLimit.Text = "(Do not check)";
            }
        }

        /// <summary>
        /// 1048576 is 1024 * 1024, the same 1 MB default that getBothMailBoxes uses. The assignment
        /// raises ValueChanged, which refreshes the size label.
        /// </summary>
        void linkLabelSetDefaultLimit_Click(object sender, EventArgs e)
        {
            this.numericUpDownBatchDownloadLimit.Value = 1048576;
        }

        /// <summary>
        /// Any exception while loading is swallowed, leaving whatever defaults are already in the
        /// controls.
        /// </summary>
        void SettingsFrom_Shown(object sender, EventArgs e)
        {
            try
            {
                getBothMailBoxes();
            }
            catch { }
        }

        /// <summary>
        /// Resets the Internet tab to defaults, reads all mailboxes and fills each tab from the
        /// first IDP and the first POP3 mailbox found, then loads the general settings with
        /// fallbacks. The saves call it again to show the stored values, and it clears
        /// isDataNotSavedYet for the text that its own assignments changed.
        /// </summary>
        private void getBothMailBoxes()
        {
            this.buttonInternetDelete.Enabled = false;
            this.buttonInternetActive.Enabled = false;

            // These defaults show when no POP3 mailbox is stored; when one is found, the branch
            // below overwrites them.
            this.textBoxInternetDisplayName.Text = "Internet";
            this.textBoxInternetEmailAddress.Text = "vesselname";
            this.textBoxInternetPassword.Text = "abcabc";
            this.textBoxPopServer.Text = "mail.ship-post.example";
            this.textBoxPopPort.Text = "110";
            this.textBoxSmtpServer.Text = "mail.ship-post.example";
            this.textBoxSmtpPort.Text = "25";
            this.textBoxInternetSignature.Text = string.Empty;
            // Convert.ToInt64 makes the boxed value a long, so it matches the value of the
            // "Disabled" entry.
            this.comboBoxAutoCheckEmails.SelectedValue = Convert.ToInt64(-1);
            numericUpDownBatchDownloadLimit.Value = 1024 * 1024;

            // The attachment size is display-only text in this form; it comes from the mailbox
            // record below or from this 1 MB default.
            textBoxAttachmentSize.Text = CommonHelper.ConvertToDataSizeString((1024 * 1024));

            using (MailBoxesGateway daoMailBox = new MailBoxesGateway(CommonHelper.GetLoggerInstance))
            {
                // If the list is null or empty, neither branch below runs, so the IDP fields keep
                // their current text and both ids keep their values.
                List<DboMailBox> dboMailBoxList = daoMailBox.GetAllMailBoxes();
                if (dboMailBoxList != null && dboMailBoxList.Count > 0)
                {
                    // Only the first mailbox with the IDP protocol is used; any others are
                    // ignored.
                    DboMailBox dboMailBox = dboMailBoxList.Where(m => m.Protocol == (long)MailProtocol.IDP).FirstOrDefault();
                    if (dboMailBox != null)
                    {
                        this.buttonIdpDelete.Enabled = true;
                        this.buttonIDPActive.Enabled = true;
                        this.idpMailBoxId = dboMailBox.MailBoxId;
                        this.textBoxIdpDisplayName.Text = dboMailBox.DisplayName;
                        // Only the account part before '@' is shown; the domain comes from the
                        // fixed label and is appended again on save.
                        this.textBoxIdpEmailAddress.Text = splitAccountNameAndDomainName(dboMailBox.EmailAddress);
                        // The signature is stored as two lines, the from name and then the phone,
                        // joined by Environment.NewLine when saved. It is split on that same
                        // separator keeping empty pieces, so a blank from name stays blank and
                        // "\r\n555" yields ["", "555"].
                        var splittedTexts = ((!string.IsNullOrEmpty(dboMailBox.Signature)) ? dboMailBox.Signature : "").Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                        // Both boxes are set on every reload, so no earlier value stays behind.
                        if (splittedTexts.Length > 0)
                        {
                            textBoxFromName.Text = splittedTexts[0];
                        }
                        textBoxPhone.Text = splittedTexts.Length > 1 ? splittedTexts[1] : string.Empty;
                        // Only a stored value of 1 counts as active; null or any other number
                        // shows "Not Activated".
                        if (dboMailBox.IsEnabled.HasValue & dboMailBox.IsEnabled == 1)
                        {
                            this.buttonIDPActive.Text = "Activated";
                        }
                        else
                        {
                            this.buttonIDPActive.Text = "Not Activated";
                        }
                    }
                    else
                    {
                        // With no IDP mailbox, the tab shows a default display name and account
                        // and empty signature fields.
                        this.buttonIdpDelete.Enabled = false;
                        this.buttonIDPActive.Enabled = false;
                        this.textBoxIdpDisplayName.Text = "IDP";
                        this.textBoxIdpEmailAddress.Text = "vessel1.idp";
                        this.textBoxFromName.Text = string.Empty;
                        this.textBoxPhone.Text = string.Empty;
                    }

                    // For Internet email settings
                    DboMailBox dboMailBoxInternet = dboMailBoxList.Where(m => m.Protocol == (long)MailProtocol.POP3).FirstOrDefault();
                    // As with IDP, only the first POP3 mailbox found is used.
                    if (dboMailBoxInternet != null)
                    {
                        this.buttonInternetDelete.Enabled = true;
                        this.buttonInternetActive.Enabled = true;
                        this.internetMailBoxId = dboMailBoxInternet.MailBoxId;
                        this.textBoxInternetDisplayName.Text = dboMailBoxInternet.DisplayName;
                        // An empty stored vessel name is shown as the placeholder "Vessel Name".
                        this.textBoxVesselName.Text = !string.IsNullOrEmpty(dboMailBoxInternet.VesselName) ? dboMailBoxInternet.VesselName : "Vessel Name";
                        this.textBoxInternetEmailAddress.Text = splitAccountNameAndDomainName(dboMailBoxInternet.EmailAddress);
                        this.textBoxInternetPassword.Text = dboMailBoxInternet.Password;
                        this.textBoxPopServer.Text = dboMailBoxInternet.IncomingServerAddress;
                        // A null port shows as empty text, which ButtonInternetSave_Click then
                        // rejects as a missing port.
                        this.textBoxPopPort.Text = dboMailBoxInternet.IncomingServerPort.HasValue ? dboMailBoxInternet.IncomingServerPort.Value.ToString() : string.Empty;
                        this.textBoxSmtpServer.Text = dboMailBoxInternet.OutGoingServerAddress;
                        this.textBoxSmtpPort.Text = dboMailBoxInternet.OutGoingServerPort.HasValue ? dboMailBoxInternet.OutGoingServerPort.Value.ToString() : string.Empty;
                        this.textBoxInternetSignature.Text = !string.IsNullOrEmpty(dboMailBoxInternet.Signature) ? dboMailBoxInternet.Signature : ""; ;
                        // A null interval selects 15 minutes.
                        this.comboBoxAutoCheckEmails.SelectedValue = dboMailBoxInternet.CheckMailsAddressMinutes.HasValue ? dboMailBoxInternet.CheckMailsAddressMinutes.Value : 15;

                        textBoxAttachmentSize.Text = dboMailBoxInternet.AttachmentSizeLimit.HasValue ? CommonHelper.ConvertToDataSizeString(dboMailBoxInternet.AttachmentSizeLimit.Value) : CommonHelper.ConvertToDataSizeString((1024 * 1024));

                        if (dboMailBoxInternet.IsEnabled.HasValue & dboMailBoxInternet.IsEnabled == 1)
                        {
                            this.buttonInternetActive.Text = "Activated";
                        }
                        else
                        {
                            this.buttonInternetActive.Text = "Not Activated";
                        }

                        // The batch limit is kept in the general settings store, not in the
                        // mailbox record, and is read only when a POP3 mailbox exists; otherwise
                        // the 1 MB default set above stays.
                        string batchDownloadLimit = string.Empty;
                        try
                        {
                            batchDownloadLimit = VMailSettingsHelper.GetSettingValue(VMailSettingName.BatchDownloadLimitSize);
                            if (!string.IsNullOrEmpty(batchDownloadLimit))
                            {
                                // Convert.ToInt64 throws on non-numeric text, and NumericUpDown
                                // throws for a value outside its Minimum and Maximum; either case
                                // falls to the catch below.
                                numericUpDownBatchDownloadLimit.Value = Convert.ToInt64(batchDownloadLimit);
                            }
                        }
                        catch
                        {
                            // Fallback used when the stored batch limit cannot be read or applied:
                            // the 1 MB default.
                            numericUpDownBatchDownloadLimit.Value = 1024 * 1024;
                        }
                    }
                }
                // Clearing here undoes the flag raised by the text assignments above, so a freshly
                // loaded form counts as unchanged. An exception from the gateway leaves the method
                // before this line.
                this.isDataNotSavedYet = false;
            }

            // Each general setting has its own try, so one failed read does not stop the others;
            // the outer catch swallows anything left.
            try
            {
                try
                {
                    // An empty setting and a read failure both fall back to Microsoft Sans Serif.
                    string defaultFontName = VMailSettingsHelper.GetSettingValue(VMailSettingName.DefaultFontName);
                    if (!string.IsNullOrEmpty(defaultFontName))
                    {
                        fontComboBoxControl1.Text = defaultFontName;
                    }
                    else
                    {
                        fontComboBoxControl1.Text = "Microsoft Sans Serif";
                    }
                }
                catch
                {
                    fontComboBoxControl1.Text = "Microsoft Sans Serif";
                }

                try
                {
                    string defaultFontSizeStr = VMailSettingsHelper.GetSettingValue(VMailSettingName.DefaultFontSize);
                    if (!string.IsNullOrEmpty(defaultFontSizeStr))
                    {
                        // The parsed double has to equal one of the font size values, such as 12
                        // or 10.5, for the combo to select it.
                        comboBoxFontSize.SelectedValue = Convert.ToDouble(defaultFontSizeStr);
                    }
                    else
                    {
                        comboBoxFontSize.SelectedValue = Convert.ToDouble("10.5");
                    }
                }
                catch
                {
                    comboBoxFontSize.SelectedValue = Convert.ToDouble("10.5");
                }

                try
                {
                    // Only the text "false" in any letter case, such as "False", unchecks spell
                    // checking; any other text, an empty value or a read failure checks it.
                    string autoCheckSpell = VMailSettingsHelper.GetSettingValue(VMailSettingName.AutoCheckSpelling);
                    if (!string.IsNullOrEmpty(autoCheckSpell))
                    {
                        if (autoCheckSpell.ToLower() == "false")
                        {
                            this.checkBox1.Checked = false;
                        }
                        else
                        {
                            this.checkBox1.Checked = true;
                        }
                    }
                    else
                    {
                        this.checkBox1.Checked = true;
                    }
                }
                catch
                {
                    this.checkBox1.Checked = true;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Validates the Internet tab, upserts the POP3 mailbox and stores the batch limit and
        /// general settings. It then creates folders for a new mailbox or renames the root folder
        /// of an existing one. The reload at the end also runs after a failed upsert or an
        /// exception, but not after a validation message.
        /// </summary>
        void ButtonInternetSave_Click(object sender, EventArgs e)
        {
            using (MailBoxesGateway daoMailBox = new MailBoxesGateway(CommonHelper.GetLoggerInstance))
            {
                // Fields are checked in screen order. The first blank one, where whitespace counts
                // as blank, shows a message, takes the focus and returns with nothing saved.
                if (string.IsNullOrEmpty(this.textBoxInternetEmailAddress.Text.Trim()))
                {
                    MessageBox.Show("Email address required");
                    this.textBoxInternetEmailAddress.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(this.textBoxInternetPassword.Text.Trim()))
                {
                    MessageBox.Show("Password required");
                    this.textBoxInternetPassword.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(this.textBoxPopServer.Text.Trim()))
                {
                    MessageBox.Show("POP (Incoming) server address required");
                    this.textBoxPopServer.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(this.textBoxPopPort.Text.Trim()))
                {
                    MessageBox.Show("Port value required");
                    this.textBoxPopPort.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(this.textBoxSmtpServer.Text.Trim()))
                {
                    MessageBox.Show("SMTP (Outgoing server) address required");
                    this.textBoxSmtpServer.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(this.textBoxSmtpPort.Text.Trim()))
                {
                    MessageBox.Show("Port value required");
                    this.textBoxSmtpPort.Focus();
                    return;
                }
                try
                {
                    // Update mailbox
                    string newSignature = this.textBoxInternetSignature.Text;
                    // The account is joined to the fixed domain, so "vesselname" becomes
                    // "vesselname@ship-post.example".
                    string fullEmailAddress = this.textBoxInternetEmailAddress.Text.Trim() + emailServerDomain;
                    // A null internetMailBoxId is the case the branch below treats as a new
                    // mailbox. Port text that int.Parse cannot read, such as "25.5", throws and is
                    // shown by the catch.
                    long mailBoxId = daoMailBox.UpSertMailBox(
                        this.internetMailBoxId,
                        this.textBoxInternetDisplayName.Text.Trim(),
                        this.textBoxVesselName.Text.Trim(),
                        fullEmailAddress,
                        this.textBoxInternetPassword.Text.Trim(),
                        MailProtocol.POP3,
                        this.textBoxPopServer.Text.Trim(),
                        int.Parse(this.textBoxPopPort.Text.Trim()),
                        this.textBoxSmtpServer.Text.Trim(),
                        int.Parse(this.textBoxSmtpPort.Text.Trim()),
                        newSignature,
                        (long)this.comboBoxAutoCheckEmails.SelectedValue,
                        Global.LoggedInUserName);

                    // This is stored before the result is checked, so the batch limit is saved
                    // even when the upsert returns 0 or less.
                    VMailSettingsHelper.UpsertSettingValue(VMailSettingName.BatchDownloadLimitSize, this.numericUpDownBatchDownloadLimit.Value.ToString());

                    // A positive id means the upsert succeeded. The general settings are then
                    // saved too, and their own result is not checked here.
                    if (mailBoxId > 0)
                    {
                        saveGeneralSettings();
                        if (!this.internetMailBoxId.HasValue) // In this case a new mail box is created. We need to add mailbox folder for this mail box id
                        {
                            // Create mailbox folders
                            this.createMailBoxFolders(mailBoxId, this.textBoxInternetDisplayName.Text.Trim());
                        }
                        else // In this case mailbox is updated. We need to update mailbox folder with mailbox id
                        {
                            // Update mailbox folder
                            using (MailBoxFoldersGateway mailBoxFoldersGateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
                            {
                                // The root folder is looked up by mailbox id so that it can be
                                // renamed to the new display name.
                                long rootFolderId = mailBoxFoldersGateway.GetMailBoxFolderId(this.internetMailBoxId.Value, BridaliaMessageFolderType.Root);

                                // Now update Mailbox name in device
                                mailBoxFoldersGateway.UpdateMailBoxFolderName(rootFolderId, this.textBoxInternetDisplayName.Text.Trim());
                            }
                        }

                        MessageBox.Show("Internet email settings updated successfully!");
                    }
                    else
                    {
                        MessageBox.Show(
                            this,
                            "Update internet email setting operation failed! Please try again",
                            "Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(
                        this,
                        ex.Message,
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                // Get Mail boxes again
                getBothMailBoxes();
                // Set again after the reload, which normally clears it already.
                this.isDataNotSavedYet = false;
            }
        }

        /// <summary>
        /// Saves the IDP mailbox in the same steps as ButtonInternetSave_Click, but only the
        /// account is required. Server addresses and password are sent empty, the ports as 0, and
        /// the check interval is fixed at 5.
        /// </summary>
        void ButtonIdpSave_Click(object sender, EventArgs e)
        {
            using (MailBoxesGateway daoMailBox = new MailBoxesGateway(CommonHelper.GetLoggerInstance))
            {
                if (string.IsNullOrEmpty(this.textBoxIdpEmailAddress.Text.Trim()))
                {
                    MessageBox.Show("Email address required");
                    this.textBoxIdpEmailAddress.Focus();
                    return;
                }
                try
                {
                    // Update mailbox
                    string newSignature = this.textBoxFromName.Text.Trim() + Environment.NewLine + this.textBoxPhone.Text.Trim();
                    // For example, "vessel1.idp" becomes "vessel1.idp@terminal-relay.example", the
                    // same domain shown in labelIDPServerDomain.
                    string fullEmailAddress = this.textBoxIdpEmailAddress.Text.Trim() + "@terminal-relay.example";
                    // The signature passed here is the from name and the phone joined by
                    // Environment.NewLine, for example "Captain\r\n555" on Windows, which
                    // getBothMailBoxes splits back into the two boxes.
                    long mailBoxId = daoMailBox.UpSertMailBox(
                        this.idpMailBoxId,
                        this.textBoxIdpDisplayName.Text.Trim(),
                        string.Empty,
                        fullEmailAddress,
                        string.Empty,
                        MailProtocol.IDP,
                        string.Empty,
                        0,
                        string.Empty,
                        0,
                        newSignature,
                        5,
                        Global.LoggedInUserName);
                    if (mailBoxId > 0)
                    {
                        saveGeneralSettings();
                        if (!this.idpMailBoxId.HasValue) // In this case a new mail box is created. We need to add mailbox folder for this mail box id
                        {
                            // Create mailbox folders
                            this.createMailBoxFolders(mailBoxId, this.textBoxIdpDisplayName.Text.Trim());
                        }
                        else // In this case mailbox is updated. We need to update mailbox folder with mailbox id
                        {
                            // Update mailbox folder
                            using (MailBoxFoldersGateway mailBoxFoldersGateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
                            {
                                long rootFolderId = mailBoxFoldersGateway.GetMailBoxFolderId(this.idpMailBoxId.Value, BridaliaMessageFolderType.Root);

                                // Now update Mailbox name in device
                                mailBoxFoldersGateway.UpdateMailBoxFolderName(rootFolderId, this.textBoxIdpDisplayName.Text.Trim());
                            }
                        }

                        MessageBox.Show("IDP email settings updated successfully!");
                    }
                    else
                    {
                        MessageBox.Show(
                            this,
                            "Update IDP email setting operation failed! Please try again",
                            "",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(
                        this,
                        ex.Message,
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            // The reload runs after the gateway is disposed and also after a failed upsert or an
            // exception; the validation return above skips it.
            getBothMailBoxes();
            this.isDataNotSavedYet = false;
        }

        /// <summary>
        /// Saves only font name, font size and spell checking; saveGeneralSettings returns 1 on
        /// success and -1 after logging an error.
        /// </summary>
        private void buttonSaveGeneralSettings_Click(object sender, EventArgs e)
        {
            if (saveGeneralSettings() > 0)
            {
                MessageBox.Show("Settings updated successfully!");
            }
            else
            {
                MessageBox.Show("Error occured while saving settings.");
            }
        }

        /// <summary>
        /// Lets through control keys such as Backspace, digits, and a single '.', and swallows any
        /// other key. A port containing '.' reaches int.Parse on save, and the save's catch reports
        /// the error.
        /// </summary>
        private void textBoxSmtpPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same key filter as textBoxSmtpPort_KeyPress, applied to the POP port.
        /// </summary>
        private void textBoxPopPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Answering Yes cancels the tab switch so the user stays on the page to save. Answering No
        /// clears the flag and lets the switch go ahead, with the edited text still in place.
        /// </summary>
        private void TabEmailSettings_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (this.isDataNotSavedYet)
            {
                DialogResult dialogResult = MessageBox.Show(this, "You have not saved changes. Do you want to save changes now? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
                this.isDataNotSavedYet = false;
            }
        }

        private void tabEmailSettins_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Yes cancels the close so the changes can be saved; No clears the flag and lets the form
        /// close without saving.
        /// </summary>
        private void SettingsFrom_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.isDataNotSavedYet)
            {
                DialogResult dialogResult = MessageBox.Show(this, "You have not saved changes. Do you want to save changes now? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == System.Windows.Forms.DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
                this.isDataNotSavedYet = false;
            }
        }

        /// <summary>
        /// Writes the three general settings in order. The first exception stops the rest, is
        /// logged and gives -1, so earlier writes may already be stored. Returns 1 when all three
        /// succeed, and callers treat only a positive result as success.
        /// </summary>
        private int saveGeneralSettings()
        {
            int retValue = 0;
            try
            {
                VMailSettingsHelper.UpsertSettingValue(VMailSettingName.DefaultFontName, fontComboBoxControl1.SelectedItem.ToString());
                VMailSettingsHelper.UpsertSettingValue(VMailSettingName.DefaultFontSize, comboBoxFontSize.SelectedValue.ToString());
                // bool.ToString gives "True" or "False", which the case-insensitive check in
                // getBothMailBoxes reads back.
                VMailSettingsHelper.UpsertSettingValue(VMailSettingName.AutoCheckSpelling, checkBox1.Checked.ToString());
                retValue = 1;
            }
            catch (Exception exp)
            {
                CommonHelper.GetLoggerInstance.LogError("saveGeneralSettings", exp);
                retValue = -1;
            }
            return retValue;
        }

        /// <summary>
        /// Only text boxes that are enabled at this point are hooked; a box disabled now gets no
        /// handler even if it is enabled later.
        /// </summary>
        private void bindTextChangedEventInForm(Control control)
        {
            var textBoxes = getAllControls(control, typeof(TextBox));
            if (textBoxes != null)
            {
                foreach (TextBox textbox in textBoxes)
                {
                    if (textbox != null && textbox.Enabled == true)
                    {
                        // The handler sets the flag on every text change, whether the user or code
                        // made it.
                        textbox.TextChanged += new EventHandler((s1, e1) => { this.isDataNotSavedYet = true; });
                    }
                }
            }
        }

        /// <summary>
        /// Recursively collects controls whose runtime type is exactly the given type, so a
        /// subclass of TextBox is not included. The descendants of each child come first, then the
        /// direct children, so text boxes on tab pages are found through the pages.
        /// </summary>
        private IEnumerable<Control> getAllControls(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();
            return controls.SelectMany((Control ctrl) => getAllControls(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }

        /// <summary>
        /// Domain appended to the Internet account on save and shown beside it; the IDP tab uses
        /// its own literal domain instead.
        /// </summary>
        private string emailServerDomain
        {
            get
            {
                return "@ship-post.example";
            }
        }

        /// <summary>
        /// Returns the text before the first '@', so "vessel1.idp@terminal-relay.example" gives
        /// "vessel1.idp", and text with no '@' is returned whole. Split always returns at least one
        /// element, so firstPart is always assigned. The input must be non-null, because Split is
        /// called on it directly.
        /// </summary>
        private string splitAccountNameAndDomainName(string emailAddress)
        {
            string firstPart = string.Empty;
            string[] splittedTexts = emailAddress.Split("@".ToCharArray());
            if (splittedTexts.Length > 0)
            {
                firstPart = splittedTexts[0];
            }
            return firstPart;
        }

        /// <summary>
        /// Shared by the cancel buttons of all three tabs; Close raises FormClosing, so unsaved
        /// edits still prompt.
        /// </summary>
        private void buttonInternetCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The clicked button is stored in the menu's Tag so the item handlers can relabel it, and
        /// the menu opens just below the button's bottom-left corner.
        /// </summary>
        private void buttonActive_Click(object sender, EventArgs e)
        {
            Button button = (Button)(sender);
            contextMenuStripActivatedButton.Tag = sender;
            contextMenuStripActivatedButton.Show(button, new Point(0, button.Height)); 
        }

        /// <summary>
        /// Picks the mailbox from the selected tab, not from the button, and does nothing when that
        /// tab has no stored mailbox. The button text changes only when ChangeActivationStatus
        /// returns true. The item's Owner is the context menu, whose Tag holds the button stored by
        /// buttonActive_Click.
        /// </summary>
        private void activedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            long mailBoxId = 0;
            if (this.tabEmailSettings.SelectedTab.Name == this.tabPageIdpEmailSetting.Name && this.idpMailBoxId.HasValue)
            {
                mailBoxId = this.idpMailBoxId.Value;
            }
            else if (this.tabEmailSettings.SelectedTab.Name == this.tabPageInternetEmailSetting.Name && this.internetMailBoxId.HasValue)
            {
                mailBoxId = this.internetMailBoxId.Value;
            }
            if (mailBoxId > 0)
            {
                using (MailBoxesGateway dao = new MailBoxesGateway(CommonHelper.GetLoggerInstance))
                {
                    if (dao.ChangeActivationStatus(mailBoxId, true))
                    {
                        ToolStripMenuItem toolStripMenuItem = ((ToolStripMenuItem)sender);
                        if (toolStripMenuItem != null)
                        {
                            Button button = ((Button)toolStripMenuItem.Owner.Tag);
                            if (button != null)
                            {
                                button.Text = "Activated";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like activedToolStripMenuItem_Click but deactivates the mailbox and labels the
        /// button "Not Activated".
        /// </summary>
        private void notActivatedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            long mailBoxId = 0;
            if (this.tabEmailSettings.SelectedTab.Name == this.tabPageIdpEmailSetting.Name && this.idpMailBoxId.HasValue)
            {
                mailBoxId = this.idpMailBoxId.Value;
            }
            else if (this.tabEmailSettings.SelectedTab.Name == this.tabPageInternetEmailSetting.Name && this.internetMailBoxId.HasValue)
            {
                mailBoxId = this.internetMailBoxId.Value;
            }
            if (mailBoxId > 0)
            {
                using (MailBoxesGateway dao = new MailBoxesGateway(CommonHelper.GetLoggerInstance))
                {
                    if (dao.ChangeActivationStatus(mailBoxId, false))
                    {
                        ToolStripMenuItem toolStripMenuItem = ((ToolStripMenuItem)sender);
                        if (toolStripMenuItem != null)
                        {
                            Button button = ((Button)toolStripMenuItem.Owner.Tag);
                            if (button != null)
                            {
                                button.Text = "Not Activated";
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disables delete before calling deleteMailBox, then clears the id, so the next save on
        /// this tab takes the new-mailbox path and the activation menu finds no mailbox. The other
        /// fields keep their text until the next reload.
        /// </summary>
        private void buttonInternetDelete_Click(object sender, EventArgs e)
        {
            if (this.internetMailBoxId.HasValue)
            {
                this.buttonInternetDelete.Enabled = false;
                this.deleteMailBox(this.internetMailBoxId.Value);
                this.internetMailBoxId = null;
            }
        }

        /// <summary>
        /// Same steps as buttonInternetDelete_Click, applied to the IDP mailbox.
        /// </summary>
        private void buttonIdpDelete_Click(object sender, EventArgs e)
        {
            if (this.idpMailBoxId.HasValue)
            {
                this.buttonIdpDelete.Enabled = false;
                this.deleteMailBox(this.idpMailBoxId.Value);
                this.idpMailBoxId = null;
            }
        }
    }
}
