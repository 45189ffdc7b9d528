using System;
using System.Windows.Forms;
using PresenterCore;

namespace Designer
{
    /// <summary>
    /// A row of the layer grid that keeps the layer it shows, so LayerPanel and LayerInfoDataGrid
    /// can get from a selected or dragged row back to its layer.
    /// </summary>
    internal class LayerInfoRow : DataGridViewRow
    {
        private Layer _layer;

        /// <summary>
        /// A row with no layer yet, as LayerInfoDataGrid makes for its scratch row, and as
        /// DataGridViewRow.Clone makes through Activator.
        /// </summary>
        public LayerInfoRow()
        {
        }

        public LayerInfoRow(Layer layer)
        {
            _layer = layer;
        }

        public Layer Layer
        {
            get { return _layer; }
            set { _layer = value; }
        }

        /// <summary>
        /// The grid clones a shared row when it unshares it, so the clone must keep the layer too.
        /// </summary>
        public override object Clone()
        {
            LayerInfoRow row = (LayerInfoRow)base.Clone();
            row._layer = _layer;
            return row;
        }
    }
}
