namespace RentaDor
{
    partial class HeadersListForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeadersListForm));
            this.tlpMainOuter = new System.Windows.Forms.TableLayoutPanel();
            this.flpHeaderControlsContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.tlpBottomButtonContainer = new System.Windows.Forms.TableLayoutPanel();
            this.flpButtonsContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonDownloadAndDeleteMessages = new System.Windows.Forms.Button();
            this.buttonHoldAndDownload = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelMessage = new System.Windows.Forms.Label();
            this.linkLabelTryAgain = new System.Windows.Forms.LinkLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tlpMainOuter.SuspendLayout();
            this.tlpBottomButtonContainer.SuspendLayout();
            this.flpButtonsContainer.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMainOuter
            // 
            this.tlpMainOuter.ColumnCount = 1;
            this.tlpMainOuter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainOuter.Controls.Add(this.flpHeaderControlsContainer, 0, 0);
            this.tlpMainOuter.Controls.Add(this.tlpBottomButtonContainer, 0, 1);
            this.tlpMainOuter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMainOuter.Location = new System.Drawing.Point(0, 0);
            this.tlpMainOuter.Name = "tlpMainOuter";
            this.tlpMainOuter.RowCount = 2;
            this.tlpMainOuter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainOuter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpMainOuter.Size = new System.Drawing.Size(859, 462);
            this.tlpMainOuter.TabIndex = 0;
            // 
            // flpHeaderControlsContainer
            // 
            this.flpHeaderControlsContainer.AutoScroll = true;
            this.flpHeaderControlsContainer.AutoSize = true;
            this.flpHeaderControlsContainer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpHeaderControlsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpHeaderControlsContainer.Location = new System.Drawing.Point(0, 0);
            this.flpHeaderControlsContainer.Margin = new System.Windows.Forms.Padding(0);
            this.flpHeaderControlsContainer.Name = "flpHeaderControlsContainer";
            this.flpHeaderControlsContainer.Size = new System.Drawing.Size(859, 382);
            this.flpHeaderControlsContainer.TabIndex = 0;
            // 
            // tlpBottomButtonContainer
            // 
            this.tlpBottomButtonContainer.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tlpBottomButtonContainer.ColumnCount = 2;
            this.tlpBottomButtonContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.12456F));
            this.tlpBottomButtonContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.87543F));
            this.tlpBottomButtonContainer.Controls.Add(this.flpButtonsContainer, 1, 1);
            this.tlpBottomButtonContainer.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tlpBottomButtonContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBottomButtonContainer.Location = new System.Drawing.Point(0, 382);
            this.tlpBottomButtonContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBottomButtonContainer.Name = "tlpBottomButtonContainer";
            this.tlpBottomButtonContainer.RowCount = 2;
            this.tlpBottomButtonContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBottomButtonContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpBottomButtonContainer.Size = new System.Drawing.Size(859, 80);
            this.tlpBottomButtonContainer.TabIndex = 1;
            // 
            // flpButtonsContainer
            // 
            this.flpButtonsContainer.Controls.Add(this.buttonClose);
            this.flpButtonsContainer.Controls.Add(this.buttonDownloadAndDeleteMessages);
            this.flpButtonsContainer.Controls.Add(this.buttonHoldAndDownload);
            this.flpButtonsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpButtonsContainer.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpButtonsContainer.Location = new System.Drawing.Point(232, 40);
            this.flpButtonsContainer.Margin = new System.Windows.Forms.Padding(0);
            this.flpButtonsContainer.Name = "flpButtonsContainer";
            this.flpButtonsContainer.Size = new System.Drawing.Size(627, 40);
            this.flpButtonsContainer.TabIndex = 0;
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(421, 6);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(3, 6, 6, 3);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(200, 23);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonDownloadAndDeleteMessages
            // 
            this.buttonDownloadAndDeleteMessages.Location = new System.Drawing.Point(215, 6);
            this.buttonDownloadAndDeleteMessages.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.buttonDownloadAndDeleteMessages.Name = "buttonDownloadAndDeleteMessages";
            this.buttonDownloadAndDeleteMessages.Size = new System.Drawing.Size(200, 23);
            this.buttonDownloadAndDeleteMessages.TabIndex = 1;
            this.buttonDownloadAndDeleteMessages.Text = "Download All";
            this.toolTip1.SetToolTip(this.buttonDownloadAndDeleteMessages, "Download all messages");
            this.buttonDownloadAndDeleteMessages.UseVisualStyleBackColor = true;
            this.buttonDownloadAndDeleteMessages.Click += new System.EventHandler(this.buttonDownloadAndDeleteMessages_Click);
            // 
            // buttonHoldAndDownload
            // 
            this.buttonHoldAndDownload.Enabled = false;
            this.buttonHoldAndDownload.Location = new System.Drawing.Point(9, 6);
            this.buttonHoldAndDownload.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.buttonHoldAndDownload.Name = "buttonHoldAndDownload";
            this.buttonHoldAndDownload.Size = new System.Drawing.Size(200, 23);
            this.buttonHoldAndDownload.TabIndex = 2;
            this.buttonHoldAndDownload.Text = "Download Selected && Hold Others";
            this.toolTip1.SetToolTip(this.buttonHoldAndDownload, "Download Selected Messages Only and Leave Other Messages On Server");
            this.buttonHoldAndDownload.UseVisualStyleBackColor = true;
            this.buttonHoldAndDownload.Click += new System.EventHandler(this.buttonHoldAndDownload_Click);
            // 
            // flowLayoutPanel1
            // 
            this.tlpBottomButtonContainer.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Controls.Add(this.labelMessage);
            this.flowLayoutPanel1.Controls.Add(this.linkLabelTryAgain);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(859, 40);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(3, 1);
            this.labelMessage.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(458, 13);
            this.labelMessage.TabIndex = 1;
            this.labelMessage.Text = "No message selected to delete. If you want to delete any message in above list, " +
    "please select it.";
            // 
            // linkLabelTryAgain
            // 
            this.linkLabelTryAgain.AutoSize = true;
            this.linkLabelTryAgain.Location = new System.Drawing.Point(467, 0);
            this.linkLabelTryAgain.Name = "linkLabelTryAgain";
            this.linkLabelTryAgain.Size = new System.Drawing.Size(52, 13);
            this.linkLabelTryAgain.TabIndex = 2;
            this.linkLabelTryAgain.TabStop = true;
            this.linkLabelTryAgain.Text = "Try Again";
            this.linkLabelTryAgain.Visible = false;
            this.linkLabelTryAgain.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelTryAgain_LinkClicked);
            // 
            // HeadersListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(859, 462);
            this.Controls.Add(this.tlpMainOuter);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "HeadersListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Message Download Manager";
            this.SizeChanged += new System.EventHandler(this.EmailsHeadersListForm_SizeChanged);
            this.tlpMainOuter.ResumeLayout(false);
            this.tlpMainOuter.PerformLayout();
            this.tlpBottomButtonContainer.ResumeLayout(false);
            this.flpButtonsContainer.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMainOuter;
        private System.Windows.Forms.FlowLayoutPanel flpHeaderControlsContainer;
        private System.Windows.Forms.TableLayoutPanel tlpBottomButtonContainer;
        private System.Windows.Forms.FlowLayoutPanel flpButtonsContainer;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Button buttonDownloadAndDeleteMessages;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonHoldAndDownload;
        private System.Windows.Forms.LinkLabel linkLabelTryAgain;
    }
}
