namespace RentaDor
{
    partial class BridaliaEmailClientMain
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
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BridaliaEmailClientMain));
            this.emailClinetTopMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ChangePasswordtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SignOuttoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tasksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restoreDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emailClientStatusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusTotalMessages = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusEmpty1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusEmpty2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusProcessingStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainerFolders = new System.Windows.Forms.SplitContainer();
            this.bridaliaTreeView = new RentaDor.RentaVel.BridaliaTreeView();
            this.splitContainerSelectedFolderEmails = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.bridaliaMailsListViewControl = new RentaDor.RentaVel.BridaliaMailsListViewControl();
            this.searchMessagesControl = new RentaDor.RentaVel.SearchMessagesControl();
            this.showEmailMessageControl = new RentaDor.RentaVel.ShowEmailMessageControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelMenuContainer = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanelMenuButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonSendReceive = new RentaDor.RentaVel.MenuButton();
            this.menuButtonDownloadHeadersOnly = new RentaDor.RentaVel.MenuButton();
            this.buttonCompose = new RentaDor.RentaVel.MenuButton();
            this.buttonForward = new RentaDor.RentaVel.MenuButton();
            this.buttonReply = new RentaDor.RentaVel.MenuButton();
            this.buttonAddressBook = new RentaDor.RentaVel.MenuButton();
            this.buttonUsers = new RentaDor.RentaVel.MenuButton();
            this.buttonFilterManager = new RentaDor.RentaVel.MenuButton();
            this.tableLayoutPanelIDPConnectionButtons = new System.Windows.Forms.TableLayoutPanel();
            this.buttonRefreshPorts = new RentaDor.RentaVel.MenuButton();
            this.buttonConnectSerialPort = new RentaDor.RentaVel.MenuButton();
            this.tableLayoutPanelComportPortListContainer = new System.Windows.Forms.TableLayoutPanel();
            this.cbComPorts = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanelComPortCurrentStatus = new System.Windows.Forms.TableLayoutPanel();
            this.labelIdpComPortStatus = new System.Windows.Forms.Label();
            this.pictureBoxComportStatus = new System.Windows.Forms.PictureBox();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripNotifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemShowWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.emailClinetTopMenuStrip.SuspendLayout();
            this.emailClientStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerFolders)).BeginInit();
            this.splitContainerFolders.Panel1.SuspendLayout();
            this.splitContainerFolders.Panel2.SuspendLayout();
            this.splitContainerFolders.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSelectedFolderEmails)).BeginInit();
            this.splitContainerSelectedFolderEmails.Panel1.SuspendLayout();
            this.splitContainerSelectedFolderEmails.Panel2.SuspendLayout();
            this.splitContainerSelectedFolderEmails.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelMenuContainer.SuspendLayout();
            this.flowLayoutPanelMenuButtons.SuspendLayout();
            this.tableLayoutPanelIDPConnectionButtons.SuspendLayout();
            this.tableLayoutPanelComportPortListContainer.SuspendLayout();
            this.tableLayoutPanelComPortCurrentStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxComportStatus)).BeginInit();
            this.contextMenuStripNotifyIcon.SuspendLayout();
            this.SuspendLayout();
            // 
            // emailClinetTopMenuStrip
            // 
            this.emailClinetTopMenuStrip.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.emailClinetTopMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem1,
            this.settingsToolStripMenuItem,
            this.tasksToolStripMenuItem,
            this.aboutToolStripMenuItem1});
            this.emailClinetTopMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.emailClinetTopMenuStrip.Name = "emailClinetTopMenuStrip";
            this.emailClinetTopMenuStrip.Size = new System.Drawing.Size(966, 24);
            this.emailClinetTopMenuStrip.TabIndex = 0;
            this.emailClinetTopMenuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem1
            // 
            this.fileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.toolStripSeparator2,
            this.ChangePasswordtoolStripMenuItem,
            this.SignOuttoolStripMenuItem,
            this.toolStripSeparator3,
            this.closeToolStripMenuItem});
            this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
            this.fileToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Alt)));
            this.fileToolStripMenuItem1.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem1.Text = "File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Alt)));
            this.newToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.newToolStripMenuItem.Text = "New";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(165, 6);
            // 
            // ChangePasswordtoolStripMenuItem
            // 
            this.ChangePasswordtoolStripMenuItem.Name = "ChangePasswordtoolStripMenuItem";
            this.ChangePasswordtoolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.ChangePasswordtoolStripMenuItem.Text = "Change Password";
            // 
            // SignOuttoolStripMenuItem
            // 
            this.SignOuttoolStripMenuItem.Name = "SignOuttoolStripMenuItem";
            this.SignOuttoolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.SignOuttoolStripMenuItem.Text = "Sign Out";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(165, 6);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Alt)));
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.closeToolStripMenuItem.Text = "Close";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // tasksToolStripMenuItem
            // 
            this.tasksToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backupDataToolStripMenuItem,
            this.restoreDataToolStripMenuItem});
            this.tasksToolStripMenuItem.Name = "tasksToolStripMenuItem";
            this.tasksToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.tasksToolStripMenuItem.Text = "Tasks";
            // 
            // backupDataToolStripMenuItem
            // 
            this.backupDataToolStripMenuItem.Name = "backupDataToolStripMenuItem";
            this.backupDataToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.backupDataToolStripMenuItem.Text = "Back Up Data";
            this.backupDataToolStripMenuItem.Click += new System.EventHandler(this.backupDataToolStripMenuItem_Click);
            // 
            // restoreDataToolStripMenuItem
            // 
            this.restoreDataToolStripMenuItem.Name = "restoreDataToolStripMenuItem";
            this.restoreDataToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.restoreDataToolStripMenuItem.Text = "Restore Data";
            this.restoreDataToolStripMenuItem.Click += new System.EventHandler(this.restoreDataToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem1.Text = "About";
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            // 
            // emailClientStatusStrip
            // 
            this.emailClientStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusTotalMessages,
            this.toolStripStatusEmpty1,
            this.toolStripStatusEmpty2,
            this.toolStripStatusProcessingStatus});
            this.emailClientStatusStrip.Location = new System.Drawing.Point(0, 502);
            this.emailClientStatusStrip.Name = "emailClientStatusStrip";
            this.emailClientStatusStrip.Size = new System.Drawing.Size(966, 22);
            this.emailClientStatusStrip.TabIndex = 1;
            this.emailClientStatusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusTotalMessages
            // 
            this.toolStripStatusTotalMessages.Name = "toolStripStatusTotalMessages";
            this.toolStripStatusTotalMessages.Size = new System.Drawing.Size(13, 17);
            this.toolStripStatusTotalMessages.Text = "0";
            // 
            // toolStripStatusEmpty1
            // 
            this.toolStripStatusEmpty1.Name = "toolStripStatusEmpty1";
            this.toolStripStatusEmpty1.Size = new System.Drawing.Size(49, 17);
            this.toolStripStatusEmpty1.Text = "[Empty]";
            // 
            // toolStripStatusEmpty2
            // 
            this.toolStripStatusEmpty2.Name = "toolStripStatusEmpty2";
            this.toolStripStatusEmpty2.Size = new System.Drawing.Size(49, 17);
            this.toolStripStatusEmpty2.Text = "[Empty]";
            // 
            // toolStripStatusProcessingStatus
            // 
            this.toolStripStatusProcessingStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusProcessingStatus.Name = "toolStripStatusProcessingStatus";
            this.toolStripStatusProcessingStatus.Size = new System.Drawing.Size(840, 17);
            this.toolStripStatusProcessingStatus.Spring = true;
            this.toolStripStatusProcessingStatus.Text = "[Empty]";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(593, 17);
            this.toolStripStatusLabel1.Spring = true;
            // 
            // splitContainerFolders
            // 
            this.splitContainerFolders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerFolders.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerFolders.Location = new System.Drawing.Point(3, 44);
            this.splitContainerFolders.Name = "splitContainerFolders";
            // 
            // splitContainerFolders.Panel1
            // 
            this.splitContainerFolders.Panel1.Controls.Add(this.bridaliaTreeView);
            // 
            // splitContainerFolders.Panel2
            // 
            this.splitContainerFolders.Panel2.Controls.Add(this.splitContainerSelectedFolderEmails);
            this.splitContainerFolders.Size = new System.Drawing.Size(960, 431);
            this.splitContainerFolders.SplitterDistance = 203;
            this.splitContainerFolders.TabIndex = 2;
            // 
            // bridaliaTreeView
            // 
            this.bridaliaTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bridaliaTreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.bridaliaTreeView.HideSelection = false;
            this.bridaliaTreeView.ImageIndex = 0;
            this.bridaliaTreeView.ImeMode = System.Windows.Forms.ImeMode.HangulFull;
            this.bridaliaTreeView.Indent = 10;
            this.bridaliaTreeView.ItemHeight = 24;
            this.bridaliaTreeView.Location = new System.Drawing.Point(0, 0);
            this.bridaliaTreeView.Margin = new System.Windows.Forms.Padding(0);
            this.bridaliaTreeView.Name = "bridaliaTreeView";
            this.bridaliaTreeView.SelectedImageIndex = 0;
            this.bridaliaTreeView.ShowLines = false;
            this.bridaliaTreeView.Size = new System.Drawing.Size(203, 431);
            this.bridaliaTreeView.TabIndex = 11;
            // 
            // splitContainerSelectedFolderEmails
            // 
            this.splitContainerSelectedFolderEmails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSelectedFolderEmails.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerSelectedFolderEmails.Location = new System.Drawing.Point(0, 0);
            this.splitContainerSelectedFolderEmails.Name = "splitContainerSelectedFolderEmails";
            // 
            // splitContainerSelectedFolderEmails.Panel1
            // 
            this.splitContainerSelectedFolderEmails.Panel1.Controls.Add(this.tableLayoutPanel2);
            // 
            // splitContainerSelectedFolderEmails.Panel2
            // 
            this.splitContainerSelectedFolderEmails.Panel2.Controls.Add(this.showEmailMessageControl);
            this.splitContainerSelectedFolderEmails.Size = new System.Drawing.Size(753, 431);
            this.splitContainerSelectedFolderEmails.SplitterDistance = 355;
            this.splitContainerSelectedFolderEmails.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.bridaliaMailsListViewControl, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.searchMessagesControl, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(355, 431);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // bridaliaMailsListViewControl
            // 
            this.bridaliaMailsListViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bridaliaMailsListViewControl.Location = new System.Drawing.Point(3, 30);
            this.bridaliaMailsListViewControl.Name = "bridaliaMailsListViewControl";
            this.bridaliaMailsListViewControl.Size = new System.Drawing.Size(349, 398);
            this.bridaliaMailsListViewControl.TabIndex = 13;
            // 
            // searchMessagesControl
            // 
            this.searchMessagesControl.BackColor = System.Drawing.Color.White;
            this.searchMessagesControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchMessagesControl.Location = new System.Drawing.Point(3, 3);
            this.searchMessagesControl.MinimumSize = new System.Drawing.Size(0, 20);
            this.searchMessagesControl.Name = "searchMessagesControl";
            this.searchMessagesControl.Size = new System.Drawing.Size(349, 21);
            this.searchMessagesControl.TabIndex = 14;
            // 
            // showEmailMessageControl
            // 
            this.showEmailMessageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.showEmailMessageControl.Location = new System.Drawing.Point(0, 0);
            this.showEmailMessageControl.Name = "showEmailMessageControl";
            this.showEmailMessageControl.Size = new System.Drawing.Size(394, 431);
            this.showEmailMessageControl.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.splitContainerFolders, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanelMenuContainer, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(966, 478);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // tableLayoutPanelMenuContainer
            // 
            this.tableLayoutPanelMenuContainer.ColumnCount = 2;
            this.tableLayoutPanelMenuContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMenuContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 258F));
            this.tableLayoutPanelMenuContainer.Controls.Add(this.flowLayoutPanelMenuButtons, 0, 0);
            this.tableLayoutPanelMenuContainer.Controls.Add(this.tableLayoutPanelIDPConnectionButtons, 1, 0);
            this.tableLayoutPanelMenuContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMenuContainer.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMenuContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelMenuContainer.Name = "tableLayoutPanelMenuContainer";
            this.tableLayoutPanelMenuContainer.RowCount = 1;
            this.tableLayoutPanelMenuContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMenuContainer.Size = new System.Drawing.Size(966, 41);
            this.tableLayoutPanelMenuContainer.TabIndex = 10;
            // 
            // flowLayoutPanelMenuButtons
            // 
            this.flowLayoutPanelMenuButtons.AutoSize = true;
            this.flowLayoutPanelMenuButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelMenuButtons.Controls.Add(this.buttonSendReceive);
            this.flowLayoutPanelMenuButtons.Controls.Add(this.menuButtonDownloadHeadersOnly);
            this.flowLayoutPanelMenuButtons.Controls.Add(this.buttonCompose);
            this.flowLayoutPanelMenuButtons.Controls.Add(this.buttonForward);
            this.flowLayoutPanelMenuButtons.Controls.Add(this.buttonReply);
            this.flowLayoutPanelMenuButtons.Controls.Add(this.buttonAddressBook);
            this.flowLayoutPanelMenuButtons.Controls.Add(this.buttonUsers);
            this.flowLayoutPanelMenuButtons.Controls.Add(this.buttonFilterManager);
            this.flowLayoutPanelMenuButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelMenuButtons.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.flowLayoutPanelMenuButtons.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelMenuButtons.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelMenuButtons.MinimumSize = new System.Drawing.Size(500, 0);
            this.flowLayoutPanelMenuButtons.Name = "flowLayoutPanelMenuButtons";
            this.flowLayoutPanelMenuButtons.Size = new System.Drawing.Size(708, 41);
            this.flowLayoutPanelMenuButtons.TabIndex = 9;
            this.flowLayoutPanelMenuButtons.WrapContents = false;
            // 
            // buttonSendReceive
            // 
            this.buttonSendReceive.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonSendReceive.FlatAppearance.BorderSize = 0;
            this.buttonSendReceive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSendReceive.Image = global::RentaDor.Properties.Resources.Send_Blue_24x24;
            this.buttonSendReceive.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonSendReceive.Location = new System.Drawing.Point(1, 1);
            this.buttonSendReceive.Margin = new System.Windows.Forms.Padding(1);
            this.buttonSendReceive.Name = "buttonSendReceive";
            this.buttonSendReceive.Size = new System.Drawing.Size(85, 35);
            this.buttonSendReceive.TabIndex = 1;
            this.buttonSendReceive.Text = "Send / Receive";
            this.buttonSendReceive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSendReceive.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonSendReceive, "Send / Receive Emails");
            this.buttonSendReceive.UseVisualStyleBackColor = true;
            this.buttonSendReceive.Click += new System.EventHandler(this.buttonSendReceive_Click);
            this.buttonSendReceive.MouseEnter += new System.EventHandler(this.buttonSendReceive_MouseEnter);
            this.buttonSendReceive.MouseLeave += new System.EventHandler(this.buttonSendReceive_MouseLeave);
            // 
            // menuButtonDownloadHeadersOnly
            // 
            this.menuButtonDownloadHeadersOnly.FlatAppearance.BorderSize = 0;
            this.menuButtonDownloadHeadersOnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.menuButtonDownloadHeadersOnly.Image = global::RentaDor.Properties.Resources.Download_Headers_Blue_24x24;
            this.menuButtonDownloadHeadersOnly.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.menuButtonDownloadHeadersOnly.Location = new System.Drawing.Point(88, 1);
            this.menuButtonDownloadHeadersOnly.Margin = new System.Windows.Forms.Padding(1);
            this.menuButtonDownloadHeadersOnly.Name = "menuButtonDownloadHeadersOnly";
            this.menuButtonDownloadHeadersOnly.Size = new System.Drawing.Size(90, 35);
            this.menuButtonDownloadHeadersOnly.TabIndex = 8;
            this.menuButtonDownloadHeadersOnly.Text = "Download Headers";
            this.menuButtonDownloadHeadersOnly.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.menuButtonDownloadHeadersOnly.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.menuButtonDownloadHeadersOnly, "Download Email Headers Only");
            this.menuButtonDownloadHeadersOnly.UseVisualStyleBackColor = true;
            this.menuButtonDownloadHeadersOnly.Click += new System.EventHandler(this.menuButtonDownloadHeadersOnly_Click);
            // 
            // buttonCompose
            // 
            this.buttonCompose.FlatAppearance.BorderSize = 0;
            this.buttonCompose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCompose.Image = global::RentaDor.Properties.Resources.Compose_Blue_24x24;
            this.buttonCompose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonCompose.Location = new System.Drawing.Point(180, 1);
            this.buttonCompose.Margin = new System.Windows.Forms.Padding(1);
            this.buttonCompose.Name = "buttonCompose";
            this.buttonCompose.Size = new System.Drawing.Size(85, 35);
            this.buttonCompose.TabIndex = 2;
            this.buttonCompose.Text = "Compose";
            this.buttonCompose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonCompose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonCompose, "Compose New Email");
            this.buttonCompose.UseVisualStyleBackColor = true;
            this.buttonCompose.Click += new System.EventHandler(this.buttonCompose_Click);
            this.buttonCompose.MouseEnter += new System.EventHandler(this.buttonCompose_MouseEnter);
            this.buttonCompose.MouseLeave += new System.EventHandler(this.buttonCompose_MouseLeave);
            // 
            // buttonForward
            // 
            this.buttonForward.FlatAppearance.BorderSize = 0;
            this.buttonForward.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonForward.Image = global::RentaDor.Properties.Resources.Forward_Blue_24x24;
            this.buttonForward.Location = new System.Drawing.Point(267, 1);
            this.buttonForward.Margin = new System.Windows.Forms.Padding(1);
            this.buttonForward.Name = "buttonForward";
            this.buttonForward.Size = new System.Drawing.Size(80, 35);
            this.buttonForward.TabIndex = 4;
            this.buttonForward.Text = "Forward";
            this.buttonForward.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonForward, "Forward Email");
            this.buttonForward.UseVisualStyleBackColor = true;
            this.buttonForward.MouseEnter += new System.EventHandler(this.buttonForward_MouseEnter);
            this.buttonForward.MouseLeave += new System.EventHandler(this.buttonForward_MouseLeave);
            // 
            // buttonReply
            // 
            this.buttonReply.FlatAppearance.BorderSize = 0;
            this.buttonReply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonReply.Image = global::RentaDor.Properties.Resources.Reply_Blue_24x24;
            this.buttonReply.Location = new System.Drawing.Point(349, 1);
            this.buttonReply.Margin = new System.Windows.Forms.Padding(1);
            this.buttonReply.Name = "buttonReply";
            this.buttonReply.Size = new System.Drawing.Size(80, 35);
            this.buttonReply.TabIndex = 3;
            this.buttonReply.Text = "Reply";
            this.buttonReply.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonReply, "Reply Email");
            this.buttonReply.UseVisualStyleBackColor = true;
            this.buttonReply.MouseEnter += new System.EventHandler(this.buttonReply_MouseEnter);
            this.buttonReply.MouseLeave += new System.EventHandler(this.buttonReply_MouseLeave);
            // 
            // buttonAddressBook
            // 
            this.buttonAddressBook.FlatAppearance.BorderSize = 0;
            this.buttonAddressBook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddressBook.Image = global::RentaDor.Properties.Resources.Address_Book_Blue_24x24;
            this.buttonAddressBook.Location = new System.Drawing.Point(431, 1);
            this.buttonAddressBook.Margin = new System.Windows.Forms.Padding(1);
            this.buttonAddressBook.Name = "buttonAddressBook";
            this.buttonAddressBook.Size = new System.Drawing.Size(80, 35);
            this.buttonAddressBook.TabIndex = 5;
            this.buttonAddressBook.Text = "Address Book";
            this.buttonAddressBook.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonAddressBook, "Open Address Book");
            this.buttonAddressBook.UseVisualStyleBackColor = true;
            this.buttonAddressBook.Click += new System.EventHandler(this.buttonAddressBook_Click);
            this.buttonAddressBook.MouseEnter += new System.EventHandler(this.buttonAddressBook_MouseEnter);
            this.buttonAddressBook.MouseLeave += new System.EventHandler(this.buttonAddressBook_MouseLeave);
            // 
            // buttonUsers
            // 
            this.buttonUsers.FlatAppearance.BorderSize = 0;
            this.buttonUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUsers.Image = global::RentaDor.Properties.Resources.User_Login_Blue_24x24;
            this.buttonUsers.Location = new System.Drawing.Point(513, 1);
            this.buttonUsers.Margin = new System.Windows.Forms.Padding(1);
            this.buttonUsers.Name = "buttonUsers";
            this.buttonUsers.Size = new System.Drawing.Size(80, 35);
            this.buttonUsers.TabIndex = 6;
            this.buttonUsers.Text = "Users";
            this.buttonUsers.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonUsers, "Open Users Manager");
            this.buttonUsers.UseVisualStyleBackColor = true;
            this.buttonUsers.Click += new System.EventHandler(this.buttonUsers_Click);
            this.buttonUsers.MouseEnter += new System.EventHandler(this.buttonUsers_MouseEnter);
            this.buttonUsers.MouseLeave += new System.EventHandler(this.buttonUsers_MouseLeave);
            // 
            // buttonFilterManager
            // 
            this.buttonFilterManager.FlatAppearance.BorderSize = 0;
            this.buttonFilterManager.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFilterManager.Image = global::RentaDor.Properties.Resources.Email_Filter_Blue_24x24;
            this.buttonFilterManager.Location = new System.Drawing.Point(595, 1);
            this.buttonFilterManager.Margin = new System.Windows.Forms.Padding(1);
            this.buttonFilterManager.Name = "buttonFilterManager";
            this.buttonFilterManager.Size = new System.Drawing.Size(80, 35);
            this.buttonFilterManager.TabIndex = 7;
            this.buttonFilterManager.Text = "Filters";
            this.buttonFilterManager.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonFilterManager, "Open Filter Manager");
            this.buttonFilterManager.UseVisualStyleBackColor = true;
            this.buttonFilterManager.Click += new System.EventHandler(this.buttonFilterManager_Click);
            this.buttonFilterManager.MouseEnter += new System.EventHandler(this.buttonFilterManager_MouseEnter);
            this.buttonFilterManager.MouseLeave += new System.EventHandler(this.buttonFilterManager_MouseLeave);
            // 
            // tableLayoutPanelIDPConnectionButtons
            // 
            this.tableLayoutPanelIDPConnectionButtons.ColumnCount = 3;
            this.tableLayoutPanelIDPConnectionButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 132F));
            this.tableLayoutPanelIDPConnectionButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanelIDPConnectionButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.tableLayoutPanelIDPConnectionButtons.Controls.Add(this.buttonRefreshPorts, 1, 0);
            this.tableLayoutPanelIDPConnectionButtons.Controls.Add(this.buttonConnectSerialPort, 2, 0);
            this.tableLayoutPanelIDPConnectionButtons.Controls.Add(this.tableLayoutPanelComportPortListContainer, 0, 0);
            this.tableLayoutPanelIDPConnectionButtons.Location = new System.Drawing.Point(708, 0);
            this.tableLayoutPanelIDPConnectionButtons.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelIDPConnectionButtons.Name = "tableLayoutPanelIDPConnectionButtons";
            this.tableLayoutPanelIDPConnectionButtons.RowCount = 1;
            this.tableLayoutPanelIDPConnectionButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelIDPConnectionButtons.Size = new System.Drawing.Size(258, 41);
            this.tableLayoutPanelIDPConnectionButtons.TabIndex = 6;
            // 
            // buttonRefreshPorts
            // 
            this.buttonRefreshPorts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonRefreshPorts.FlatAppearance.BorderSize = 0;
            this.buttonRefreshPorts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRefreshPorts.Image = global::RentaDor.Properties.Resources.Refresh_Blue_24x24;
            this.buttonRefreshPorts.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonRefreshPorts.Location = new System.Drawing.Point(132, 1);
            this.buttonRefreshPorts.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.buttonRefreshPorts.Name = "buttonRefreshPorts";
            this.buttonRefreshPorts.Size = new System.Drawing.Size(24, 28);
            this.buttonRefreshPorts.TabIndex = 8;
            this.buttonRefreshPorts.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonRefreshPorts.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonRefreshPorts, "Refresh COM Port List");
            this.buttonRefreshPorts.UseVisualStyleBackColor = true;
            this.buttonRefreshPorts.Click += new System.EventHandler(this.linkLabelGetAllPorts_LinkClicked);
            this.buttonRefreshPorts.MouseEnter += new System.EventHandler(this.buttonRefreshPorts_MouseEnter);
            this.buttonRefreshPorts.MouseLeave += new System.EventHandler(this.buttonRefreshPorts_MouseLeave);
            // 
            // buttonConnectSerialPort
            // 
            this.buttonConnectSerialPort.FlatAppearance.BorderSize = 0;
            this.buttonConnectSerialPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonConnectSerialPort.Image = global::RentaDor.Properties.Resources.Connect_COM_Blue_24x24;
            this.buttonConnectSerialPort.Location = new System.Drawing.Point(159, 3);
            this.buttonConnectSerialPort.Name = "buttonConnectSerialPort";
            this.buttonConnectSerialPort.Size = new System.Drawing.Size(101, 29);
            this.buttonConnectSerialPort.TabIndex = 10;
            this.buttonConnectSerialPort.Text = "IDP Connect";
            this.buttonConnectSerialPort.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonConnectSerialPort, "Connect / Disconnect IDP Connection");
            this.buttonConnectSerialPort.UseVisualStyleBackColor = true;
            this.buttonConnectSerialPort.Click += new System.EventHandler(this.buttonConnectSerialPort_Click);
            this.buttonConnectSerialPort.MouseEnter += new System.EventHandler(this.buttonConnectSerialPort_MouseEnter);
            this.buttonConnectSerialPort.MouseLeave += new System.EventHandler(this.buttonConnectSerialPort_MouseLeave);
            // 
            // tableLayoutPanelComportPortListContainer
            // 
            this.tableLayoutPanelComportPortListContainer.ColumnCount = 1;
            this.tableLayoutPanelComportPortListContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelComportPortListContainer.Controls.Add(this.cbComPorts, 0, 0);
            this.tableLayoutPanelComportPortListContainer.Controls.Add(this.tableLayoutPanelComPortCurrentStatus, 0, 1);
            this.tableLayoutPanelComportPortListContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelComportPortListContainer.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelComportPortListContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelComportPortListContainer.Name = "tableLayoutPanelComportPortListContainer";
            this.tableLayoutPanelComportPortListContainer.RowCount = 2;
            this.tableLayoutPanelComportPortListContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelComportPortListContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelComportPortListContainer.Size = new System.Drawing.Size(132, 41);
            this.tableLayoutPanelComportPortListContainer.TabIndex = 11;
            // 
            // cbComPorts
            // 
            this.cbComPorts.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.cbComPorts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbComPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComPorts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbComPorts.FormattingEnabled = true;
            this.cbComPorts.Location = new System.Drawing.Point(0, 0);
            this.cbComPorts.Margin = new System.Windows.Forms.Padding(0);
            this.cbComPorts.Name = "cbComPorts";
            this.cbComPorts.Size = new System.Drawing.Size(132, 21);
            this.cbComPorts.TabIndex = 10;
            // 
            // tableLayoutPanelComPortCurrentStatus
            // 
            this.tableLayoutPanelComPortCurrentStatus.ColumnCount = 2;
            this.tableLayoutPanelComPortCurrentStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.75758F));
            this.tableLayoutPanelComPortCurrentStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 74.24242F));
            this.tableLayoutPanelComPortCurrentStatus.Controls.Add(this.labelIdpComPortStatus, 1, 0);
            this.tableLayoutPanelComPortCurrentStatus.Controls.Add(this.pictureBoxComportStatus, 0, 0);
            this.tableLayoutPanelComPortCurrentStatus.Location = new System.Drawing.Point(0, 20);
            this.tableLayoutPanelComPortCurrentStatus.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelComPortCurrentStatus.Name = "tableLayoutPanelComPortCurrentStatus";
            this.tableLayoutPanelComPortCurrentStatus.RowCount = 1;
            this.tableLayoutPanelComPortCurrentStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelComPortCurrentStatus.Size = new System.Drawing.Size(132, 21);
            this.tableLayoutPanelComPortCurrentStatus.TabIndex = 11;
            // 
            // labelIdpComPortStatus
            // 
            this.labelIdpComPortStatus.AutoSize = true;
            this.labelIdpComPortStatus.Location = new System.Drawing.Point(35, 4);
            this.labelIdpComPortStatus.Margin = new System.Windows.Forms.Padding(1, 4, 3, 0);
            this.labelIdpComPortStatus.Name = "labelIdpComPortStatus";
            this.labelIdpComPortStatus.Size = new System.Drawing.Size(94, 13);
            this.labelIdpComPortStatus.TabIndex = 11;
            this.labelIdpComPortStatus.Text = "IDP Disconnected";
            // 
            // pictureBoxComportStatus
            // 
            this.pictureBoxComportStatus.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBoxComportStatus.Image = global::RentaDor.Properties.Resources.red_circle16x16;
            this.pictureBoxComportStatus.InitialImage = null;
            this.pictureBoxComportStatus.Location = new System.Drawing.Point(0, 2);
            this.pictureBoxComportStatus.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.pictureBoxComportStatus.Name = "pictureBoxComportStatus";
            this.pictureBoxComportStatus.Size = new System.Drawing.Size(34, 19);
            this.pictureBoxComportStatus.TabIndex = 12;
            this.pictureBoxComportStatus.TabStop = false;
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuStripNotifyIcon;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "V-Mail";
            this.notifyIcon.Visible = true;
            // 
            // contextMenuStripNotifyIcon
            // 
            this.contextMenuStripNotifyIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemShowWindow,
            this.toolStripMenuItemMinimize,
            this.toolStripSeparator1,
            toolStripMenuItemExit});
            this.contextMenuStripNotifyIcon.Name = "contextMenuStripNotifyIcon";
            this.contextMenuStripNotifyIcon.Size = new System.Drawing.Size(181, 76);
            // 
            // toolStripMenuItemShowWindow
            // 
            this.toolStripMenuItemShowWindow.Name = "toolStripMenuItemShowWindow";
            this.toolStripMenuItemShowWindow.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemShowWindow.Text = "Show Main Window";
            // 
            // toolStripMenuItemMinimize
            // 
            this.toolStripMenuItemMinimize.Name = "toolStripMenuItemMinimize";
            this.toolStripMenuItemMinimize.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemMinimize.Text = "Minimize Window";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripMenuItemExit
            // 
            toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            toolStripMenuItemExit.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItemExit.Text = "Exit";
            // 
            // BridaliaEmailClientMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(966, 524);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.emailClientStatusStrip);
            this.Controls.Add(this.emailClinetTopMenuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BridaliaEmailClientMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "V-Mail - LanteRen (www.lanteren.example)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.emailClinetTopMenuStrip.ResumeLayout(false);
            this.emailClinetTopMenuStrip.PerformLayout();
            this.emailClientStatusStrip.ResumeLayout(false);
            this.emailClientStatusStrip.PerformLayout();
            this.splitContainerFolders.Panel1.ResumeLayout(false);
            this.splitContainerFolders.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerFolders)).EndInit();
            this.splitContainerFolders.ResumeLayout(false);
            this.splitContainerSelectedFolderEmails.Panel1.ResumeLayout(false);
            this.splitContainerSelectedFolderEmails.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSelectedFolderEmails)).EndInit();
            this.splitContainerSelectedFolderEmails.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanelMenuContainer.ResumeLayout(false);
            this.tableLayoutPanelMenuContainer.PerformLayout();
            this.flowLayoutPanelMenuButtons.ResumeLayout(false);
            this.tableLayoutPanelIDPConnectionButtons.ResumeLayout(false);
            this.tableLayoutPanelComportPortListContainer.ResumeLayout(false);
            this.tableLayoutPanelComPortCurrentStatus.ResumeLayout(false);
            this.tableLayoutPanelComPortCurrentStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxComportStatus)).EndInit();
            this.contextMenuStripNotifyIcon.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip emailClinetTopMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.StatusStrip emailClientStatusStrip;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainerFolders;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.SplitContainer splitContainerSelectedFolderEmails;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private RentaVel.MenuButton buttonSendReceive;
        private RentaVel.MenuButton buttonCompose;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private RentaVel.BridaliaTreeView bridaliaTreeView;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusTotalMessages;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelIDPConnectionButtons;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripNotifyIcon;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowWindow;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private RentaVel.BridaliaMailsListViewControl bridaliaMailsListViewControl;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusEmpty1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusEmpty2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusProcessingStatus;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private RentaVel.MenuButton buttonAddressBook;
        private System.Windows.Forms.ToolStripMenuItem SignOuttoolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private RentaVel.MenuButton buttonUsers;
        private System.Windows.Forms.ToolStripMenuItem ChangePasswordtoolStripMenuItem;
        private RentaVel.MenuButton buttonReply;
        private RentaVel.MenuButton buttonForward;
        private RentaVel.MenuButton buttonRefreshPorts;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private RentaVel.MenuButton buttonConnectSerialPort;
        private RentaVel.MenuButton buttonFilterManager;
        private RentaVel.SearchMessagesControl searchMessagesControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelComportPortListContainer;
        private System.Windows.Forms.ComboBox cbComPorts;
        private System.Windows.Forms.Label labelIdpComPortStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelComPortCurrentStatus;
        private System.Windows.Forms.PictureBox pictureBoxComportStatus;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem tasksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backupDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restoreDataToolStripMenuItem;
        private RentaVel.ShowEmailMessageControl showEmailMessageControl;
        private RentaVel.MenuButton menuButtonDownloadHeadersOnly;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMenuButtons;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMenuContainer;
    }
}
