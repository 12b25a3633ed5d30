using System;
using System.Windows.Forms;
using MimeKit;

namespace RentaDor.RentaVel
{
    /// <summary>
    /// One waiting message in the headers window: its place on the server, sender, subject, date
    /// and size, and the mark that selects it.
    /// </summary>
    public partial class MailHeaderControl : UserControl
    {
        private int? messageIndex;

        /// <summary>
        /// Raised when the mark is set or cleared.
        /// </summary>
        public event EventHandler OnDeleteOptionChanged;

        public MailHeaderControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows a header fetched from the server; index is the message's zero-based place there.
        /// The size comes from the "MailSize" header that MailKitPopService adds.
        /// </summary>
        public void ShowHeader(int index, HeaderList headers)
        {
            this.messageIndex = index;
            this.labelIndex.Text = (index + 1).ToString();
            this.labelFrom.Text = headers?["From"] ?? string.Empty;
            this.labelSubject.Text = headers?["Subject"] ?? string.Empty;
            this.labelDate.Text = headers?["Date"] ?? string.Empty;
            long size;
            this.labelSize.Text = long.TryParse(headers?["MailSize"], out size) ? CommonHelper.ConvertToDataSizeString(size) : string.Empty;
        }

        public string SubjectText
        {
            get { return this.labelSubject.Text; }
        }

        public bool IsSelectedForDelete
        {
            get { return this.checkBoxSelect.Checked; }
        }

        public int? MessageIndex
        {
            get { return this.messageIndex; }
        }

        private void checkBoxSelect_CheckedChanged(object sender, EventArgs e)
        {
            OnDeleteOptionChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
