/*
 * Lets the user review the message headers of one mailbox before anything is downloaded. Once the
 * form is shown, a BackgroundWorker connects to the POP service, fetches the headers and adds one
 * MailHeaderControl per header to the upper panel, with a spinner image filling that panel while
 * it waits. Each time a header's delete option changes, the form recounts the selections and
 * switches the main button's text and the hold button's enabled state. The two action buttons
 * gather the selected message indexes, ask for confirmation, raise OnHeadersDownloadedUserAction
 * with the chosen operation and close the form. UI updates from the worker thread go through
 * helpers that marshal with Invoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MimeKit;
using RentaDor.EmailService;
using RentaDor.RentaVel;
using RentaDor.Model;
using RentaDor.Entity;
using System.Drawing;

namespace RentaDor
{
    internal partial class HeadersListForm : Form
    {
        /// <summary>
        /// Raised by either action button just before the form closes. The args carry the selected
        /// indexes, the mailbox and the operation option. It is not raised when the user closes
        /// without choosing or answers No to the confirmation.
        /// </summary>
        public event EventHandler<HeadersDownloadedArgs> OnHeadersDownloadedUserAction;
        /// <summary>
        /// True while the worker is fetching headers. It is set at the start of DoWork and cleared
        /// at the end of DoWork and in RunWorkerCompleted. The close button and the FormClosing
        /// handler read it to decide whether to confirm or cancel.
        /// </summary>
        protected bool isDownloadingInProcess = false;
        /// <summary>
        /// Account whose address, password, server and port are passed to Connect; it is set only
        /// by the second constructor.
        /// </summary>
        private DboMailBox mailBox;

        /// <summary>
        /// Spinner shown while headers load. It is recreated on each loadHeaders call, and
        /// removeLoadingImage removes it by type, not through this reference.
        /// </summary>
        private PictureBox loadingPictureBox;
        /// <summary>
        /// Index of the header whose subject contains Global.SettingsEmailSubject. It stays null
        /// until such a header is seen, and a later match overwrites an earlier one. That header is
        /// kept out of the visible list so it cannot be selected, but its index is appended when
        /// downloading with hold.
        /// </summary>
        private int? settingEmailIndex;
        public HeadersListForm()
        {
            InitializeComponent();
            // Headers load only after the window is visible, so the spinner and status text can be
            // seen during the fetch.
            Shown += EmailsHeadersListForm_Shown;
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so the controls exist and the Shown
        /// handler is wired before the mailbox is stored.
        /// </summary>
        public HeadersListForm(DboMailBox mb) : this()
        {
            try
            {
                mailBox = mb;
            }
            catch (Exception ex)
            {
                showError(ex.Message);
            }
        }
        /// <summary>
        /// Brings the window back when the main window finds it already open.
        /// </summary>
        public void Restore()
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            this.Activate();
        }

        private void EmailsHeadersListForm_Shown(object sender, EventArgs e)
        {
            loadHeaders();
        }

        private void linkLabelTryAgain_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Retry path. The link is made visible only after a failed load other than the
            // no-email case, and loadHeaders hides it again.
            loadHeaders();
        }
        private void loadHeaders()
        {
            linkLabelTryAgain.Visible = false;
            // Position of each header in the list returned by GetEmailsHeaders. It is counted for
            // every header, including the hidden settings one and any whose control failed to
            // build, so each control receives its position in the list. The completion handler
            // reads its final value: greater than zero means at least one header came back.
            int mailIndex = 0;
            addSpiningImageInFlowLayoutPanel();
            CancellationTokenSource cts = new CancellationTokenSource();
            CancellationToken cancellationToken = cts.Token;
            // When the token is cancelled, the POP connection is dropped so a blocking header
            // fetch can stop; errors from the disconnect are ignored.
            cancellationToken.Register(() => {
                try
                {
                    MailKitPopService.Instance.Disconnect();
                }
                catch { }
            });

            // Closing during a fetch cancels the token, shows a status message, waits five seconds
            // on the calling thread and then disconnects again.
            this.FormClosing += (s1, e1) =>
            {

                if (isDownloadingInProcess)
                {
                    cts.Cancel();
                    showMessage("Canceling process please wait...");

                    System.Threading.Thread.Sleep(5000);
                    MailKitPopService.Instance.Disconnect();
                }
            };

            System.ComponentModel.BackgroundWorker backgroundWorker = new System.ComponentModel.BackgroundWorker();
            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.ProgressChanged += (s3, e3) => {
            };
            // Runs after DoWork ends; an exception rethrown from DoWork arrives here as e2.Error.
            backgroundWorker.RunWorkerCompleted += (s2, e2) =>
            {                
                if (e2.Error != null)
                {
                    // A failure whose message contains this text is treated as an empty mailbox
                    // and shown in black with no retry link. Any other failure is shown in red
                    // with the Try Again link.
                    if (e2.Error.Message.Contains("No email found to download headers"))
                    {
                        showMessage(e2.Error.Message);
                    }
                    else
                    {
                        this.linkLabelTryAgain.Visible = true;
                        showError(e2.Error.Message);
                    }

                }
                else
                {
                    // DoWork disables the Download button at its start, and only this branch
                    // re-enables it, on success with at least one header. After an error or an
                    // empty result it stays disabled.
                    if (mailIndex > 0)
                    {
                        enableDownloadButton(true);
                    }

                }
                // Cleanup shared by success and failure: remove the spinner, clear the busy flag
                // and close the POP connection, ignoring disconnect errors.
                removeSpiningImageFromFlowLayoutPanel();
                isDownloadingInProcess = false;
                try
                {
                    MailKitPopService.Instance.Disconnect();
                }
                catch { }

            };


            backgroundWorker.DoWork += (s1, e1) =>
            {
                try
                {
                    isDownloadingInProcess = true;
                    enableDownloadButton(false);
                    showMessage("Downloading all messages headers. Please wait...");
                    // Connect receives a default token, so only the header fetch below observes
                    // cancellation from the form.
                    MailKitPopService.Instance.Connect(mailBox.EmailAddress, mailBox.Password, mailBox.IncomingServerAddress, Convert.ToInt32(mailBox.IncomingServerPort), false, default(CancellationToken));
                    List<HeaderList> headerLists = MailKitPopService.Instance.GetEmailsHeaders(cancellationToken);
                    // A null list and an empty list both end in the "No new email found." message.
                    if (headerLists!=null && headerLists.Count > 0)
                    {
                        removeSpiningImageFromFlowLayoutPanel();
                        foreach (HeaderList h in headerLists)
                        {                            
                            try
                            {

                                // Controls must be created and added on the UI thread, so each
                                // header is marshalled through Invoke. An exception for one header
                                // is logged, and the loop moves on to the next header.
                                this.Invoke(new MethodInvoker(() => {

                                    MailHeaderControl mailHeaderControl = new MailHeaderControl();
                                   
                                    mailHeaderControl.ShowHeader(mailIndex, h);
                                    mailHeaderControl.OnDeleteOptionChanged += HeaderControl_OnDeleteOptionChanged;
                                    // Sizes each control to the form width minus 70; the
                                    // SizeChanged handler applies the same rule on resize.
                                    mailHeaderControl.Width = this.Width - 70;
                                    if (!mailHeaderControl.SubjectText.Contains(Global.SettingsEmailSubject))
                                    {
                                        flpHeaderControlsContainer.Controls.Add(mailHeaderControl);
                                    }
                                    else
                                    {
                                        settingEmailIndex = mailIndex;
                                    }
                                    
                                }));
                            }
                            catch (Exception ex)
                            {
                                CommonHelper.GetLoggerInstance.LogError(@"Downloading messages headers", ex);
                            }
                            mailIndex++;
                        }

                        // Counts only the controls actually added to the panel, so a mailbox
                        // holding just the settings message still reports no new email.
                        if (flpHeaderControlsContainer.Controls.Count > 0)
                        {
                            showMessage("No message selected to delete. If you want to delete any message in above list, please select it.");
                        }
                        else
                        {
                            showMessage("No new email found.");
                        }


                    }
                    else
                    {
                        removeSpiningImageFromFlowLayoutPanel();
                        showMessage("No new email found.");
                    }
                    isDownloadingInProcess = false;
                }
                catch (Exception)
                {
                    // Removes the spinner before rethrowing, so the error state shown by
                    // RunWorkerCompleted is not hidden behind it.
                    removeSpiningImageFromFlowLayoutPanel();
                    throw;
                }

            };
            

            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Recounts every header control on each change instead of keeping a running total, so the
        /// count is right whichever control fired.
        /// </summary>
        private void HeaderControl_OnDeleteOptionChanged(object sender, EventArgs e)
        {
            if (flpHeaderControlsContainer.Controls != null && flpHeaderControlsContainer.Controls.Count > 0)
            {
                int ControlsSelectedForDelete = 0;
                foreach (Control c in flpHeaderControlsContainer.Controls)
                {
                    if(c is MailHeaderControl)
                    {
                        MailHeaderControl m = (MailHeaderControl)c;
                        if(m!=null && m.IsSelectedForDelete)
                        {
                            ControlsSelectedForDelete++;
                        }
                    }
                }
                // Example: two of five headers selected gives "2 of 5 selected".
                labelMessage.Text = string.Format("{0} of {1} selected", ControlsSelectedForDelete, flpHeaderControlsContainer.Controls.Count);

                // With at least one selection, the main button becomes
                // delete-selected-and-download-others and the hold button is enabled. With none,
                // the main button reverts to Download All and the hold button is disabled again.
                if(ControlsSelectedForDelete > 0)
                {
                    this.buttonHoldAndDownload.Enabled = true;
                    this.buttonDownloadAndDeleteMessages.Text = "Delete Selected && Download Others";
                    toolTip1.SetToolTip(this.buttonDownloadAndDeleteMessages, "Delete Selected & Download Others");
                }
                else
                {
                    this.buttonHoldAndDownload.Enabled = false;
                    this.buttonDownloadAndDeleteMessages.Text = "Download All";
                    toolTip1.SetToolTip(this.buttonDownloadAndDeleteMessages, "Download all messages");
                }
            }
        }

        /// <summary>
        /// Collects the indexes of headers marked for delete and raises the event with
        /// DeleteAndDownload. With nothing selected, no confirmation appears and the event is
        /// raised with an empty list. A selected control without a MessageIndex is counted but not
        /// added. Answering No returns without raising the event and leaves the form open.
        /// </summary>
        private void buttonDownloadAndDeleteMessages_Click(object sender, EventArgs e)
        {
            try
            {
                List<int> listOfMessagesIndex = new List<int>();
                HeadersDownloadedArgs eventArgs;
                if (flpHeaderControlsContainer.Controls != null && flpHeaderControlsContainer.Controls.Count > 0)
                {
                    int ControlsSelectedForDelete = 0;
                    foreach (Control c in flpHeaderControlsContainer.Controls)
                    {
                        if (c is MailHeaderControl)
                        {
                            MailHeaderControl m = (MailHeaderControl)c;
                            if (m != null && m.IsSelectedForDelete)
                            {
                                ControlsSelectedForDelete++;
                                if (m.MessageIndex.HasValue)
                                {
                                    listOfMessagesIndex.Add(m.MessageIndex.Value);
                                }
                            }
                        }
                    }
                }
                if (listOfMessagesIndex.Count > 0)
                {
                    if(MessageBox.Show(this, String.Format("{0} of {1} selected to delete. Continue?", listOfMessagesIndex.Count, flpHeaderControlsContainer.Controls.Count ),  "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {                          

                        return;
                    }
                }

                eventArgs = new HeadersDownloadedArgs();
                eventArgs.ListOfMessagesIndex = listOfMessagesIndex;
                eventArgs.MailBox = this.mailBox;
                eventArgs.OperationOption = HeadersDownloadOperationOption.DeleteAndDownload;

                OnHeadersDownloadedUserAction?.Invoke(sender, eventArgs);

                this.Close();

            }
            catch (Exception ex)
            {
                showError(ex.Message);
            }
        }

        /// <summary>
        /// Collects selections the same way as the delete button but raises DownloadAndHold. This
        /// button is enabled only while at least one header is selected.
        /// </summary>
        private void buttonHoldAndDownload_Click(object sender, EventArgs e)
        {
            try
            {
                List<int> listOfMessagesIndex = new List<int>();
                HeadersDownloadedArgs eventArgs;
                if (flpHeaderControlsContainer.Controls != null && flpHeaderControlsContainer.Controls.Count > 0)
                {
                    int ControlsSelectedForDelete = 0;
                    foreach (Control c in flpHeaderControlsContainer.Controls)
                    {
                        if (c is MailHeaderControl)
                        {
                            MailHeaderControl m = (MailHeaderControl)c;
                            if (m != null && m.IsSelectedForDelete)
                            {
                                ControlsSelectedForDelete++;
                                if (m.MessageIndex.HasValue)
                                {
                                    listOfMessagesIndex.Add(m.MessageIndex.Value);
                                }
                            }
                        }
                    }
                }
                if (listOfMessagesIndex.Count > 0)
                {
                    if (MessageBox.Show(this,
                     String.Format("{0} of {1} selected to download. Continue?", listOfMessagesIndex.Count, flpHeaderControlsContainer.Controls.Count),
                     "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        return;
                    }
                }
                
                // The hidden settings message is appended after the confirmation, so the count
                // shown to the user leaves it out. The delete path never adds it.
                if (settingEmailIndex.HasValue)
                {
                    listOfMessagesIndex.Add(settingEmailIndex.Value);
                }
                
                eventArgs = new HeadersDownloadedArgs();
                eventArgs.ListOfMessagesIndex = listOfMessagesIndex;
                eventArgs.MailBox = this.mailBox;
                eventArgs.OperationOption = HeadersDownloadOperationOption.DownloadAndHold;

                OnHeadersDownloadedUserAction?.Invoke(sender, eventArgs);

                this.Close();

            }
            catch (Exception ex)
            {
                showError(ex.Message);
            }
        }

        /// <summary>
        /// Can be called from any thread: it marshals to the UI thread when needed and swallows any
        /// exception.
        /// </summary>
        private void addSpiningImageInFlowLayoutPanel()
        {
            try
            {
                if (this.InvokeRequired)
                {

                    this.Invoke(new MethodInvoker(() =>{
                        addLoadingImage();
                    }));
                }
                else
                {
                    addLoadingImage();
                }
            }
            catch { }
        }
        private void removeSpiningImageFromFlowLayoutPanel()
        {
            try
            {
                if (this.InvokeRequired)
                {

                    this.Invoke(new MethodInvoker(() => {
                        removeLoadingImage();
                    }));
                }
                else
                {
                    removeLoadingImage();
                }
            }
            catch { }
        }

        /// <summary>
        /// Clears the header panel before adding the spinner, so a retry starts from an empty list.
        /// </summary>
        private void addLoadingImage()
        {
            loadingPictureBox = new PictureBox();
            loadingPictureBox.Image = Properties.Resources.loading;
            loadingPictureBox.MinimumSize = new Size(128, 128);
            loadingPictureBox.Name = "loadingPictureBox";
            loadingPictureBox.Size = new Size(500, 128);
            loadingPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            // A uniform margin centres the image vertically. With the designer panel height of
            // 382, 382/2 - 128/2 = 127 pixels on each side.
            loadingPictureBox.Margin = new Padding(flpHeaderControlsContainer.Height / 2 - loadingPictureBox.Height / 2);
            if (flpHeaderControlsContainer != null && flpHeaderControlsContainer.Controls != null)
            {
                flpHeaderControlsContainer.Controls.Clear();
                flpHeaderControlsContainer.Controls.Add(loadingPictureBox);
            }
        }
        /// <summary>
        /// Removes every PictureBox in the panel, not only loadingPictureBox, and leaves the header
        /// controls in place.
        /// </summary>
        private void removeLoadingImage()
        {
            if (flpHeaderControlsContainer != null)
            {
                if (flpHeaderControlsContainer.Controls?.Count > 0)
                {
                    foreach (Control c in flpHeaderControlsContainer.Controls)
                    {
                        if (c is PictureBox)
                        {
                            flpHeaderControlsContainer.Controls.Remove(c);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Resizes each header control to the form width minus 70, matching the width set at
        /// creation; the spinner keeps its own size.
        /// </summary>
        private void EmailsHeadersListForm_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (flpHeaderControlsContainer.Controls != null && flpHeaderControlsContainer.Controls.Count > 0)
                    {
                        foreach (Control c in flpHeaderControlsContainer.Controls)
                        {
                            if (!(c is PictureBox))
                            {
                                c.Width = this.Width - 70;
                            }
                        }
                    }
                }));
            }
            catch { }
        }
        /// <summary>
        /// Shows failures in red; showMessage is identical but black. Both marshal to the UI thread
        /// when needed and ignore exceptions.
        /// </summary>
        private void showError(string m)
        {
            try
            {
                if (this.InvokeRequired)
                {

                    this.Invoke(new MethodInvoker(() => {
                        this.labelMessage.ForeColor = Color.Red;
                        this.labelMessage.Text = m;
                    }));
                }
                else
                {
                    this.labelMessage.ForeColor = Color.Red;
                    this.labelMessage.Text = m;
                }
            }
            catch { }
        }

        private void showMessage(string m)
        {
            try
            {
                if (this.InvokeRequired)
                {

                    this.Invoke(new MethodInvoker(() => {
                        this.labelMessage.ForeColor = Color.Black;
                        this.labelMessage.Text = m;
                    }));
                }
                else
                {
                    this.labelMessage.ForeColor = Color.Black;
                    this.labelMessage.Text = m;
                }
            }
            catch { }
        }

        /// <summary>
        /// Toggles only the main download button; the hold button's state is managed by the
        /// selection handler.
        /// </summary>
        private void enableDownloadButton(bool enable)
        {
            try
            {
                if (this.InvokeRequired)
                {

                    this.Invoke(new MethodInvoker(() => {
                        this.buttonDownloadAndDeleteMessages.Enabled = enable;
                    }));
                }
                else
                {
                    this.buttonDownloadAndDeleteMessages.Enabled = enable;
                }
            }
            catch { }
        }

        /// <summary>
        /// While headers are still loading, asks before closing; the FormClosing handler added in
        /// loadHeaders then cancels the fetch.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (isDownloadingInProcess)
            {
                if(MessageBox.Show(this, "Do you want to cancel download operation?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }
    }
}
