namespace RentaDor
{
    partial class TaskbarNotifier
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
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelFrom = new System.Windows.Forms.Label();
            this.labelSubject = new System.Windows.Forms.Label();
            this.labelBody = new System.Windows.Forms.Label();
            this.timerClose = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(12, 9);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(326, 18);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "New email";
            this.labelTitle.Click += new System.EventHandler(this.TaskbarNotifier_Click);
            // 
            // labelFrom
            // 
            this.labelFrom.AutoEllipsis = true;
            this.labelFrom.BackColor = System.Drawing.Color.Transparent;
            this.labelFrom.Location = new System.Drawing.Point(12, 31);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.Size = new System.Drawing.Size(326, 18);
            this.labelFrom.TabIndex = 1;
            this.labelFrom.Click += new System.EventHandler(this.TaskbarNotifier_Click);
            // 
            // labelSubject
            // 
            this.labelSubject.AutoEllipsis = true;
            this.labelSubject.BackColor = System.Drawing.Color.Transparent;
            this.labelSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelSubject.Location = new System.Drawing.Point(12, 51);
            this.labelSubject.Name = "labelSubject";
            this.labelSubject.Size = new System.Drawing.Size(326, 18);
            this.labelSubject.TabIndex = 2;
            this.labelSubject.Click += new System.EventHandler(this.TaskbarNotifier_Click);
            // 
            // labelBody
            // 
            this.labelBody.AutoEllipsis = true;
            this.labelBody.BackColor = System.Drawing.Color.Transparent;
            this.labelBody.Location = new System.Drawing.Point(12, 73);
            this.labelBody.Name = "labelBody";
            this.labelBody.Size = new System.Drawing.Size(326, 66);
            this.labelBody.TabIndex = 3;
            this.labelBody.Click += new System.EventHandler(this.TaskbarNotifier_Click);
            // 
            // timerClose
            // 
            this.timerClose.Interval = 8000;
            this.timerClose.Tick += new System.EventHandler(this.timerClose_Tick);
            // 
            // TaskbarNotifier
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::RentaDor.Properties.Resources.Email_Notification_350x150;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(350, 150);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.labelFrom);
            this.Controls.Add(this.labelSubject);
            this.Controls.Add(this.labelBody);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TaskbarNotifier";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "V-Mail";
            this.TopMost = true;
            this.Click += new System.EventHandler(this.TaskbarNotifier_Click);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelFrom;
        private System.Windows.Forms.Label labelSubject;
        private System.Windows.Forms.Label labelBody;
        private System.Windows.Forms.Timer timerClose;
    }
}
