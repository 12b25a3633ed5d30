/*
 * Shows the progress of mail transfers reported through MailKit's ITransferProgress. Each Report
 * call stores the current transfer's running byte count, moves the progress bar and its byte
 * label, and adds the bytes since the previous report to separate upload and download totals. A
 * one-second timer compares that count with its own snapshot from the prior tick and shows the
 * current speed for whichever direction was reported last. Callers drive the rest:
 * MessageSizeInBytes sets the bar's maximum, ProgressText and AddTaskError prepend numbered lines
 * to the task list, and SetOperationCompleted raises OnOperationCompleted, whose built-in handler
 * hides the bar and turns Cancel into Close. UI changes go through Invoke whenever they are called
 * off the form's thread.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using MailKit;


namespace RentaDor.ProgressUI
{
    public partial class ProgressEmailDataTransferWinForm : Form, MailKit.ITransferProgress
    {
        /// <summary>
        /// Direction of the latest Report call; the timer reads it to decide which speed label gets
        /// the new rate and which is reset to zero.
        /// </summary>
        private TransferProgressContext _transferProgressContext;
        /// <summary>
        /// Created in the constructor, then disabled and dropped in OnClosing.
        /// </summary>
        private System.Timers.Timer timer;
        /// <summary>
        /// Running byte count of the current transfer as last reported. The timer subtracts its
        /// previous snapshot from it, and SetOperationCompleted sets it back to zero.
        /// </summary>
        private long _dataTransfered;
        /// <summary>
        /// Value of _dataTransfered at the previous timer tick.
        /// </summary>
        private long _bytesTransferedPreviousForTimerFunction;
        /// <summary>
        /// Backing field for MessageSizeInBytes; the byte label shows it as the total after the
        /// slash.
        /// </summary>
        private int _messageSizeInBytes;
        /// <summary>
        /// Summed from per-report increments over the form's whole life and never reset, so these
        /// totals span several transfers.
        /// </summary>
        private long totalBytesUploaded;
        private long totalBytesDownloaded;
        /// <summary>
        /// Next number prefixed to a task-list line. It starts at 1 and is shared by normal and
        /// error lines, so both kinds are numbered in one sequence.
        /// </summary>
        private int discriptionCount = 1;

        /// <summary>
        /// The constructor subscribes a handler, so SetOperationCompleted can raise this without a
        /// null check as long as that handler stays attached.
        /// </summary>
        public event EventHandler OnOperationCompleted;

        public ProgressEmailDataTransferWinForm()
        {
            InitializeComponent();

            //設定ListBox的事件
            listBoxTaskDescription.DrawMode = DrawMode.OwnerDrawFixed;
            // Owner drawing lets ListBoxNetDiscription_DrawItem paint each ListViewItem's text in
            // its own colour, instead of the list painting each item's ToString.
            listBoxTaskDescription.DrawItem += ListBoxNetDiscription_DrawItem;
            
            
            // Hide the message data byte value
            labelMessageBytesTransfered.Visible = false;
            progressBar.Style = ProgressBarStyle.Continuous;

            // The one button serves as Cancel while work runs and as Close afterwards; either way
            // it only closes the form.
            buttonClose.Click += (a, b) =>
            {
                this.Close();
            };

            // Built-in completion handler: it hides the bar, zeroes both speed labels and relabels
            // the button "Close". It checks InvokeRequired because SetOperationCompleted may be
            // called from the transfer thread.
            OnOperationCompleted += (a, b) =>
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        progressBar.Visible = false;
                        labelDownloadSpeed.Text = "0.000 KB/s";
                        labelUploadSpeed.Text = "0.000 KB/s";
                        buttonClose.Text = "Close";
                    }));
                }
                else
                {
                    progressBar.Visible = false;
                    labelDownloadSpeed.Text = "0.000 KB/s";
                    labelUploadSpeed.Text = "0.000 KB/s";
                    buttonClose.Text = "Close";
                }
            };

            // Ticks every 1000 ms, so the byte difference per tick reads directly as bytes per
            // second. With no SynchronizingObject set, Elapsed is raised on a thread-pool thread,
            // which is why Timer_Elapsed goes through Invoke.
            timer = new System.Timers.Timer();
            timer.Interval = 1000;
            timer.AutoReset = true;
            timer.Enabled = true;
            timer.Elapsed += Timer_Elapsed;          
        }

        /// <summary>
        /// Lets a caller override the designer's TopMost = true and ShowInTaskbar = false. The
        /// parameterless constructor runs first, so these assignments win.
        /// </summary>
        public ProgressEmailDataTransferWinForm(bool isTopMost, bool showInTaskbar) : this()
        {
            TopMost = isTopMost;
            ShowInTaskbar = showInTaskbar;
        }

        /// <summary>
        /// The timer is stopped and released after the base handlers run, so no further ticks write
        /// to the labels; this happens even if a handler set e.Cancel.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            if (timer != null && timer.Enabled)
            {
                timer.Enabled = false;
                timer = null;
            }
        }

        #region ListBox Event
        /// <summary>
        /// ListBoxs the LOG_ draw item.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DrawItemEventArgs"/> instance containing the event data.</param>
        private void ListBoxNetDiscription_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Any exception during painting is swallowed, so a bad item draws as plain background
            // instead of breaking the paint.
            try
            {
                e.DrawBackground();
                //Initialize the brush
                Brush foreBrush = Brushes.Black;
                // 定義行的顯示
                //Set the foreground for each string
                if (e.Index >= 0)
                {
                    // Items are expected to be ListViewItem, as added by addTaskDiscription and
                    // AddTaskError; any other object fails the cast and lands in the empty catch.
                    ListViewItem lBoxItem = ((ListViewItem)listBoxTaskDescription.Items[e.Index]);
                    if (lBoxItem != null)
                    {
                        if (lBoxItem.ForeColor == Color.Red)
                        {
                            foreBrush = Brushes.Red;
                        }

                        //判斷字串是否顯示的完全
                        Size size = TextRenderer.MeasureText(lBoxItem.Text, lBoxItem.Font);
                        // Widens the scrollable extent so HorizontalScrollbar can reach the end of
                        // a long line, and only when a line is at least as wide as the control.
                        // For example, a line measuring 520 px in a 441 px list sets
                        // HorizontalExtent to 520.
                        if (size.Width >= listBoxTaskDescription.Width)
                        {
                            listBoxTaskDescription.HorizontalExtent = size.Width;
                        }

                        //Draw each module
                        e.Graphics.DrawString(lBoxItem.Text, e.Font, foreBrush, e.Bounds, StringFormat.GenericDefault);
                    }
                }
                // Runs even for index -1 (an empty list), so the focus rectangle still shows.
                e.DrawFocusRectangle();
            }
            catch
            {
            }
        }


        #endregion

        /// <summary>
        /// Handles the Elapsed event of the timer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Timers.ElapsedEventArgs"/> instance containing the event data.</param>
        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Get the new byte value and transfer speed
            long bytesTransfered = _dataTransfered - _bytesTransferedPreviousForTimerFunction;
            // The difference from the last tick, taken over the one-second interval, is the rate.
            // For example, 150000 now and 100000 at the last tick give 50000 bytes, shown as that
            // size per second. The snapshot is stored before the labels change, so the next tick
            // measures from here.
            _bytesTransferedPreviousForTimerFunction = _dataTransfered;

            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // If upload...
                    if (_transferProgressContext == TransferProgressContext.Upload)
                    {
                        // Reset the download speed
                        labelDownloadSpeed.Text = "0.000 KB/s";
                        // Update the upload speed
                        if (bytesTransfered > 0)
                        {
                            // Only a positive difference is written on this path. A tick after a
                            // new transfer restarts the running count lower, or after
                            // SetOperationCompleted zeroes it, leaves the label as it was instead
                            // of showing a negative rate.
                            labelUploadSpeed.Text = CommonHelper.ConvertToDataSizeString(bytesTransfered) + "/s";
                        }
                    }
                    else if (_transferProgressContext == TransferProgressContext.Download)
                    {
                        // Reset the upload speed
                        labelUploadSpeed.Text = "0.000 KB/s";
                        // Update the download speed
                        if (bytesTransfered > 0)
                        {
                            labelDownloadSpeed.Text = CommonHelper.ConvertToDataSizeString(bytesTransfered) + "/s";
                        }
                    }

                }));
            }
            else
            {
                // If upload...
                if (_transferProgressContext == TransferProgressContext.Upload)
                {
                    // Reset the download speed
                    labelDownloadSpeed.Text = "0.000 KB/s";
                    // Update the upload speed
                    labelUploadSpeed.Text = CommonHelper.ConvertToDataSizeString(bytesTransfered) + "/s";
                }
                else if (_transferProgressContext == TransferProgressContext.Download)
                {
                    // Reset the upload speed
                    labelUploadSpeed.Text = "0.000 KB/s";
                    // Update the download speed
                    labelDownloadSpeed.Text = CommonHelper.ConvertToDataSizeString(bytesTransfered) + "/s";
                }
            }
            Application.DoEvents();
        }

        #region Set Property or enum
        /// <summary>
        /// Call at the end of the work. It zeroes the running count, hides the byte label and
        /// raises OnOperationCompleted.
        /// </summary>
        public void SetOperationCompleted()
        {
            _dataTransfered = 0;
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    labelMessageBytesTransfered.Visible = false;
                }));
            }
            else
            {
                labelMessageBytesTransfered.Visible = false;
            }
            // Raised on the caller's thread. Handlers that touch the UI must marshal for
            // themselves, as the constructor's handler does.
            OnOperationCompleted(this, EventArgs.Empty);
        }

        /// <summary>
        /// Setting this shows the byte label and makes the size the progress bar's Maximum, so
        /// ProgressValue then moves in bytes. For example, a size of 4096 turns a reported 2048
        /// into a half-full bar. Set it before reporting, because the designer's Maximum is 1000.
        /// </summary>
        public int MessageSizeInBytes
        {
            get
            {
                return _messageSizeInBytes;
            }
            set
            {
                try
                {
                    _messageSizeInBytes = value;

                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            labelMessageBytesTransfered.Visible = true;
                            // Already on the UI thread inside this lambda, so maxProgressValue's
                            // own InvokeRequired check is false and it sets Maximum directly.
                            this.maxProgressValue = value;
                        }));
                    }
                    else
                    {
                        labelMessageBytesTransfered.Visible = true;
                        this.maxProgressValue = value;
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Write-only. A value above progressBar.Maximum leaves the bar where it was but still
        /// updates the done/total label. For example, with Maximum 4096, a value of 5000 keeps the
        /// bar unchanged and the label shows 5000 bytes against 4096, both formatted by
        /// CommonHelper.
        /// </summary>
        public long ProgressValue
        {
            set
            {
                try
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            // Update progress bar if it not excessd the maximum value
                            if ((progressBar.Maximum >= value))
                            {
                                progressBar.Value = (int)value;
                            }

                            labelMessageBytesTransfered.Text = string.Format("{0} / {1}", CommonHelper.ConvertToDataSizeString(value), CommonHelper.ConvertToDataSizeString(MessageSizeInBytes));
                            Application.DoEvents();
                        }));
                    }
                    else
                    {
                        // Update progress bar if it not excessd the maximum value
                        if ((progressBar.Maximum >= value))
                        {
                            progressBar.Value = (int)value;
                        }

                        labelMessageBytesTransfered.Text = string.Format("{0} / {1}", CommonHelper.ConvertToDataSizeString(value), CommonHelper.ConvertToDataSizeString(MessageSizeInBytes));
                        Application.DoEvents();
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Sets the bold status text, adds the same text as a numbered line to the task list, and
        /// sets the window caption.
        /// </summary>
        public void ProgressText(String messageText, String caption)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        labelProgressText.Text = messageText;
                        // Already on the UI thread here, so addTaskDiscription takes its direct
                        // branch.
                        addTaskDiscription(messageText);

                        this.Text = caption;
                        Application.DoEvents();
                    }));
                }
                else
                {
                    labelProgressText.Text = messageText;
                    addTaskDiscription(messageText);
                    this.Text = caption;
                    Application.DoEvents();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Builds a black ListViewItem numbered from discriptionCount and inserts it at index 0, so
        /// the newest line sits on top. For example, after "1: a" and "2: b" the list reads "2: b"
        /// and then "1: a".
        /// </summary>
        private void addTaskDiscription(String s)
        {
            try
            {
                ListViewItem newItem = new ListViewItem();
                newItem.ForeColor = Color.Black;
                newItem.Text = (this.discriptionCount) + ": " + s;
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        listBoxTaskDescription.Items.Insert(0, newItem);
                    }));
                }
                else
                {
                    listBoxTaskDescription.Items.Insert(0, newItem);
                }
                // Incremented on the calling thread after the insert, whichever thread that is.
                discriptionCount++;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Works like addTaskDiscription but makes the item red; ListBoxNetDiscription_DrawItem
        /// checks that ForeColor to pick the red brush. Unlike ShowErrorMessage, it leaves
        /// labelProgressText unchanged.
        /// </summary>
        public void AddTaskError(String s)
        {
            try
            {
                ListViewItem item = new ListViewItem();
                item.ForeColor = Color.Red;
                item.Text = this.discriptionCount + ": " + s;

                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                   {
                       listBoxTaskDescription.Items.Insert(0, item);
                   }));
                }
                else
                {
                    listBoxTaskDescription.Items.Insert(0, item);
                }
                discriptionCount++;
            }
            catch (Exception)
            {

            }
        }
        #endregion

        #region Private Property

        /// <summary>
        /// Gets or sets the max progress value.
        /// </summary>
        /// <value>The max progress value.</value>
        private int maxProgressValue
        {
            get
            {
                // 50000 is returned only if reading Maximum throws; otherwise the result is the
                // bar's current Maximum.
                int returnValue = 50000;
                try
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            returnValue = progressBar.Maximum;
                        }));
                    }
                    else
                    {
                        returnValue = progressBar.Maximum;
                    }
                    return returnValue;
                }
                catch
                {
                    return returnValue;
                }
            }
            // Exceptions from setting Maximum are swallowed, which leaves the previous Maximum in
            // place.
            set
            {
                try
                {
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            progressBar.Maximum = value;
                        }));
                    }
                    else
                    {
                        progressBar.Maximum = value;
                    }
                }
                catch (Exception)
                {
                    
                }
            }
        }
        #endregion


        #region Imported Interface
        /// <summary>
        /// Stock MailKit reports no direction, so whoever hands this form to MailKit sets it:
        /// upload while SmtpService sends, download while MailKitPopService fetches.
        /// </summary>
        public TransferProgressContext TransferDirection { get; set; }
        /// <summary>
        /// MailKit's running count from the previous report, used by bytesInThisStroke; it starts
        /// at 0.
        /// </summary>
        private long _lastReportedBytes;

        /// <summary>
        /// Both interface overloads turn MailKit's running count into a per-call increment and pass
        /// TransferDirection, so TransferDirection must be set before the transfer starts.
        /// </summary>
        void ITransferProgress.Report(long bytesTransferred)
        {
            Report(bytesTransferred, bytesInThisStroke(bytesTransferred), TransferDirection);
        }

        void ITransferProgress.Report(long bytesTransferred, long totalSize)
        {
            Report(bytesTransferred, bytesInThisStroke(bytesTransferred), totalSize, TransferDirection);
        }

        /// <summary>
        /// MailKit reports the running total of one transfer; a smaller value starts a new one.
        /// </summary>
        private long bytesInThisStroke(long bytesTransferred)
        {
            // For example, reports of 300 and then 500 give increments of 300 and 200. A following
            // 100 is below 500, so it counts as a fresh transfer and adds 100.
            long stroke = bytesTransferred >= _lastReportedBytes ? bytesTransferred - _lastReportedBytes : bytesTransferred;
            _lastReportedBytes = bytesTransferred;
            return stroke;
        }

        /// <summary>
        /// Sets the direction and running count, moves the bar through ProgressValue, then adds the
        /// increment to the total for that direction. Callers that use this overload directly must
        /// supply the increment themselves.
        /// </summary>
        public void Report(long bytesTransferred, long bytesTransferedInCurrentStroke, TransferProgressContext context)
        {

            _transferProgressContext = context;

            // Update the byte value
            _dataTransfered = bytesTransferred;

            // Update progress bar
            ProgressValue = (int)_dataTransfered;


            //累加下載/上傳的字串, 由於傳入的超過2 GB(Int32), 所以改用傳入的"bytesTransferedInCurrentStroke"來累加
            if (this.InvokeRequired)
            {
                // Context values other than Upload and Download leave both totals unchanged.
                this.Invoke(new MethodInvoker(() =>
                {
                    if (context == TransferProgressContext.Download)
                    {
                        totalBytesDownloaded += bytesTransferedInCurrentStroke;
                        labelTotalDownloadData.Text = CommonHelper.ConvertToDataSizeString(totalBytesDownloaded);
                    }
                    else if (context == TransferProgressContext.Upload)
                    {
                        totalBytesUploaded += bytesTransferedInCurrentStroke;
                        labelTotalUploadData.Text = CommonHelper.ConvertToDataSizeString(totalBytesUploaded);
                    }
                }));
            }
            else
            {
                if (context == TransferProgressContext.Download)
                {
                    totalBytesDownloaded += bytesTransferedInCurrentStroke;
                    labelTotalDownloadData.Text = CommonHelper.ConvertToDataSizeString(totalBytesDownloaded);
                }
                else if (context == TransferProgressContext.Upload)
                {
                    totalBytesUploaded += bytesTransferedInCurrentStroke;
                    labelTotalUploadData.Text = CommonHelper.ConvertToDataSizeString(totalBytesUploaded);
                }
            }            
        }

        /// <summary>
        /// Takes the same steps as the three-argument overload.
        /// </summary>
        public void Report(long bytesTransferred, long bytesTransferedInCurrentStroke, long totalSize, TransferProgressContext context)
        {

            _transferProgressContext = context;

            // Update the byte value
            _dataTransfered = bytesTransferred;

            // Update progress bar
            ProgressValue = (int)_dataTransfered;


            //累加下載/上傳的字串, 由於傳入的超過2 GB(Int32), 所以改用傳入的"bytesTransferedInCurrentStroke"來累加
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    if (context == TransferProgressContext.Download)
                    {
                        totalBytesDownloaded += bytesTransferedInCurrentStroke;
                        labelTotalDownloadData.Text = CommonHelper.ConvertToDataSizeString(totalBytesDownloaded);
                    }
                    else if (context == TransferProgressContext.Upload)
                    {
                        totalBytesUploaded += bytesTransferedInCurrentStroke;
                        labelTotalUploadData.Text = CommonHelper.ConvertToDataSizeString(totalBytesUploaded);
                    }
                }));
            }
            else
            {
                if (context == TransferProgressContext.Download)
                {
                    totalBytesDownloaded += bytesTransferedInCurrentStroke;
                    labelTotalDownloadData.Text = CommonHelper.ConvertToDataSizeString(totalBytesDownloaded);
                }
                else if (context == TransferProgressContext.Upload)
                {
                    totalBytesUploaded += bytesTransferedInCurrentStroke;
                    labelTotalUploadData.Text = CommonHelper.ConvertToDataSizeString(totalBytesUploaded);
                }
            }            
        }
        #endregion

        /// <summary>
        /// Shows the error message.
        /// </summary>
        /// <param name="message">The message text.</param>
        /// <param name="caption">The caption.</param>
        public void ShowErrorMessage(String message, String caption)
        {
            // Shows a failure in the status area: it hides the bar, turns the status text red and
            // sets the caption. Unlike AddTaskError, it adds nothing to the list.
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        progressBar.Visible = false;
                        labelProgressText.ForeColor = Color.Red;
                        labelProgressText.Text = message;
                        this.Text = caption;
                    }));
                }
                else
                {
                    progressBar.Visible = false;
                    labelProgressText.ForeColor = Color.Red;
                    labelProgressText.Text = message;
                    this.Text = caption;
                }
            }
            catch (Exception)
            {

            }
        }

        #region Context Menu Event
        /// <summary>
        /// Handles the Click event of the selectAllToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Selects every index one at a time, which keeps them all selected because the
            // designer sets SelectionMode to MultiSimple.
            if ((listBoxTaskDescription.Items != null) && (listBoxTaskDescription.Items.Count > 0))
            {
                for (int i = 0; i < listBoxTaskDescription.Items.Count; i++)
                {
                    listBoxTaskDescription.SetSelected(i, true);
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the unselectAllToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void unselectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Mirrors select-all, clearing each index in turn.
            if (listBoxTaskDescription.Items != null && listBoxTaskDescription.Items.Count > 0)
            {
                for (int i = 0; i < listBoxTaskDescription.Items.Count; i++)
                {
                    listBoxTaskDescription.SetSelected(i, false);
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the copyToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Joins the text of the selected lines with Environment.NewLine in list order, newest
            // first, and puts the result on the clipboard. Nothing is copied when no line is
            // selected.
            if (listBoxTaskDescription.SelectedItems != null)
            {
                ListBox.SelectedObjectCollection selectedItems = listBoxTaskDescription.SelectedItems;
                if (selectedItems != null)
                {
                    String result = "";
                    // Each selected object is cast to ListViewItem, the same type the draw handler
                    // expects.
                    foreach (ListViewItem s in selectedItems)
                    {
                        if (result.Length == 0)
                        {
                            result = s.Text;
                        }
                        else
                        {
                            result = result + Environment.NewLine + s.Text;
                        }
                    }

                    if (!String.IsNullOrEmpty(result))
                    {
                        //using Clipboard class to copy the string
                        Clipboard.SetText(result);
                    }
                }
            }
            else
            {
                MessageBox.Show(this, "Select text", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion
    }
}
