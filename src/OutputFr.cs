using System;
using System.Windows.Forms;

namespace CyneMex
{
    public partial class OutputFr : Form
    {
        string stOutput = "";

        #region
            /// <summary>
            /// The text is kept until Load, because colours set before the box has its handle are
            /// lost under Mono.
            /// </summary>
            public OutputFr(string stText)
            {
                InitializeComponent();
                stOutput = stText;
            }
        #endregion

        #region
            /// <summary>
            /// bChangTextMy is set first, so that assigning Text highlights the source.
            /// </summary>
            private void OutputFr_Load(object sender, EventArgs e)
            {
                cppRichOutput.bChangTextMy = true;
                cppRichOutput.Text = stOutput;
            }
        #endregion
    }
}
