/*
 * Loads the configured mailboxes into the folder tree, downloads POP3 mail, sends queued mail over
 * SMTP, and exchanges messages with a satellite terminal over a serial port. Each message is kept
 * as a database row plus an .eml file. Startup runs in a fixed order: the constructor wires
 * events, the Shown event starts myWorker, and myWorker loads the mailboxes before it creates the
 * auto-check timer. Manual Send/Receive, the timer and the headers window all go through
 * checkMailBoxesEmails, whose background worker calls fetchPop3Messages, sendSmtpEmail and
 * sendIDPMessages. Shared state is the selected folder, the cached mailbox list, the static IDP
 * sending list and two static busy flags that keep POP and SMTP runs from overlapping.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Timers;
using MimeKit;
using MailKit;
using System.Threading;
using RentaDor.Helper;
using System.IO;
using RentaDor.ProgressUI;
using RentaDor.EmailService;
using RentaDor.DataGateway;
using RentaDor.Entity;

namespace RentaDor
{
    public partial class BridaliaEmailClientMain : Form, IMessageGuiUpdate
    {
        #region Variables / Prorties / Events

        /// <summary>
        /// Raised by the File &gt; Sign Out item; the form does nothing else on sign-out, so the
        /// subscriber decides what follows.
        /// </summary>
        public event EventHandler OnSignOut;
        /// <summary>
        /// Id of the first mailbox whose protocol is IDP, set by loadTreeViewMailBoxes.
        /// commManager_OnIdpBridaliaMessageReceived uses it to find the inbox for messages arriving
        /// from the terminal. It stays 0 until a load finds an IDP mailbox.
        /// </summary>
        private long IdpMailBoxId;
        /// <summary>
        /// Holds IdpCommService.Instance while a connection is wanted. The disconnect branch of
        /// buttonConnectSerialPort_Click sets it to null, and the next connect calls
        /// initializeCommManager again.
        /// </summary>
        private IdpCommService commManager;
        /// <summary>
        /// Runs the first mailbox load off the UI thread; it is started once, from the Shown
        /// handler.
        /// </summary>
        private BackgroundWorker myWorker;
        /// <summary>
        /// Messages written to the terminal that are not yet confirmed. sendIdpMessage adds an
        /// entry with only MessageID, the acknowledgement handler replaces it with one that also
        /// carries the terminal-assigned ID, and the status handler removes it. Being static, it is
        /// shared by every instance of the form. An empty list means all IDP sends are finished,
        /// both for the completion timer in sendIDPMessages and for reopening drafts.
        /// </summary>
        public static List<BridaliaTerminalMessage> MESSAGE_SENDING_QUEUE = new List<BridaliaTerminalMessage>();
        /// <summary>
        /// Folder currently chosen in the tree, or null before any selection. Many handlers read it
        /// to decide whether the list view needs updating and which mailbox a new composer belongs
        /// to.
        /// </summary>
        BridaliaTreeNodeArgs selectedFolder;
        /// <summary>
        /// Set by the notify icon's MouseDown on a right click, so the Click that follows only
        /// opens the context menu and does not restore the window.
        /// </summary>
        bool isMouseRightButtonClicked = false;
        /// <summary>
        /// Mailbox list cached by loadTreeViewMailBoxes. The check and headers-download paths load
        /// it only while it is still null, so a reload is what picks up settings changes.
        /// </summary>
        List<Model.DboMailBox> _listMailBoxes;
        /// <summary>
        /// Auto-check timer. It is created in myWorker_DoWork after the first load, so it is null
        /// while that first load runs.
        /// </summary>
        private System.Timers.Timer _autoCheckInternetEmailstimer;
        /// <summary>
        /// Auto-check period in minutes, taken from the first POP3 mailbox's
        /// CheckMailsAddressMinutes; a value of 0 or less leaves the timer stopped.
        /// </summary>
        private long autoCheckNetEmailTimeInMinutes = 15;
        /// <summary>
        /// Window state saved when the user closes the window; a left click on the notify icon
        /// restores it.
        /// </summary>
        FormWindowState previousWindowState = FormWindowState.Normal;
        /// <summary>
        /// Set when an SMTP send run starts. sendSmtpEmail never clears it: the completion handler
        /// in checkMailBoxesEmails does, or the line right after the call in c_TryMessageSend.
        /// Until one of those runs, a second send is skipped.
        /// </summary>
        private static bool IS_SMTP_SEND_EXECUTING = false;
        private static readonly object SEND_LOCKER = new object();

        /// <summary>
        /// Set when a POP3 download starts. It is cleared by the completion handler in
        /// checkMailBoxesEmails, by the no-new-mail branch, or by the stale-flag check at the end
        /// of fetchPop3Messages.
        /// </summary>
        private static bool IS_POP_FETCH_EXECUTING = false;
        private static readonly object POP_LOCKER = new object();

        #endregion Variables / Prorties / Events

        #region Initialize

        /// <summary>
        /// Order matters here: the designer controls must exist before the menu handlers and
        /// terminal events are attached, and the designer's "[Empty]" placeholder texts are blanked
        /// afterwards. No mailbox work happens in the constructor; it waits for the Shown event.
        /// Any exception is logged and swallowed, so a partly wired form can still appear.
        /// </summary>
        public BridaliaEmailClientMain()
        {
            try
            {
                InitializeComponent();

                this.notifyIcon.Text = AboutUs.AssemblyTitle + " " + AboutUs.AssemblyVersion;

                InitializeMenuItems();

                // Attaches the terminal service events now; the serial port itself is opened later
                // by the connect button.
                initializeCommManager();

                this.toolStripStatusEmpty1.Text = string.Empty;                
                this.toolStripStatusEmpty2.Text = string.Empty;                
                this.toolStripStatusProcessingStatus.Text = string.Empty;  

                Shown += BridaliaEmailClientMain_Shown;

                myWorker = new BackgroundWorker();
                myWorker.DoWork += new DoWorkEventHandler(myWorker_DoWork);

                // The list view's selection, star, context-menu and double-click events drive most
                // message handling below.
                bridaliaMailsListViewControl.OnMessageSelected += BridaliaMailsListViewControl_OnMessageSelected;
                bridaliaMailsListViewControl.OnMessageFavoriteStatusChanged += BridaliaMailsListViewControl_OnMessageFavoriteStatusChanged;
                bridaliaMailsListViewControl.OnContextMenuItemClicked += panelListView1_OnContextMenuItemClicked;
                bridaliaMailsListViewControl.OnMessageDoubleClick += BridaliaMailsListViewControl_OnMessageDoubleClick;

                // OnSelectedNodeChanged is reached through the type name, so it is a static event.
                // A selection raised from any BridaliaTreeView instance reaches this handler, and
                // SearchMessagesControl_OnSearchClose relies on that.
                RentaVel.BridaliaTreeView.OnSelectedNodeChanged += bridaliaTreeView1_OnSelectedNodeChanged;
                bridaliaTreeView.OnTreeNodeRefreshData += BridaliaTreeView_OnTreeNodeRefreshData;
                searchMessagesControl.OnSearchCompleted += SearchMessagesControl_OnSearchCompleted;
                searchMessagesControl.OnSearchClose += SearchMessagesControl_OnSearchClose;
                // Single and double clicks share one handler; the MouseDown lambda below flags
                // right clicks so that handler can ignore them.
                notifyIcon.Click += notifyIcon_Click;
                notifyIcon.DoubleClick += notifyIcon_Click;
                notifyIcon.MouseDown += (s1, e1) =>
                {
                    if (e1.Button == MouseButtons.Right)
                    {
                        isMouseRightButtonClicked = true;
                    }
                };
                // The handler tells the context menu items apart by their Name.
                contextMenuStripNotifyIcon.ItemClicked += contextMenuStripNotifyIcon_ItemClicked;
            }
            catch (Exception ex)
            {
                LanteRen.Logger.ILoggerProvider logger = new LanteRen.Logger.Logger();
                if (logger != null)
                {
                    logger.LogError("BridaliaEmailClientMain.Constructor", ex);
                }
            }
        }

        /// <summary>
        /// Runs once, after the window first appears. The balloon tip is best effort, and the later
        /// BalloonTipIcon assignment (None) is the one in effect when it shows. The worker start
        /// sits outside the try, so mailbox loading begins even if the tip fails.
        /// </summary>
        private void BridaliaEmailClientMain_Shown(object sender, EventArgs e)
        {
            try
            {
                notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
                notifyIcon.BalloonTipText = "V-Mail client has started successfully";
                notifyIcon.BalloonTipTitle = AboutUs.AssemblyTitle + " " + AboutUs.AssemblyVersion;
                notifyIcon.BalloonTipIcon = ToolTipIcon.None;
                notifyIcon.ShowBalloonTip(500);

            }
            catch { }
            // Starting here rather than in the constructor means the form's handle exists, which
            // the Invoke calls made during the load need.
            myWorker.RunWorkerAsync();
        }

        #endregion Initialize
               
        #region Override Form Closing

        /// <summary>
        /// The base call runs first, so FormClosing subscribers see the event before it is
        /// cancelled. Cancelling turns the close into a minimize, and the prior state is saved for
        /// notifyIcon_Click.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Only the user's own close minimizes; a Windows shutdown or an application exit closes.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                previousWindowState = this.WindowState;
                this.WindowState = FormWindowState.Minimized;
                this.ShowInTaskbar = true;
            }

        }

        #endregion Override Form Closing

        #region BackgroundWorker Do Work
       
        /// <summary>
        /// Runs on a thread-pool thread. The mailbox load comes first because it sets
        /// autoCheckNetEmailTimeInMinutes from the POP3 mailbox. The timer is created afterwards,
        /// so the load's own timer block is skipped on this first pass and the interval is applied
        /// here instead.
        /// </summary>
        private void myWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            loadTreeViewMailBoxes();

            _autoCheckInternetEmailstimer = new System.Timers.Timer();

            // System.Timers.Timer raises Elapsed on a thread-pool thread with no synchronizing
            // object. Each tick starts a timer-mode check: no progress popup, and no SMTP or IDP
            // sending.
            _autoCheckInternetEmailstimer.Elapsed += (st, et) =>
            {
                checkMailBoxesEmails(false, true);
            };

            if (autoCheckNetEmailTimeInMinutes > 0)
            {
                // The interval is in milliseconds: the default 15 minutes gives 60000 × 15 =
                // 900000 ms. With AutoReset set, the check repeats every period until the interval
                // changes or the timer is disabled.
                _autoCheckInternetEmailstimer.Interval = 60000 * autoCheckNetEmailTimeInMinutes;
                _autoCheckInternetEmailstimer.Enabled = true;
                _autoCheckInternetEmailstimer.AutoReset = true;
                _autoCheckInternetEmailstimer.Start();
            }
        }

        #endregion BackgroundWorker Do Work

        #region Email Processing
       
        /// <summary>
        /// Called from the startup worker, from the settings, restore and filter forms when they
        /// close, and from fetchPop3Messages after a settings email, so it runs on either thread;
        /// enableControl and Invoke marshal the UI work done here. It disables the connect,
        /// Send/Receive and headers buttons, replaces the cached mailbox list, and re-enables each
        /// button only when its kind of mailbox is present. With no mailboxes at all it prompts on
        /// the UI thread and those buttons stay disabled.
        /// </summary>
        internal void loadTreeViewMailBoxes()
        {
            enableControl(buttonConnectSerialPort, false);
            enableControl(buttonSendReceive, false);
            enableControl(menuButtonDownloadHeadersOnly, false);

            using (RentaDor.DataGateway.MailBoxesGateway gateway = new RentaDor.DataGateway.MailBoxesGateway(CommonHelper.GetLoggerInstance))
            {
                _listMailBoxes = gateway.GetAllMailBoxes();
            }
            if (_listMailBoxes != null && _listMailBoxes.Count > 0)
            {
                // Only the first IDP mailbox is used. When one exists, the port list is filled and
                // the connect and refresh buttons are enabled; otherwise both stay disabled.
                var idpMailBox = _listMailBoxes.Where(p => p.Protocol != null && p.Protocol == (long)MailProtocol.IDP); // IDP mail box, will be only one idp mail box, so using First;
                if (idpMailBox != null && idpMailBox.Count() > 0)
                {
                    this.IdpMailBoxId = idpMailBox.First().MailBoxId;

                    linkLabelGetAllPorts_LinkClicked(this, EventArgs.Empty);
                    enableControl(buttonConnectSerialPort, true);
                    enableControl(buttonRefreshPorts, true);

                }
                else
                {
                    enableControl(buttonConnectSerialPort, false);
                    enableControl(buttonRefreshPorts, false);
                }
                try
                {
                    // The first POP3 mailbox sets the auto-check period: its
                    // CheckMailsAddressMinutes, or 15 when unset. A period of 0 or less disables a
                    // running timer.
                    var pop3MailBoxes = _listMailBoxes.Where(p => p.Protocol != null && p.Protocol == (long)MailProtocol.POP3);
                    if (pop3MailBoxes != null && pop3MailBoxes.Count() > 0)
                    {
                        var pop3MailBox = pop3MailBoxes.First();
                        if (pop3MailBox.CheckMailsAddressMinutes.HasValue)
                        {
                            this.autoCheckNetEmailTimeInMinutes = pop3MailBox.CheckMailsAddressMinutes.Value;
                        }
                        else
                        {
                            this.autoCheckNetEmailTimeInMinutes = 15;// Default auto check time;
                        }
                        // The timer is null during the first, startup load, so this restart only
                        // applies to later reloads. For example, a settings change from 15 to 5
                        // minutes gives a new interval of 300000 ms.
                        if (_autoCheckInternetEmailstimer != null)
                        {
                            if (autoCheckNetEmailTimeInMinutes > 0)
                            {
                                _autoCheckInternetEmailstimer.Interval = 60000 * autoCheckNetEmailTimeInMinutes;
                                _autoCheckInternetEmailstimer.Enabled = true;
                                _autoCheckInternetEmailstimer.AutoReset = true;
                                _autoCheckInternetEmailstimer.Start();
                            }
                            else
                            {
                                _autoCheckInternetEmailstimer.Enabled = false;
                            }
                        }
                        // The headers-only download needs an enabled POP3 mailbox, so its button
                        // comes back only when IsEnabled is above 0.
                        if (pop3MailBox.IsEnabled != null)
                        {
                            if (pop3MailBox.IsEnabled.Value > 0)
                            {
                                enableControl(menuButtonDownloadHeadersOnly, true);
                            }
                        }
                    }

                    // Send/Receive is enabled once the folders are built, whether or not the list
                    // holds a POP3 mailbox.
                    this.bridaliaTreeView.AddFolderNodes(_listMailBoxes);
                    enableControl(buttonSendReceive, true);
                    
                }
                catch (Exception ex)
                {
                    CommonHelper.GetLoggerInstance.LogError("BridaliaEmailClientMain.loadTreeViewMailBoxes", ex);
                }
            }
            else
            {
                // This branch is usually reached from the worker thread; Invoke runs the prompt on
                // the UI thread and waits for it.
                Invoke((MethodInvoker)showEmailAccountNotFoundMessage);
            }
        }

        /// <summary>
        /// If the user agrees, the settings form opens modally and closing it reloads the
        /// mailboxes. If there are still none, this prompt appears again, so it repeats until an
        /// account exists or the user answers No. No clears any folders left in the tree.
        /// </summary>
        private void showEmailAccountNotFoundMessage()
        {
            if (MessageBox.Show("You do not have an email account set in this software. You have to create at least one email account to continue. Click Yes to create one now? If you click No, then go to Settings Menu to set one or both email accounts.", "Email Account Not Found", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                SettingsFrom sf = new SettingsFrom();
                sf.StartPosition = FormStartPosition.CenterParent;
                sf.FormClosed += (s, e) =>
                {
                    sf?.Hide();
                    this.loadTreeViewMailBoxes();
                };
                sf.ShowDialog();
            }
            else
            {
                if (bridaliaTreeView?.Nodes?.Count > 0)
                {
                    bridaliaTreeView.Nodes.Clear();
                }
            }
        }
 
        #endregion Email Processing

        #region Control Events

        //Folder change event
        void bridaliaTreeView1_OnSelectedNodeChanged(object sender, BridaliaTreeNodeArgs e)
        {
            // Keeps the new folder for the other handlers, then clears the reading pane; DoEvents
            // lets the cleared pane repaint before the counts are updated. Reply and Forward are
            // disabled because no message of the new folder is selected yet; the message-selected
            // handler turns them back on.
            selectedFolder = e;
            this.showEmailMessageControl.ClearControls();
            Application.DoEvents();
            this.buttonForward.Enabled = false;
            this.buttonReply.Enabled = false;
            if (selectedFolder != null)
            {                
                updateMessagesCountOnToolStripStatusLables(selectedFolder.Node.TotalMessages, selectedFolder.Node.UnReadMessages);
            }
        }
               
        /// <summary>
        /// Tree refreshes fire per node, and only the node matching the selected folder's
        /// MailBoxFolderId updates the status label. With no folder selected, the null-conditional
        /// comparison is false and nothing changes.
        /// </summary>
        void BridaliaTreeView_OnTreeNodeRefreshData(object sender, BridaliaTreeNodeArgs e)
        {
            if (e != null)
            {
                if (this.selectedFolder?.MailBoxFolderId == e.MailBoxFolderId)
                {
                    updateMessagesCountOnToolStripStatusLables(e.Node.TotalMessages, e.Node.UnReadMessages);
                }
            }
        }
        
        /// <summary>
        /// Shows search results in the list view and reuses the message-count label for the hit
        /// count, e.g. "Total messages found: 4". A null result list leaves the view as it was.
        /// </summary>
        private void SearchMessagesControl_OnSearchCompleted(object sender, RentaVel.SearchMessagesEventArgs e)
        {
            if(e.ListOfMails != null)
            {
                this.bridaliaMailsListViewControl.MyDataBind(e.ListOfMails);
                this.updateStripLabelToShowMessage("Total messages found: " + e.ListOfMails.Count);
            }
        }


        /// <summary>
        /// Closing the search reloads the folder that was selected before. A new tree view instance
        /// is used only to call FireSelectedNodeEvent with the saved folder; the form's selection
        /// handler hangs on the static event, not on the visible tree. Failures are ignored.
        /// </summary>
        private void SearchMessagesControl_OnSearchClose(object sender, EventArgs e)
        {
            try
            {
                new RentaVel.BridaliaTreeView().FireSelectedNodeEvent(this.selectedFolder);
            }
            catch { }
        }

        //Event fires when message will be selected for reading
        void BridaliaMailsListViewControl_OnMessageSelected(object sender, MessageArgs e)
        {
            // Loads the full message for the reading pane. A null message leaves the pane and
            // buttons unchanged. A failure while loading shows a "Reading Error" box, while
            // failures after that point are swallowed.
            try
            {
                using (IMailsDbMagament gateway = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
                {
                    BridaliaEmailMessage message = gateway.GetNetMessageByID(e.MessageID);
                    if (message != null)
                    {
                        this.buttonForward.Enabled = true;
                        this.buttonReply.Enabled = true;
                        try
                        {
                            // Reply and Forward get their Click handler rebuilt on every
                            // selection. removeClickEvent strips every Click handler from the
                            // button, and the designer attaches none to these two, so only the
                            // lambda for the previous message goes. Without the removal, each past
                            // selection would keep a handler and one click would open a composer
                            // for every message viewed.
                            this.removeClickEvent(this.buttonReply);
                            this.buttonReply.Click += (a,b) =>
                            {
                                // The lambdas capture this message's ID, so the buttons act on the
                                // message now shown, routed through the same dispatcher as the
                                // list's context menu.
                                panelListView1_OnContextMenuItemClicked(sender, new MessageUserActionArgs()
                                {
                                    MessagesIds = new List<long>() { message.ID },
                                    Operation = MessageUserAction.Reply
                                });
                            };

                            this.removeClickEvent(this.buttonForward);
                            this.buttonForward.Click += (a,b) =>
                            {
                                panelListView1_OnContextMenuItemClicked(sender, new MessageUserActionArgs()
                                {
                                    MessagesIds = new List<long>() { message.ID },
                                    Operation = MessageUserAction.Forward
                                });
                            };
                            this.showEmailMessageControl.ShowMessage(message);
                            // Opening an unread message marks it read in the database and
                            // refreshes the tree so the unread counts drop. Errors here are
                            // ignored and the message stays displayed.
                            if (!message.IsRead)
                            {
                                try
                                {
                                    gateway.UpdateMessageIsRead(message.ID, true);
                                    if (this.selectedFolder != null)
                                    {
                                        this.bridaliaTreeView.RefreshNodesData();
                                    }
                                }
                                catch { }
                            }
                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                this.showErrorMessageBox(ex.Message, "Reading Error");
            }
        }

        //Event fires when message star rating will be changed
        void BridaliaMailsListViewControl_OnMessageFavoriteStatusChanged(object sender, MessageIsFavoriteAgrs e)
        {
            // Saves the star toggle to the database; a failed update is swallowed without notice.
            if (e != null)
            {
                using (IMailsDbMagament gateway = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
                {
                    try
                    {
                        gateway.UpdateMessageIsFavorite(e.MessageID, e.isFavorite);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        //Event fires when user will click on context menu items of an email item.
        internal void panelListView1_OnContextMenuItemClicked(object sender, MessageUserActionArgs e)
        {
            // Central handler for list context-menu actions, also reached from the Reply/Forward
            // buttons and from the ShowEmailMessage window. The first two conditions read
            // selectedFolder.Folder for every operation, so a folder must be selected. Any
            // exception, including one from a missing folder, ends in an error box. Operation None
            // does nothing.
            try
            {
                if (e != null)
                {
                    #region Delete

                    if (e.Operation != MessageUserAction.None)
                    {
                        using (IMailsDbMagament gateway = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
                        {
                            // Delete outside Trash is a move: each message goes to the same
                            // mailbox's Trash folder and leaves the list. If no Trash folder is
                            // found (id 0), nothing moves, but the tree still refreshes.
                            if (this.selectedFolder.Folder != BridaliaMessageFolderType.Trash && e.Operation == MessageUserAction.Delete)
                            {
                                long trashFolderID = 0;
                                using (MailBoxFoldersGateway mfGateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
                                {
                                    trashFolderID = mfGateway.GetMailBoxFolderId(e.MailBoxID, BridaliaMessageFolderType.Trash);
                                }
                                if (trashFolderID > 0 && e != null && e.MessagesIds != null)
                                {

                                    foreach (long id in e.MessagesIds)
                                    {
                                        gateway.UpdateMessageFolder(id, trashFolderID);
                                        this.bridaliaMailsListViewControl.RemoveMessage(id);
                                    }
                                }

                                bridaliaTreeView.RefreshNodesData();
                            }
                            else if (this.selectedFolder.Folder == BridaliaMessageFolderType.Trash && e.Operation == MessageUserAction.Delete)
                            {
                                // Delete inside Trash is permanent after a confirmation. The .eml
                                // file is removed first, with errors ignored, and then the row. A
                                // failing message shows a box and the loop moves on to the rest.
                                if (MessageBox.Show(this, "Are you sure want to permanently delete mail(s)?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    foreach (long id in e.MessagesIds)
                                    {
                                        try
                                        {
                                            try
                                            {
                                                MailMessageHelper.DeleteEmlFile(id);
                                            }
                                            catch { }
                                            gateway.DeleteMessage(id);
                                            this.bridaliaMailsListViewControl.RemoveMessage(id);
                                        }
                                        catch (Exception ex)
                                        {
                                            this.showErrorMessageBox(ex.Message, "Error");
                                        }
                                    }
                                    bridaliaTreeView.RefreshNodesData();
                                }
                            }
                            else if (e.Operation == MessageUserAction.Reply || e.Operation == MessageUserAction.Forward)
                            {
                                // Reply and Forward open the composer on the first selected ID
                                // only; the composer's send request comes back through
                                // c_TryMessageSend.
                                EmailComposer c = new EmailComposer(selectedFolder?.MailBoxID, this);
                                c.WindowState = FormWindowState.Maximized;
                                c.TryMessageSend += c_TryMessageSend;
                                c.OpenMessage(e.MessagesIds[0], e.Operation, false);
                                c.Show();
                            }
                            else if (e.Operation == MessageUserAction.Unread)
                            {
                                // Marks each message unread one at a time; a failing ID is skipped
                                // silently.
                                foreach (long id in e.MessagesIds)
                                {
                                    try
                                    {
                                        gateway.UpdateMessageIsRead(id, false);
                                    }
                                    catch { }
                                }
                                bridaliaTreeView.RefreshNodesData();
                            }
                            else if (e.Operation == MessageUserAction.MoveToInbox || e.Operation == MessageUserAction.MoveToDraft
                                || e.Operation == MessageUserAction.MoveToOutbox || e.Operation == MessageUserAction.MoveToSent)
                            {
                                // Move targets map to folder types, and MoveToOutbox maps to
                                // Compose, the folder the send paths read as the outgoing queue.
                                // If the target folder id is 0, nothing moves. The list view is
                                // left as is; only the tree counts refresh.
                                long moveToFolderID = 0;
                                using (MailBoxFoldersGateway mfGateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
                                {
                                    if (e.Operation == MessageUserAction.MoveToInbox)
                                    {
                                        moveToFolderID = mfGateway.GetMailBoxFolderId(e.MailBoxID, BridaliaMessageFolderType.Inbox);
                                    }
                                    else if (e.Operation == MessageUserAction.MoveToDraft)
                                    {
                                        moveToFolderID = mfGateway.GetMailBoxFolderId(e.MailBoxID, BridaliaMessageFolderType.Draft);
                                    }
                                    else if (e.Operation == MessageUserAction.MoveToOutbox)
                                    {
                                        moveToFolderID = mfGateway.GetMailBoxFolderId(e.MailBoxID, BridaliaMessageFolderType.Compose);
                                    }
                                    else if (e.Operation == MessageUserAction.MoveToSent)
                                    {
                                        moveToFolderID = mfGateway.GetMailBoxFolderId(e.MailBoxID, BridaliaMessageFolderType.Sent);
                                    }
                                }
                                if (moveToFolderID > 0)
                                {
                                    foreach (long id in e.MessagesIds)
                                    {
                                        gateway.UpdateMessageFolder(id, moveToFolderID);
                                    }
                                }
                                bridaliaTreeView.RefreshNodesData();
                            }
                        }
                    }
                    #endregion Delete

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Messages in Draft or Compose reopen in the composer for editing (third argument true);
        /// other messages open in a separate viewer window. A message with no folder type does
        /// nothing.
        /// </summary>
        void BridaliaMailsListViewControl_OnMessageDoubleClick(object sender, MessageArgs e)
        {
            using (IMailsDbMagament gateway = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
            {
                BridaliaEmailMessage message = gateway.GetNetMessageByID(e.MessageID);
                if (message.MailBoxFolderType == (long?) BridaliaMessageFolderType.Draft || message.MailBoxFolderType == (long?) BridaliaMessageFolderType.Compose)
                {
                    //To open draft to compose message
                    if(MESSAGE_SENDING_QUEUE.Count == 0)
                    {
                        // Drafts can be edited only while no IDP send awaits confirmation; a
                        // non-empty MESSAGE_SENDING_QUEUE shows a Busy box instead.
                        EmailComposer c = new EmailComposer(this.selectedFolder?.MailBoxID, this);
                        c.WindowState = FormWindowState.Maximized;
                        c.TryMessageSend += c_TryMessageSend;
                        c.OpenMessage(e.MessageID, MessageUserAction.None, true);
                        c.Show();
                    }
                    else
                    {
                        MessageBox.Show(this, "Message(s) are being delivered, Please wait", "Busy", MessageBoxButtons.OK);
                    }
                }
                else if (message.MailBoxFolderType != null)
                {
                    ShowEmailMessage form = new ShowEmailMessage();
                    // Actions chosen in the viewer go through the same dispatcher, and then the
                    // viewer closes.
                    form.OnUserAction += (s1, e1) =>
                    {
                        panelListView1_OnContextMenuItemClicked(s1, e1);
                        form.Close();
                    };
                    form.ShowEmail(selectedFolder, message);
                }
            }
        }

        #endregion Control Events

        #region Command Manager event Handlers

        /// <summary>
        /// Starts one background run over all mailboxes and returns at once. shouldShowPopupWindow
        /// decides whether the progress window appears and whether worker errors are written to it.
        /// isCaller_TimerFunction limits the run to POP3 downloads, and args carries choices made
        /// in the headers window. The busy flags are cleared only when the worker finishes.
        /// </summary>
        private void checkMailBoxesEmails(bool shouldShowPopupWindow, bool isCaller_TimerFunction, HeadersDownloadedArgs args = null)
        {
            try
            {
                int progressValue = 0;
                var cts = new CancellationTokenSource();
                var cancellationToken = cts.Token;

                // Cancelling the token disconnects the shared POP service. The FormClosing handler
                // below cancels when the user closes the progress window while a connection is
                // open.
                cancellationToken.Register(() =>
                {
                    try
                    {
                        MailKitPopService.Instance.Disconnect();
                    }
                    catch { }
                });

                ProgressEmailDataTransferWinForm progressSrc = new ProgressEmailDataTransferWinForm(false, true);
                progressSrc.FormClosing += (s4, e4) =>
                {
                    try
                    {
                        if (MailKitPopService.Instance.IsConnected)
                        {                            
                            cts.Cancel();
                        }
                    }
                    catch { }
                };
                BackgroundWorker worker = new BackgroundWorker();
                worker.WorkerReportsProgress = true;
                // ReportProgress calls from DoWork land here to move the progress bar.
                worker.ProgressChanged += (s3, e3) =>
                {
                    progressSrc.ProgressValue = e3.ProgressPercentage;
                };
                // Exceptions thrown out of DoWork arrive as e2.Error; they are shown only when the
                // popup is wanted, so timer runs show nothing for them. Afterwards the buttons are
                // re-enabled and both busy flags are reset, including when an early return in
                // fetchPop3Messages left IS_POP_FETCH_EXECUTING set.
                worker.RunWorkerCompleted += (s2, e2) =>
                {
                    if (e2.Error != null)
                    {
                        if (shouldShowPopupWindow)
                        {
                            progressSrc.ShowErrorMessage(e2.Error.Message, "Mail Server Error");
                            progressSrc.AddTaskError(e2.Error.Message);
                        }
                    }
                    else
                    {
                        progressSrc.ProgressText("Operation completed", "");
                        progressSrc.SetOperationCompleted();
                    }
                    enableControl(buttonSendReceive, true);

                    if (_listMailBoxes != null && _listMailBoxes.Count > 0)
                    {
                        var pop3MailBoxes = _listMailBoxes.Where(p => p.Protocol != null && p.Protocol == (long)MailProtocol.POP3 && p.IsEnabled != null && p.IsEnabled > 0);
                        if (pop3MailBoxes != null && pop3MailBoxes.Count() > 0)
                        {                            
                            enableControl(menuButtonDownloadHeadersOnly, true);
                        }
                    }
                    IS_POP_FETCH_EXECUTING = false;
                    IS_SMTP_SEND_EXECUTING = false;
                };
                // Runs on a thread-pool thread, so the Invoke branch is the usual one; the
                // progress window appears only when the popup was asked for.
                worker.DoWork += (s1, e1) =>
                {
                    enableControl(buttonSendReceive, false);
                    enableControl(menuButtonDownloadHeadersOnly, false);

                    if (this.InvokeRequired)
                    {
                        this.Invoke((MethodInvoker)(() =>
                        {
                            if (shouldShowPopupWindow)
                            {
                                progressSrc.Show();
                            }
                        }));
                    }
                    else
                    {
                        progressSrc.Show();
                    }

                    // The cache is filled here only if no load has happened yet.
                    if (_listMailBoxes == null)
                    {
                        using (RentaDor.DataGateway.MailBoxesGateway gateway = new RentaDor.DataGateway.MailBoxesGateway(CommonHelper.GetLoggerInstance))
                        {
                            _listMailBoxes = gateway.GetAllMailBoxes();
                        }
                    }
                    worker.ReportProgress(progressValue);
                    if (_listMailBoxes != null && _listMailBoxes.Count > 0)
                    {
                        // POP3 mailboxes need IsEnabled exactly 1 here. Each one downloads first,
                        // and its SMTP send follows only on manual runs that were not cancelled.
                        // IDP mailboxes send only on manual runs, and mailboxes of other protocols
                        // are skipped. Example: a timer tick with one POP3 and one IDP mailbox
                        // gives one download and no sends.
                        foreach (Model.DboMailBox mb in _listMailBoxes)
                        {
                            if (mb.Protocol != null && mb.Protocol == (long)MailProtocol.POP3 && mb.IsEnabled != null && mb.IsEnabled.Value == 1)
                            {
                                fetchPop3Messages(mb, shouldShowPopupWindow, isCaller_TimerFunction, cancellationToken, progressSrc, args);
                                if (isCaller_TimerFunction || cancellationToken.IsCancellationRequested)
                                {
                                    //skip sending email on timer function to save time of task
                                    continue;
                                }
                                sendSmtpEmail(mb, null, !isCaller_TimerFunction, cancellationToken, progressSrc);
                                continue;
                            }
                            if (mb.Protocol != null && mb.Protocol == (long)MailProtocol.IDP && mb.IsEnabled != null && mb.IsEnabled.Value == 1)
                            {
                                if (!isCaller_TimerFunction)
                                {
                                    sendIDPMessages(mb, null, progressSrc);
                                }
                            }
                        }
                    }
                };
                worker.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                // Only errors raised while setting up the run land here; failures inside the
                // worker go to RunWorkerCompleted.
                updateToolStripStatusProcessingStatus(ex.Message);
            }
        }

        /// <summary>
        /// Sends the messages waiting in a mailbox's Compose folder over SMTP and moves each sent
        /// one to Sent. The flag is checked, then checked again under SEND_LOCKER, so an
        /// overlapping caller returns without doing anything. progressSrc is used without null
        /// checks, so callers must pass one. When messageId is set and found, only that message is
        /// sent; if it is not in the folder, every queued message is sent. Example: with 5, 7 and 9
        /// queued, messageId 7 sends only 7, while messageId 8 sends all three.
        /// </summary>
        private void sendSmtpEmail(Model.DboMailBox mb, long? messageId, bool shouldShowPopupWindow, CancellationToken token, ProgressEmailDataTransferWinForm progressSrc = null)
        {
            #region
            if (!IS_SMTP_SEND_EXECUTING)
            {
                lock (SEND_LOCKER)
                {
                    if (!IS_SMTP_SEND_EXECUTING)
                    {
                        IS_SMTP_SEND_EXECUTING = true;
                        // Invoke blocks until the UI thread has run the lambda; the window is
                        // shown only when a popup was asked for.
                        this.Invoke((MethodInvoker)(() =>
                        {
                            if (shouldShowPopupWindow)
                            {
                                progressSrc.Show();
                            }
                        }));
                        long composeFolderID = 0;
                        using (MailBoxFoldersGateway mfGateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
                        {
                            composeFolderID = mfGateway.GetMailBoxFolderId(mb.MailBoxId, BridaliaMessageFolderType.Compose);
                        }
                        using (IMailsDbMagament gateway = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
                        {
                            progressSrc.ProgressText("Net: Checking outgoing emails. Please wait", "Checking");
                            var mails = gateway.GetMailsGivenByFolderID(composeFolderID);
                            progressSrc.ProgressText(string.Format("Net: {0} outgoing emails found", mails?.Count.ToString() ?? "0"), "Checking");
                            if (mails?.Count > 0)
                            {
                                if (messageId != null && messageId > 0)
                                {
                                    var result = mails.Where(w => w.ID == messageId);
                                    if (result != null && result.Any())
                                    {
                                        mails = result.ToList();
                                    }
                                }
                                
                                // One SMTP session per call, built from the mailbox's own address,
                                // password and outgoing server; it is disconnected after the loop.
                                using (SmtpService smtpServer = new SmtpService(mb.EmailAddress, mb.Password, mb.OutGoingServerAddress, (int)mb.OutGoingServerPort, false))
                                {
                                    int counter = 0;
                                    int errorCounter = 0;
                                    foreach (var item in mails)
                                    {
                                        #region

                                        try
                                        {
                                            BridaliaEmailMessage message = gateway.GetNetMessageByID(item.ID);
                                            if (message != null)
                                            {
                                                // The counter advances before the cancellation
                                                // check, so the "x of y" text keeps counting through
                                                // cancelled items. Each cancelled item logs a cancel
                                                // line instead of sending.
                                                counter++;
                                                if (!token.IsCancellationRequested)
                                                {
                                                    // The subject shown in progress is cut to 50
                                                    // characters: an 80-character subject shows its
                                                    // first 50, and an empty one shows "Sending Email".
                                                    var subject = !string.IsNullOrEmpty(message.Subject) ? message.Subject.Substring(0, Math.Min(message.Subject.Length, 50)) : "Sending Email";
                                                    progressSrc.ProgressText(string.Format("Net: {0} of {1} email(s) sending in process. Please wait", counter, mails.Count), subject);
                                                    var absolutePath = MailMessageHelper.GetFullPathFromRelativePath(message.MailFileName);
                                                    MimeMessage oMessage = MimeMessage.Load(absolutePath);
                                                    // The transfer size for the progress display comes
                                                    // from the stored MessageSize, falling back to the
                                                    // file size; if both fail, the earlier value is
                                                    // left.
                                                    if (message.MessageSize != null)
                                                    {
                                                        progressSrc.MessageSizeInBytes = (int)message.MessageSize.Value;
                                                    }
                                                    else
                                                    {
                                                        try
                                                        {
                                                            progressSrc.MessageSizeInBytes = (int)MailMessageHelper.GetFileSizeInBytes(absolutePath);
                                                        }
                                                        catch { }
                                                    }
                                                    // If compression fails, the error is logged and the
                                                    // uncompressed message is sent.
                                                    try
                                                    {
                                                        oMessage = MailMessageHelper.CompressEmailAndHeaders(oMessage);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        CommonHelper.GetLoggerInstance.LogError("Error occured while compressing data", ex);
                                                    }

                                                    progressSrc.TransferDirection = TransferProgressContext.Upload;
                                                    bool isMessageSent = smtpServer.SendEmail(oMessage, token, progressSrc);
                                                    progressSrc.ProgressText(string.Format("Net: {0} of {1} email(s) sent successfully! Please wait", counter, mails.Count), subject);
                                                    // Only a confirmed send moves the row to Sent. If
                                                    // the message is a reply or forward with an action
                                                    // above 0, that action is also recorded on the
                                                    // original message; failures there are ignored.
                                                    if (isMessageSent)
                                                    {
                                                        using (IMailsDbMagament g = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
                                                        {
                                                            long sentFolderID = 0;
                                                            using (MailBoxFoldersGateway mfGateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
                                                            {
                                                                sentFolderID = mfGateway.GetMailBoxFolderId(mb.MailBoxId, BridaliaMessageFolderType.Sent);
                                                            }
                                                            if (sentFolderID > 0)
                                                            {
                                                                bool updateStatus = g.UpdateMessageFolder(message.ID, sentFolderID);
                                                                if (message.ForwardOrReplyActionMailId != null)
                                                                {
                                                                    if (message.ForwardOrReplyAction != null)
                                                                    {
                                                                        if (message.ForwardOrReplyAction.Value > 0)
                                                                        {
                                                                            try
                                                                            {
                                                                                g.UpdateForwardOrReplyAction(message.ForwardOrReplyActionMailId.Value, message.ForwardOrReplyAction.Value);
                                                                            }
                                                                            catch { }
                                                                        }
                                                                    }
                                                                }
                                                                // The list view follows the move: while Compose is
                                                                // shown the sent message is removed, otherwise it is
                                                                // passed to AddMessage for the selected folder.
                                                                if (updateStatus && this.selectedFolder?.Folder == BridaliaMessageFolderType.Compose)
                                                                {
                                                                    this.bridaliaMailsListViewControl.RemoveMessage(message.ID);
                                                                }
                                                                else if (updateStatus && this.selectedFolder != null)
                                                                {
                                                                    this.bridaliaMailsListViewControl.AddMessage(this.selectedFolder, message.ID);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    message = null;


                                                }
                                                else
                                                {
                                                    progressSrc.AddTaskError(string.Format("Net: {0} of {1} email(s) send operation canceled", counter, mails.Count));
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failure counts against this message only; the loop
                                            // goes on with the next one.
                                            errorCounter++;
                                            progressSrc.AddTaskError("Net: Failed: " + ex.Message);
                                        }
                                        #endregion
                                    }

                                    // Summary counts: with 4 queued and 1 throwing, the text reads
                                    // "3 email(s) sent, 1 failed".
                                    progressSrc.ProgressText(string.Format("Net: {0} email(s) sent, {1} failed", counter - errorCounter, errorCounter), "Sending Emails");
                                    progressSrc.SetOperationCompleted();
                                    smtpServer.Disconnect();
                                }
                            }
                            else
                            {
                                progressSrc.ProgressText("Net: No out going email found, operation completed sucessfully!", "Sending Emails");
                                progressSrc.SetOperationCompleted();
                            }
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Downloads a POP3 mailbox into its Inbox through the shared MailKitPopService connection,
        /// deleting each message from the server once it is stored. The busy flag is checked, then
        /// checked again under POP_LOCKER, so only one download runs; on success it stays set until
        /// checkMailBoxesEmails completes. args comes from the headers window and either deletes
        /// chosen messages first or downloads only chosen ones. Errors are sorted by message text
        /// into credential, availability and other cases.
        /// </summary>
        private void fetchPop3Messages(Model.DboMailBox mb,bool shouldShowPopUpMessages, bool isCaller_TimerFunction, CancellationToken cancellationToken, ProgressEmailDataTransferWinForm progressSrc = null, HeadersDownloadedArgs args = null)
        {
            #region
            if (!IS_POP_FETCH_EXECUTING)
            {
                lock (POP_LOCKER)
                {
                    if (!IS_POP_FETCH_EXECUTING)
                    {
                        IS_POP_FETCH_EXECUTING = true;
                        MailboxAddress from = null;
                        string emailSubject = string.Empty;
                        string emailBody = string.Empty;
                        try
                        {
                            this.updateToolStripStatusProcessingStatus("Checking emails");
                            progressSrc?.ProgressText("Net: Connecting incoming mail server, please wait", "Downloading Emails");
                            progressSrc?.ProgressText("Net: Authenticating....", "Downloading Emails");

                            // The connection is shared, so an open one is reused. The connect call
                            // gets a default token, which can never be cancelled, so closing the
                            // progress window cannot interrupt it.
                            if (!MailKitPopService.Instance.IsConnected)
                            {
                                MailKitPopService.Instance.Connect(mb.EmailAddress, mb.Password, mb.IncomingServerAddress, Convert.ToInt32(mb.IncomingServerPort), false, default(CancellationToken));
                            }

                            if (MailKitPopService.Instance.IsConnected)
                            {
                                // Closing the progress window disconnects the shared connection,
                                // which stops the download.
                                if (progressSrc != null)
                                {
                                    progressSrc.FormClosing += (a, b) =>
                                    {
                                        try
                                        {
                                            MailKitPopService.Instance.Disconnect();
                                        }
                                        catch { }
                                    };
                                }
                                progressSrc?.ProgressText("Net: Connection established successfully!", "Downloading Emails");
                                // DeleteAndDownload: the indexes picked in the headers window are
                                // deleted before the sizes are listed. A delete failure is written
                                // to the progress window and the download goes on.
                                if (args != null && args.OperationOption == Entity.HeadersDownloadOperationOption.DeleteAndDownload
                                    && args.ListOfMessagesIndex != null && args.ListOfMessagesIndex.Count > 0)
                                {
                                    progressSrc?.ProgressText("Net: Deleting selected message(s)!", "Deleting Messages");
                                    try
                                    {
                                        MailKitPopService.Instance.DeleteMessages(args.ListOfMessagesIndex, cancellationToken);
                                    }
                                    catch (Exception exx)
                                    {
                                        progressSrc?.AddTaskError("Net: Error occured while deleting messages" + exx.Message);
                                    }
                                }

                                progressSrc?.ProgressText("Net: Checking new incoming messages, please wait...", "Downloading Emails");
                                var messageSizes = MailKitPopService.Instance.GetMessageSizes();
                                // The check applies to the server's message sizes and only to runs
                                // that did not come from the headers window. When it trips, a
                                // manual run asks the user and a timer run stops. DownloadHeaders
                                // closes the progress window, disconnects and opens the headers
                                // window on the UI thread; Cancel disconnects. Any other answer
                                // falls through to a full download. The early returns leave
                                // IS_POP_FETCH_EXECUTING set until the worker completes.
                                if (VMailSettingsHelper.ShouldOpenEmailHeadersWindow(messageSizes) && args == null)
                                {
                                    updateToolStripStatusProcessingStatus("Emails in queue is more than the set limit. Confirm?");

                                    if (!isCaller_TimerFunction)
                                    {
                                        DataSizeLimitOverConfirmation confirmation = new DataSizeLimitOverConfirmation();
                                        DataSizeLimitOverActionResult result = confirmation.GetActionResult();
                                        if (result == DataSizeLimitOverActionResult.DownloadHeaders)
                                        {
                                            this.Invoke((MethodInvoker)(() =>
                                            {
                                                progressSrc?.Close();
                                                MailKitPopService.Instance.Disconnect();
                                                menuButtonDownloadHeadersOnly_Click(this, EventArgs.Empty);
                                            }));
                                            return;
                                        }
                                        else if (result == DataSizeLimitOverActionResult.Cancel)
                                        {
                                            updateToolStripStatusProcessingStatus("Emails in queue is more than the set limit. Download operation canceled");
                                            MailKitPopService.Instance.Disconnect();
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        updateToolStripStatusProcessingStatus("Emails in queue is more than the set limit. Check manually. Download operation canceled");
                                        MailKitPopService.Instance.Disconnect();
                                        return;
                                    }                                                                       
                                }

                                if (messageSizes != null && messageSizes.Count > 0)
                                {
                                    progressSrc?.ProgressText("Net: " + messageSizes.Count + " new incoming messages found!", "Downloading Emails");

                                    #region
                                    // Looked up once per run; all downloaded mail goes to this
                                    // Inbox folder.
                                    long inboxFolderID = 0;
                                    using (MailBoxFoldersGateway mfGateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
                                    {
                                        inboxFolderID = mfGateway.GetMailBoxFolderId(mb.MailBoxId, BridaliaMessageFolderType.Inbox);
                                    }

                                    // Senders and recipients gathered across the run; they are
                                    // upserted into the address book only after the server is
                                    // disconnected.
                                    List<Tuple<string, string>> listOfEmailAddresses = new List<Tuple<string, string>>();
                                    int emailCounter = 0;
                                    int vmailSettingsEmailCount = 0;
                                    MimeMessage oMessage = null;

                                    // Walks message indexes from the highest down to 0. Each index
                                    // is used both to fetch and to delete on the server, and is
                                    // the same kind of number that args.ListOfMessagesIndex holds.
                                    for (int index = messageSizes.Count - 1; index >= 0; index--)
                                    {
                                        #region Fetch and Insert Message
                                        // Once cancelled, every remaining index adds a cancel line
                                        // instead of downloading, so 3 remaining indexes give 3
                                        // lines.
                                        if (!cancellationToken.IsCancellationRequested)
                                        {
                                            emailCounter++;
                                            progressSrc.MessageSizeInBytes = messageSizes[index];
                                            progressSrc.TransferDirection = TransferProgressContext.Download;
                                            progressSrc?.ProgressText(string.Format("Net: {0} of {1} email(s) downloading. Please wait", emailCounter, messageSizes.Count), "Downloading Emails");
                                            try
                                            {
                                                // DownloadAndHold: only indexes chosen in the
                                                // headers window are fetched. The rest stay on the
                                                // server with a "held" note and are not deleted.
                                                if (args != null && args.OperationOption == Entity.HeadersDownloadOperationOption.DownloadAndHold
                                                    && args.ListOfMessagesIndex != null && args.ListOfMessagesIndex.Count > 0)
                                                {
                                                    if (args.ListOfMessagesIndex.Contains(index))
                                                    {
                                                        oMessage = MailKitPopService.Instance.FetchMessageByID(index, cancellationToken, progressSrc);
                                                    }
                                                    else
                                                    {
                                                        progressSrc.ProgressText(string.Format("Net: {0} of {1} held on server", emailCounter, messageSizes.Count), "Downloading Emails");
                                                        continue;
                                                    }
                                                }
                                                else
                                                {
                                                    oMessage = MailKitPopService.Instance.FetchMessageByID(index, cancellationToken, progressSrc);
                                                }                                                
                                                

                                                if (oMessage != null)
                                                {
                                                    // The received time defaults to now and is replaced
                                                    // by the message Date in local time when that
                                                    // converts.
                                                    long emailTime = CommonHelper.DateTimeToUnixTimeStamp(DateTime.Now);
                                                    try
                                                    {
                                                        emailTime = CommonHelper.DateTimeToUnixTimeStamp(oMessage.Date.LocalDateTime);
                                                    }
                                                    catch { }

                                                    bool isHtml = false;
                                                    try
                                                    {
                                                        // Only an IsHtml header equal to "false" marks the
                                                        // body as plain text; a missing header or any other
                                                        // value counts as HTML.
                                                        if (oMessage.Headers?["IsHtml"] == "false")
                                                        {
                                                            isHtml = false;
                                                        }
                                                        else
                                                        {
                                                            isHtml = true;
                                                        }
                                                    }
                                                    catch { }

                                                    var hasAttachments = (oMessage.Attachments != null && oMessage.Attachments.Count() > 0) ? true : false;

                                                    emailSubject = !string.IsNullOrEmpty(oMessage.Subject) ? oMessage.Subject : "";

                                                    #region From Address

                                                    try
                                                    {
                                                        // The first From address becomes the sender. An
                                                        // empty list, or an entry that fails the cast to
                                                        // MailboxAddress, falls back to a placeholder
                                                        // "undisclosed" sender.
                                                        if (oMessage?.From != null && oMessage.From.Count > 0)
                                                        {
                                                            from = (MailboxAddress)oMessage.From?[0] ?? new MailboxAddress("undisclosed", "undisclosed@undisclosed.com");
                                                        }
                                                        else
                                                        {
                                                            from = new MailboxAddress("undisclosed", "undisclosed@undisclosed.com");
                                                        }
                                                    }
                                                    catch { from = new MailboxAddress("undisclosed", "undisclosed@undisclosed.com"); }

                                                    #endregion From Address                                                    

                                                    List<InternetAddress> ccList = new List<InternetAddress>();
                                                    // The body helper also returns extra CC addresses,
                                                    // which are added to the message before the address
                                                    // strings are built.
                                                    emailBody = MailMessageHelper.GetEmailBodyText(isHtml, oMessage, out ccList);
                                                    if (ccList != null && ccList.Count > 0)
                                                    {
                                                        oMessage.Cc.AddRange(ccList);
                                                    }

                                                    string toAddresses = string.Empty;
                                                    string ccAddresses = string.Empty;
                                                    try
                                                    {
                                                        // The sender and each To and CC entry are queued for
                                                        // the address book. A failure here may leave the
                                                        // address strings empty, but the message is still
                                                        // stored.
                                                        listOfEmailAddresses.Add(new Tuple<string, string>(from.Name, from.Address));
                                                        List<Tuple<string, string>> listOfToCC = new List<Tuple<string, string>>();
                                                        toAddresses = CommonHelper.GetEmailAddressesString(oMessage.To, out listOfToCC);
                                                        listOfEmailAddresses.AddRange(listOfToCC);
                                                        ccAddresses = CommonHelper.GetEmailAddressesString(oMessage.Cc, out listOfToCC);
                                                        listOfEmailAddresses.AddRange(listOfToCC);
                                                    }
                                                    catch { }

                                                    // The message leaves the server only once it is stored here, or once its
                                                    // settings are applied.
                                                    bool isMessageStored = true;
                                                    #region
                                                    // A message whose subject contains
                                                    // Global.SettingsEmailSubject carries settings and
                                                    // is never put in the Inbox. Only the first one per
                                                    // run is applied, using the first To address and the
                                                    // body, and the mailboxes are reloaded so a new
                                                    // check period takes effect. isMessageStored starts
                                                    // true, so a later settings message in the same run,
                                                    // or one whose update throws, is still deleted from
                                                    // the server; one whose update returns false stays
                                                    // there.
                                                    if (emailSubject.Contains(Global.SettingsEmailSubject))
                                                    {
                                                        try
                                                        {
                                                            #region
                                                            if(vmailSettingsEmailCount == 0)
                                                            {
                                                                isMessageStored = MailMessageHelper.UpdateVmailSettingsMessage((oMessage.To[0] as MailboxAddress).Address, emailBody);
                                                                vmailSettingsEmailCount++;
                                                                this.loadTreeViewMailBoxes();
                                                            }
                                                            #endregion
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            CommonHelper.GetLoggerInstance.LogError("Error occured while updating settings", ex);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        using (IMailsDbMagament gateway = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
                                                        {
                                                            long messageSize = 0;
                                                            #region
                                                            // The row is inserted first with no file name and
                                                            // size 0, and its new ID names the .eml file; the
                                                            // row then gets the path and real size. The server
                                                            // copy is deleted only if that last update succeeds,
                                                            // so a failure at either step leaves the message on
                                                            // the server for the next run.
                                                            long newEmailId = gateway.InsertNetMail(inboxFolderID, from.Address, toAddresses, ccAddresses, string.Empty, emailSubject, string.Empty, isHtml, emailTime, Global.LoggedInUserName, false, false, hasAttachments, messageSize);
                                                            isMessageStored = false;
                                                            if (newEmailId > 0)
                                                            {
                                                                string relativePath = MailMessageHelper.WriteMimeMessageToFile(oMessage, newEmailId, out messageSize);
                                                                isMessageStored = gateway.UpdateMessage(newEmailId, relativePath, messageSize);
                                                            }
                                                            if (this.selectedFolder != null)
                                                                this.bridaliaMailsListViewControl.AddMessage(this.selectedFolder, newEmailId);
                                                            #endregion
                                                        }
                                                    }
                                                    #endregion

                                                    //delete downloaded message from server
                                                    if (isMessageStored)
                                                    {
                                                        MailKitPopService.Instance.DeleteMessageByMessageNumberFromServer(index);
                                                    }
                                                    // The status bar shows the running count, e.g. "2
                                                    // new message(s) found" after the second message.
                                                    updateToolStripStatusProcessingStatus(emailCounter + " new message(s) found");
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // A failure on one message is shown in the status
                                                // bar and progress window, and the loop goes on with
                                                // the next index.
                                                try
                                                {
                                                    updateToolStripStatusProcessingStatus(ex.Message);
                                                    if (progressSrc != null)
                                                    {
                                                        progressSrc.AddTaskError("Net: " + ex.Message);
                                                    }
                                                }
                                                catch { }
                                            }
                                            #endregion
                                        }
                                        else
                                        {
                                            progressSrc.AddTaskError(String.Format("Net: {0} of {1} email(s) downloading operation canceled", emailCounter, messageSizes.Count));
                                        }
                                    }
                                    // The connection is closed before the address book upserts,
                                    // each of which opens its own gateway.
                                    MailKitPopService.Instance.Disconnect();

                                    if (listOfEmailAddresses?.Count > 0)
                                    {
                                        foreach (var item in listOfEmailAddresses)
                                        {
                                            using (IAddressBookDbManagement am = new AddressBookGateway(CommonHelper.GetLoggerInstance))
                                            {
                                                am.UpsertAddressInAddressBook(item.Item1, item.Item2);
                                            }
                                        }
                                    }
                                    // oMessage holds the last message fetched, so the desktop
                                    // popup announces only that one, not every new message.
                                    if (oMessage != null)
                                    {
                                        this.showEmailNotifier_Popup(from.Address, emailSubject, emailBody);
                                        this.bridaliaTreeView.RefreshNodesData();
                                    }

                                    #endregion
                                }
                                else
                                {
                                    // With nothing to download, the status is cleared and the
                                    // progress text stays up for a second. The busy flag is
                                    // released here because this path ends the fetch.
                                    this.updateToolStripStatusProcessingStatus("");
                                    progressSrc.ProgressText("Net: No new incoming message found", "Download Operation Completed");
                                    System.Threading.Thread.Sleep(1000);
                                    IS_POP_FETCH_EXECUTING = false;
                                }
                                MailKitPopService.Instance.Disconnect();
                            }
                        }
                        catch (Exception ex)
                        {
                            updateToolStripStatusProcessingStatus("Failed to check new messages");
                            // Error texts are matched case-insensitively. Errors go to the
                            // progress window when popups are on, to a message box on manual runs
                            // without popups, and only to the status bar on timer runs.
                            if (ex.Message.ToLower().Contains("server did not accept user credentials"))
                            {
                                updateToolStripStatusProcessingStatus("Server did not accept user credentials. Check email address and password");
                                if (shouldShowPopUpMessages)
                                {
                                    progressSrc.AddTaskError("Net: Server did not accept user credentials, please check email address and password again");
                                }
                                else
                                {
                                    if (!isCaller_TimerFunction)
                                    {
                                        showErrorMessageBox("Server did not accept user credentials, please check email address and password again", "POP Server Error");
                                    }
                                }                                
                            }
                            else if (ex.Message.ToLower().Contains("server is not available"))
                            {
                                updateToolStripStatusProcessingStatus("Server is not available, please try after some time");
                                if (shouldShowPopUpMessages)
                                {
                                    progressSrc.AddTaskError("Net: Server is not available, please try after some time");
                                }
                                else
                                {
                                    if (!isCaller_TimerFunction)
                                    {
                                        showErrorMessageBox("Server is not available, please try after some time", "POP Server Error");
                                    }
                                }
                            }
                            else
                            {
                                updateToolStripStatusProcessingStatus(ex.Message);
                                if (shouldShowPopUpMessages)
                                {
                                    progressSrc.AddTaskError(ex.Message);
                                }
                                else
                                {
                                    if (!isCaller_TimerFunction)
                                    {
                                        showErrorMessageBox(ex.Message, "POP Server Error");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // A caller that finds the flag set while the shared connection is closed clears
                // it, so a flag left by an earlier run stops blocking later ones. This call itself
                // still downloads nothing.
                if (IS_POP_FETCH_EXECUTING && !MailKitPopService.Instance.IsConnected)
                {
                    IS_POP_FETCH_EXECUTING = false;
                }
            }
            #endregion
        }
       
        /// <summary>
        /// Attaches the form to the IdpCommService singleton's events: received mail, send
        /// acknowledgements, delivery status, connection state and port errors. The
        /// connection-state handler keeps Send/Receive, the status label and the status image in
        /// step with IsPortOpen.
        /// </summary>
        private void initializeCommManager()
        {
            this.commManager = IdpCommService.Instance;
            if (commManager != null)
            {
                commManager.OnIdpBridaliaMessageReceived += commManager_OnIdpBridaliaMessageReceived;
                commManager.OnFromVmailClientToIdpMessageReceived += commManager_OnFromVmailClientToIdpMessageReceived;
                commManager.OnIdpMessageStatusChanged += commManager_OnIdpMessageStatusChanged;
                commManager.OnConnectionStateChanged += (a, b) =>
                {
                    if (commManager.IsPortOpen)
                    {
                        enableControl(buttonSendReceive, true);
                        this.labelIdpComPortStatus.Text = "IDP Connected";
                        this.pictureBoxComportStatus.Image = Properties.Resources.horizontal_green_animated;
                    }
                    else
                    {
                        enableControl(buttonSendReceive, false);
                        this.labelIdpComPortStatus.Text = "IDP Disconnected";
                        this.pictureBoxComportStatus.Image = Properties.Resources.red_circle16x16;
                    }
                };
                commManager.OnSerialPortError += (s1, e1) =>
                {
                    MessageBox.Show(this, e1.ErrorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                };
            }
        }

        /// <summary>
        /// Sends the IDP mailbox's Compose-folder messages to the terminal one by one, then polls
        /// MESSAGE_SENDING_QUEUE until the status handler has confirmed or dropped them all. A
        /// closed port ends the call with an error line before anything is sent. An empty folder
        /// only reports that nothing is queued. messageID narrows the batch the same way as in
        /// sendSmtpEmail.
        /// </summary>
        private void sendIDPMessages(Model.DboMailBox mb, long? messageID, ProgressEmailDataTransferWinForm progressSrc =null)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                if (progressSrc != null)
                {
                    progressSrc.Show();
                }
            }));
            string caption = "IDP - Send messages";
            int timerInterval = 1000;
            long composeFolderID = 0;
            List<BridaliaEmailMessageBase> draftMails = null;
            using (MailBoxFoldersGateway mfGateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
            {
                composeFolderID = mfGateway.GetMailBoxFolderId(mb.MailBoxId, BridaliaMessageFolderType.Compose);
                using (IMailsDbMagament gateway = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
                {
                    draftMails = gateway.GetMailsGivenByFolderID(composeFolderID);
                }
            }
            progressSrc?.ProgressText("IDP: Checking outgoing messages", caption);
            this.updateToolStripStatusProcessingStatus("IDP: Checking outgoing messages");
            if (draftMails != null && draftMails.Count > 0)
            {
                if (this.commManager == null || !commManager.IsPortOpen)
                {
                    progressSrc?.AddTaskError("IDP: Serial port connection is closed. Please connect data cable with satellite terminal or check terminal DC power supply.");
                    return;
                }
                try
                {
                    if (messageID != null && messageID.Value > 0)
                    {
                        var result = draftMails.Where(w => w.ID == messageID);
                        if (result != null && result.Any())
                        {
                            draftMails = result.ToList();
                        }
                    }
                    int counter = 0;
                    foreach (var item in draftMails)
                    {
                        if (item != null)
                        {
                            counter++;
                            progressSrc?.ProgressText(string.Format("IDP: Sending {0} of {1}. Please wait...", counter, draftMails.Count), caption);
                            // Each message waits 200 ms and then sendIdpMessage's own 3 s
                            // handshake wait, so a batch blocks the calling thread for at least
                            // 3.2 s per message.
                            System.Threading.Thread.Sleep(200);
                            this.sendIdpMessage(item.ID);
                            // The poll interval grows by 1 s per message: starting at 1000 ms,
                            // three messages give 4000 ms.
                            timerInterval = timerInterval + 1000;
                        }
                    }

                    System.Timers.Timer t = new System.Timers.Timer();
                    t.Interval = timerInterval;
                    t.AutoReset = true;
                    t.Enabled = true;
                    // The timer fires on a thread-pool thread until the sending list is empty,
                    // then disposes itself and reports completion. The list is static, so entries
                    // from any other send keep it waiting; the disconnect button clears the list
                    // and so also ends the wait.
                    t.Elapsed += (a, b) =>
                    {
                        if (MESSAGE_SENDING_QUEUE.Count == 0)
                        {
                            t.Enabled = false;
                            t.Dispose();
                            progressSrc?.ProgressText(string.Format("IDP: {0} of {1} sent successfully.", counter, draftMails.Count), caption);
                            progressSrc?.SetOperationCompleted();
                        }
                    };
                }
                catch (Exception exx)
                {
                    progressSrc?.AddTaskError("IDP: " + exx.Message);
                }
                // After the batch, the same "app_ws" string is written that the connect handler
                // sends right after opening the port.
                commManager.WriteData("app_ws");
            }
            else
            {
                progressSrc?.ProgressText("IDP: No outgoing message found", caption);
                updateToolStripStatusProcessingStatus("IDP: No outgoing message found");
            }
        }

        /// <summary>
        /// The button's Text doubles as the connection state: "IDP Connect" connects, "IDP
        /// Disconnect" disconnects, and any other text does nothing. Connecting needs a selected
        /// COM port; once the port is open it writes "app_ws" and then blocks the UI thread for 2.5
        /// s. Disconnecting clears the IDP sending list, closes the port, resets the button and
        /// drops commManager, so the next connect attaches the events again.
        /// </summary>
        private void buttonConnectSerialPort_Click(object sender, EventArgs e)
        {
            if (this.buttonConnectSerialPort.Text == "IDP Connect")
            {
                if (this.cbComPorts.SelectedItem == null || this.cbComPorts.Text == string.Empty)
                {
                    MessageBox.Show("Select COM port");
                    return;
                }
                if (commManager == null)
                {
                    initializeCommManager();
                }
                if (commManager != null)
                {
                    commManager.Connect(cbComPorts.Text);
                    if (this.commManager.IsPortOpen)
                    {
                        this.buttonConnectSerialPort.Image = Properties.Resources.Connect_COM_Gray_24x24;
                        this.buttonConnectSerialPort.Text = "IDP Disconnect";
                        commManager.WriteData("app_ws");
                        Thread.Sleep(2500);
                    }
                }
            }
            else if (this.buttonConnectSerialPort.Text == "IDP Disconnect")
            {
                if (commManager != null)
                {
                    MESSAGE_SENDING_QUEUE.Clear();
                    commManager.Disconnect();
                    this.buttonConnectSerialPort.Image = Properties.Resources.Connect_COM_Blue_24x24;
                    this.buttonConnectSerialPort.Text = "IDP Connect";
                }
                commManager = null;
            }
        }

        /// <summary>
        /// The terminal reports which of our message IDs it accepted and the ID it assigned. Any
        /// entry for that MessageID is replaced by one carrying both IDs, and an entry is added
        /// even if none existed; the status handler later finds it by the terminal-assigned ID.
        /// Example: entry {MessageID 42} becomes {42, terminal ID 7}.
        /// </summary>
        internal void commManager_OnFromVmailClientToIdpMessageReceived(object sender, BridaliaTerminalMessageReceivedArgs e)
        {
            if (e != null)
            {
                BridaliaTerminalMessage t = null;
                foreach (BridaliaTerminalMessage item in MESSAGE_SENDING_QUEUE)
                {
                    if (item.MessageID == e.MessageID)
                    {
                        t = item;
                        break;
                    }
                }
                if (t != null)
                {
                    MESSAGE_SENDING_QUEUE.Remove(t);
                }
                BridaliaTerminalMessage t1 = new BridaliaTerminalMessage()
                {
                    MessageID = e.MessageID,
                    TerminalAssigesMessageID = e.TerminalAssigesMessageID
                };
                MESSAGE_SENDING_QUEUE.Add(t1);
            }
        }

        /// <summary>
        /// Matches a delivery status to a pending entry by the terminal-assigned ID; unmatched
        /// statuses are ignored. Success moves the message to the Sent folder of the first IDP
        /// mailbox and drops the entry, but if that move fails the entry stays. Any other status
        /// only drops the entry, so the message stays in Compose and is sent again on the next run.
        /// When the list empties, Send/Receive is enabled again.
        /// </summary>
        internal void commManager_OnIdpMessageStatusChanged(object sender, BridaliaTerminalMessageStatusArgs e)
        {
            if (MESSAGE_SENDING_QUEUE != null)
            {
                BridaliaTerminalMessage bridalia = null;
                foreach (BridaliaTerminalMessage item in MESSAGE_SENDING_QUEUE)
                {
                    if (item.TerminalAssigesMessageID == e.TerminalAssigesMessageID)
                    {
                        bridalia = item;
                        break;
                    }
                }
                if (bridalia != null)
                {
                    if (e.ToMobileMessageStatus == ToMobileMessageStatus.Success)
                    {
                        using (IMailsDbMagament gateway = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
                        {
                            long sendFolderID = 0;
                            using (MailBoxFoldersGateway mfGateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
                            {
                                using (MailBoxesGateway mGateway = new MailBoxesGateway(CommonHelper.GetLoggerInstance))
                                {
                                    // The Sent folder is looked up from a fresh mailbox list each
                                    // time, not through IdpMailBoxId.
                                    var idpMailBox = mGateway.GetAllMailBoxes().Where(w => w.Protocol == (long)MailProtocol.IDP).FirstOrDefault();
                                    sendFolderID = mfGateway.GetMailBoxFolderId(idpMailBox.MailBoxId, BridaliaMessageFolderType.Sent);
                                }
                            }
                            bool updateStatus = gateway.UpdateMessageFolder(bridalia.MessageID, sendFolderID);
                            if (updateStatus)
                            {
                                this.bridaliaMailsListViewControl.RemoveMessage(bridalia.MessageID);
                                MESSAGE_SENDING_QUEUE.Remove(bridalia);
                                // After the removal above, the list is adjusted again: the message
                                // is removed while Compose is shown, otherwise it is passed to
                                // AddMessage for the selected folder.
                                if (updateStatus && this.selectedFolder?.Folder == BridaliaMessageFolderType.Compose)
                                {
                                    this.bridaliaMailsListViewControl.RemoveMessage(bridalia.MessageID);
                                }
                                else if (updateStatus && this.selectedFolder != null)
                                {
                                    this.bridaliaMailsListViewControl.AddMessage(this.selectedFolder, bridalia.MessageID);
                                }
                                if (MESSAGE_SENDING_QUEUE.Count == 0)
                                {
                                    enableControl(buttonSendReceive, true);
                                }
                                this.showEmailMessageControl.ClearControls();
                            }
                        }
                    }
                    else
                    {
                        MESSAGE_SENDING_QUEUE.Remove(bridalia);
                    }
                }
            }
        }

        /// <summary>
        /// Turns a text block from the terminal into an Inbox message of the IDP mailbox. It parses
        /// the fields, builds a MimeMessage, inserts the row, writes the .eml file, updates the
        /// row, then notifies and refreshes. Empty or null data is ignored.
        /// </summary>
        internal void commManager_OnIdpBridaliaMessageReceived(object sender, BridaliaSerialArgs e)
        {
            if (e != null)
            {
                if (!string.IsNullOrEmpty(e.Data))
                {
                    BridaliaEmailMessage fmtEmailMessage = new BridaliaEmailMessage();
                    string st = string.Empty;
                    if (!string.IsNullOrEmpty(e.Data))
                    {
                        try
                        {
                            // The separators include the two-character text backslash-n as well as
                            // real line breaks. When there is more than one part, the first part
                            // is kept as it is and the rest is joined without separators and
                            // decompressed. The result is rejoined with a literal backslash-n, so
                            // the second split sees the first part as its own field. If
                            // decompression throws, the raw data is parsed as it stands.
                            var arrString = e.Data.Split(new string[] { "\\n", "\n", "\r\n", "\r\n\r\n", Environment.NewLine }, StringSplitOptions.None);
                            if (arrString != null && arrString.Length > 1)
                            {
                                for (int i = 1; i < arrString.Length; i++)
                                {
                                    st = st + arrString[i];
                                }
                                st = RentaDor.Helper.SevenZipHelper.GDecompressString(st);
                                st = arrString[0] + "\\n" + st;
                            }
                            else
                            {
                                st = e.Data;
                            }
                        }
                        catch
                        {
                            st = e.Data;
                        }
                    }
                    // Empty parts are kept, so a blank field does not shift the later ones. Part 0
                    // is the Unix receive time, 1 From, 2 To, 3 CC, 4 Subject, and parts from 5 on
                    // are body lines, each followed by a newline. A short block leaves the missing
                    // fields unset, and Bcc is never filled from the terminal data.
                    var emailArrayData = st.Split(new string[] { "\\n", "\n", "\r\n", "\r\n\r\n", Environment.NewLine }, StringSplitOptions.None);
                    if (emailArrayData != null && emailArrayData.Length > 0)
                    {
                        #region

                        string emailBody = string.Empty;
                        // int.Parse has no guard here: a first field that is not a whole number
                        // throws out of the handler.
                        fmtEmailMessage.ReceivedOnUnix = int.Parse(emailArrayData[0]);
                        if (emailArrayData.Length > 1)
                        {
                            fmtEmailMessage.From = emailArrayData[1];
                        }
                        if (emailArrayData.Length > 2)
                        {
                            fmtEmailMessage.To = emailArrayData[2];
                        }
                        if (emailArrayData.Length > 3)
                        {
                            fmtEmailMessage.CC = emailArrayData[3];
                        }
                        if (emailArrayData.Length > 4)
                        {
                            fmtEmailMessage.Subject = emailArrayData[4];
                        }
                        if (emailArrayData.Length > 5)
                        {
                            for (int i = 5; i <= emailArrayData.Length - 1; i++)
                            {
                                emailBody = emailBody + emailArrayData[i] + Environment.NewLine;
                            }
                        }

                        long inboxFolderID = 0;
                        using (MailBoxFoldersGateway mfGateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
                        {
                            inboxFolderID = mfGateway.GetMailBoxFolderId(this.IdpMailBoxId, BridaliaMessageFolderType.Inbox);
                        }
                        // The stored size is the ASCII byte count of the data as received, which
                        // may be compressed; the row is updated with the written file size
                        // afterwards.
                        long messageSize = System.Text.Encoding.ASCII.GetByteCount(e.Data);
                        var toList = CommonHelper.CreateListFromCommaSeperatedString(fmtEmailMessage.To);
                        var ccList = CommonHelper.CreateListFromCommaSeperatedString(fmtEmailMessage.CC);
                        var bccList =CommonHelper.CreateListFromCommaSeperatedString(fmtEmailMessage.Bcc);
                        MimeMessage oMessage = MailMessageHelper.ToMimeMessage(fmtEmailMessage.From, string.Empty, toList, ccList, bccList, fmtEmailMessage.Subject, emailBody, null, false);
                        using (IMailsDbMagament gateway = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
                        {
                            long newIDPEmailId = gateway.InsertNetMail(inboxFolderID, fmtEmailMessage.From, fmtEmailMessage.To, fmtEmailMessage.CC, fmtEmailMessage.Bcc, fmtEmailMessage.Subject, string.Empty, false, fmtEmailMessage.ReceivedOnUnix, Global.LoggedInUserName, false, false, false, messageSize);
                            if (newIDPEmailId > 0)
                            {
                                long newIdpMessageSize = 0;
                                string relativePath = MailMessageHelper.WriteMimeMessageToFile(oMessage, newIDPEmailId, out newIdpMessageSize);
                                gateway.UpdateMessage(newIDPEmailId, relativePath, newIdpMessageSize);
                                #region
                                showEmailNotifier_Popup(fmtEmailMessage.From, fmtEmailMessage.Subject, emailBody);
                                this.bridaliaTreeView.RefreshNodesData();
                                // The list view gets the new message only when the IDP Inbox is
                                // the folder on screen.
                                if (this.selectedFolder?.MailBoxFolderId == inboxFolderID)
                                    this.bridaliaMailsListViewControl.AddMessage(this.selectedFolder, newIDPEmailId);
                                #endregion
                            }
                            else if (newIDPEmailId <= 0)
                            {
                                // An insert that returns 0 or less writes no file and shows a box
                                // instead.
                                MessageBox.Show("Email received from satellite terminal but error occured while saving this email.");
                            }
                        }

                        #endregion
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes one stored message to the terminal. The payload is To, CC, Bcc, the trimmed
        /// subject and the trimmed plain-text body joined by newlines, compressed when that makes
        /// it shorter. It is framed as id, "&lt;fmtstartemail&gt;", payload, "&lt;fmtendemail&gt;";
        /// for ID 42 and payload P that gives "42&lt;fmtstartemail&gt;P&lt;fmtendemail&gt;". The
        /// write happens only after a handshake succeeded within the last 20 seconds and the port
        /// is not busy; each failed check throws a message that ends in an error box. A closed port
        /// skips the send silently.
        /// </summary>
        private void sendIdpMessage(long id)
        {
            try
            {
                #region
                using (IMailsDbMagament gateway = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
                {
                    BridaliaEmailMessage message = gateway.GetNetMessageByID(id);
                    if (message != null)
                    {
                        string msg = string.Empty;
                        MimeMessage oMessage = MimeMessage.Load(MailMessageHelper.GetFullPathFromRelativePath(message.MailFileName));
                        string originalMsg = string.Format("{0}\n{1}\n{2}\n{3}\n{4}", message.To, message.CC, message.Bcc, message.Subject.Trim(), oMessage.TextBody.Trim());
                        string comp = string.Empty;

                        try
                        {
                            comp = RentaDor.Helper.SevenZipHelper.GCompressString(originalMsg);
                        }
                        catch { }
                        // The compressed form is used only when it is non-empty and shorter than
                        // the original; text that does not shrink is sent plain. The format call
                        // compresses the text again rather than reusing comp.
                        if (!string.IsNullOrEmpty(comp) && comp.Length < originalMsg.Length)
                        {
                            msg = string.Format("{0}<fmtstartemail>{1}<fmtendemail>", id, RentaDor.Helper.SevenZipHelper.GCompressString(originalMsg));
                        }
                        else
                        {
                            msg = string.Format("{0}<fmtstartemail>{1}<fmtendemail>", id, originalMsg);
                        }
                        IdpCommService _commManager = IdpCommService.Instance;
                        if (_commManager != null && _commManager.IsPortOpen)
                        {
                            _commManager.HandShake();
                            // The three-second wait gives the terminal time to answer the
                            // handshake before its result is read.
                            Thread.Sleep(3000);
                            if (_commManager.IsHandShakeSucceeded && _commManager.LastHandShakedOn != null)
                            {
                                // LastHandShakedOn must be under 20000 ms old; an older answer
                                // counts as a timeout.
                                if ((DateTime.Now - (DateTime)_commManager.LastHandShakedOn).TotalMilliseconds < (20 * 1000))
                                {
                                    if (!_commManager.IsPortBusy)
                                    {
                                        _commManager.WriteData(msg);
                                        BridaliaTerminalMessage bridalia = new BridaliaTerminalMessage()
                                        {
                                            MessageID = message.ID,
                                        };
                                        // The entry starts with MessageID only, and the
                                        // acknowledgement handler adds the terminal ID. The
                                        // message leaves the list view but stays in the Compose
                                        // folder until delivery succeeds.
                                        MESSAGE_SENDING_QUEUE.Add(bridalia);
                                        if (this.selectedFolder?.MailBoxFolderId == message.MailBoxFolderID)
                                        {
                                            this.bridaliaMailsListViewControl.RemoveMessage(message.ID);
                                        }
                                    }
                                    else
                                    {
                                        throw new Exception("Serial Port is busy, please retry after few seconds");
                                    }
                                }
                                else
                                {
                                    throw new Exception("Serial Port hand shake operation timed out, please retry again");
                                }
                            }
                            else
                            {
                                throw new Exception(string.Format("Serial Port hand shake operation failed, please connect data cable with satellite terminal{0}\r\nor check termainal DC power supply and then retry again", Environment.NewLine));
                            }
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "IDP COM Communication Error", MessageBoxButtons.OK);
            }
        }

        
        #endregion Command Manager event Handlers

        #region Application Messages
               
        /// <summary>
        /// Downloads and terminal events call this from other threads, so the popup is always
        /// created on the UI thread.
        /// </summary>
        private void showEmailNotifier_Popup(string from, string subject, string body)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    TaskbarNotifier t = new TaskbarNotifier();
                    t.Show(from, subject, body);
                }));
            }
            else
            {
                TaskbarNotifier t = new TaskbarNotifier();
                t.Show(from, subject, body);
            }
        }
        #endregion Application Messages

        #region Implementations

        /// <summary>
        /// Handles a composer's request to send one message at once, choosing the path by the
        /// owning mailbox's protocol. IDP goes to sendIDPMessages; POP3 or IMAP4 goes to
        /// sendSmtpEmail with the progress window. Closing the progress window cancels the token.
        /// The SMTP busy flag is cleared right after the call because this path has no worker
        /// completion to clear it. An unknown mailbox ID sends nothing.
        /// </summary>
        void c_TryMessageSend(object sender, MessageArgs e)
        {
            try
            {
                CancellationTokenSource cts = new CancellationTokenSource();
                CancellationToken token = cts.Token;
                ProgressEmailDataTransferWinForm progressSrc = new ProgressEmailDataTransferWinForm(false, true);
                progressSrc.FormClosed += (s1, e1) =>
                {
                    cts.Cancel();
                };
                // While the Draft folder is on screen, the message is passed to the list view
                // before sending.
                if (this.selectedFolder?.Folder == BridaliaMessageFolderType.Draft)
                {
                    bridaliaMailsListViewControl.AddMessage(this.selectedFolder, e.MessageID);
                }
                Model.DboMailBox mb = null;
                using (MailBoxesGateway gateway = new MailBoxesGateway(CommonHelper.GetLoggerInstance))
                {
                    mb = gateway.GetAllMailBoxes().Where(w => w.MailBoxId == e.MailBoxID).FirstOrDefault();
                }
                if (mb != null)
                {
                    if (mb.Protocol != null && mb.Protocol == (long)MailProtocol.IDP)
                    {
                        this.sendIDPMessages(mb, e.MessageID, progressSrc);
                    }
                    else if (mb.Protocol != null && (mb.Protocol == (long)MailProtocol.POP3 || mb.Protocol == (long)MailProtocol.IMAP4))
                    {
                        this.sendSmtpEmail(mb, e.MessageID, true, token, progressSrc);
                        IS_SMTP_SEND_EXECUTING = false;
                    }
                }
            }
            catch (Exception ex)
            {
                this.showErrorMessageBox(ex.Message, "IDP Sending Email");
            }
        }

        /// <summary>
        /// Menu items are matched by the Name strings set in the designer. Exit closes, disposes,
        /// deletes temporary attachment files and exits the application. Show maximizes whatever
        /// the earlier state was, and Minimize only minimizes.
        /// </summary>
        void contextMenuStripNotifyIcon_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "toolStripMenuItemExit")
            {
                this.Close();
                base.Dispose();
                RentaDor.Helper.AttachmentFileHelper.DeleteAllTempAttachments();
                Application.Exit();
            }
            else if (e.ClickedItem.Name == "toolStripMenuItemShowWindow")
            {
                this.Activate();
                this.WindowState = FormWindowState.Maximized;
                this.ShowInTaskbar = true;
                this.BringToFront();
            }
            else if (e.ClickedItem.Name == "toolStripMenuItemMinimize")
            {
                this.WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// A left click restores the state saved when the window was closed, or Normal if it never
        /// was. A right click, flagged by MouseDown, is skipped so the context menu can open; the
        /// flag is reset either way.
        /// </summary>
        void notifyIcon_Click(object sender, EventArgs e)
        {
            if (!isMouseRightButtonClicked)
            {
                this.WindowState = previousWindowState;
                this.BringToFront();
            }
            isMouseRightButtonClicked = false;
        }

        /// <summary>
        /// Removes every Click handler from a button. WinForms keeps control event handlers in the
        /// protected Events list, keyed by a static object on Control, so the key field and the
        /// Events property are read by reflection. list[obj] is the combined delegate for that key,
        /// and removing it clears them all.
        /// </summary>
        void removeClickEvent(Button b)
        {
            FieldInfo f1 = typeof(Control).GetField("EventClick", BindingFlags.Static | BindingFlags.NonPublic) ?? typeof(Control).GetField("ClickEvent", BindingFlags.Static | BindingFlags.NonPublic); // The field is ClickEvent under Mono.

            object obj = f1.GetValue(b);
            PropertyInfo pi = b.GetType().GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance);

            EventHandlerList list = (EventHandlerList)pi.GetValue(b, null);
            list.RemoveHandler(obj, list[obj]);
        }

        /// <summary>
        /// Marshals to the control's UI thread when needed; Invoke waits for the change, so the
        /// caller continues only after it is applied.
        /// </summary>
        void enableControl(Control c, bool shouldEnable)
        {
            if (c.InvokeRequired)
            {
                c.Invoke((MethodInvoker)(() =>
                {
                    c.Enabled = shouldEnable;
                }));
            }
            else
            {
                c.Enabled = shouldEnable;
            }
        }

        /// <summary>
        /// Shows an error box owned by this form from any thread, waiting until the user dismisses
        /// it.
        /// </summary>
        void showErrorMessageBox(string message, string caption)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    MessageBox.Show(this, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }));
            }
            else
            {
                MessageBox.Show(this, message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Implementations

        #region Menu Events

        /// <summary>
        /// Wires the menu items that the designer leaves without handlers. Settings opens
        /// modelessly and reloads the mailboxes when closed, so account changes reach the tree, the
        /// buttons and the timer.
        /// </summary>
        private void InitializeMenuItems()
        {
            #region File Menu 

            this.newToolStripMenuItem.Click += (s2, e2) =>
            {
                this.openMessageComposorWindow();
            };

            // Close goes through OnFormClosing, so whether the window closes or only minimizes
            // depends on the close reason.
            this.closeToolStripMenuItem.Click += (s3, e3) =>
            {
                this.Close();
            };
           
            // Sign-out is left to whoever subscribed to OnSignOut; with no subscriber nothing
            // happens.
            this.SignOuttoolStripMenuItem.Click += (s4, e4) =>
            {
                this.OnSignOut?.Invoke(this, EventArgs.Empty);
            };

            this.ChangePasswordtoolStripMenuItem.Click += (s5, e5) =>
            {
                Security.ChangePasswordForm change = new Security.ChangePasswordForm(Global.LoggedInUserName);
                change.StartPosition = FormStartPosition.CenterParent;
                change.ShowDialog(this);
            };
            this.aboutToolStripMenuItem1.Click += (s, e) =>
            {
                var au = new AboutUs();
                au.StartPosition = FormStartPosition.CenterParent;
                au.ShowDialog();
            };

            #endregion File Menu

            this.settingsToolStripMenuItem.Click += (s, e) =>
            {
                SettingsFrom sf = new SettingsFrom();
                sf.StartPosition = FormStartPosition.CenterScreen;
                sf.FormClosed += (s1, e1) =>
                {
                    sf?.Hide();
                    this.loadTreeViewMailBoxes();

                };
                sf.Show();

            };
        }

        /// <summary>
        /// If a headers window is open, it is brought back and nothing else runs. Otherwise the
        /// timer is stopped, a manual check with popup starts, and the timer is restarted, so the
        /// next automatic check comes a full period after the click: 15 minutes later with the
        /// default. checkMailBoxesEmails returns at once, so the restart does not wait for the
        /// check.
        /// </summary>
        private void buttonSendReceive_Click(object sender, EventArgs e)
        {
            var openForms = Application.OpenForms;
            if (openForms != null && openForms.Count > 0)
            {
                foreach (var form in openForms)
                {
                    if (form is HeadersListForm)
                    {
                        var h = form as HeadersListForm;
                        h.Restore();
                        h.BringToFront();
                        return;
                    }
                }
            }

            _autoCheckInternetEmailstimer.Enabled = false;
            _autoCheckInternetEmailstimer.Stop();

            this.checkMailBoxesEmails(true, false);

            if (autoCheckNetEmailTimeInMinutes > 0)
            {
                _autoCheckInternetEmailstimer.Interval = 60000 * autoCheckNetEmailTimeInMinutes;
                _autoCheckInternetEmailstimer.Enabled = true;
                _autoCheckInternetEmailstimer.Start();
            } 
        }

        /// <summary>
        /// Opens the headers window for enabled POP3 mailboxes, or restores one already open and
        /// stops. The window's user action starts a popup check with its args, which skips the
        /// size-limit prompt and applies the delete or hold choice. fetchPop3Messages also calls
        /// this when the user picks DownloadHeaders.
        /// </summary>
        private void menuButtonDownloadHeadersOnly_Click(object sender, EventArgs e)
        {
            if (_listMailBoxes == null)
            {
                using (RentaDor.DataGateway.MailBoxesGateway gateway = new RentaDor.DataGateway.MailBoxesGateway(CommonHelper.GetLoggerInstance))
                {
                    _listMailBoxes = gateway.GetAllMailBoxes();
                }
            }
            if (_listMailBoxes != null && _listMailBoxes.Count > 0)
            {
                foreach (Model.DboMailBox mb in _listMailBoxes)
                {
                    if (mb.Protocol != null && mb.Protocol == (long)MailProtocol.POP3 && mb.IsEnabled != null && mb.IsEnabled.Value == 1)
                    {
                        var openForms = Application.OpenForms;
                        if (openForms != null && openForms.Count > 0)
                        {
                            foreach (var form in openForms)
                            {
                                if (form is HeadersListForm)
                                {
                                    var h = form as HeadersListForm;
                                    h.Restore();
                                    h.BringToFront();
                                    return;
                                }
                            }
                        }
                        HeadersListForm headersListWinform = new HeadersListForm(mb);
                        headersListWinform.OnHeadersDownloadedUserAction += (s1, e1) =>
                        {
                            this.checkMailBoxesEmails(true, false, e1);
                        };
                        headersListWinform.Show();
                    }
                }
            }
        }

        /// <summary>
        /// The composer gets the selected folder's mailbox ID, or null with no folder selected, and
        /// sends through c_TryMessageSend.
        /// </summary>
        private void openMessageComposorWindow()
        {
            EmailComposer c = new EmailComposer(selectedFolder?.MailBoxID, this);
            c.WindowState = FormWindowState.Maximized;
            c.StartPosition = FormStartPosition.CenterScreen;
            c.TryMessageSend += c_TryMessageSend;
            c.Show();
        }
        /// <summary>
        /// Refills the COM port list. The Invoke branch is needed because loadTreeViewMailBoxes
        /// calls this from the startup worker thread. An empty port list leaves the combo empty,
        /// and errors show a box.
        /// </summary>
        private void linkLabelGetAllPorts_LinkClicked(object sender, EventArgs e)
        {
            try
            {
                if (this.cbComPorts.InvokeRequired)
                {
                    this.cbComPorts.Invoke((MethodInvoker)(() =>
                    {
                        this.cbComPorts.Items.Clear();
                        var ports = IdpCommService.GetAllSerialPorts();
                        if (ports != null && ports.Length > 0)
                        {
                            foreach (var item in ports)
                            {
                                this.cbComPorts.Items.Add(item);
                            }
                        }
                    }));
                }
                else
                {
                    this.cbComPorts.Items.Clear();
                    var ports = IdpCommService.GetAllSerialPorts();
                    if (ports != null && ports.Length > 0)
                    {
                        foreach (var item in ports)
                        {
                            this.cbComPorts.Items.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "IDP - COM Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Backup opens modelessly, owned by this form.
        /// </summary>
        private void backupDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var backupForm = new BackupDataForm();
            backupForm.StartPosition = FormStartPosition.CenterScreen;
            backupForm.ShowInTaskbar = true;
            backupForm.Show(this);
        }

        /// <summary>
        /// Restore opens modelessly, and closing it reloads the mailboxes so the tree and buttons
        /// reflect the restored data.
        /// </summary>
        private void restoreDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BackupRestoreForm restoreForm = new BackupRestoreForm();
            restoreForm.StartPosition = FormStartPosition.CenterScreen;
            restoreForm.ShowInTaskbar = true;
            restoreForm.Show(this);
            restoreForm.FormClosed += (s1, e1) => {
                restoreForm?.Hide();
                this.loadTreeViewMailBoxes();
            };
        }

        private void buttonCompose_Click(object sender, EventArgs e)
        {
            this.openMessageComposorWindow();
        }

        private void buttonAddressBook_Click(object sender, EventArgs e)
        {
            var ab = new AddessBook.AddressBook();
            ab.ShowSelectedAddressPanel = false;
            ab.StartPosition = FormStartPosition.CenterParent;
            ab.ShowInTaskbar = false;
            ab.ShowDialog(this);
        }

        private void buttonUsers_Click(object sender, EventArgs e)
        {
            var u = new Security.UsersForm();
            u.StartPosition = FormStartPosition.CenterParent;
            u.ShowInTaskbar = false;
            u.ShowDialog(this);
        }

        #region Button Mouse Events Handling

        /// <summary>
        /// Hovering swaps each toolbar icon to its gray version and leaving swaps back to blue; the
        /// handlers below follow the same pattern.
        /// </summary>
        private void buttonSendReceive_MouseEnter(object sender, EventArgs e)
        {
            buttonSendReceive.Image = Properties.Resources.Send_Gray_24X24;
        }

        private void buttonSendReceive_MouseLeave(object sender, EventArgs e)
        {
            buttonSendReceive.Image = Properties.Resources.Send_Blue_24x24;
        }
        private void buttonCompose_MouseEnter(object sender, EventArgs e)
        {
            buttonCompose.Image = Properties.Resources.Compose_Gray_24x24;
        }
        private void buttonCompose_MouseLeave(object sender, EventArgs e)
        {
            buttonCompose.Image = Properties.Resources.Compose_Blue_24x24;
        }
        private void buttonReply_MouseEnter(object sender, EventArgs e)
        {
            buttonReply.Image = Properties.Resources.Reply_Gray_24x24;
        }

        private void buttonReply_MouseLeave(object sender, EventArgs e)
        {
            buttonReply.Image = Properties.Resources.Reply_Blue_24x24;
        }

        private void buttonForward_MouseEnter(object sender, EventArgs e)
        {
            buttonForward.Image = Properties.Resources.Forward_Gray_24x24;
        }

        private void buttonForward_MouseLeave(object sender, EventArgs e)
        {
            buttonForward.Image = Properties.Resources.Forward_Blue_24x24;
        }
        private void buttonAddressBook_MouseEnter(object sender, EventArgs e)
        {
            buttonAddressBook.Image = Properties.Resources.Address_Book_Gray_24x24;
        }

        private void buttonAddressBook_MouseLeave(object sender, EventArgs e)
        {
            buttonAddressBook.Image = Properties.Resources.Address_Book_Blue_24x24;
        }

        private void buttonUsers_MouseEnter(object sender, EventArgs e)
        {
            buttonUsers.Image = Properties.Resources.User_Login_Gray_24x24;
        }

        private void buttonUsers_MouseLeave(object sender, EventArgs e)
        {
            buttonUsers.Image = Properties.Resources.User_Login_Blue_24x24;
        }
        #endregion Button Mouse Events Handling

        private void buttonRefreshPorts_MouseEnter(object sender, EventArgs e)
        {
            buttonRefreshPorts.Image = Properties.Resources.Refresh_Gray_24x24;
        }

        private void buttonRefreshPorts_MouseLeave(object sender, EventArgs e)
        {
            buttonRefreshPorts.Image = Properties.Resources.Refresh_Blue_24x24;
        }

        private void buttonConnectSerialPort_MouseEnter(object sender, EventArgs e)
        {
            buttonConnectSerialPort.Image = Properties.Resources.Connect_COM_Gray_24x24;
        }

        private void buttonConnectSerialPort_MouseLeave(object sender, EventArgs e)
        {
            buttonConnectSerialPort.Image = Properties.Resources.Connect_COM_Blue_24x24;
        }

        private void buttonFilterManager_MouseEnter(object sender, EventArgs e)
        {
            buttonFilterManager.Image = Properties.Resources.Email_Filter_Gray_24x24;
        }

        private void buttonFilterManager_MouseLeave(object sender, EventArgs e)
        {
            buttonFilterManager.Image = Properties.Resources.Email_Filter_Blue_24x24;
        }

        /// <summary>
        /// The filter manager opens modelessly; closing it reloads the mailboxes and the folder
        /// tree.
        /// </summary>
        private void buttonFilterManager_Click(object sender, EventArgs e)
        {
            var fm = new FilterManager();
            fm.StartPosition = FormStartPosition.CenterScreen;
            fm.FormClosed += (e1,s1) => {
                fm?.Hide();
                this.loadTreeViewMailBoxes();
            };
            fm.Show(this);
        }

        /// <summary>
        /// Sets the status-strip processing text from any thread and makes it visible.
        /// </summary>
        private void updateToolStripStatusProcessingStatus(string s)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    toolStripStatusProcessingStatus.Visible = true;
                    toolStripStatusProcessingStatus.Text = s;
                }));
            }
            else
            {
                toolStripStatusProcessingStatus.Visible = true;
                toolStripStatusProcessingStatus.Text = s;
            }
        }

        /// <summary>
        /// Builds the count text from the two optional values: 12 total and 3 unread give "Total
        /// Messages: 12, Unread Messages: 3", and unread alone gives ", Unread Messages: 3". The
        /// unread count is also written back to the selected folder's node, so a null
        /// selectedFolder throws and the label is left unchanged.
        /// </summary>
        private void updateMessagesCountOnToolStripStatusLables(int? totalMessageCount, int? totalUnreadMessages)
        {
            try
            {
                string messagesCount = string.Empty;
                if (totalMessageCount.HasValue)
                {
                    messagesCount = "Total Messages: " + totalMessageCount.Value;
                }

                if (totalUnreadMessages.HasValue)
                {
                    this.selectedFolder.Node.UnReadMessages = totalUnreadMessages.Value;
                    messagesCount = messagesCount + ", Unread Messages: " + totalUnreadMessages.Value;
                }
                this.updateStripLabelToShowMessage(messagesCount);
            }
            catch { }
        }

        /// <summary>
        /// The same label shows folder counts and search hit counts; errors are ignored.
        /// </summary>
        private void updateStripLabelToShowMessage(string textToDisplay)
        {
            #region
            try
            {
                if (emailClientStatusStrip.InvokeRequired)
                {
                    emailClientStatusStrip.Invoke((MethodInvoker)(() =>
                    {
                        toolStripStatusTotalMessages.Text = textToDisplay;
                    }));
                }
                else
                {
                    toolStripStatusTotalMessages.Text = textToDisplay;
                }
            }
            catch { }
            #endregion
        }

        #endregion Menu Events

        #region IMessageGuiUpdates Members

        /// <summary>
        /// Lets another window report a changed message: its list row is refreshed and the tree
        /// counts recomputed, with errors ignored.
        /// </summary>
        void IMessageGuiUpdate.Update(long messageId)
        {
            try
            {
                this.bridaliaMailsListViewControl.UpdateMessageListItem(messageId);
                this.bridaliaTreeView.RefreshNodesData();
            }
            catch { }
        }
        #endregion
    }
}
