using System;
using System.Windows.Forms;
using PresenterCore;

namespace Designer
{
    /// <summary>
    /// Edits a layer's name and transparency. OK writes both into the layer itself; Cancel leaves
    /// the layer as it was (LayerPanel.ShowProperties then refreshes or keeps the row).
    /// </summary>
    public partial class LayerPropertiesDialog : Form
    {
        private Layer _layer;

        public LayerPropertiesDialog(Layer layer)
        {
            InitializeComponent();
            _layer = layer;

            tbName.Text = layer.LayerName;
            // Transparency is Opacity * 100 and may carry a fraction, so it is rounded to the
            // whole percent the box shows.
            nudTransparency.Value = (decimal)Math.Round(layer.Transparency);
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            _layer.LayerName = tbName.Text;
            _layer.Transparency = (double)nudTransparency.Value;
        }
    }
}
