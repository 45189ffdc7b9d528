/*
 * Hosts a SizeComboBox and a FontComboBox as tool strip items. Each wrapper passes the box's
 * change event on under its own event, and forwards the box's list and selection through casts of
 * Control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Designer
{
    internal class SizeToolStripComboBox : ToolStripControlHost
    {
        public SizeToolStripComboBox()
            : base(new SizeComboBox())
        {
            Control.Dock = DockStyle.Fill;            
            (Control as SizeComboBox).TextChanged += new EventHandler(SizeToolStripComboBox_TextChanged);
        }

        public event EventHandler TextChanged;

        /// <summary>
        /// Re-raised with the inner box as sender, so handlers get the SizeComboBox rather than
        /// this host.
        /// </summary>
        private void SizeToolStripComboBox_TextChanged(object sender, EventArgs e)
        {
            if (TextChanged != null)
                TextChanged(sender, e);
        }

        public System.Windows.Forms.ComboBox.ObjectCollection Items
        {
            get { return (Control as SizeComboBox).Items; }
        }

        public double SelectedSize
        {
            get { return (Control as SizeComboBox).SelectedSize; }
            // Writing the size changes the box's text, which raises TextChanged here too.
            set { (Control as SizeComboBox).SelectedSize = value; }
        }

        /// <summary>
        /// Reads and writes the box's text rather than the tool strip item's own.
        /// </summary>
        public override string Text
        {
            get { return (Control as SizeComboBox).Text; }
            set { (Control as SizeComboBox).Text = value; }
        }
    }

    internal class FontToolStripComboBox : ToolStripControlHost
    {
        public FontToolStripComboBox()
            : base(new FontComboBox())
        {
            Control.Dock = DockStyle.Fill;
            (Control as FontComboBox).SelectedIndexChanged += new EventHandler(FontToolStripComboBox_SelectedIndexChanged);
        }

        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// As with the size box, handlers receive the FontComboBox as sender.
        /// </summary>
        private void FontToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(sender, e);
        }

        public System.Windows.Forms.ComboBox.ObjectCollection Items
        {
            get { return (Control as FontComboBox).Items; }
        }

        public string SelectedFont
        {
            get { return (Control as FontComboBox).SelectedFont; }
            set { (Control as FontComboBox).SelectedFont = value; }
        }

        public float FontSize
        {
            // The size and style of the font the box is drawn in, not of the font selected in it.
            get { return (Control as FontComboBox).Font.Size; }
        }

        public FontStyle FontStyle
        {
            get { return (Control as FontComboBox).Font.Style; }
        }

    }
}
