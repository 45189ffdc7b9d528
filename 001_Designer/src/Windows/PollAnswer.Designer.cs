namespace Designer.Windows
{
    partial class PollAnswer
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
            this.lPolls = new System.Windows.Forms.Label();
            this.lbPolls = new System.Windows.Forms.ListBox();
            this.bAnswer = new System.Windows.Forms.Button();
            this.bRefresh = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lPolls
            // 
            this.lPolls.AutoSize = true;
            this.lPolls.Location = new System.Drawing.Point(12, 9);
            this.lPolls.Name = "lPolls";
            this.lPolls.Size = new System.Drawing.Size(29, 13);
            this.lPolls.TabIndex = 0;
            this.lPolls.Text = "Polls";
            // 
            // lbPolls
            // 
            this.lbPolls.FormattingEnabled = true;
            this.lbPolls.HorizontalScrollbar = true;
            this.lbPolls.Location = new System.Drawing.Point(12, 27);
            this.lbPolls.Name = "lbPolls";
            this.lbPolls.Size = new System.Drawing.Size(310, 199);
            this.lbPolls.TabIndex = 1;
            this.lbPolls.DoubleClick += new System.EventHandler(this.lbPolls_DoubleClick);
            // 
            // bAnswer
            // 
            this.bAnswer.Location = new System.Drawing.Point(166, 236);
            this.bAnswer.Name = "bAnswer";
            this.bAnswer.Size = new System.Drawing.Size(75, 23);
            this.bAnswer.TabIndex = 2;
            this.bAnswer.Text = "Answer";
            this.bAnswer.UseVisualStyleBackColor = true;
            this.bAnswer.Click += new System.EventHandler(this.bAnswer_Click);
            // 
            // bRefresh
            // 
            this.bRefresh.Location = new System.Drawing.Point(247, 236);
            this.bRefresh.Name = "bRefresh";
            this.bRefresh.Size = new System.Drawing.Size(75, 23);
            this.bRefresh.TabIndex = 3;
            this.bRefresh.Text = "Refresh";
            this.bRefresh.UseVisualStyleBackColor = true;
            this.bRefresh.Click += new System.EventHandler(this.bRefresh_Click);
            // 
            // PollAnswer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 271);
            this.Controls.Add(this.bRefresh);
            this.Controls.Add(this.bAnswer);
            this.Controls.Add(this.lbPolls);
            this.Controls.Add(this.lPolls);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "PollAnswer";
            this.Text = "Answer polls";
            this.Activated += new System.EventHandler(this.PollAnswer_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lPolls;
        private System.Windows.Forms.ListBox lbPolls;
        private System.Windows.Forms.Button bAnswer;
        private System.Windows.Forms.Button bRefresh;
    }
}
