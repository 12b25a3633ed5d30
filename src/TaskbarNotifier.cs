using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RentaDor
{
    /// <summary>
    /// New-mail popup at the bottom right of the screen; it closes itself after a few seconds or
    /// when clicked.
    /// </summary>
    public partial class TaskbarNotifier : Form
    {
        public TaskbarNotifier()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the sender, the subject and the start of the body as plain text on one line.
        /// </summary>
        public void Show(string from, string subject, string body)
        {
            this.labelFrom.Text = from;
            this.labelSubject.Text = subject;
            string text = Regex.Replace(CommonHelper.HtmlToText(body ?? string.Empty), @"\s+", " ");
            this.labelBody.Text = text.Length > 200 ? text.Substring(0, 200) + "..." : text;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            this.Location = new Point(area.Right - this.Width - 10, area.Bottom - this.Height - 10);
            this.Show();
            this.timerClose.Start();
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            this.timerClose.Stop();
            this.Close();
        }

        private void TaskbarNotifier_Click(object sender, EventArgs e)
        {
            this.timerClose.Stop();
            this.Close();
        }
    }
}
