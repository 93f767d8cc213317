/*
 * A log window that appends formatted lines and hides itself instead of closing when the user
 * closes it.
 */
using System;
using System.Windows.Forms;

namespace PXPLibWF
{
    public partial class LogForm : Form
    {
        public LogForm()
        {
            InitializeComponent();
        }

        public void WriteLine(string text, params object[] args)
        {
            textBoxLog.AppendText(string.Format(text, args) + Environment.NewLine);
        }

        private void LogForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is cancelled, so the form and its text survive to be shown again.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.Hide();
                e.Cancel = true;
            }
        }
    }
}
