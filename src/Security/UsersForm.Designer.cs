namespace RentaDor.Security
{
    partial class UsersForm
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
            this.tlpMainContainer = new System.Windows.Forms.TableLayoutPanel();
            this.dgvUsers = new System.Windows.Forms.DataGridView();
            this.tlpButtonsContainer = new System.Windows.Forms.TableLayoutPanel();
            this.bttnDelete = new System.Windows.Forms.Button();
            this.bttnEdit = new System.Windows.Forms.Button();
            this.bttnNewUser = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.tlpMainContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsers)).BeginInit();
            this.tlpButtonsContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMainContainer
            // 
            this.tlpMainContainer.ColumnCount = 1;
            this.tlpMainContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainContainer.Controls.Add(this.dgvUsers, 0, 0);
            this.tlpMainContainer.Controls.Add(this.tlpButtonsContainer, 0, 1);
            this.tlpMainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMainContainer.Location = new System.Drawing.Point(0, 0);
            this.tlpMainContainer.Name = "tlpMainContainer";
            this.tlpMainContainer.RowCount = 2;
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMainContainer.Size = new System.Drawing.Size(680, 364);
            this.tlpMainContainer.TabIndex = 0;
            // 
            // dgvUsers
            // 
            this.dgvUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUsers.Location = new System.Drawing.Point(3, 3);
            this.dgvUsers.Name = "dgvUsers";
            this.dgvUsers.Size = new System.Drawing.Size(674, 308);
            this.dgvUsers.TabIndex = 0;
            // 
            // tlpButtonsContainer
            // 
            this.tlpButtonsContainer.ColumnCount = 6;
            this.tlpButtonsContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpButtonsContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpButtonsContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpButtonsContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpButtonsContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpButtonsContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpButtonsContainer.Controls.Add(this.buttonClose, 5, 0);
            this.tlpButtonsContainer.Controls.Add(this.bttnDelete, 4, 0);
            this.tlpButtonsContainer.Controls.Add(this.bttnEdit, 3, 0);
            this.tlpButtonsContainer.Controls.Add(this.bttnNewUser, 2, 0);
            this.tlpButtonsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpButtonsContainer.Location = new System.Drawing.Point(3, 317);
            this.tlpButtonsContainer.Name = "tlpButtonsContainer";
            this.tlpButtonsContainer.RowCount = 1;
            this.tlpButtonsContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpButtonsContainer.Size = new System.Drawing.Size(674, 44);
            this.tlpButtonsContainer.TabIndex = 1;
            // 
            // bttnDelete
            // 
            this.bttnDelete.Dock = System.Windows.Forms.DockStyle.Top;
            this.bttnDelete.Location = new System.Drawing.Point(489, 10);
            this.bttnDelete.Margin = new System.Windows.Forms.Padding(15, 10, 3, 3);
            this.bttnDelete.Name = "bttnDelete";
            this.bttnDelete.Size = new System.Drawing.Size(82, 27);
            this.bttnDelete.TabIndex = 1;
            this.bttnDelete.Text = "Delete";
            this.bttnDelete.UseVisualStyleBackColor = true;
            // 
            // bttnEdit
            // 
            this.bttnEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.bttnEdit.Location = new System.Drawing.Point(389, 10);
            this.bttnEdit.Margin = new System.Windows.Forms.Padding(15, 10, 3, 3);
            this.bttnEdit.Name = "bttnEdit";
            this.bttnEdit.Size = new System.Drawing.Size(82, 27);
            this.bttnEdit.TabIndex = 2;
            this.bttnEdit.Text = "Edit";
            this.bttnEdit.UseVisualStyleBackColor = true;
            // 
            // bttnNewUser
            // 
            this.bttnNewUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.bttnNewUser.Location = new System.Drawing.Point(289, 10);
            this.bttnNewUser.Margin = new System.Windows.Forms.Padding(15, 10, 3, 3);
            this.bttnNewUser.Name = "bttnNewUser";
            this.bttnNewUser.Size = new System.Drawing.Size(82, 27);
            this.bttnNewUser.TabIndex = 3;
            this.bttnNewUser.Text = "New";
            this.bttnNewUser.UseVisualStyleBackColor = true;
            // 
            // buttonClose
            // 
            this.buttonClose.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonClose.Location = new System.Drawing.Point(589, 10);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(15, 10, 3, 3);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(82, 27);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // UsersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 364);
            this.Controls.Add(this.tlpMainContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "UsersForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Users";
            this.tlpMainContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsers)).EndInit();
            this.tlpButtonsContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMainContainer;
        private System.Windows.Forms.DataGridView dgvUsers;
        private System.Windows.Forms.TableLayoutPanel tlpButtonsContainer;
        private System.Windows.Forms.Button bttnDelete;
        private System.Windows.Forms.Button bttnEdit;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button bttnNewUser;
    }
}
