namespace RentaDor
{
    partial class DataSizeLimitOverConfirmation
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
            this.labelMessage = new System.Windows.Forms.Label();
            this.buttonDownloadHeaders = new System.Windows.Forms.Button();
            this.buttonDownloadAll = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new System.Drawing.Point(12, 12);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(456, 60);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "The messages waiting on the server are more than the batch download limit.\r\n\r\nDownload the headers only and choose, download all messages, or cancel?";
            // 
            // buttonDownloadHeaders
            // 
            this.buttonDownloadHeaders.Location = new System.Drawing.Point(12, 84);
            this.buttonDownloadHeaders.Name = "buttonDownloadHeaders";
            this.buttonDownloadHeaders.Size = new System.Drawing.Size(150, 27);
            this.buttonDownloadHeaders.TabIndex = 1;
            this.buttonDownloadHeaders.Text = "Download Headers";
            this.buttonDownloadHeaders.UseVisualStyleBackColor = true;
            this.buttonDownloadHeaders.Click += new System.EventHandler(this.buttonDownloadHeaders_Click);
            // 
            // buttonDownloadAll
            // 
            this.buttonDownloadAll.Location = new System.Drawing.Point(168, 84);
            this.buttonDownloadAll.Name = "buttonDownloadAll";
            this.buttonDownloadAll.Size = new System.Drawing.Size(150, 27);
            this.buttonDownloadAll.TabIndex = 2;
            this.buttonDownloadAll.Text = "Download All";
            this.buttonDownloadAll.UseVisualStyleBackColor = true;
            this.buttonDownloadAll.Click += new System.EventHandler(this.buttonDownloadAll_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(324, 84);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(144, 27);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // DataSizeLimitOverConfirmation
            // 
            this.AcceptButton = this.buttonDownloadHeaders;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(480, 123);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.buttonDownloadHeaders);
            this.Controls.Add(this.buttonDownloadAll);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataSizeLimitOverConfirmation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Batch Download Limit";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Button buttonDownloadHeaders;
        private System.Windows.Forms.Button buttonDownloadAll;
        private System.Windows.Forms.Button buttonCancel;
    }
}
