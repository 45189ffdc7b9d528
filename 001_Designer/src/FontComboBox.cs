using System;
using System.Windows.Forms;
using System.Drawing;
using PresenterCore;

namespace Designer
{
    /// <summary>
    /// ComboBox so zoznamom nainstalovanych fontov, kazdy vykresleny vlastnym pismom.
    /// </summary>
    internal class FontComboBox : ComboBox
    {
        #region atributy
        int _listWidth = 0;

        #endregion
        #region konstruktor

        /// <summary>
        /// Konstruktor triedy FontComboBox (nastavuje hodnoty atributov ComboBoxu a zavolanie funkcie PopulateFontList, ktora naplni comboBox zoznamom fontov)
        /// </summary>
        public FontComboBox()
        {
            Font = new Font(new FontFamily("Segoe UI"), 15);
            MaxDropDownItems = 20;
            // With variable row heights, the drop-down height is not snapped to whole rows.
            IntegralHeight = false;
            // Rows stay in the order FontFamily.Families returns them, and Find depends on the
            // indexes this gives.
            Sorted = false;

            DropDownStyle = ComboBoxStyle.DropDownList;
            // OnMeasureItem and OnDrawItem only run for every row in an owner-drawn mode. The
            // variable mode lets each row have its own size.
            DrawMode = DrawMode.OwnerDrawVariable;

            // A failure here is swallowed, which can leave the list empty or partly filled. The
            // SelectedFont setter then does nothing on an empty list.
            try
            {
                PopulateFontList();
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region properties

        /// <summary>
        /// Font comboBoxu
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        /// <summary>
        /// Vybrany font
        /// </summary>
        public string SelectedFont
        {
            set
            {

                //ak comboBox neobsahuje ziadny font, nic sa nevybera
                if (this.Items.Count == 0) return;

                int index = 0;
                //prazdny string znamena, ze nie je zadany ziadny font
                if (value == "")
                {
                    // The getter returns "" when nothing is selected, so "" round-trips.
                    SelectedItem = null; //comboBox sa necha nevyplneny
                }
                else if ((index = this.Find(value)) == -1)
                {
                    //font sa v zozname nenasiel, vyberie sa prva polozka
                    this.SelectedIndex = 0;
                }
                else
                {
                    this.SelectedIndex = index; //vyberie sa najdeny font
                }
            }
            get
            {
                if (SelectedItem == null)
                {
                    return ""; //nie je vybrany ziadny font
                }
                else
                {
                    Console.WriteLine(SelectedItem.ToString());
                    return SelectedItem.ToString();
                }
            }
        }
        

        #endregion
        #region metody

        /// <summary>
        /// Zisti index konkretneho fontu
        /// </summary>
        /// <param name="fontName">Meno fontu, ktoreho index sa hlada</param>
        /// <returns>index hladaneho fontu</returns>
        private int Find(string fontName)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                // Matching is exact and case-sensitive on the family name.
                if (Items[i].ToString() == fontName) return i;
            }

            return -1;
        }


        /// <summary>
        /// Zmena fontu v comboboxe
        /// </summary>
        /// <param name="e">Argument udalosti</param>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
        }

        /// <summary>
        /// Naplni comboBox zoznamom fontov
        /// </summary>
        private void PopulateFontList()
        {
            FontFamily[] fonts = FontFamily.Families;

            foreach (FontFamily font in fonts)
            {               
                Items.Add(font.Name);
            }
        }
        #endregion


