namespace Designer.Windows
{
    partial class PollCreate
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
            this.lID = new System.Windows.Forms.Label();
            this.lName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lQuestion = new System.Windows.Forms.Label();
            this.tbQuestion = new System.Windows.Forms.TextBox();
            this.lType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.pOptions = new System.Windows.Forms.Panel();
            this.lA = new System.Windows.Forms.Label();
            this.tbA = new System.Windows.Forms.TextBox();
            this.chA = new System.Windows.Forms.CheckBox();
            this.lB = new System.Windows.Forms.Label();
            this.tbB = new System.Windows.Forms.TextBox();
            this.chB = new System.Windows.Forms.CheckBox();
            this.lC = new System.Windows.Forms.Label();
            this.tbC = new System.Windows.Forms.TextBox();
            this.chC = new System.Windows.Forms.CheckBox();
            this.lD = new System.Windows.Forms.Label();
            this.tbD = new System.Windows.Forms.TextBox();
            this.chD = new System.Windows.Forms.CheckBox();
            this.bCreate = new System.Windows.Forms.Button();
            this.bCreateMore = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.pOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // lID
            // 
            this.lID.AutoSize = true;
            this.lID.Location = new System.Drawing.Point(12, 9);
            this.lID.Name = "lID";
            this.lID.Size = new System.Drawing.Size(29, 13);
            this.lID.TabIndex = 0;
            this.lID.Text = "Poll";
            // 
            // lName
            // 
            this.lName.AutoSize = true;
            this.lName.Location = new System.Drawing.Point(12, 35);
            this.lName.Name = "lName";
            this.lName.Size = new System.Drawing.Size(35, 13);
            this.lName.TabIndex = 1;
            this.lName.Text = "Name";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(80, 32);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(300, 20);
            this.tbName.TabIndex = 2;
            // 
            // lQuestion
            // 
            this.lQuestion.AutoSize = true;
            this.lQuestion.Location = new System.Drawing.Point(12, 61);
            this.lQuestion.Name = "lQuestion";
            this.lQuestion.Size = new System.Drawing.Size(49, 13);
            this.lQuestion.TabIndex = 3;
            this.lQuestion.Text = "Question";
            // 
            // tbQuestion
            // 
            this.tbQuestion.Location = new System.Drawing.Point(80, 58);
            this.tbQuestion.Name = "tbQuestion";
            this.tbQuestion.Size = new System.Drawing.Size(300, 20);
            this.tbQuestion.TabIndex = 4;
            // 
            // lType
            // 
            this.lType.AutoSize = true;
            this.lType.Location = new System.Drawing.Point(12, 87);
            this.lType.Name = "lType";
            this.lType.Size = new System.Drawing.Size(31, 13);
            this.lType.TabIndex = 5;
            this.lType.Text = "Type";
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] {
            "Yes / No",
            "Open answer",
            "Single choice",
            "Multiple choice"});
            this.cbType.Location = new System.Drawing.Point(80, 84);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(150, 21);
            this.cbType.TabIndex = 6;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // pOptions
            // 
            this.pOptions.Controls.Add(this.chA);
            this.pOptions.Controls.Add(this.tbA);
            this.pOptions.Controls.Add(this.lA);
            this.pOptions.Controls.Add(this.chB);
            this.pOptions.Controls.Add(this.tbB);
            this.pOptions.Controls.Add(this.lB);
            this.pOptions.Controls.Add(this.chC);
            this.pOptions.Controls.Add(this.tbC);
            this.pOptions.Controls.Add(this.lC);
            this.pOptions.Controls.Add(this.chD);
            this.pOptions.Controls.Add(this.tbD);
            this.pOptions.Controls.Add(this.lD);
            this.pOptions.Location = new System.Drawing.Point(12, 111);
            this.pOptions.Name = "pOptions";
            this.pOptions.Size = new System.Drawing.Size(368, 107);
            this.pOptions.TabIndex = 7;
            this.pOptions.Visible = false;
            // 
            // lA
            // 
            this.lA.AutoSize = true;
            this.lA.Location = new System.Drawing.Point(3, 6);
            this.lA.Name = "lA";
            this.lA.Size = new System.Drawing.Size(14, 13);
            this.lA.TabIndex = 0;
            this.lA.Text = "A";
            // 
            // tbA
            // 
            this.tbA.Location = new System.Drawing.Point(68, 3);
            this.tbA.Name = "tbA";
            this.tbA.Size = new System.Drawing.Size(222, 20);
            this.tbA.TabIndex = 1;
            // 
            // chA
            // 
            this.chA.AutoSize = true;
            this.chA.Location = new System.Drawing.Point(296, 5);
            this.chA.Name = "chA";
            this.chA.Size = new System.Drawing.Size(60, 17);
            this.chA.TabIndex = 2;
            this.chA.Text = "Correct";
            this.chA.UseVisualStyleBackColor = true;
            // 
            // lB
            // 
            this.lB.AutoSize = true;
            this.lB.Location = new System.Drawing.Point(3, 32);
            this.lB.Name = "lB";
            this.lB.Size = new System.Drawing.Size(14, 13);
            this.lB.TabIndex = 3;
            this.lB.Text = "B";
            // 
            // tbB
            // 
            this.tbB.Location = new System.Drawing.Point(68, 29);
            this.tbB.Name = "tbB";
            this.tbB.Size = new System.Drawing.Size(222, 20);
            this.tbB.TabIndex = 4;
            // 
            // chB
            // 
            this.chB.AutoSize = true;
            this.chB.Location = new System.Drawing.Point(296, 31);
            this.chB.Name = "chB";
            this.chB.Size = new System.Drawing.Size(60, 17);
            this.chB.TabIndex = 5;
            this.chB.Text = "Correct";
            this.chB.UseVisualStyleBackColor = true;
            // 
            // lC
            // 
            this.lC.AutoSize = true;
            this.lC.Location = new System.Drawing.Point(3, 58);
            this.lC.Name = "lC";
            this.lC.Size = new System.Drawing.Size(14, 13);
            this.lC.TabIndex = 6;
            this.lC.Text = "C";
            // 
            // tbC
            // 
            this.tbC.Location = new System.Drawing.Point(68, 55);
            this.tbC.Name = "tbC";
            this.tbC.Size = new System.Drawing.Size(222, 20);
            this.tbC.TabIndex = 7;
            // 
            // chC
            // 
            this.chC.AutoSize = true;
            this.chC.Location = new System.Drawing.Point(296, 57);
            this.chC.Name = "chC";
            this.chC.Size = new System.Drawing.Size(60, 17);
            this.chC.TabIndex = 8;
            this.chC.Text = "Correct";
            this.chC.UseVisualStyleBackColor = true;
            // 
            // lD
            // 
            this.lD.AutoSize = true;
            this.lD.Location = new System.Drawing.Point(3, 84);
            this.lD.Name = "lD";
            this.lD.Size = new System.Drawing.Size(14, 13);
            this.lD.TabIndex = 9;
            this.lD.Text = "D";
            // 
            // tbD
            // 
            this.tbD.Location = new System.Drawing.Point(68, 81);
            this.tbD.Name = "tbD";
            this.tbD.Size = new System.Drawing.Size(222, 20);
            this.tbD.TabIndex = 10;
            // 
            // chD
            // 
            this.chD.AutoSize = true;
            this.chD.Location = new System.Drawing.Point(296, 83);
            this.chD.Name = "chD";
            this.chD.Size = new System.Drawing.Size(60, 17);
            this.chD.TabIndex = 11;
            this.chD.Text = "Correct";
            this.chD.UseVisualStyleBackColor = true;
            // 
            // bCreate
            // 
            this.bCreate.Location = new System.Drawing.Point(143, 230);
            this.bCreate.Name = "bCreate";
            this.bCreate.Size = new System.Drawing.Size(75, 23);
            this.bCreate.TabIndex = 8;
            this.bCreate.Text = "Create";
            this.bCreate.UseVisualStyleBackColor = true;
            this.bCreate.Click += new System.EventHandler(this.bCreate_Click);
            // 
            // bCreateMore
            // 
            this.bCreateMore.Location = new System.Drawing.Point(224, 230);
            this.bCreateMore.Name = "bCreateMore";
            this.bCreateMore.Size = new System.Drawing.Size(95, 23);
            this.bCreateMore.TabIndex = 9;
            this.bCreateMore.Text = "Create another";
            this.bCreateMore.UseVisualStyleBackColor = true;
            this.bCreateMore.Click += new System.EventHandler(this.bCreateMore_Click);
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(325, 230);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(55, 23);
            this.bCancel.TabIndex = 10;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // PollCreate
            // 
            this.AcceptButton = this.bCreate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(392, 265);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bCreateMore);
            this.Controls.Add(this.bCreate);
            this.Controls.Add(this.pOptions);
            this.Controls.Add(this.cbType);
            this.Controls.Add(this.lType);
            this.Controls.Add(this.tbQuestion);
            this.Controls.Add(this.lQuestion);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lName);
            this.Controls.Add(this.lID);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PollCreate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create poll";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PollCreate_FormClosed);
            this.pOptions.ResumeLayout(false);
            this.pOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lID;
        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lQuestion;
        private System.Windows.Forms.TextBox tbQuestion;
        private System.Windows.Forms.Label lType;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Panel pOptions;
        private System.Windows.Forms.Label lA;
        private System.Windows.Forms.TextBox tbA;
        private System.Windows.Forms.CheckBox chA;
        private System.Windows.Forms.Label lB;
        private System.Windows.Forms.TextBox tbB;
        private System.Windows.Forms.CheckBox chB;
        private System.Windows.Forms.Label lC;
        private System.Windows.Forms.TextBox tbC;
        private System.Windows.Forms.CheckBox chC;
        private System.Windows.Forms.Label lD;
        private System.Windows.Forms.TextBox tbD;
        private System.Windows.Forms.CheckBox chD;
        private System.Windows.Forms.Button bCreate;
        private System.Windows.Forms.Button bCreateMore;
        private System.Windows.Forms.Button bCancel;
    }
}
