using System;
using System.Windows.Forms;

using System.Drawing;

namespace Designer
{
    /// <summary>
    /// DataGridView extension that provides methods related to layer drag&drop functionality
    /// </summary>
    internal class LayerInfoDataGrid : DataGridView
    {
        /// <summary>
        /// Handler that notifies that row has been dragged
        /// </summary>
        public event RowOrderChangedHandler RowOrderChanged;
        /// <summary>
        /// Indicates whether mouse left key is pressed
        /// </summary>
        private bool dragging = false;


        /// <summary>
        /// Constructor. Sets up components.
        /// </summary>
        public LayerInfoDataGrid()
        {
            InitializeComponents();
        }

        /// <summary>
        /// Initializes components with default values
        /// </summary>
        [System.ComponentModel.Description("Zakladne nastavenia pre DataGrid")]
        private void InitializeComponents()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToOrderColumns = true;
            AllowUserToResizeColumns = false;
            AllowUserToResizeRows = false;

            Anchor = ((AnchorStyles) (((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));

            BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
            BorderStyle = System.Windows.Forms.BorderStyle.None;
            CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;

            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            ColumnHeadersVisible = false;
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            style.Font = new Font("Calibri", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style.ForeColor = SystemColors.ControlText;
            style.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            style.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            style.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            DefaultCellStyle = style;

            GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            MultiSelect = false;
            Name = "";
            RowHeadersVisible = false;

            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ShowCellErrors = false;
            ShowCellToolTips = false;
            ShowEditingIcon = false;
            ShowRowErrors = false;
        }


        /// <summary>
        /// Changes value of flag 'dragging' on true, if true indicates that mouse left key is pressed.
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Set for any mouse button, not only the left one. Cleared on button release or when
            // the pointer leaves the grid.
            dragging = true;
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Changes flag 'dragging' on false if mouse left the area.
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnMouseLeave(EventArgs e)
        {
            dragging = false;
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Checks flag 'dragging', if true does dragging of the row with set index.
        /// </summary>
        /// <param name="e">Event arguments</param>
        [System.ComponentModel.Description("Ak je premenna dragging==true, spusti presuvanie daneho radu podla polohy mysi v datagride")]
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (dragging)
            {
                // Row index is negative when the pointer is over no row, such as the empty area
                // below the last row.
                DataGridView.HitTestInfo it = HitTest(e.X, e.Y);

                // Each mouse move shifts the selected row by one step toward the hovered row. The
                // selection follows the moved row, so the following moves keep stepping until the
                // two indexes meet.
                if (it.RowIndex >= 0 && it.RowIndex != SelectedRows[0].Index)
                {
                    if (it.RowIndex > SelectedRows[0].Index)
                        SendRowToBack(SelectedRows[0].Index);
                    if (it.RowIndex < SelectedRows[0].Index)
                        BringRowToFront(SelectedRows[0].Index);
                }
            }

            base.OnMouseMove(e);
        }

        /// <summary>
        /// Changes flag 'dragging' on false , if mouse left key is released.
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            dragging = false;
            base.OnMouseUp(e);
        }


        /// <summary>
        /// Moves selected Row by one down
        /// </summary>
        /// <param name="index">Index of the selected row</param>
        [System.ComponentModel.Description("Presunie rad s danym indexom o riadok nizsie")]
        public void SendRowToBack(int index)
        {
            // The last row is held fixed. It never moves, and no row is swapped down into it.
            if (index == Rows.Count - 1) return;
            if (index == Rows.Count - 2) return;

            // Swaps layer and cell values of rows index and index + 1 through a scratch row.
            // CreateCells gives the scratch row cells matching this grid's columns. The rows
            // themselves stay in place; only their contents trade places.
            LayerInfoRow temp = new LayerInfoRow();
            temp.CreateCells(this);

            temp.Layer = (Rows[index + 1] as LayerInfoRow).Layer;
            for (int i = 0; i < Rows[index + 1].Cells.Count; i++)
            {
                temp.Cells[i].Value = Rows[index + 1].Cells[i].Value;
            }

            (Rows[index + 1] as LayerInfoRow).Layer = (Rows[index] as LayerInfoRow).Layer;
            for (int i = 0; i < Rows[index].Cells.Count; i++)
            {
                Rows[index + 1].Cells[i].Value = Rows[index].Cells[i].Value;
            }

            (Rows[index] as LayerInfoRow).Layer = temp.Layer;
            for (int i = 0; i < temp.Cells.Count; i++)
            {
                Rows[index].Cells[i].Value = temp.Cells[i].Value;
            }

            (Rows[index + 1] as LayerInfoRow).Layer.ZIndex -= 1;
            (Rows[index] as LayerInfoRow).Layer.ZIndex += 1;

            // Selecting the new position keeps SelectedRows[0] on the moved layer for the next
            // mouse move. The event carries the uid of the layer that moved down. Before this
            // step, the moved layer's ZIndex is lowered by one and the other layer's raised by
            // one. Example: rows 2 and 3 holding ZIndex 5 and 4 end with the moved layer at row 3
            // with 4 and the other at row 2 with 5.
            Rows[index + 1].Selected = true;
            if (RowOrderChanged != null)
                RowOrderChanged((Rows[index + 1] as LayerInfoRow).Layer.LayerUid, DragDirection.Down);
        }



        /// <summary>
        /// Moves selected Row by one up.
        /// </summary>
        /// <param name="index">Index of the selected row</param>
        [System.ComponentModel.Description("Presunie rad s danym indexom o riadok vyssie")]
        public void BringRowToFront(int index)
        {
            // A row above the top is impossible. The last row is held fixed, as in SendRowToBack.
            if (index == 0) return; //attempt to drag first row backward
            if (index == Rows.Count - 1) return;

            // Same scratch-row swap as in SendRowToBack, with the row above instead of the row
            // below.
            LayerInfoRow temp = new LayerInfoRow();
            temp.CreateCells(this);

            temp.Layer = (Rows[index - 1] as LayerInfoRow).Layer;
            for (int i = 0; i < Rows[index - 1].Cells.Count; i++)
            {
                temp.Cells[i].Value = Rows[index - 1].Cells[i].Value;
            }

            (Rows[index - 1] as LayerInfoRow).Layer = (Rows[index] as LayerInfoRow).Layer;
            for (int i = 0; i < Rows[index].Cells.Count; i++)
            {
                Rows[index - 1].Cells[i].Value = Rows[index].Cells[i].Value;
            }

            (Rows[index] as LayerInfoRow).Layer = temp.Layer;
            for (int i = 0; i < temp.Cells.Count; i++)
            {
                Rows[index].Cells[i].Value = temp.Cells[i].Value;
            }

            (Rows[index - 1] as LayerInfoRow).Layer.ZIndex += 1;
            (Rows[index] as LayerInfoRow).Layer.ZIndex -= 1;

            // Keeps the moved layer selected so dragging can continue. ZIndex changes mirror
            // SendRowToBack: the moved layer gains one, the displaced layer loses one.
            Rows[index - 1].Selected = true;
            if (RowOrderChanged != null)
                RowOrderChanged((Rows[index - 1] as LayerInfoRow).Layer.LayerUid, DragDirection.Up);
        }
    }
}
