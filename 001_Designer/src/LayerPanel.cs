/*
 * Shows the presentation's layers as rows of a read-only, single-selection grid, one LayerInfoRow
 * per Layer, and turns clicks on it into layer edits. AddCollection and Add fill the grid by
 * ZIndex. When the selection changes, the delete icon moves to the newly chosen row and
 * SelectionChanged is raised. Clicks on the remove or dual-view cell either remove the layer after
 * confirmation or toggle its flag, raising LayerRemoved or LayerDualScreenVisibilityChanged. Many
 * members act on SelectedRows[0], so they need a selected row. _lastUID carries the previous
 * selection forward so its delete icon can be blanked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using PresenterCore;

namespace Designer
{
    /// <summary>
    /// Hosts the grid, docked to fill the panel. Callers subscribe to its three events and push
    /// changes back through Add, RemoveByHashId and the Update methods.
    /// </summary>
    public class LayerPanel : Panel
    {
        private LayerInfoDataGrid dgLayers;
        private DataGridViewImageColumn colType;

        public event EventHandler LayerRemoved;
        public event EventHandler SelectionChanged;
        public event EventHandler LayerDualScreenVisibilityChanged;
        private DataGridViewImageColumn colDualScreenVisibility;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colTransparency;
        private DataGridViewImageColumn colRemove;


        /// <summary>
        /// Uid of the row last given the delete icon. ShowDeleteButton looks it up to blank that
        /// icon before drawing a new one, and Clear sets it to -1.
        /// </summary>
        int _lastUID = 0;

        /// <summary>
        /// The minus icon of the rows of layers not created locally, loaded once for all of them.
        /// </summary>
        Bitmap _minus = Properties.Resources.minus;

        #region Properties
        /// <summary>
        /// Uid of the layer behind the selected row. Reading it with nothing selected indexes an
        /// empty SelectedRows, which is why the selection handler returns early on an empty
        /// selection.
        /// </summary>
        public int SelectedUid
        {
            get
            {
                return ((LayerInfoRow)dgLayers.SelectedRows[0]).Layer.LayerUid;
            }
        }

        /// <summary>
        /// Grid index of the selected row. MultiSelect is off, so SelectedRows[0] is the whole
        /// selection.
        /// </summary>
        public int SelectedRow
        {
            get
            {
                return dgLayers.SelectedRows[0].Index;
            }
        }
        #endregion

        #region ConstructorForm

        /// <summary>
        /// Handlers are attached after InitializeComponent because dgLayers only exists once that
        /// has run.
        /// </summary>
        public LayerPanel()
        {
            InitializeComponent();

            dgLayers.SelectionChanged += new EventHandler(dgLayers_SelectionChanged);
            dgLayers.CellClick += new DataGridViewCellEventHandler(dgLayers_CellClick);
            dgLayers.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(dgLayers_CellMouseDoubleClick);
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// Only a double click in the name column opens the properties dialog, with this panel as
        /// its owner.
        /// </summary>
        private void dgLayers_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgLayers.Columns[e.ColumnIndex].Name == "colName")
            {
                ShowProperties(this);
            }
        }
        #endregion

        #region Public methods


        /// <summary>
        /// Opens a modal dialog for the selected row's layer; any result other than OK changes
        /// nothing in the grid.
        /// </summary>
        public void ShowProperties(IWin32Window owner)
        {
            using (LayerPropertiesDialog dialog = new LayerPropertiesDialog(((LayerInfoRow)dgLayers.SelectedRows[0]).Layer))
            {
                DialogResult result = dialog.ShowDialog(owner);

                if (result == DialogResult.Cancel)
                    return;
                else if (result == DialogResult.OK)
                {

                    // The cells are refilled from the layer object handed to the dialog.
                    // Transparency is shown as the number plus " %", so 40 becomes "40 %".
                    dgLayers.SelectedRows[0].Cells["colName"].Value = ((LayerInfoRow)dgLayers.SelectedRows[0]).Layer.LayerName;
                    dgLayers.SelectedRows[0].Cells[dgLayers.Columns["colTransparency"].Index].Value = ((LayerInfoRow)dgLayers.SelectedRows[0]).Layer.Transparency + " %";
                }
            }
        }

        private void LayerPanel_Load(object sender, EventArgs e)
        {

        }
        #endregion

        #region EventHandlers
       
        /// <summary>
        /// Acts on the selected row rather than e.RowIndex. A background layer ignores remove and
        /// dual-view clicks, so it cannot be deleted from here.
        /// </summary>
        void dgLayers_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (((LayerInfoRow)dgLayers.SelectedRows[0]).Layer.LayerType != LayerType.Background)
            {
                if (dgLayers.Columns[e.ColumnIndex].Name == "colRemove")
                {
                    Remove(true);
                }

                else if (dgLayers.Columns[e.ColumnIndex].Name == "colDualScreenVisibility")
                {
                   ChangeDualScreenVisibility();
                }
            }
        }

        /// <summary>
        /// Flips the selected layer's IsVisibleInDualView, swaps the on/off icon to match, then
        /// notifies listeners.
        /// </summary>
        void ChangeDualScreenVisibility()
        {
            if (((LayerInfoRow)dgLayers.SelectedRows[0]).Layer.IsVisibleInDualView)
            {
                dgLayers.SelectedRows[0].Cells["colDualScreenVisibility"].Value = Properties.Resources.dualviewoff;
                ((LayerInfoRow)dgLayers.SelectedRows[0]).Layer.IsVisibleInDualView = false;
            }
            else
            {
                dgLayers.SelectedRows[0].Cells["colDualScreenVisibility"].Value = Properties.Resources.dualviewon;
                ((LayerInfoRow)dgLayers.SelectedRows[0]).Layer.IsVisibleInDualView = true;

            }

            if (LayerDualScreenVisibilityChanged != null)
                LayerDualScreenVisibilityChanged(this, new EventArgs());
        }

       

        private void dgLayers_SelectionChanged(object sender, EventArgs e)
        {
            // SelectedUid and ShowDeleteButton both read SelectedRows[0], so an empty selection
            // stops here.
            if (dgLayers.SelectedRows.Count == 0) return;
                Console.WriteLine(SelectedUid);

                ShowDeleteButton();

                // Forwards the grid's own sender and arguments, not this panel.
                if (SelectionChanged != null)
                    SelectionChanged(sender, e);
        }

        /// <summary>
        /// The row remembered in _lastUID gets a blank 1x1 bitmap, and the newly selected row gets
        /// the delete icon unless it is the background. Selecting the background blanks the old
        /// icon but leaves _lastUID unchanged.
        /// </summary>
        void ShowDeleteButton()
        {
            int index = FindLayerIndex(_lastUID);
            
            if (index != -1)
                dgLayers.Rows[index].Cells["colRemove"].Value = new Bitmap(1, 1);        

            if (((LayerInfoRow)dgLayers.SelectedRows[0]).Layer.LayerType != LayerType.Background)
            {
                dgLayers.SelectedRows[0].Cells["colRemove"].Value = Properties.Resources.delete;
                _lastUID = ((LayerInfoRow)dgLayers.SelectedRows[0]).Layer.LayerUid;
            }
            ShowRemoteLayerButton();
        }

        /// <summary>
        /// Runs after the delete icon is placed, so every layer not created locally shows the minus
        /// icon in its remove cell, replacing the delete icon even when selected.
        /// </summary>
        void ShowRemoteLayerButton()
        {
            int index = 0;
            foreach (LayerInfoRow r in dgLayers.Rows)
            {
                if (!r.Layer.CreatedLocally) r.Cells["colRemove"].Value = _minus;
                index++;
            }

        }

        #endregion

        /// <summary>
        /// Rebuilds the grid from scratch, then selects the bottom row. With ZIndex 0, 1, 2, each
        /// Add computes position Count-1-ZIndex = -1 and falls back to index 0. So ZIndex 2 ends on
        /// top and ZIndex 0 at the bottom.
        /// </summary>
        public void AddCollection(LayerCollection collection)
        {
            
            dgLayers.Rows.Clear();

            // In ZIndex order, as Add places each row by its ZIndex among those already added.
            foreach (Layer layer in collection.Cast<Layer>().OrderBy(layer => layer.ZIndex))
            {
                Add(layer, false);
            }

            dgLayers.Rows[dgLayers.Rows.Count - 1].Selected = true;
        }

        #region AddLayer
        /// <summary>
        /// Builds a LayerInfoRow from the layer's current name, transparency and dual-view flag,
        /// and inserts it so that higher ZIndex sits nearer the top.
        /// </summary>
        public void Add(Layer layer, bool Select)
        {
            LayerInfoRow row = new LayerInfoRow(layer);

            row.CreateCells(dgLayers);            
            // colType and colRemove start with a blank 1x1 bitmap; ShowDeleteButton later swaps in
            // the real icon for the remove cell.
            row.Cells[dgLayers.Columns["colType"].Index].Value = new Bitmap(1,1);
            // The hidden column holds getLayerId as a string, which RemoveByHashId compares
            // against.
            row.Cells[dgLayers.Columns["hashId"].Index].Value = layer.getLayerId().ToString();

            if (layer.IsVisibleInDualView)
            {
                row.Cells[dgLayers.Columns["colDualScreenVisibility"].Index].Value = Properties.Resources.dualviewon;
            }
            else
            {
                row.Cells[dgLayers.Columns["colDualScreenVisibility"].Index].Value = Properties.Resources.dualviewoff;
            }

            row.Cells[dgLayers.Columns["colName"].Index].Value = layer.LayerName;
            row.Cells[dgLayers.Columns["colTransparency"].Index].Value = layer.Transparency.ToString() + " %";
            row.Cells[dgLayers.Columns["colRemove"].Index].Value = new Bitmap(1, 1);
            row.Height = 48;

            try
            {
                // Row index counts from the top. With 3 rows, ZIndex 0 goes to index 2 and ZIndex
                // 1 to index 1. After the insert Count has grown by one, so Count-2-ZIndex names
                // the same row for selection.
                dgLayers.Rows.Insert(dgLayers.Rows.Count - 1 - layer.ZIndex, row);
                if (Select) dgLayers.Rows[dgLayers.Rows.Count - 2 - layer.ZIndex].Selected = true;
            }
            catch (ArgumentOutOfRangeException)
            {
                // A computed index outside 0..Count makes Insert throw
                // ArgumentOutOfRangeException; such a layer is placed at the top instead.
                dgLayers.Rows.Insert(0, row);
                if (Select) dgLayers.Rows[0].Selected = true;
            }
            
        }
        #endregion

        [DescriptionAttribute("Odstrani vsetky vrstvy")]
        public void Clear()
        {
            // Resets _lastUID so the next selection does not look for a row from the old set.
            _lastUID = -1;
            dgLayers.Rows.Clear();
        }

        
        #region Remove layer
        /// <summary>
        /// Asks for confirmation naming the selected layer. On OK it raises LayerRemoved before
        /// removing the row, so handlers still read that layer through SelectedUid. Returns whether
        /// the row was removed.
        /// </summary>
        bool Remove(bool notify)
        {
            DialogResult res = MessageBox.Show("Are you sure you want to remove layer " + ((LayerInfoRow)dgLayers.SelectedRows[0]).Layer.LayerName + " ?", "Delete", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (res == DialogResult.OK)
            {
                if (notify && LayerRemoved != null)
                    LayerRemoved(this, new EventArgs());

                dgLayers.Rows.Remove(dgLayers.SelectedRows[0]);

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Removes the first row whose hidden hash id equals hashId, without confirmation, and
        /// returns 1 if removed or 0 if none matched. The row is selected first so LayerRemoved
        /// handlers see it as the selected row. Returning right after the removal keeps the foreach
        /// from continuing over the changed collection.
        /// </summary>
        public int RemoveByHashId(string hashId)
        {
            foreach (DataGridViewRow dgr in dgLayers.Rows)
            {
                if (dgr.Cells["hashId"].Value.ToString() == hashId)
                {
                    dgLayers.Rows[dgr.Index].Selected = true;
                    if (LayerRemoved != null)
                        LayerRemoved(this, new EventArgs());
                    dgLayers.Rows.Remove(dgr);
                    

                    return 1;
                }
            }

            return 0;
            
        }

        #endregion
        /// <summary>
        /// Linear scan by layer uid; returns -1 when no row matches.
        /// </summary>
        int FindLayerIndex(int uid)
        {
            foreach (LayerInfoRow r in dgLayers.Rows)
            {
                if (r.Layer.LayerUid == uid)
                    return r.Index;
            }

            return -1;
        }

        #region Update methods
        /// <summary>
        /// This method and UpdateName rewrite one cell of the selected row from its layer after the
        /// layer was changed elsewhere.
        /// </summary>
        public void UpdateTransparency()
        {
            dgLayers.SelectedRows[0].Cells[dgLayers.Columns["colTransparency"].Index].Value = ((LayerInfoRow)dgLayers.SelectedRows[0]).Layer.Transparency + " %";
        }

        public void UpdateName()
        {
            dgLayers.SelectedRows[0].Cells[dgLayers.Columns["colName"].Index].Value = ((LayerInfoRow)dgLayers.SelectedRows[0]).Layer.LayerName;
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds a read-only grid with hidden headers and full-row selection. It has five columns,
        /// then a hidden text column named hashID that stores each row's layer id.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgLayers = new Designer.LayerInfoDataGrid();
            this.colType = new System.Windows.Forms.DataGridViewImageColumn();
            this.colDualScreenVisibility = new System.Windows.Forms.DataGridViewImageColumn();
            this.colDualScreenVisibility.Visible = false; // nemusi vizit vrstvy na dual screene, takze mozem skryt cely stlpec
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTransparency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemove = new System.Windows.Forms.DataGridViewImageColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgLayers)).BeginInit();
            this.SuspendLayout();
            // 
            // dgLayers
            // 
            this.dgLayers.AllowUserToAddRows = false;
            this.dgLayers.AllowUserToDeleteRows = false;
            this.dgLayers.AllowUserToOrderColumns = true;
            this.dgLayers.AllowUserToResizeColumns = false;
            this.dgLayers.AllowUserToResizeRows = false;
            this.dgLayers.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgLayers.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgLayers.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgLayers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgLayers.ColumnHeadersVisible = false;
            this.dgLayers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colType,
            this.colDualScreenVisibility,
            this.colName,
            this.colTransparency,
            this.colRemove});

            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.Name = "hashID";
            c.Visible = false;
            this.dgLayers.Columns.Add(c);

            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgLayers.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgLayers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgLayers.GridColor = System.Drawing.SystemColors.Control;
            this.dgLayers.Location = new System.Drawing.Point(0, 0);
            this.dgLayers.MultiSelect = false;
            this.dgLayers.Name = "dgLayers";
            this.dgLayers.ReadOnly = true;
            this.dgLayers.RowHeadersVisible = false;
            this.dgLayers.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgLayers.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgLayers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgLayers.ShowCellErrors = false;
            this.dgLayers.ShowCellToolTips = false;
            this.dgLayers.ShowEditingIcon = false;
            this.dgLayers.ShowRowErrors = false;
            this.dgLayers.Size = new System.Drawing.Size(395, 392);
            this.dgLayers.TabIndex = 0;
            // 
            // colType
            // 
            this.colType.HeaderText = "";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            this.colType.Width = 10;
            // 
            // colDualScreenVisibility
            // 
            this.colDualScreenVisibility.HeaderText = "";
            this.colDualScreenVisibility.Name = "colDualScreenVisibility";
            this.colDualScreenVisibility.ReadOnly = true;
            this.colDualScreenVisibility.Width = 0;
            // 
            // colName
            // 
            this.colName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colName.HeaderText = "";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            // 
            // colTransparency
            // 
            this.colTransparency.HeaderText = "";
            this.colTransparency.Name = "colTransparency";
            this.colTransparency.ReadOnly = true;
            this.colTransparency.Width = 60;
            // 
            // colRemove
            // 
            this.colRemove.HeaderText = "";
            this.colRemove.Name = "colRemove";
            this.colRemove.ReadOnly = true;
            this.colRemove.Width = 33;
            // 
            // LayerPanel
            // 
            this.Controls.Add(this.dgLayers);
            this.Name = "LayerPanel";
            this.Size = new System.Drawing.Size(395, 392);
            ((System.ComponentModel.ISupportInitialize)(this.dgLayers)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// These four reorder rows through LayerInfoDataGrid. The first two pass the selected row's
        /// index; the Posluchac variants take the index from the caller.
        /// </summary>
        public void BringRowToFront()
        {
            dgLayers.BringRowToFront(dgLayers.SelectedRows[0].Index);
        }
        public void SendRowToBack()
        {
            dgLayers.SendRowToBack(dgLayers.SelectedRows[0].Index);
        }
        public void BringRowToFrontPosluchac(int index)
        {
            dgLayers.BringRowToFront(index);
        }
        public void SendRowToBackPosluchac(int index)
        {
            dgLayers.SendRowToBack(index);
        }

        public void RearrangeRows()
        {
           
        }
    }
}
