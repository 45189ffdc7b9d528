/*
 * Keeps a list of slides, shows the selected one inside a hosted frame, and keeps that frame
 * centered at a 4:3 shape whenever the window is resized. The controller methods set both the
 * selected index and the frame's child, so SelectedSlide and the visible slide stay in step. Each
 * resize also writes the outline size into the user settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CommonClasses;

namespace PresenterV2
{
    public partial class DesignerWindow : Form
    {
        SlideCollection _slides = new SlideCollection();

        #region designer properties
        public System.Windows.Size CanvasSize
        {
            get { return new System.Windows.Size(slideOutline.Width, slideOutline.Height); }
        }

        public System.Collections.ObjectModel.Collection<Slide> Slides
        {
            get { return _slides; }
        }

        public Slide this[int index]
        {
            get { return _slides[index]; }
        }

        public Slide SelectedSlide
        {
            get { return _slides[_selectedSlide]; }
        }

        #endregion

        #region controller methods

        public void SelectSlide(int id)
        {
            _selectedSlide = id;
            slideFrame.Child = _slides[id];
        }

        /// <summary>
        /// Adds a new slide and makes it both the selected and the displayed slide.
        /// </summary>
        public Slide AddSlide()
        {
            Slide slide = _slides.Add();
            _selectedSlide = _slides.IndexOf(slide);
            slideFrame.Child = slide;
            return slide;
        }

        public bool RemoveSlide(int id)
        {
            return _slides.Remove(_slides[id]);
        }

        #endregion

        int _verticalMargin = 50;

        public DesignerWindow()
        {
            InitializeComponent();
        }

        private int _selectedSlide;

        private void DesignerWindow_Load(object sender, EventArgs e)
        {
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            slideOutline.Height = ClientRectangle.Height - 2 * _verticalMargin;
            // Integer division runs before the multiplication, so with the default client area,
            // height 347 - 100 = 247 gives width 247 / 3 * 4 = 328.
            slideOutline.Width = slideOutline.Height / 3 * 4;

            // Continuing the example, Left = (455 - 328) / 2 = 63 and Top = (347 - 247) / 2 = 50.
            slideOutline.Left = (ClientRectangle.Width - slideOutline.Width) / 2;
            slideOutline.Top = (ClientRectangle.Height - slideOutline.Height) / 2;

            //save canvas size
            Properties.Settings.Default.DesignScreenHeight = slideOutline.Height;
            Properties.Settings.Default.DesignScreenWidth = slideOutline.Width;
        }
    }
}
