namespace RentaDor
{
    partial class EmailComposer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonSaveDraft = new System.Windows.Forms.Button();
            this.buttonSend = new System.Windows.Forms.Button();
            this.buttonAddressBook = new System.Windows.Forms.Button();
            this.tableLayoutPanelHeader = new System.Windows.Forms.TableLayoutPanel();
            this.labelFrom = new System.Windows.Forms.Label();
            this.comboBoxFrom = new System.Windows.Forms.ComboBox();
            this.labelTo = new System.Windows.Forms.Label();
            this.textBoxTo = new System.Windows.Forms.TextBox();
            this.labelCc = new System.Windows.Forms.Label();
            this.textBoxCc = new System.Windows.Forms.TextBox();
            this.labelBcc = new System.Windows.Forms.Label();
            this.textBoxBcc = new System.Windows.Forms.TextBox();
            this.labelSubject = new System.Windows.Forms.Label();
            this.textBoxSubject = new System.Windows.Forms.TextBox();
            this.labelAttachments = new System.Windows.Forms.Label();
            this.draftAttachmentsCollectionControl = new RentaDor.RentaVel.Attachment.DraftAttachmentsCollectionControl();
            this.emailBodyEditorControl = new RentaDor.RentaVel.EmailBodyEditor.EmailBodyEditorControl();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelTextLength = new System.Windows.Forms.ToolStripStatusLabel();
            this.listBoxAddressSuggestions = new System.Windows.Forms.ListBox();
            this.panelButtons.SuspendLayout();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonSaveDraft);
            this.panelButtons.Controls.Add(this.buttonSend);
            this.panelButtons.Controls.Add(this.buttonAddressBook);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtons.Location = new System.Drawing.Point(0, 0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(784, 40);
            this.panelButtons.TabIndex = 0;
            // 
            // buttonSend
            // 
            this.buttonSend.Image = global::RentaDor.Properties.Resources.Send_Blue_24x24;
            this.buttonSend.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSend.Location = new System.Drawing.Point(6, 5);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(90, 30);
            this.buttonSend.TabIndex = 0;
            this.buttonSend.Text = "Send";
            this.buttonSend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // buttonSaveDraft
            // 
            this.buttonSaveDraft.Image = global::RentaDor.Properties.Resources.Draft_Blue_24x24;
            this.buttonSaveDraft.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSaveDraft.Location = new System.Drawing.Point(102, 5);
            this.buttonSaveDraft.Name = "buttonSaveDraft";
            this.buttonSaveDraft.Size = new System.Drawing.Size(110, 30);
            this.buttonSaveDraft.TabIndex = 1;
            this.buttonSaveDraft.Text = "Save Draft";
            this.buttonSaveDraft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSaveDraft.UseVisualStyleBackColor = true;
            this.buttonSaveDraft.Click += new System.EventHandler(this.buttonSaveDraft_Click);
            // 
            // buttonAddressBook
            // 
            this.buttonAddressBook.Image = global::RentaDor.Properties.Resources.Address_Book_Blue_24x24;
            this.buttonAddressBook.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAddressBook.Location = new System.Drawing.Point(218, 5);
            this.buttonAddressBook.Name = "buttonAddressBook";
            this.buttonAddressBook.Size = new System.Drawing.Size(120, 30);
            this.buttonAddressBook.TabIndex = 2;
            this.buttonAddressBook.Text = "Address Book";
            this.buttonAddressBook.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonAddressBook.UseVisualStyleBackColor = true;
            this.buttonAddressBook.Click += new System.EventHandler(this.buttonAddressBook_Click);
            // 
            // tableLayoutPanelHeader
            // 
            this.tableLayoutPanelHeader.ColumnCount = 2;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.Controls.Add(this.labelFrom, 0, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.comboBoxFrom, 1, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.labelTo, 0, 1);
            this.tableLayoutPanelHeader.Controls.Add(this.textBoxTo, 1, 1);
            this.tableLayoutPanelHeader.Controls.Add(this.labelCc, 0, 2);
            this.tableLayoutPanelHeader.Controls.Add(this.textBoxCc, 1, 2);
            this.tableLayoutPanelHeader.Controls.Add(this.labelBcc, 0, 3);
            this.tableLayoutPanelHeader.Controls.Add(this.textBoxBcc, 1, 3);
            this.tableLayoutPanelHeader.Controls.Add(this.labelSubject, 0, 4);
            this.tableLayoutPanelHeader.Controls.Add(this.textBoxSubject, 1, 4);
            this.tableLayoutPanelHeader.Controls.Add(this.labelAttachments, 0, 5);
            this.tableLayoutPanelHeader.Controls.Add(this.draftAttachmentsCollectionControl, 1, 5);
            this.tableLayoutPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelHeader.Location = new System.Drawing.Point(0, 40);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            this.tableLayoutPanelHeader.RowCount = 6;
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanelHeader.Size = new System.Drawing.Size(784, 188);
            this.tableLayoutPanelHeader.TabIndex = 1;
            // 
            // labelFrom
            // 
            this.labelFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFrom.AutoSize = true;
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.TabIndex = 0;
            this.labelFrom.Text = "From";
            // 
            // comboBoxFrom
            // 
            this.comboBoxFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFrom.FormattingEnabled = true;
            this.comboBoxFrom.Name = "comboBoxFrom";
            this.comboBoxFrom.Size = new System.Drawing.Size(698, 21);
            this.comboBoxFrom.TabIndex = 1;
            this.comboBoxFrom.SelectedIndexChanged += new System.EventHandler(this.comboBoxFrom_SelectedIndexChanged);
            // 
            // labelTo
            // 
            this.labelTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTo.AutoSize = true;
            this.labelTo.Name = "labelTo";
            this.labelTo.TabIndex = 2;
            this.labelTo.Text = "To";
            // 
            // textBoxTo
            // 
            this.textBoxTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTo.Name = "textBoxTo";
            this.textBoxTo.Size = new System.Drawing.Size(698, 20);
            this.textBoxTo.TabIndex = 3;
            this.textBoxTo.TextChanged += new System.EventHandler(this.addressTextBox_TextChanged);
            this.textBoxTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.addressTextBox_KeyDown);
            this.textBoxTo.Leave += new System.EventHandler(this.addressTextBox_Leave);
            // 
            // labelCc
            // 
            this.labelCc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCc.AutoSize = true;
            this.labelCc.Name = "labelCc";
            this.labelCc.TabIndex = 4;
            this.labelCc.Text = "Cc";
            // 
            // textBoxCc
            // 
            this.textBoxCc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCc.Name = "textBoxCc";
            this.textBoxCc.Size = new System.Drawing.Size(698, 20);
            this.textBoxCc.TabIndex = 5;
            this.textBoxCc.TextChanged += new System.EventHandler(this.addressTextBox_TextChanged);
            this.textBoxCc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.addressTextBox_KeyDown);
            this.textBoxCc.Leave += new System.EventHandler(this.addressTextBox_Leave);
            // 
            // labelBcc
            // 
            this.labelBcc.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBcc.AutoSize = true;
            this.labelBcc.Name = "labelBcc";
            this.labelBcc.TabIndex = 6;
            this.labelBcc.Text = "Bcc";
            // 
            // textBoxBcc
            // 
            this.textBoxBcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxBcc.Name = "textBoxBcc";
            this.textBoxBcc.Size = new System.Drawing.Size(698, 20);
            this.textBoxBcc.TabIndex = 7;
            this.textBoxBcc.TextChanged += new System.EventHandler(this.addressTextBox_TextChanged);
            this.textBoxBcc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.addressTextBox_KeyDown);
            this.textBoxBcc.Leave += new System.EventHandler(this.addressTextBox_Leave);
            // 
            // labelSubject
            // 
            this.labelSubject.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSubject.AutoSize = true;
            this.labelSubject.Name = "labelSubject";
            this.labelSubject.TabIndex = 8;
            this.labelSubject.Text = "Subject";
            // 
            // textBoxSubject
            // 
            this.textBoxSubject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSubject.Name = "textBoxSubject";
            this.textBoxSubject.Size = new System.Drawing.Size(698, 20);
            this.textBoxSubject.TabIndex = 9;
            // 
            // labelAttachments
            // 
            this.labelAttachments.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAttachments.AutoSize = true;
            this.labelAttachments.Name = "labelAttachments";
            this.labelAttachments.TabIndex = 10;
            this.labelAttachments.Text = "Attachments";
            // 
            // draftAttachmentsCollectionControl
            // 
            this.draftAttachmentsCollectionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.draftAttachmentsCollectionControl.Name = "draftAttachmentsCollectionControl";
            this.draftAttachmentsCollectionControl.Size = new System.Drawing.Size(698, 42);
            this.draftAttachmentsCollectionControl.TabIndex = 11;
            // 
            // emailBodyEditorControl
            // 
            this.emailBodyEditorControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailBodyEditorControl.Location = new System.Drawing.Point(0, 228);
            this.emailBodyEditorControl.Name = "emailBodyEditorControl";
            this.emailBodyEditorControl.Size = new System.Drawing.Size(784, 311);
            this.emailBodyEditorControl.TabIndex = 2;
            this.emailBodyEditorControl.OnEditorTextChanged += new System.EventHandler(this.emailBodyEditorControl_OnEditorTextChanged);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelInfo,
            this.toolStripStatusLabelTextLength});
            this.statusStrip.Location = new System.Drawing.Point(0, 539);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(784, 22);
            this.statusStrip.TabIndex = 3;
            // 
            // toolStripStatusLabelInfo
            // 
            this.toolStripStatusLabelInfo.Name = "toolStripStatusLabelInfo";
            this.toolStripStatusLabelInfo.Spring = true;
            this.toolStripStatusLabelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabelTextLength
            // 
            this.toolStripStatusLabelTextLength.Name = "toolStripStatusLabelTextLength";
            this.toolStripStatusLabelTextLength.Text = "Characters: 0";
            // 
            // listBoxAddressSuggestions
            // 
            this.listBoxAddressSuggestions.FormattingEnabled = true;
            this.listBoxAddressSuggestions.Name = "listBoxAddressSuggestions";
            this.listBoxAddressSuggestions.Size = new System.Drawing.Size(300, 95);
            this.listBoxAddressSuggestions.TabIndex = 4;
            this.listBoxAddressSuggestions.Visible = false;
            this.listBoxAddressSuggestions.DoubleClick += new System.EventHandler(this.listBoxAddressSuggestions_DoubleClick);
            this.listBoxAddressSuggestions.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxAddressSuggestions_KeyDown);
            this.listBoxAddressSuggestions.Leave += new System.EventHandler(this.listBoxAddressSuggestions_Leave);
            // 
            // EmailComposer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.listBoxAddressSuggestions);
            this.Controls.Add(this.emailBodyEditorControl);
            this.Controls.Add(this.tableLayoutPanelHeader);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.statusStrip);
            this.Icon = global::RentaDor.Properties.Resources.V_Mail_24x24;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "EmailComposer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Message";
            this.panelButtons.ResumeLayout(false);
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.tableLayoutPanelHeader.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonSend;
        private System.Windows.Forms.Button buttonSaveDraft;
        private System.Windows.Forms.Button buttonAddressBook;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHeader;
        private System.Windows.Forms.Label labelFrom;
        internal System.Windows.Forms.ComboBox comboBoxFrom;
        private System.Windows.Forms.Label labelTo;
        internal System.Windows.Forms.TextBox textBoxTo;
        private System.Windows.Forms.Label labelCc;
        internal System.Windows.Forms.TextBox textBoxCc;
        private System.Windows.Forms.Label labelBcc;
        internal System.Windows.Forms.TextBox textBoxBcc;
        private System.Windows.Forms.Label labelSubject;
        internal System.Windows.Forms.TextBox textBoxSubject;
        private System.Windows.Forms.Label labelAttachments;
        internal RentaDor.RentaVel.Attachment.DraftAttachmentsCollectionControl draftAttachmentsCollectionControl;
        internal RentaDor.RentaVel.EmailBodyEditor.EmailBodyEditorControl emailBodyEditorControl;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelInfo;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelTextLength;
        private System.Windows.Forms.ListBox listBoxAddressSuggestions;
    }
}
