using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Designer
{
    /// <summary>
    /// ComboBox of font sizes for text layers: a list of usual sizes, and any other size typed in.
    /// </summary>
    internal class SizeComboBox : ComboBox
    {
        #region attributes

        /// <summary>
        /// The sizes offered in the list, in points.
        /// </summary>
        private static readonly double[] _sizes = { 8, 9, 10, 10.5, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 32, 36, 40, 44, 48, 54, 60, 66, 72, 80, 88, 96 };

        #endregion
        #region constructor

        /// <summary>
        /// Sets the look of the box like FontComboBox's and fills the list of sizes.
        /// </summary>
        public SizeComboBox()
        {
            // Font(string, ...) falls back to a default family where Segoe UI is missing.
            Font = new Font("Segoe UI", 15);
            MaxDropDownItems = 20;
            // The sizes stay in ascending order as added; sorting as text would put 10 before 8.
            Sorted = false;
            // Editable, so a size not in the list can be typed or set through Text.
            DropDownStyle = ComboBoxStyle.DropDown;

            PopulateSizeList();
        }
        #endregion
        #region properties

        /// <summary>
        /// The size in the box, or 0 when its text is no size above zero (empty, not a number,
        /// zero or negative); the callers ignore a size of 0. Setting it writes the size as text,
        /// and the box selects the list entry with that text, if there is one.
        /// </summary>
        public double SelectedSize
        {
            get
            {
                double size;
                if (double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out size) && size > 0)
                    return size;
                return 0;
            }
            set
            {
                Text = value.ToString(CultureInfo.CurrentCulture);
            }
        }

        #endregion
        #region methods

        /// <summary>
        /// Fills the list with the usual sizes.
        /// </summary>
        private void PopulateSizeList()
        {
            foreach (double size in _sizes)
            {
                Items.Add(size.ToString(CultureInfo.CurrentCulture));
            }
        }
        #endregion
    }
}
