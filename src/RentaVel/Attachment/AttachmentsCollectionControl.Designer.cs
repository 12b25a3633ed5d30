namespace RentaDor.RentaVel.Attachment
{
    partial class AttachmentsCollectionControl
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
            this.SuspendLayout();
            // 
            // flowLayoutPanelAttachments
            // 
            this.flowLayoutPanelAttachments.AutoScroll = true;
            this.flowLayoutPanelAttachments.AutoSize = true;
            this.flowLayoutPanelAttachments.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelAttachments.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelAttachments.Name = "flowLayoutPanelAttachments";
            this.flowLayoutPanelAttachments.Size = new System.Drawing.Size(500, 40);
            this.flowLayoutPanelAttachments.TabIndex = 0;
            // 
            // AttachmentsCollectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flowLayoutPanelAttachments);
            this.Name = "AttachmentsCollectionControl";
            this.Size = new System.Drawing.Size(500, 40);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelAttachments;
    }
}
