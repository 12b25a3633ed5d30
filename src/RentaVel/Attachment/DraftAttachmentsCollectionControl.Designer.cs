namespace RentaDor.RentaVel.Attachment
{
    partial class DraftAttachmentsCollectionControl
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
            this.flowLayoutPanelAttachments = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.tableLayoutPanelAttachmentAttributes = new System.Windows.Forms.TableLayoutPanel();
            this.labelAttachmentCount = new System.Windows.Forms.Label();
            this.labelAttachmentsSize = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            this.tableLayoutPanelAttachmentAttributes.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanelAttachments
            // 
            this.flowLayoutPanelAttachments.AutoScroll = true;
            this.flowLayoutPanelAttachments.AutoSize = true;
            this.flowLayoutPanelAttachments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelAttachments.Location = new System.Drawing.Point(107, 5);
            this.flowLayoutPanelAttachments.Name = "flowLayoutPanelAttachments";
            this.flowLayoutPanelAttachments.Size = new System.Drawing.Size(322, 30);
            this.flowLayoutPanelAttachments.TabIndex = 0;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel.Controls.Add(this.flowLayoutPanelAttachments, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.buttonBrowse, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.tableLayoutPanelAttachmentAttributes, 0, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(500, 40);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBrowse.Location = new System.Drawing.Point(437, 8);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(58, 23);
            this.buttonBrowse.TabIndex = 1;
            this.buttonBrowse.Text = "Browse";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // tableLayoutPanelAttachmentAttributes
            // 
            this.tableLayoutPanelAttachmentAttributes.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelAttachmentAttributes.ColumnCount = 1;
            this.tableLayoutPanelAttachmentAttributes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAttachmentAttributes.Controls.Add(this.labelAttachmentCount, 0, 0);
            this.tableLayoutPanelAttachmentAttributes.Controls.Add(this.labelAttachmentsSize, 0, 1);
            this.tableLayoutPanelAttachmentAttributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelAttachmentAttributes.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanelAttachmentAttributes.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelAttachmentAttributes.Name = "tableLayoutPanelAttachmentAttributes";
            this.tableLayoutPanelAttachmentAttributes.RowCount = 2;
            this.tableLayoutPanelAttachmentAttributes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelAttachmentAttributes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelAttachmentAttributes.Size = new System.Drawing.Size(100, 36);
            this.tableLayoutPanelAttachmentAttributes.TabIndex = 2;
            // 
            // labelAttachmentCount
            // 
            this.labelAttachmentCount.AutoSize = true;
            this.labelAttachmentCount.Location = new System.Drawing.Point(3, 0);
            this.labelAttachmentCount.Name = "labelAttachmentCount";
            this.labelAttachmentCount.Size = new System.Drawing.Size(47, 13);
            this.labelAttachmentCount.TabIndex = 0;
            this.labelAttachmentCount.Text = "Count: 0";
            // 
            // labelAttachmentsSize
            // 
            this.labelAttachmentsSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelAttachmentsSize.AutoSize = true;
            this.labelAttachmentsSize.Location = new System.Drawing.Point(3, 23);
            this.labelAttachmentsSize.Name = "labelAttachmentsSize";
            this.labelAttachmentsSize.Size = new System.Drawing.Size(56, 13);
            this.labelAttachmentsSize.TabIndex = 1;
            this.labelAttachmentsSize.Text = "Size: 0 KB";
            // 
            // DraftAttachmentsCollectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "DraftAttachmentsCollectionControl";
            this.Size = new System.Drawing.Size(500, 40);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.tableLayoutPanelAttachmentAttributes.ResumeLayout(false);
            this.tableLayoutPanelAttachmentAttributes.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelAttachments;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAttachmentAttributes;
        private System.Windows.Forms.Label labelAttachmentCount;
        private System.Windows.Forms.Label labelAttachmentsSize;
    }
}
