using System;
using System.Windows.Forms;

namespace RentaDor.Actions
{
    /// <summary>
    /// A small window with a progress bar, shown while a long task runs in the background. The
    /// setters may be called from the worker thread; they pass the value to the form's thread.
    /// </summary>
    public partial class ProgressWinForm : Form
    {
        public ProgressWinForm()
        {
            InitializeComponent();
        }

        public int MaxProgressValue
        {
            get { return this.progressBar.Maximum; }
            set { runOnFormThread(() => this.progressBar.Maximum = value); }
        }

        public int ProgressValue
        {
            get { return this.progressBar.Value; }
            set { runOnFormThread(() => this.progressBar.Value = value); }
        }

        public int ProgressStepValue
        {
            get { return this.progressBar.Step; }
            set { runOnFormThread(() => this.progressBar.Step = value); }
        }

        private void runOnFormThread(MethodInvoker action)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
