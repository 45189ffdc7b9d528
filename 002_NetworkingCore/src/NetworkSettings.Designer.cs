namespace NetworkingCore
{
    partial class NetworkSettings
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
            this.label1 = new System.Windows.Forms.Label();
            this.tbMulticastIPSender = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbPortSender = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbMulticastIPReceiver = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbPortReceiver = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbResponseIP = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbResponsePort = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbLogPath = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Presenter group:";
            // 
            // tbMulticastIPSender
            // 
            this.tbMulticastIPSender.Location = new System.Drawing.Point(110, 12);
            this.tbMulticastIPSender.Name = "tbMulticastIPSender";
            this.tbMulticastIPSender.Size = new System.Drawing.Size(162, 20);
            this.tbMulticastIPSender.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Presenter port:";
            // 
            // tbPortSender
            // 
            this.tbPortSender.Location = new System.Drawing.Point(110, 40);
            this.tbPortSender.Name = "tbPortSender";
            this.tbPortSender.Size = new System.Drawing.Size(162, 20);
            this.tbPortSender.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Listener group:";
            // 
            // tbMulticastIPReceiver
            // 
            this.tbMulticastIPReceiver.Location = new System.Drawing.Point(110, 68);
            this.tbMulticastIPReceiver.Name = "tbMulticastIPReceiver";
            this.tbMulticastIPReceiver.Size = new System.Drawing.Size(162, 20);
            this.tbMulticastIPReceiver.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Listener port:";
            // 
            // tbPortReceiver
            // 
            this.tbPortReceiver.Location = new System.Drawing.Point(110, 96);
            this.tbPortReceiver.Name = "tbPortReceiver";
            this.tbPortReceiver.Size = new System.Drawing.Size(162, 20);
            this.tbPortReceiver.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(90, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Response group:";
            // 
            // tbResponseIP
            // 
            this.tbResponseIP.Location = new System.Drawing.Point(110, 124);
            this.tbResponseIP.Name = "tbResponseIP";
            this.tbResponseIP.Size = new System.Drawing.Size(162, 20);
            this.tbResponseIP.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 155);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "Response port:";
            // 
            // tbResponsePort
            // 
            this.tbResponsePort.Location = new System.Drawing.Point(110, 152);
            this.tbResponsePort.Name = "tbResponsePort";
            this.tbResponsePort.Size = new System.Drawing.Size(162, 20);
            this.tbResponsePort.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 183);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Log file:";
            // 
            // tbLogPath
            // 
            this.tbLogPath.Location = new System.Drawing.Point(110, 180);
            this.tbLogPath.Name = "tbLogPath";
            this.tbLogPath.Size = new System.Drawing.Size(162, 20);
            this.tbLogPath.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(197, 212);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // NetworkSettings
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 247);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbLogPath);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbResponsePort);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbResponseIP);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbPortReceiver);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbMulticastIPReceiver);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbPortSender);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbMulticastIPSender);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "NetworkSettings";
            this.Text = "Network settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbMulticastIPSender;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbPortSender;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbMulticastIPReceiver;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbPortReceiver;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbResponseIP;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbResponsePort;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbLogPath;
        private System.Windows.Forms.Button btnSave;
    }
}
