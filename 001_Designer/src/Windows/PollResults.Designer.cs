namespace Designer.Windows
{
    partial class PollResults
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
            this.tbQuestion = new System.Windows.Forms.TextBox();
            this.lbQuestion = new System.Windows.Forms.Label();
            this.bPrevious = new System.Windows.Forms.Button();
            this.bNext = new System.Windows.Forms.Button();
            this.tbAnswer = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbYes = new System.Windows.Forms.Label();
            this.lbNo = new System.Windows.Forms.Label();
            this.label0 = new System.Windows.Forms.Label();
            this.rlb1 = new System.Windows.Forms.Label();
            this.rlb2 = new System.Windows.Forms.Label();
            this.rlb4 = new System.Windows.Forms.Label();
            this.rlb3 = new System.Windows.Forms.Label();
            this.rlb6 = new System.Windows.Forms.Label();
            this.rlb5 = new System.Windows.Forms.Label();
            this.bNextAnswer = new System.Windows.Forms.Button();
            this.bPreviousAnswer = new System.Windows.Forms.Button();
            this.pOpen = new System.Windows.Forms.Panel();
            this.pYN = new System.Windows.Forms.Panel();
            this.pMC = new System.Windows.Forms.Panel();
            this.lbA6 = new System.Windows.Forms.Label();
            this.lbA1 = new System.Windows.Forms.Label();
            this.lbA5 = new System.Windows.Forms.Label();
            this.lbA2 = new System.Windows.Forms.Label();
            this.lbA4 = new System.Windows.Forms.Label();
            this.lbA3 = new System.Windows.Forms.Label();
            this.lbF = new System.Windows.Forms.Label();
            this.lbA = new System.Windows.Forms.Label();
            this.lbE = new System.Windows.Forms.Label();
            this.lbB = new System.Windows.Forms.Label();
            this.lbD = new System.Windows.Forms.Label();
            this.lbC = new System.Windows.Forms.Label();
            this.pOpen.SuspendLayout();
            this.pYN.SuspendLayout();
            this.pMC.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbQuestion
            // 
            this.tbQuestion.Location = new System.Drawing.Point(27, 49);
            this.tbQuestion.Multiline = true;
            this.tbQuestion.Name = "tbQuestion";
            this.tbQuestion.Size = new System.Drawing.Size(343, 48);
            this.tbQuestion.TabIndex = 2;
            // 
            // lbQuestion
            // 
            this.lbQuestion.AutoSize = true;
            this.lbQuestion.Location = new System.Drawing.Point(27, 30);
            this.lbQuestion.Name = "lbQuestion";
            this.lbQuestion.Size = new System.Drawing.Size(49, 13);
            this.lbQuestion.TabIndex = 3;
            this.lbQuestion.Text = "Question";
            // 
            // bPrevious
            // 
            this.bPrevious.Location = new System.Drawing.Point(214, 20);
            this.bPrevious.Name = "bPrevious";
            this.bPrevious.Size = new System.Drawing.Size(75, 23);
            this.bPrevious.TabIndex = 4;
            this.bPrevious.Text = "Previous";
            this.bPrevious.UseVisualStyleBackColor = true;
            this.bPrevious.Click += new System.EventHandler(this.bPrevious_Click);
            // 
            // bNext
            // 
            this.bNext.Location = new System.Drawing.Point(295, 20);
            this.bNext.Name = "bNext";
            this.bNext.Size = new System.Drawing.Size(75, 23);
            this.bNext.TabIndex = 5;
            this.bNext.Text = "Next";
            this.bNext.UseVisualStyleBackColor = true;
            this.bNext.Click += new System.EventHandler(this.bNext_Click);
            // 
            // tbAnswer
            // 
            this.tbAnswer.Location = new System.Drawing.Point(15, 15);
            this.tbAnswer.Multiline = true;
            this.tbAnswer.Name = "tbAnswer";
            this.tbAnswer.ReadOnly = true;
            this.tbAnswer.Size = new System.Drawing.Size(332, 125);
            this.tbAnswer.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Yes:";
            // 
            // lbYes
            // 
            this.lbYes.AutoSize = true;
            this.lbYes.Location = new System.Drawing.Point(44, 11);
            this.lbYes.Name = "lbYes";
            this.lbYes.Size = new System.Drawing.Size(10, 13);
            this.lbYes.TabIndex = 1;
            this.lbYes.Text = "-";
            // 
            // lbNo
            // 
            this.lbNo.AutoSize = true;
            this.lbNo.Location = new System.Drawing.Point(44, 34);
            this.lbNo.Name = "lbNo";
            this.lbNo.Size = new System.Drawing.Size(10, 13);
            this.lbNo.TabIndex = 3;
            this.lbNo.Text = "-";
            // 
            // label0
            // 
            this.label0.AutoSize = true;
            this.label0.Location = new System.Drawing.Point(4, 34);
            this.label0.Name = "label0";
            this.label0.Size = new System.Drawing.Size(24, 13);
            this.label0.TabIndex = 2;
            this.label0.Text = "No:";
            // 
            // rlb1
            // 
            this.rlb1.AutoSize = true;
            this.rlb1.Location = new System.Drawing.Point(45, 10);
            this.rlb1.Name = "rlb1";
            this.rlb1.Size = new System.Drawing.Size(10, 13);
            this.rlb1.TabIndex = 0;
            this.rlb1.Text = "-";
            // 
            // rlb2
            // 
            this.rlb2.AutoSize = true;
            this.rlb2.Location = new System.Drawing.Point(45, 33);
            this.rlb2.Name = "rlb2";
            this.rlb2.Size = new System.Drawing.Size(10, 13);
            this.rlb2.TabIndex = 1;
            this.rlb2.Text = "-";
            this.rlb2.Click += new System.EventHandler(this.label4_Click);
            // 
            // rlb4
            // 
            this.rlb4.AutoSize = true;
            this.rlb4.Location = new System.Drawing.Point(45, 78);
            this.rlb4.Name = "rlb4";
            this.rlb4.Size = new System.Drawing.Size(10, 13);
            this.rlb4.TabIndex = 3;
            this.rlb4.Text = "-";
            // 
            // rlb3
            // 
            this.rlb3.AutoSize = true;
            this.rlb3.Location = new System.Drawing.Point(45, 55);
            this.rlb3.Name = "rlb3";
            this.rlb3.Size = new System.Drawing.Size(10, 13);
            this.rlb3.TabIndex = 2;
            this.rlb3.Text = "-";
            // 
            // rlb6
            // 
            this.rlb6.AutoSize = true;
            this.rlb6.Location = new System.Drawing.Point(45, 124);
            this.rlb6.Name = "rlb6";
            this.rlb6.Size = new System.Drawing.Size(10, 13);
            this.rlb6.TabIndex = 5;
            this.rlb6.Text = "-";
            // 
            // rlb5
            // 
            this.rlb5.AutoSize = true;
            this.rlb5.Location = new System.Drawing.Point(45, 101);
            this.rlb5.Name = "rlb5";
            this.rlb5.Size = new System.Drawing.Size(10, 13);
            this.rlb5.TabIndex = 4;
            this.rlb5.Text = "-";
            // 
            // bNextAnswer
            // 
            this.bNextAnswer.Location = new System.Drawing.Point(117, 158);
            this.bNextAnswer.Name = "bNextAnswer";
            this.bNextAnswer.Size = new System.Drawing.Size(80, 24);
            this.bNextAnswer.TabIndex = 1;
            this.bNextAnswer.Text = "Next Answer";
            this.bNextAnswer.UseVisualStyleBackColor = true;
            this.bNextAnswer.Click += new System.EventHandler(this.bNextAnswer_Click);
            // 
            // bPreviousAnswer
            // 
            this.bPreviousAnswer.Location = new System.Drawing.Point(15, 158);
            this.bPreviousAnswer.Name = "bPreviousAnswer";
            this.bPreviousAnswer.Size = new System.Drawing.Size(96, 24);
            this.bPreviousAnswer.TabIndex = 2;
            this.bPreviousAnswer.Text = "Previous Answer";
            this.bPreviousAnswer.UseVisualStyleBackColor = true;
            this.bPreviousAnswer.Click += new System.EventHandler(this.bPreviousAnswer_Click);
            // 
            // pOpen
            // 
            this.pOpen.Controls.Add(this.bPreviousAnswer);
            this.pOpen.Controls.Add(this.tbAnswer);
            this.pOpen.Controls.Add(this.bNextAnswer);
            this.pOpen.Location = new System.Drawing.Point(27, 117);
            this.pOpen.Name = "pOpen";
            this.pOpen.Size = new System.Drawing.Size(359, 213);
            this.pOpen.TabIndex = 3;
            // 
            // pYN
            // 
            this.pYN.Controls.Add(this.label1);
            this.pYN.Controls.Add(this.lbNo);
            this.pYN.Controls.Add(this.lbYes);
            this.pYN.Controls.Add(this.label0);
            this.pYN.Location = new System.Drawing.Point(27, 117);
            this.pYN.Name = "pYN";
            this.pYN.Size = new System.Drawing.Size(87, 63);
            this.pYN.TabIndex = 4;
            // 
            // pMC
            // 
            this.pMC.Controls.Add(this.lbA6);
            this.pMC.Controls.Add(this.lbA1);
            this.pMC.Controls.Add(this.lbA5);
            this.pMC.Controls.Add(this.lbA2);
            this.pMC.Controls.Add(this.lbA4);
            this.pMC.Controls.Add(this.lbA3);
            this.pMC.Controls.Add(this.lbF);
            this.pMC.Controls.Add(this.lbA);
            this.pMC.Controls.Add(this.lbE);
            this.pMC.Controls.Add(this.lbB);
            this.pMC.Controls.Add(this.lbD);
            this.pMC.Controls.Add(this.lbC);
            this.pMC.Controls.Add(this.rlb6);
            this.pMC.Controls.Add(this.rlb1);
            this.pMC.Controls.Add(this.rlb5);
            this.pMC.Controls.Add(this.rlb2);
            this.pMC.Controls.Add(this.rlb4);
            this.pMC.Controls.Add(this.rlb3);
            this.pMC.Location = new System.Drawing.Point(24, 117);
            this.pMC.Name = "pMC";
            this.pMC.Size = new System.Drawing.Size(200, 174);
            this.pMC.TabIndex = 8;
            // 
            // lbA6
            // 
            this.lbA6.AutoSize = true;
            this.lbA6.Location = new System.Drawing.Point(72, 124);
            this.lbA6.Name = "lbA6";
            this.lbA6.Size = new System.Drawing.Size(10, 13);
            this.lbA6.TabIndex = 17;
            this.lbA6.Text = "-";
            // 
            // lbA1
            // 
            this.lbA1.AutoSize = true;
            this.lbA1.Location = new System.Drawing.Point(72, 10);
            this.lbA1.Name = "lbA1";
            this.lbA1.Size = new System.Drawing.Size(10, 13);
            this.lbA1.TabIndex = 12;
            this.lbA1.Text = "-";
            // 
            // lbA5
            // 
            this.lbA5.AutoSize = true;
            this.lbA5.Location = new System.Drawing.Point(72, 101);
            this.lbA5.Name = "lbA5";
            this.lbA5.Size = new System.Drawing.Size(10, 13);
            this.lbA5.TabIndex = 16;
            this.lbA5.Text = "-";
            // 
            // lbA2
            // 
            this.lbA2.AutoSize = true;
            this.lbA2.Location = new System.Drawing.Point(72, 33);
            this.lbA2.Name = "lbA2";
            this.lbA2.Size = new System.Drawing.Size(10, 13);
            this.lbA2.TabIndex = 13;
            this.lbA2.Text = "-";
            // 
            // lbA4
            // 
            this.lbA4.AutoSize = true;
            this.lbA4.Location = new System.Drawing.Point(72, 78);
            this.lbA4.Name = "lbA4";
            this.lbA4.Size = new System.Drawing.Size(10, 13);
            this.lbA4.TabIndex = 15;
            this.lbA4.Text = "-";
            // 
            // lbA3
            // 
            this.lbA3.AutoSize = true;
            this.lbA3.Location = new System.Drawing.Point(72, 55);
            this.lbA3.Name = "lbA3";
            this.lbA3.Size = new System.Drawing.Size(10, 13);
            this.lbA3.TabIndex = 14;
            this.lbA3.Text = "-";
            // 
            // lbF
            // 
            this.lbF.AutoSize = true;
            this.lbF.Location = new System.Drawing.Point(22, 124);
            this.lbF.Name = "lbF";
            this.lbF.Size = new System.Drawing.Size(16, 13);
            this.lbF.TabIndex = 11;
            this.lbF.Text = "F:";
            // 
            // lbA
            // 
            this.lbA.AutoSize = true;
            this.lbA.Location = new System.Drawing.Point(22, 10);
            this.lbA.Name = "lbA";
            this.lbA.Size = new System.Drawing.Size(17, 13);
            this.lbA.TabIndex = 6;
            this.lbA.Text = "A:";
            // 
            // lbE
            // 
            this.lbE.AutoSize = true;
            this.lbE.Location = new System.Drawing.Point(22, 101);
            this.lbE.Name = "lbE";
            this.lbE.Size = new System.Drawing.Size(17, 13);
            this.lbE.TabIndex = 10;
            this.lbE.Text = "E:";
            // 
            // lbB
            // 
            this.lbB.AutoSize = true;
            this.lbB.Location = new System.Drawing.Point(22, 33);
            this.lbB.Name = "lbB";
            this.lbB.Size = new System.Drawing.Size(17, 13);
            this.lbB.TabIndex = 7;
            this.lbB.Text = "B:";
            // 
            // lbD
            // 
            this.lbD.AutoSize = true;
            this.lbD.Location = new System.Drawing.Point(22, 78);
            this.lbD.Name = "lbD";
            this.lbD.Size = new System.Drawing.Size(18, 13);
            this.lbD.TabIndex = 9;
            this.lbD.Text = "D:";
            // 
            // lbC
            // 
            this.lbC.AutoSize = true;
            this.lbC.Location = new System.Drawing.Point(22, 55);
            this.lbC.Name = "lbC";
            this.lbC.Size = new System.Drawing.Size(17, 13);
            this.lbC.TabIndex = 8;
            this.lbC.Text = "C:";
            // 
            // PollResults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 352);
            this.Controls.Add(this.pMC);
            this.Controls.Add(this.pOpen);
            this.Controls.Add(this.pYN);
            this.Controls.Add(this.bNext);
            this.Controls.Add(this.bPrevious);
            this.Controls.Add(this.lbQuestion);
            this.Controls.Add(this.tbQuestion);
            this.Name = "PollResults";
            this.Text = "PollResults";
            this.Load += new System.EventHandler(this.PollResults_Load);
            this.pOpen.ResumeLayout(false);
            this.pOpen.PerformLayout();
            this.pYN.ResumeLayout(false);
            this.pYN.PerformLayout();
            this.pMC.ResumeLayout(false);
            this.pMC.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbQuestion;
        private System.Windows.Forms.Label lbQuestion;
        private System.Windows.Forms.Button bPrevious;
        private System.Windows.Forms.Button bNext;
        private System.Windows.Forms.TextBox tbAnswer;
        private System.Windows.Forms.Label lbNo;
        private System.Windows.Forms.Label label0;
        private System.Windows.Forms.Label lbYes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label rlb2;
        private System.Windows.Forms.Label rlb1;
        private System.Windows.Forms.Label rlb6;
        private System.Windows.Forms.Label rlb5;
        private System.Windows.Forms.Label rlb4;
        private System.Windows.Forms.Label rlb3;
        private System.Windows.Forms.Button bPreviousAnswer;
        private System.Windows.Forms.Button bNextAnswer;
        private System.Windows.Forms.Panel pOpen;
        private System.Windows.Forms.Panel pYN;
        private System.Windows.Forms.Panel pMC;
        private System.Windows.Forms.Label lbF;
        private System.Windows.Forms.Label lbA;
        private System.Windows.Forms.Label lbE;
        private System.Windows.Forms.Label lbB;
        private System.Windows.Forms.Label lbD;
        private System.Windows.Forms.Label lbC;
        private System.Windows.Forms.Label lbA6;
        private System.Windows.Forms.Label lbA1;
        private System.Windows.Forms.Label lbA5;
        private System.Windows.Forms.Label lbA2;
        private System.Windows.Forms.Label lbA4;
        private System.Windows.Forms.Label lbA3;
    }
}
