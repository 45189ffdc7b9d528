using System.Windows.Forms;

namespace PresenterV2
{
    partial class DesignerWindow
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
            this.slideOutline = new System.Windows.Forms.Panel();
            this.slideFrame = new System.Windows.Forms.Integration.ElementHost();
            this.slideOutline.SuspendLayout();
            this.SuspendLayout();
            // 
            // slideOutline
            // 
            this.slideOutline.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.slideOutline.Controls.Add(this.slideFrame);
            this.slideOutline.Location = new System.Drawing.Point(12, 12);
            this.slideOutline.Name = "slideOutline";
            this.slideOutline.Size = new System.Drawing.Size(68, 54);
            this.slideOutline.TabIndex = 5;
            // 
            // slideFrame
            // 
            this.slideFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slideFrame.Location = new System.Drawing.Point(0, 0);
            this.slideFrame.Name = "slideFrame";
            this.slideFrame.Size = new System.Drawing.Size(66, 52);
            this.slideFrame.TabIndex = 5;
            this.slideFrame.Text = "elementHost1";
            this.slideFrame.Child = null;
            // 
            // DesignerWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(455, 347);
            this.Controls.Add(this.slideOutline);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "DesignerWindow";
            this.Text = "New presentation";
            this.Load += new System.EventHandler(this.DesignerWindow_Load);
            this.slideOutline.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel slideOutline;
        private System.Windows.Forms.Integration.ElementHost slideFrame;

        #endregion
    }
}
