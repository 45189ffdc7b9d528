namespace Designer.Windows
{
    partial class PollAns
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbQuestion = new System.Windows.Forms.TextBox();
            this.lQuestion = new System.Windows.Forms.Label();
            this.rbYes = new System.Windows.Forms.RadioButton();
            this.rbNo = new System.Windows.Forms.RadioButton();
            this.rbA = new System.Windows.Forms.RadioButton();
            this.rbB = new System.Windows.Forms.RadioButton();
            this.rbC = new System.Windows.Forms.RadioButton();
            this.rbD = new System.Windows.Forms.RadioButton();
            this.chBA = new System.Windows.Forms.CheckBox();
            this.chBB = new System.Windows.Forms.CheckBox();
            this.chBC = new System.Windows.Forms.CheckBox();
            this.chBD = new System.Windows.Forms.CheckBox();
            this.tbAns = new System.Windows.Forms.TextBox();
            this.bPstAns = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbQuestion
            // 
            this.tbQuestion.Location = new System.Drawing.Point(68, 12);
            this.tbQuestion.Multiline = true;
            this.tbQuestion.Name = "tbQuestion";
            this.tbQuestion.ReadOnly = true;
            this.tbQuestion.Size = new System.Drawing.Size(256, 52);
            this.tbQuestion.TabIndex = 0;
            // 
            // lQuestion
            // 
            this.lQuestion.AutoSize = true;
            this.lQuestion.Location = new System.Drawing.Point(13, 12);
            this.lQuestion.Name = "lQuestion";
            this.lQuestion.Size = new System.Drawing.Size(49, 13);
            this.lQuestion.TabIndex = 1;
            this.lQuestion.Text = "Question";
            // 
            // rbYes
            // 
            this.rbYes.AutoSize = true;
            this.rbYes.Location = new System.Drawing.Point(18, 70);
            this.rbYes.Name = "rbYes";
            this.rbYes.Size = new System.Drawing.Size(43, 17);
            this.rbYes.TabIndex = 2;
            this.rbYes.TabStop = true;
            this.rbYes.Text = "Yes";
            this.rbYes.UseVisualStyleBackColor = true;
            // 
            // rbNo
            // 
            this.rbNo.AutoSize = true;
            this.rbNo.Location = new System.Drawing.Point(106, 70);
            this.rbNo.Name = "rbNo";
            this.rbNo.Size = new System.Drawing.Size(39, 17);
            this.rbNo.TabIndex = 3;
            this.rbNo.TabStop = true;
            this.rbNo.Text = "No";
            this.rbNo.UseVisualStyleBackColor = true;
            // 
            // rbA
            // 
            this.rbA.AutoSize = true;
            this.rbA.Location = new System.Drawing.Point(18, 93);
            this.rbA.Name = "rbA";
            this.rbA.Size = new System.Drawing.Size(43, 17);
            this.rbA.TabIndex = 4;
            this.rbA.TabStop = true;
            this.rbA.Text = "Yes";
            this.rbA.UseVisualStyleBackColor = true;
            // 
            // rbB
            // 
            this.rbB.AutoSize = true;
            this.rbB.Location = new System.Drawing.Point(18, 116);
            this.rbB.Name = "rbB";
            this.rbB.Size = new System.Drawing.Size(43, 17);
            this.rbB.TabIndex = 5;
            this.rbB.TabStop = true;
            this.rbB.Text = "Yes";
            this.rbB.UseVisualStyleBackColor = true;
            // 
            // rbC
            // 
            this.rbC.AutoSize = true;
            this.rbC.Location = new System.Drawing.Point(18, 139);
            this.rbC.Name = "rbC";
            this.rbC.Size = new System.Drawing.Size(43, 17);
            this.rbC.TabIndex = 6;
            this.rbC.TabStop = true;
            this.rbC.Text = "Yes";
            this.rbC.UseVisualStyleBackColor = true;
            // 
            // rbD
            // 
            this.rbD.AutoSize = true;
            this.rbD.Location = new System.Drawing.Point(18, 162);
            this.rbD.Name = "rbD";
            this.rbD.Size = new System.Drawing.Size(43, 17);
            this.rbD.TabIndex = 7;
            this.rbD.TabStop = true;
            this.rbD.Text = "Yes";
            this.rbD.UseVisualStyleBackColor = true;
            // 
            // chBA
            // 
            this.chBA.AutoSize = true;
            this.chBA.Location = new System.Drawing.Point(106, 93);
            this.chBA.Name = "chBA";
            this.chBA.Size = new System.Drawing.Size(80, 17);
            this.chBA.TabIndex = 8;
            this.chBA.Text = "checkBox1";
            this.chBA.UseVisualStyleBackColor = true;
            // 
            // chBB
            // 
            this.chBB.AutoSize = true;
            this.chBB.Location = new System.Drawing.Point(106, 116);
            this.chBB.Name = "chBB";
            this.chBB.Size = new System.Drawing.Size(80, 17);
            this.chBB.TabIndex = 9;
            this.chBB.Text = "checkBox2";
            this.chBB.UseVisualStyleBackColor = true;
            // 
            // chBC
            // 
            this.chBC.AutoSize = true;
            this.chBC.Location = new System.Drawing.Point(106, 139);
            this.chBC.Name = "chBC";
            this.chBC.Size = new System.Drawing.Size(80, 17);
            this.chBC.TabIndex = 10;
            this.chBC.Text = "checkBox3";
            this.chBC.UseVisualStyleBackColor = true;
            // 
            // chBD
            // 
            this.chBD.AutoSize = true;
            this.chBD.Location = new System.Drawing.Point(106, 162);
            this.chBD.Name = "chBD";
            this.chBD.Size = new System.Drawing.Size(80, 17);
            this.chBD.TabIndex = 11;
            this.chBD.Text = "checkBox4";
            this.chBD.UseVisualStyleBackColor = true;
            // 
            // tbAns
            // 
            this.tbAns.Location = new System.Drawing.Point(11, 185);
            this.tbAns.Multiline = true;
            this.tbAns.Name = "tbAns";
            this.tbAns.Size = new System.Drawing.Size(313, 72);
            this.tbAns.TabIndex = 12;
            // 
            // bPstAns
            // 
            this.bPstAns.Location = new System.Drawing.Point(18, 263);
            this.bPstAns.Name = "bPstAns";
            this.bPstAns.Size = new System.Drawing.Size(75, 23);
            this.bPstAns.TabIndex = 13;
            this.bPstAns.Text = "Post Answer";
            this.bPstAns.UseVisualStyleBackColor = true;
            this.bPstAns.Click += new System.EventHandler(this.bPstAns_Click);
            // 
            // PollAns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 298);
            this.Controls.Add(this.bPstAns);
            this.Controls.Add(this.tbAns);
            this.Controls.Add(this.chBD);
            this.Controls.Add(this.chBC);
            this.Controls.Add(this.chBB);
            this.Controls.Add(this.chBA);
            this.Controls.Add(this.rbD);
            this.Controls.Add(this.rbC);
            this.Controls.Add(this.rbB);
            this.Controls.Add(this.rbA);
            this.Controls.Add(this.rbNo);
            this.Controls.Add(this.rbYes);
            this.Controls.Add(this.lQuestion);
            this.Controls.Add(this.tbQuestion);
            this.Name = "PollAns";
            this.Text = "PollAns";
            this.Load += new System.EventHandler(this.PollAns_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbQuestion;
        private System.Windows.Forms.Label lQuestion;
        private System.Windows.Forms.RadioButton rbYes;
        private System.Windows.Forms.RadioButton rbNo;
        private System.Windows.Forms.RadioButton rbA;
        private System.Windows.Forms.RadioButton rbB;
        private System.Windows.Forms.RadioButton rbC;
        private System.Windows.Forms.RadioButton rbD;
        private System.Windows.Forms.CheckBox chBA;
        private System.Windows.Forms.CheckBox chBB;
        private System.Windows.Forms.CheckBox chBC;
        private System.Windows.Forms.CheckBox chBD;
        private System.Windows.Forms.TextBox tbAns;
        private System.Windows.Forms.Button bPstAns;
    }
}
