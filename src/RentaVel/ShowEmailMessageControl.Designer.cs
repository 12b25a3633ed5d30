namespace RentaDor.RentaVel
{
    partial class ShowEmailMessageControl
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
            this.labelSubject = new System.Windows.Forms.Label();
            this.tableLayoutPanelHeader = new System.Windows.Forms.TableLayoutPanel();
            this.labelFromCaption = new System.Windows.Forms.Label();
            this.labelFrom = new System.Windows.Forms.Label();
            this.labelToCaption = new System.Windows.Forms.Label();
            this.labelTo = new System.Windows.Forms.Label();
            this.labelCcCaption = new System.Windows.Forms.Label();
            this.labelCc = new System.Windows.Forms.Label();
            this.labelDateCaption = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.attachmentsCollectionControl = new RentaDor.RentaVel.Attachment.AttachmentsCollectionControl();
            this.richTextBoxBody = new System.Windows.Forms.RichTextBox();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelSubject
            // 
            this.labelSubject.AutoEllipsis = true;
            this.labelSubject.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelSubject.Location = new System.Drawing.Point(0, 0);
            this.labelSubject.Name = "labelSubject";
            this.labelSubject.Padding = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.labelSubject.Size = new System.Drawing.Size(400, 26);
            this.labelSubject.TabIndex = 0;
            // 
            // tableLayoutPanelHeader
            // 
            this.tableLayoutPanelHeader.AutoSize = true;
            this.tableLayoutPanelHeader.ColumnCount = 2;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.Controls.Add(this.labelFromCaption, 0, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.labelFrom, 1, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.labelToCaption, 0, 1);
            this.tableLayoutPanelHeader.Controls.Add(this.labelTo, 1, 1);
            this.tableLayoutPanelHeader.Controls.Add(this.labelCcCaption, 0, 2);
            this.tableLayoutPanelHeader.Controls.Add(this.labelCc, 1, 2);
            this.tableLayoutPanelHeader.Controls.Add(this.labelDateCaption, 0, 3);
            this.tableLayoutPanelHeader.Controls.Add(this.labelDate, 1, 3);
            this.tableLayoutPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelHeader.Location = new System.Drawing.Point(0, 26);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            this.tableLayoutPanelHeader.RowCount = 4;
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelHeader.Size = new System.Drawing.Size(400, 80);
            this.tableLayoutPanelHeader.TabIndex = 1;
            // 
            // labelFromCaption
            // 
            this.labelFromCaption.AutoSize = true;
            this.labelFromCaption.Name = "labelFromCaption";
            this.labelFromCaption.Text = "From:";
            // 
            // labelFrom
            // 
            this.labelFrom.AutoEllipsis = true;
            this.labelFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelFrom.Name = "labelFrom";
            // 
            // labelToCaption
            // 
            this.labelToCaption.AutoSize = true;
            this.labelToCaption.Name = "labelToCaption";
            this.labelToCaption.Text = "To:";
            // 
            // labelTo
            // 
            this.labelTo.AutoEllipsis = true;
            this.labelTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTo.Name = "labelTo";
            // 
            // labelCcCaption
            // 
            this.labelCcCaption.AutoSize = true;
            this.labelCcCaption.Name = "labelCcCaption";
            this.labelCcCaption.Text = "Cc:";
            // 
            // labelCc
            // 
            this.labelCc.AutoEllipsis = true;
            this.labelCc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCc.Name = "labelCc";
            // 
            // labelDateCaption
            // 
            this.labelDateCaption.AutoSize = true;
            this.labelDateCaption.Name = "labelDateCaption";
            this.labelDateCaption.Text = "Date:";
            // 
            // labelDate
            // 
            this.labelDate.AutoEllipsis = true;
            this.labelDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelDate.Name = "labelDate";
            // 
            // attachmentsCollectionControl
            // 
            this.attachmentsCollectionControl.AutoSize = true;
            this.attachmentsCollectionControl.BackColor = System.Drawing.Color.White;
            this.attachmentsCollectionControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.attachmentsCollectionControl.Location = new System.Drawing.Point(0, 106);
            this.attachmentsCollectionControl.Name = "attachmentsCollectionControl";
            this.attachmentsCollectionControl.Size = new System.Drawing.Size(400, 40);
            this.attachmentsCollectionControl.TabIndex = 2;
            this.attachmentsCollectionControl.Visible = false;
            // 
            // richTextBoxBody
            // 
            this.richTextBoxBody.BackColor = System.Drawing.Color.White;
            this.richTextBoxBody.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxBody.Location = new System.Drawing.Point(0, 146);
            this.richTextBoxBody.Name = "richTextBoxBody";
            this.richTextBoxBody.ReadOnly = true;
            this.richTextBoxBody.Size = new System.Drawing.Size(400, 254);
            this.richTextBoxBody.TabIndex = 3;
            this.richTextBoxBody.Text = "";
            // 
            // ShowEmailMessageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.richTextBoxBody);
            this.Controls.Add(this.attachmentsCollectionControl);
            this.Controls.Add(this.tableLayoutPanelHeader);
            this.Controls.Add(this.labelSubject);
            this.Name = "ShowEmailMessageControl";
            this.Size = new System.Drawing.Size(400, 400);
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.tableLayoutPanelHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelSubject;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHeader;
        private System.Windows.Forms.Label labelFromCaption;
        private System.Windows.Forms.Label labelFrom;
        private System.Windows.Forms.Label labelToCaption;
        private System.Windows.Forms.Label labelTo;
        private System.Windows.Forms.Label labelCcCaption;
        private System.Windows.Forms.Label labelCc;
        private System.Windows.Forms.Label labelDateCaption;
        private System.Windows.Forms.Label labelDate;
        private RentaDor.RentaVel.Attachment.AttachmentsCollectionControl attachmentsCollectionControl;
        private System.Windows.Forms.RichTextBox richTextBoxBody;
    }
}
