/*
 * Shows a vertical strip of slide previews inside a fixed placeholder panel, keeps one of them
 * selected, and scrolls the strip when the user drags a preview. Each preview is held both in the
 * Items collection and as a child control of the inner strip panel, and the code expects a
 * preview's ID to match its position in both, since selection, layout and removal all index by ID.
 * Adding a slide grows the strip and places the preview at ID times a 4:3 row height. Removing one
 * renumbers and moves the previews after the gap. The drag handlers share the cursor position
 * taken on mouse-down and keep the strip's top between 3 and minus the overflow height.
 */
using NetworkingCore;
using PresenterCore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Windows.Forms;

namespace Designer
{
    /// <summary>
    /// Event data that holds the slide passed to its constructor.
    /// </summary>
    public class SlideCollectionEventArgs : EventArgs
    {
        private Slide _slide;

        public SlideCollectionEventArgs(Slide slide)
        {
            _slide = slide;
        }

    }

    public class SlidePanel : System.Windows.Forms.Panel
    {
        #region VARIABLES AND PROPERTIES
        /// <summary>
        /// Previews in display order; an index into this collection serves as a preview's ID and as
        /// _selectedIndex.
        /// </summary>
        private SlidePreviewCollection _slides;
        /// <summary>
        /// Cursor Y recorded on mouse-down, in the coordinates of the control that was pressed;
        /// panSlides_MouseMove measures drag distance from it.
        /// </summary>
        private int pos;

        /// <summary>
        /// Raised after a click has selected a preview, with SlideMouseEventArgs carrying that
        /// preview's ID.
        /// </summary>
        public event MouseEventHandler SlideClick;
        /// <summary>
        /// Raised only by the SelectedIndex setter, so also through SelectedItem, Next, Previous
        /// and removal, but not by SelectItem, SelectItemUsingSlideHashId or Clear.
        /// </summary>
        public event EventHandler SelectionChanged;
        #endregion

        #region PRIVATES 

        private int _slideSpacing = 0;
        [Browsable(false)]
        public SlidePreviewCollection Items
        {
            get
            {
                return _slides;
            }
        }