        #region Metody na spolupraci s ListBox-om
        /// <summary>
        /// Vykresli riadok pri rozbaleni zoznamu
        /// </summary>
        [System.ComponentModel.Description("Vykresli riadok pri rozbaleni zoznamu")]
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            using (SolidBrush sb = new SolidBrush(e.ForeColor))
            {
                try
                {
                    if (e.Index == -1) return; //ziadna polozka na vykreslenie

                    e.DrawBackground();

                    //nazov fontu sa vykresli samotnym fontom
                    using (Font font = FontCreator.Create((string)Items[e.Index].ToString(), base.Font.Size))
                    {
                        e.Graphics.DrawString(Items[e.Index].ToString(), font, sb, e.Bounds);
                    }
                }
                catch (Exception exc)
                {
                    // The error is logged and rethrown, so drawing failures still reach the
                    // caller.
                    PresenterLog.WriteErrorEvent(exc.Source, exc.Message);
                    throw;
                }

            }
            base.OnDrawItem(e);
        }

        /// <summary>
        /// Nastavi sirku dropdown listu na najsirsiu polozku v nom
        /// </summary>
        [System.ComponentModel.Description("Nastavi sirku dropdown listu na najsirsiu polozku v nom")]
        protected override void OnDropDown(EventArgs e)
        {
            // This holds the widest unclamped width measured so far, and stays 0 until rows are
            // measured.
            DropDownWidth = _listWidth;   
        }

        /// <summary>
        /// Urci vysku a sirku polozky na zozname
        /// </summary>
        [System.ComponentModel.Description("Urci vysku a sirku polozky na zozname")]
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {

            
                Graphics g = this.CreateGraphics();
                

                if (e.Index != -1)
                {
                    // If the font cannot be created or measured, the row keeps the size the event
                    // arrived with.
                    try
                    {

                        //rozmery polozky sa urcia podla nazvu fontu vykresleneho samotnym fontom
                        Font family = FontCreator.Create(Items[e.Index].ToString(), base.Font.Size);
                        // The row is measured in its own typeface at the control's size, so it
                        // fits the name as OnDrawItem draws it.
                        e.ItemHeight = (int)g.MeasureString(family.Name, family).Height; ;
                        e.ItemWidth = (int)g.MeasureString(family.Name, family).Width;
                        family.Dispose();

                        // Row height is clamped to 32..80. For example, a measured 95 becomes 80
                        // and a measured 20 becomes 32.
                        if (e.ItemHeight > 80)
                        {
                            e.ItemHeight = 80;
                        }
                        else if (e.ItemHeight < 32)
                        {
                            e.ItemHeight = 32;
                        }

                        // The widest width is recorded before the 300 cap, so a long name can
                        // widen the drop-down beyond the row cap. For example, a measured 420
                        // leaves the row at 300 and the list at 420. Moving this below the cap
                        // would limit the list to 300.
                        if (e.ItemWidth > _listWidth)
                            _listWidth = e.ItemWidth;

                        if (e.ItemWidth > 300)
                            e.ItemWidth = 300;
                    }
                    catch (Exception exc)
                    {
                    }

                }
                g.Dispose();

            try
            {
                base.OnMeasureItem(e);
            }
            catch (Exception exc)
            {
            }
        }
        #endregion
    }

    /// <summary>
    /// Argument pre udalost nad slajdom
    /// </summary>
    public class SlideMouseEventArgs : MouseEventArgs
    {
        #region atributy

        /// <summary>
        /// Index slajdu, nad ktorym sa nachadza kurzor mysi
        /// </summary>
        private int _slideNum = -1;

        #endregion

        #region konstruktor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="number">index slajdu, nad ktorym sa nachadza kurzor mysi</param>
        /// <param name="button">vyjadruje, ktore (ci nejake) tlacitko bolo stlacene</param>
        /// <param name="clicks">pocet stlaceni tlacitka</param>
        /// <param name="x">x suradnica mysi</param>
        /// <param name="y">y suradnica mysi</param>
        /// <param name="delta">vyjadruje, o kolko sa otocilo koliesko mysi</param>
        public SlideMouseEventArgs(int number, MouseButtons button, int clicks, int x, int y, int delta)
            : base(button, clicks, x, y, delta)
        {
            // This always overwrites the -1 default.
            _slideNum = number;
        }
        #endregion

        #region properties

        /// <summary>
        /// Index slajdu, nad ktorym sa nachadza kurzor mysi
        /// </summary>
        public int SlideNumber
        {
            get
            {
                return _slideNum;
            }
        }
        #endregion
    }

    internal class FontCreator
    {
        public static Font Create(string family, float size)
        {
            // This throws ArgumentException for a name that is not an installed family, so both
            // callers wrap it in try blocks.
            FontFamily ff = new FontFamily(family.ToString());
            FontStyle style = FontStyle.Regular;

            // Styles are tried in a fixed order because constructing a Font in a style the family
            // lacks throws ArgumentException. Underline is the last resort without a check.
            if (ff.IsStyleAvailable(FontStyle.Regular))
            {
                style = FontStyle.Regular;
            }
            else if (ff.IsStyleAvailable(FontStyle.Italic))
            {
                style = FontStyle.Italic;
            }
            else if (ff.IsStyleAvailable(FontStyle.Bold))
            {
                style = FontStyle.Bold;
            }
            else if (ff.IsStyleAvailable(FontStyle.Bold | FontStyle.Italic))
            {
                style = FontStyle.Bold | FontStyle.Italic;
            }
            else if (ff.IsStyleAvailable(FontStyle.Strikeout))
            {
                style = FontStyle.Strikeout;
            }
            else
            {
                style = FontStyle.Underline;
            }

            return new Font(ff, size, style);
        }
    }
}
