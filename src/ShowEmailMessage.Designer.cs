namespace RentaDor
{
    partial class ShowEmailMessage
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
            this.flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonReply = new RentaDor.RentaVel.MenuButton();
            this.buttonForward = new RentaDor.RentaVel.MenuButton();
            this.buttonDelete = new RentaDor.RentaVel.MenuButton();
            this.showEmailMessageControl = new RentaDor.RentaVel.ShowEmailMessageControl();
            this.flowLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanelButtons
            // 
            this.flowLayoutPanelButtons.AutoSize = true;
            this.flowLayoutPanelButtons.Controls.Add(this.buttonReply);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonForward);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonDelete);
            this.flowLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanelButtons.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            this.flowLayoutPanelButtons.Size = new System.Drawing.Size(700, 41);
            this.flowLayoutPanelButtons.TabIndex = 0;
            this.flowLayoutPanelButtons.WrapContents = false;
            // 
            // buttonReply
            // 
            this.buttonReply.FlatAppearance.BorderSize = 0;
            this.buttonReply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonReply.Image = global::RentaDor.Properties.Resources.Reply_Blue_24x24;
            this.buttonReply.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonReply.Margin = new System.Windows.Forms.Padding(1);
            this.buttonReply.Name = "buttonReply";
            this.buttonReply.Size = new System.Drawing.Size(80, 35);
            this.buttonReply.TabIndex = 0;
            this.buttonReply.Tag = RentaDor.MessageUserAction.Reply;
            this.buttonReply.Text = "Reply";
            this.buttonReply.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonReply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonReply.UseVisualStyleBackColor = true;
            this.buttonReply.Click += new System.EventHandler(this.buttonUserAction_Click);
            // 
            // buttonForward
            // 
            this.buttonForward.FlatAppearance.BorderSize = 0;
            this.buttonForward.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonForward.Image = global::RentaDor.Properties.Resources.Forward_Blue_24x24;
            this.buttonForward.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonForward.Margin = new System.Windows.Forms.Padding(1);
            this.buttonForward.Name = "buttonForward";
            this.buttonForward.Size = new System.Drawing.Size(80, 35);
            this.buttonForward.TabIndex = 1;
            this.buttonForward.Tag = RentaDor.MessageUserAction.Forward;
            this.buttonForward.Text = "Forward";
            this.buttonForward.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonForward.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonForward.UseVisualStyleBackColor = true;
            this.buttonForward.Click += new System.EventHandler(this.buttonUserAction_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.FlatAppearance.BorderSize = 0;
            this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDelete.Image = global::RentaDor.Properties.Resources.Trash_Blue_24x24;
            this.buttonDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDelete.Margin = new System.Windows.Forms.Padding(1);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(80, 35);
            this.buttonDelete.TabIndex = 2;
            this.buttonDelete.Tag = RentaDor.MessageUserAction.Delete;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.buttonUserAction_Click);
            // 
            // showEmailMessageControl
            // 
            this.showEmailMessageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showEmailMessageControl.Location = new System.Drawing.Point(0, 41);
            this.showEmailMessageControl.Name = "showEmailMessageControl";
            this.showEmailMessageControl.Size = new System.Drawing.Size(700, 459);
            this.showEmailMessageControl.TabIndex = 1;
            // 
            // ShowEmailMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.showEmailMessageControl);
            this.Controls.Add(this.flowLayoutPanelButtons);
            this.Icon = global::RentaDor.Properties.Resources.V_Mail_24x24;
            this.Name = "ShowEmailMessage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Message";
            this.flowLayoutPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelButtons;
        private RentaDor.RentaVel.MenuButton buttonReply;
        private RentaDor.RentaVel.MenuButton buttonForward;
        private RentaDor.RentaVel.MenuButton buttonDelete;
        private RentaDor.RentaVel.ShowEmailMessageControl showEmailMessageControl;
    }
}
