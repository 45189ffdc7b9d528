namespace Designer.Windows
{
    partial class PollView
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
            this.lFile = new System.Windows.Forms.Label();
            this.lbPolls = new System.Windows.Forms.ListBox();
            this.tbPoll = new System.Windows.Forms.TextBox();
            this.bClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lFile
            // 
            this.lFile.AutoEllipsis = true;
            this.lFile.Location = new System.Drawing.Point(12, 9);
            this.lFile.Name = "lFile";
            this.lFile.Size = new System.Drawing.Size(460, 13);
            this.lFile.TabIndex = 0;
            this.lFile.Text = "File";
            // 
            // lbPolls
            // 
            this.lbPolls.FormattingEnabled = true;
            this.lbPolls.Location = new System.Drawing.Point(12, 27);
            this.lbPolls.Name = "lbPolls";
            this.lbPolls.Size = new System.Drawing.Size(150, 225);
            this.lbPolls.TabIndex = 1;
            this.lbPolls.SelectedIndexChanged += new System.EventHandler(this.lbPolls_SelectedIndexChanged);
            // 
            // tbPoll
            // 
            this.tbPoll.Location = new System.Drawing.Point(168, 27);
            this.tbPoll.Multiline = true;
            this.tbPoll.Name = "tbPoll";
            this.tbPoll.ReadOnly = true;
            this.tbPoll.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbPoll.Size = new System.Drawing.Size(304, 225);
            this.tbPoll.TabIndex = 2;
            // 
            // bClose
            // 
            this.bClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bClose.Location = new System.Drawing.Point(397, 262);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 3;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            // 
            // PollView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bClose;
            this.ClientSize = new System.Drawing.Size(484, 297);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.tbPoll);
            this.Controls.Add(this.lbPolls);
            this.Controls.Add(this.lFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PollView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Polls";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lFile;
        private System.Windows.Forms.ListBox lbPolls;
        private System.Windows.Forms.TextBox tbPoll;
        private System.Windows.Forms.Button bClose;
    }
}
