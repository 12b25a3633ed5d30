using System;
using System.Drawing;
using System.Windows.Forms;

namespace RentaDor.RentaVel.EmailBodyEditor
{
    /// <summary>
    /// The plain-text body editor of the composer: a multi-line text box behind IEditorControl.
    /// </summary>
    public partial class EmailBodyEditorControl : UserControl, IEditorControl
    {
        public event EventHandler OnEditorTextChanged;

        public EmailBodyEditorControl()
        {
            InitializeComponent();
        }

        public string RalvidorText
        {
            get { return this.textBoxBody.Text; }
            set { this.textBoxBody.Text = value; }
        }

        public int TextLength
        {
            get { return this.textBoxBody.TextLength; }
        }

        /// <summary>
        /// Keeps the current size; an unknown family name falls back to the default font family.
        /// </summary>
        public string RalvidorFontFamily
        {
            set { this.textBoxBody.Font = new Font(value, this.textBoxBody.Font.Size); }
        }

        public double RalvidorFontSize
        {
            set { this.textBoxBody.Font = new Font(this.textBoxBody.Font.FontFamily, (float)value); }
        }

        private void textBoxBody_TextChanged(object sender, EventArgs e)
        {
            OnEditorTextChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
