/*
 * Each generator button creates a new DialogClass, passes it the script text and richLog, and
 * shows the returned source in a separate OutputFr. The download button opens a DownloadForm with
 * the prompt it must show. No DialogClass is kept between clicks, so each run starts with no state
 * from an earlier one.
 */
using System;
using System.Windows.Forms;

namespace CyneMex
{
    public partial class MainFr : Form
    {
        public MainFr()
        {
            // Must run before any handler can fire, because the handlers read richResource and
            // richLog, which are created here.
            InitializeComponent();
        }

        #region
            /// <summary>
            /// Each generator reads the script in richResource and writes its error and warning
            /// lines to richLog; the source it returns is shown highlighted in an OutputFr.
            /// </summary>
            private void btnWinApi_Click(object sender, EventArgs e)
            {
                // Show is modeless, so several output windows can stay open together.
                new OutputFr(new DialogClass().WinApiSource(richResource.Text, richLog)).Show();
            }

            private void btnDialogBox_Click(object sender, EventArgs e)
            {
                new OutputFr(new DialogClass().DialogBoxApplicationSource(richResource.Text, richLog)).Show();
            }

            private void btnOnlyDialogBox_Click(object sender, EventArgs e)
            {
                new OutputFr(new DialogClass().OnlyDialogBox_Procedure(richResource.Text, richLog)).Show();
            }

            private void btnCreateDialog_Click(object sender, EventArgs e)
            {
                new OutputFr(new DialogClass().CreateDialogCode(richResource.Text, richLog)).Show();
            }

            private void btnConstructor_Click(object sender, EventArgs e)
            {
                new OutputFr(new DialogClass().ConstructorOnly(richResource.Text, richLog)).Show();
            }
        #endregion

        #region
            private void btnDownload_Click(object sender, EventArgs e)
            {
                // The string is the instruction the download form shows.
                new DownloadForm("Enter names of pages, one a line, and below them their addresses, one a line").Show();
            }
        #endregion
    }
}
