namespace RentaDor.RentaVel
{
    partial class MailHeaderControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.checkBoxSelect = new System.Windows.Forms.CheckBox();
            this.labelIndex = new System.Windows.Forms.Label();
            this.labelFrom = new System.Windows.Forms.Label();
            this.labelSubject = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.labelSize = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // checkBoxSelect
            // 
            this.checkBoxSelect.Location = new System.Drawing.Point(6, 14);
            this.checkBoxSelect.Name = "checkBoxSelect";
            this.checkBoxSelect.Size = new System.Drawing.Size(18, 18);
            this.checkBoxSelect.TabIndex = 0;
            this.checkBoxSelect.UseVisualStyleBackColor = true;
            this.checkBoxSelect.CheckedChanged += new System.EventHandler(this.checkBoxSelect_CheckedChanged);
            // 
            // labelIndex
            // 
            this.labelIndex.Location = new System.Drawing.Point(28, 15);
            this.labelIndex.Name = "labelIndex";
            this.labelIndex.Size = new System.Drawing.Size(36, 16);
            this.labelIndex.TabIndex = 1;
            this.labelIndex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelFrom
            // 
            this.labelFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFrom.AutoEllipsis = true;
            this.labelFrom.Location = new System.Drawing.Point(72, 4);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.Size = new System.Drawing.Size(520, 16);
            this.labelFrom.TabIndex = 2;
            // 
            // labelSubject
            // 
            this.labelSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSubject.AutoEllipsis = true;
            this.labelSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelSubject.Location = new System.Drawing.Point(72, 24);
            this.labelSubject.Name = "labelSubject";
            this.labelSubject.Size = new System.Drawing.Size(520, 16);
            this.labelSubject.TabIndex = 3;
            // 
            // labelDate
            // 
            this.labelDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDate.AutoEllipsis = true;
            this.labelDate.Location = new System.Drawing.Point(598, 4);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(190, 16);
            this.labelDate.TabIndex = 4;
            this.labelDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSize
            // 
            this.labelSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSize.Location = new System.Drawing.Point(598, 24);
            this.labelSize.Name = "labelSize";
            this.labelSize.Size = new System.Drawing.Size(190, 16);
            this.labelSize.TabIndex = 5;
            this.labelSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MailHeaderControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.checkBoxSelect);
            this.Controls.Add(this.labelIndex);
            this.Controls.Add(this.labelFrom);
            this.Controls.Add(this.labelSubject);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.labelSize);
            this.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.Name = "MailHeaderControl";
            this.Size = new System.Drawing.Size(794, 46);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxSelect;
        private System.Windows.Forms.Label labelIndex;
        private System.Windows.Forms.Label labelFrom;
        private System.Windows.Forms.Label labelSubject;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.Label labelSize;
    }
}
