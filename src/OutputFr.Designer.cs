namespace CyneMex
{
    partial class OutputFr
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cppRichOutput = new CyneMex.CppRichTextBox();
            this.SuspendLayout();
            // 
            // cppRichOutput
            // 
            this.cppRichOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cppRichOutput.Location = new System.Drawing.Point(0, 0);
            this.cppRichOutput.Name = "cppRichOutput";
            this.cppRichOutput.Size = new System.Drawing.Size(784, 561);
            this.cppRichOutput.TabIndex = 0;
            this.cppRichOutput.Text = "";
            this.cppRichOutput.WordWrap = false;
            // 
            // OutputFr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.cppRichOutput);
            this.Name = "OutputFr";
            this.Text = "Output";
            this.Load += new System.EventHandler(this.OutputFr_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private CyneMex.CppRichTextBox cppRichOutput;
    }
}
