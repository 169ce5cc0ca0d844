namespace CyneMex
{
    partial class DownloadForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadForm));
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.richName = new System.Windows.Forms.RichTextBox();
            this.richAddress = new System.Windows.Forms.RichTextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btnListCreate_html = new System.Windows.Forms.Button();
            this.btnIndex = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(255, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Enter names of files and ther address like this examle";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(12, 32);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.richName);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.richAddress);
            this.splitContainer1.Size = new System.Drawing.Size(643, 367);
            this.splitContainer1.SplitterDistance = 183;
            this.splitContainer1.TabIndex = 1;
            // 
            // richName
            // 
            this.richName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richName.Location = new System.Drawing.Point(0, 0);
            this.richName.Name = "richName";
            this.richName.Size = new System.Drawing.Size(643, 183);
            this.richName.TabIndex = 0;
            this.richName.Text = resources.GetString("richName.Text");
            // 
            // richAddress
            // 
            this.richAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richAddress.Location = new System.Drawing.Point(0, 0);
            this.richAddress.Name = "richAddress";
            this.richAddress.Size = new System.Drawing.Size(643, 180);
            this.richAddress.TabIndex = 0;
            this.richAddress.Text = resources.GetString("richAddress.Text");
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btOK.Location = new System.Drawing.Point(11, 405);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(84, 23);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "DOWNLOAD";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btnListCreate_html
            // 
            this.btnListCreate_html.Location = new System.Drawing.Point(101, 405);
            this.btnListCreate_html.Name = "btnListCreate_html";
            this.btnListCreate_html.Size = new System.Drawing.Size(249, 23);
            this.btnListCreate_html.TabIndex = 3;
            this.btnListCreate_html.Text = "Create list for HTML Help Workshop .html";
            this.btnListCreate_html.UseVisualStyleBackColor = true;
            this.btnListCreate_html.Click += new System.EventHandler(this.btnListCreate_Click);
            // 
            // btnIndex
            // 
            this.btnIndex.Location = new System.Drawing.Point(356, 405);
            this.btnIndex.Name = "btnIndex";
            this.btnIndex.Size = new System.Drawing.Size(177, 23);
            this.btnIndex.TabIndex = 4;
            this.btnIndex.Text = "For index file";
            this.btnIndex.UseVisualStyleBackColor = true;
            this.btnIndex.Click += new System.EventHandler(this.btnIndex_Click);
            // 
            // DownloadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 431);
            this.Controls.Add(this.btnIndex);
            this.Controls.Add(this.btnListCreate_html);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.label1);
            this.Name = "DownloadForm";
            this.Text = "Download and get link form";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RichTextBox richName;
        private System.Windows.Forms.RichTextBox richAddress;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btnListCreate_html;
        private System.Windows.Forms.Button btnIndex;
    }
}
