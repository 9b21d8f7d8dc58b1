/*
 * Shows the given about text in a read-only, scrollable box with each newline turned into the
 * platform line end; OK closes the form.
 */
using System;
using System.Windows.Forms;

namespace PerspectiveImageCorrection
{
    public partial class AboutForm : Form
    {
        public AboutForm(string About)
        {
            InitializeComponent();
            // The text box wants Windows line ends.
            tbAbout.Text = About.Replace("\n", Environment.NewLine);
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