        [Category("SlidePanel")]
        [Description("Vzdialenosť medzi 2 snímkami v pixeloch")]
        [DefaultValue(0)]
        public int SlideSpacing
        {
            get
            {
                return _slideSpacing;
            }

            set
            {
                _slideSpacing = value;
                // Lays out the existing previews again through OnResize, which recomputes each row
                // offset with the new spacing.
                OnResize(null);
            }
        }
        /// <summary>
        /// -1 means no slide is selected.
        /// </summary>
        private int _selectedIndex = -1;
        [Description("Index aktualneho slajdu")]
        [Category("SlidePanel")]
        [DefaultValue(-1)]
        public int SelectedIndex
        {
            get
            {
                return _selectedIndex;
            }
            set
            {
                // Assigning the current index returns early, so it raises no SelectionChanged.
                if (_selectedIndex == value)
                    return;

                if (_selectedIndex != -1)
                {
                    _slides[_selectedIndex].Selected = false;
                }

                _selectedIndex = value;

                if (value != -1)
                    _slides[value].Selected = true;

                if (SelectionChanged != null)
                    SelectionChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Makes the same selection change as SelectedIndex but raises no SelectionChanged; id is a
        /// position in Items, and -1 clears the selection.
        /// </summary>
        public void SelectItem(int id)
        {
            if (_selectedIndex == id)
                return;

            if (_selectedIndex != -1)
            {
                _slides[_selectedIndex].Selected = false;
            }

            _selectedIndex = id;

            if (id != -1)
                _slides[id].Selected = true;
        }

        /// <summary>
        /// Selects by the getId() value of the preview whose hash id matches, without raising
        /// SelectionChanged; the loop keeps the last match, and with no match slideId stays -1,
        /// which clears the selection.
        /// </summary>
        public void SelectItemUsingSlideHashId(int id)
        {
            int slideId = -1;
            for (int i = 0; i < _slides.Count; i++)
            {
                if (_slides[i].getHashId() == id)
                    slideId= _slides[i].getId();
            }

            if (_selectedIndex == slideId)
                return;

            if (_selectedIndex != -1)
            {
                _slides[_selectedIndex].Selected = false;
            }

            _selectedIndex = slideId;

            if (slideId != -1)
                _slides[slideId].Selected = true;
        }

        /// <summary>
        /// With nothing selected and at least one slide, -1 + 1 selects the first slide; with an
        /// empty list 0 == Count returns false.
        /// </summary>
        public bool Next()
        {
            if (_selectedIndex + 1 == _slides.Count)
                return false;
            else
            {
                SelectedItem = _slides[_selectedIndex + 1];
                return true;
            }
        }

        public bool Previous()
        {
            // With nothing selected there is no slide before, as after Clear.
            if (_selectedIndex <= 0)
                return false;
            else
            {
                SelectedItem = _slides[_selectedIndex - 1];
                return true;
            }
        }
        #endregion

        #region METHODS

        private System.Windows.Forms.Panel panPlaceHolder;
        private System.Windows.Forms.Panel panSlides;
        public SlidePanel()
        {
            // InitializeComponent sets this.Size, which raises OnResize before _slides is
            // assigned; OnResize returns early while it is null.
            InitializeComponent();

            this.SetStyle(ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint, true);

            _slides = new SlidePreviewCollection();
            // Mouse-down on the placeholder and the strip records pos as well, but only previews
            // get the move handler, so a drag has to start on a preview.
            panPlaceHolder.MouseDown += new MouseEventHandler(panSlides_MouseDown);
            panSlides.MouseDown += new MouseEventHandler(panSlides_MouseDown);
            panSlides.MouseUp += new MouseEventHandler(panSlides_MouseUp);
        }

        private void SlidePanel_Load(object sender, EventArgs e)
        {

        }

        [Category("SlidePanel")]
        [Description("Aktualny slajd")]
        public SlidePreview SelectedItem
        {
            get
            {
                if (_selectedIndex == -1)
                    return null;

                return _slides[_selectedIndex];
            }
            set
            {
                if (value != null)
                {
                    // Uses value.ID as the preview's index in Items.
                    SelectedIndex = value.ID;
                }
                else
                    SelectedIndex = -1;
            }
        }
        [Description("Pridá nový slajd na zoznam")]
        public void AddSlide()
        {
            SlidePreview slide = _slides.Add();            
            slide.MouseClick += new MouseEventHandler(slide_MouseClick);
            slide.MouseDown += new MouseEventHandler(panSlides_MouseDown);
            slide.MouseMove += new MouseEventHandler(panSlides_MouseMove);
            slide.MouseUp += new MouseEventHandler(panSlides_MouseUp);
            panSlides.Controls.Add(slide);
            // Previews are 4:3 at the strip's width: 178 wide gives 178*3/4 = 133 in integer
            // division.
            slide.Size = new Size(panSlides.Width, (panSlides.Width * 3) / 4);
            // The strip grows by one row plus spacing plus 6, which sets the drag range used in
            // panSlides_MouseMove.
            panSlides.Height += slide.Height + _slideSpacing + 6;
            // The row offset uses this control's width, not the strip's: at width 183 and spacing
            // 0 a row is 137, so ID 2 sits at y = 274.
            slide.Location = new Point(0, slide.ID * ((this.Width * 3) / 4 + _slideSpacing));
        }
        /// <summary>
        /// Same as AddSlide, except the preview is first tagged with the given hash id so the
        /// hash-id lookups can find it.
        /// </summary>
        public void AddSlide(int id)
        {
            SlidePreview slide = _slides.Add();
            slide.setHashId(id);
            slide.MouseClick += new MouseEventHandler(slide_MouseClick);
            slide.MouseDown += new MouseEventHandler(panSlides_MouseDown);
            slide.MouseMove += new MouseEventHandler(panSlides_MouseMove);
            slide.MouseUp += new MouseEventHandler(panSlides_MouseUp);
            panSlides.Controls.Add(slide);
            slide.Size = new Size(panSlides.Width, (panSlides.Width * 3) / 4);
            panSlides.Height += slide.Height + _slideSpacing + 6;
            slide.Location = new Point(0, slide.ID * ((this.Width * 3) / 4 + _slideSpacing));
        }

        [Description("Odstráni všetky slajdy")]
        public void Clear()
        {
            _slides.Clear();
            _selectedIndex = -1;
            panSlides.Controls.Clear();
            // Back to the empty list's height and place, so the drag limits count only new slides.
            panSlides.Height = 1;
            panSlides.Top = 3;
        }

        [Description("Odstrani zo zoznamu aktivny slajd, ak neexistuje vrati false")]
        public bool Remove()
        {
            return RemoveAt(_selectedIndex);
        }
        [Description("Odstrani zo zoznamu dany slajd, ak neexistuje vrati false")]
        public bool Remove(SlidePreview slide)
        {
            int index;

            if ((index = _slides.IndexOf(slide)) == -1)
                return false;
            return RemoveAt(index);
        }

        [Description("Odstrani zo zoznamu slajd s danym indexom, ak neexistuje vrati false")]
        public bool RemoveAt(int index)
        {
            // Refuses when nothing is selected or only one slide remains, so removal never empties
            // the list.
            if (_selectedIndex == -1 || _slides.Count == 1)
                return false;

            SlidePreview slide = _slides[index];

            Items.RemoveAt(index);

            // Any exception during control removal, renumbering or reselection is swallowed, and
            // true is still returned because Items has already lost the slide.
            try
            {
                panSlides.Controls.Remove(slide);
                slide.MouseClick -= new MouseEventHandler(slide_MouseClick);

                // After Controls.Remove, the preview that was at i+1 sits at i, so each later
                // preview's ID drops by one and it moves up a row; removing ID 1 of 4 renumbers
                // the old 2 and 3 to 1 and 2.
                for (int i = slide.ID; i < _slides.Count; i++)
                {
                    SlidePreview s = (panSlides.Controls[i] as SlidePreview);
                    s.ID--;
                    s.Location = new Point(0, s.ID * ((this.Width * 3) / 4 + _slideSpacing));
                }
                if (slide.ID == _selectedIndex)
                    _selectedIndex = -1;
                // A slide removed before the selected one moves the selected one up a place.
                else if (slide.ID < _selectedIndex)
                    _selectedIndex--;

                // Then selects the preview before the removed one, or the new first preview when
                // the first was removed; this goes through SelectedItem, so SelectionChanged is
                // raised.
                if(slide.ID > 0)
                {
                    SelectedItem = _slides[slide.ID - 1];
                }
                else if(slide.ID == 0 && Items.Count > 0)
                {
                    SelectedItem = _slides[0];
                }

                    this.Invalidate(true);
            }
            catch (Exception)
            {
            }
            return true;
        }
        protected override CreateParams CreateParams
        {
            get
            {
                // Adds the 0x20 bit to the extended window style used when the handle is created.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x20;
                return cp;
            }
        }

        public bool RemoveAtSlideHashId(int hashId)
        {
            // Same guard as RemoveAt: nothing selected or a single slide left returns false.
            if (_selectedIndex == -1 || _slides.Count == 1)
                return false;

            SlidePreview slide = null;
            // Takes the first preview whose hash id matches.
            for (int i = 0; i < _slides.Count; i++)
            {
                if (_slides[i].getHashId() == hashId)
                {
                    slide = _slides[i];
                    break;
                }
            }

            if (slide != null)
            {

                // Taken out of Items too, as RemoveAt does, so Items keeps matching the slides and
                // the renumbering below reaches the previews that follow it.
                _slides.Remove(slide);
                panSlides.Controls.Remove(slide);
                slide.MouseClick -= new MouseEventHandler(slide_MouseClick);

                // Each step has its own try, so a preview that fails is skipped and the loop goes
                // on.
                for (int i = slide.ID; i < _slides.Count; i++)
                {
                    try
                    {
                        SlidePreview s = (panSlides.Controls[i] as SlidePreview);
                        s.ID--;
                        s.Location = new Point(0, s.ID * ((this.Width * 3) / 4 + _slideSpacing));
                    }
                    catch (Exception)
                    {

                    }
                }
                if (slide.ID == _selectedIndex)
                    _selectedIndex = -1;
                // A slide removed before the selected one moves the selected one up a place.
                else if (slide.ID < _selectedIndex)
                    _selectedIndex--;

                if (slide.ID > 0)
                {
                    SelectedItem = _slides[slide.ID - 1];
                }
                else if (slide.ID == 0 && Items.Count > 0)
                {
                    SelectedItem = _slides[0];
                }

                this.Invalidate(true);
                return true;
            }
            else
                return false;
        }
        #endregion
        #region OVERRIDES
        protected override void OnResize(EventArgs e)
        {
            // Null only while the constructor runs, before _slides is assigned.
            if (_slides == null)
                return;

            // Width follows the strip and the row offset follows this control's width, by the same
            // formulas as AddSlide.
            foreach (SlidePreview s in _slides)
            {
                s.Size = new Size(panSlides.Width, (panSlides.Width * 3) / 4);
                s.Location = new Point(0, s.ID * ((this.Width * 3) / 4 + _slideSpacing));
            }
            base.OnResize(e);
        }


        #region EVENT HANDLERS


        private void slide_MouseClick(object sender, MouseEventArgs e)
        {
            SelectedItem = (sender as SlidePreview);
            if (SlideClick != null)
                SlideClick(sender, new SlideMouseEventArgs(((SlidePreview)sender).ID, e.Button, e.Clicks, e.X, e.Y, e.Delta));
        }

        #endregion

        private void panSlides_MouseUp(object sender, MouseEventArgs e)
        {
            // Snaps the strip back when a drag has pushed it below its resting top of 3.
            if (panSlides.Top > 3)
            {//if user scroll over the top of the slides 
                panSlides.Top = 3;
            }
        }

        private void panSlides_MouseDown(object sender, MouseEventArgs e)
        {
            pos = e.Y; //set positin of cursor
        }

        private void panSlides_MouseMove(object sender, MouseEventArgs e)
        {
            // No scrolling when the whole strip fits in the placeholder.
            if (panSlides.Height < panPlaceHolder.Height)
                return;//if slides height is lower than container then canceal

            // A strip 700 high in a 449-high placeholder gives max 251, so Top may range from -251
            // to 3.
            int max = (panSlides.Height - panPlaceHolder.Height); //the lowest top of slides 

            // An overshoot from the previous move is corrected here and not when moving, so Top
            // can pass a limit by one step until the next move event.
            if (panSlides.Top > 3)
            {//if user scroll over the top of the slides 
                panSlides.Top = 3;
            }
            else if (panSlides.Top < (-1 * max))
            {//if user scroll over the bottom of the slides 
                panSlides.Top = (-1 * max);
            }
            else if (_slides.Count > 0)
            {//if user draging container
                if (e.Button == MouseButtons.Left)
                {
                    int y;
                    // e.Y is relative to the preview, which moves with the strip, so after Top
                    // shifts by y the cursor is again near pos; this is why pos is not updated
                    // during the drag.
                    if (e.Y > pos && panSlides.Top != 3) //move down
                    {
                        y = (e.Y) - pos; //the distance of cursor position
                        panSlides.Top += y; //change of position y

                    }
                    else if (e.Y < pos && panSlides.Top != (-1 * max)) //move up
                    {
                        y = pos - (e.Y);
                        panSlides.Top -= y;
                    }
                }
            }
        }

        /// <summary>
        /// Designer layout: a 183x449 placeholder at (0,0) holding the strip at (3,3) with height
        /// 1, which AddSlide then grows.
        /// </summary>
        private void InitializeComponent()
        {
            this.panPlaceHolder = new System.Windows.Forms.Panel();
            this.panSlides = new System.Windows.Forms.Panel();
            this.panPlaceHolder.SuspendLayout();
            this.SuspendLayout();
            // 
            // panPlaceHolder
            // 
            this.panPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.panPlaceHolder.BackColor = System.Drawing.SystemColors.Control;
            this.panPlaceHolder.Controls.Add(this.panSlides);
            this.panPlaceHolder.Location = new System.Drawing.Point(0, 0);
            this.panPlaceHolder.Name = "panPlaceHolder";
            this.panPlaceHolder.Size = new System.Drawing.Size(183, 449);
            this.panPlaceHolder.TabIndex = 3;
            // 
            // panSlides
            // 
            this.panSlides.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.panSlides.BackColor = System.Drawing.SystemColors.Control;
            this.panSlides.Location = new System.Drawing.Point(3, 3);
            this.panSlides.Name = "panSlides";
            this.panSlides.Size = new System.Drawing.Size(178, 1);
            this.panSlides.TabIndex = 0;
            // 
            // SlidePanel
            // 
            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.Controls.Add(this.panPlaceHolder);
            this.Size = new System.Drawing.Size(183, 449);
            this.panPlaceHolder.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
