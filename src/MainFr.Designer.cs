namespace CyneMex
{
    partial class MainFr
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
            this.richResource = new System.Windows.Forms.RichTextBox();
            this.richLog = new System.Windows.Forms.RichTextBox();
            this.myUpDownControl1 = new CyneMex.MyUpDownControl();
            this.btnWinApi = new System.Windows.Forms.Button();
            this.btnDialogBox = new System.Windows.Forms.Button();
            this.btnOnlyDialogBox = new System.Windows.Forms.Button();
            this.btnCreateDialog = new System.Windows.Forms.Button();
            this.btnConstructor = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // richResource
            // 
            this.richResource.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richResource.Location = new System.Drawing.Point(12, 12);
            this.richResource.Name = "richResource";
            this.richResource.Size = new System.Drawing.Size(776, 372);
            this.richResource.TabIndex = 0;
            this.richResource.Text = "";
            this.richResource.WordWrap = false;
            // 
            // richLog
            // 
            this.richLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richLog.Location = new System.Drawing.Point(12, 390);
            this.richLog.Name = "richLog";
            this.richLog.Size = new System.Drawing.Size(776, 100);
            this.richLog.TabIndex = 1;
            this.richLog.Text = "";
            // 
            // myUpDownControl1
            // 
            this.myUpDownControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.myUpDownControl1.Location = new System.Drawing.Point(12, 525);
            this.myUpDownControl1.Name = "myUpDownControl1";
            this.myUpDownControl1.Size = new System.Drawing.Size(120, 20);
            this.myUpDownControl1.TabIndex = 2;
            // 
            // btnWinApi
            // 
            this.btnWinApi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnWinApi.Location = new System.Drawing.Point(12, 496);
            this.btnWinApi.Name = "btnWinApi";
            this.btnWinApi.Size = new System.Drawing.Size(130, 23);
            this.btnWinApi.TabIndex = 3;
            this.btnWinApi.Text = "WinAPI window";
            this.btnWinApi.UseVisualStyleBackColor = true;
            this.btnWinApi.Click += new System.EventHandler(this.btnWinApi_Click);
            // 
            // btnDialogBox
            // 
            this.btnDialogBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDialogBox.Location = new System.Drawing.Point(148, 496);
            this.btnDialogBox.Name = "btnDialogBox";
            this.btnDialogBox.Size = new System.Drawing.Size(140, 23);
            this.btnDialogBox.TabIndex = 4;
            this.btnDialogBox.Text = "DialogBox application";
            this.btnDialogBox.UseVisualStyleBackColor = true;
            this.btnDialogBox.Click += new System.EventHandler(this.btnDialogBox_Click);
            // 
            // btnOnlyDialogBox
            // 
            this.btnOnlyDialogBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOnlyDialogBox.Location = new System.Drawing.Point(294, 496);
            this.btnOnlyDialogBox.Name = "btnOnlyDialogBox";
            this.btnOnlyDialogBox.Size = new System.Drawing.Size(130, 23);
            this.btnOnlyDialogBox.TabIndex = 5;
            this.btnOnlyDialogBox.Text = "Dialog procedure only";
            this.btnOnlyDialogBox.UseVisualStyleBackColor = true;
            this.btnOnlyDialogBox.Click += new System.EventHandler(this.btnOnlyDialogBox_Click);
            // 
            // btnCreateDialog
            // 
            this.btnCreateDialog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCreateDialog.Location = new System.Drawing.Point(430, 496);
            this.btnCreateDialog.Name = "btnCreateDialog";
            this.btnCreateDialog.Size = new System.Drawing.Size(100, 23);
            this.btnCreateDialog.TabIndex = 6;
            this.btnCreateDialog.Text = "CreateDialog";
            this.btnCreateDialog.UseVisualStyleBackColor = true;
            this.btnCreateDialog.Click += new System.EventHandler(this.btnCreateDialog_Click);
            // 
            // btnConstructor
            // 
            this.btnConstructor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnConstructor.Location = new System.Drawing.Point(536, 496);
            this.btnConstructor.Name = "btnConstructor";
            this.btnConstructor.Size = new System.Drawing.Size(140, 23);
            this.btnConstructor.TabIndex = 7;
            this.btnConstructor.Text = "Controller constructor";
            this.btnConstructor.UseVisualStyleBackColor = true;
            this.btnConstructor.Click += new System.EventHandler(this.btnConstructor_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDownload.Location = new System.Drawing.Point(682, 496);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(106, 23);
            this.btnDownload.TabIndex = 8;
            this.btnDownload.Text = "Download pages";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // MainFr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 557);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnConstructor);
            this.Controls.Add(this.btnCreateDialog);
            this.Controls.Add(this.btnOnlyDialogBox);
            this.Controls.Add(this.btnDialogBox);
            this.Controls.Add(this.btnWinApi);
            this.Controls.Add(this.myUpDownControl1);
            this.Controls.Add(this.richLog);
            this.Controls.Add(this.richResource);
            this.Name = "MainFr";
            this.Text = "Resource script to WinAPI source";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox richResource;
        private System.Windows.Forms.RichTextBox richLog;
        private CyneMex.MyUpDownControl myUpDownControl1;
        private System.Windows.Forms.Button btnWinApi;
        private System.Windows.Forms.Button btnDialogBox;
        private System.Windows.Forms.Button btnOnlyDialogBox;
        private System.Windows.Forms.Button btnCreateDialog;
        private System.Windows.Forms.Button btnConstructor;
        private System.Windows.Forms.Button btnDownload;
    }
}
