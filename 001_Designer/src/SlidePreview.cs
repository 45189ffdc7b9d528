/*
 * Draws one slide preview as a transparent custom control. A slide number sits on the left, and
 * the thumbnail image (or a white box) sits inside a border, over a background chosen by
 * StyleRenderer. Mouse events record a ControlState and repaint; OnPaint picks the normal, pressed
 * or hover effect from that state and the Selected flag. Setting Thumbnail or Selected also
 * repaints. The control carries two separate numbers: ID, which sets the displayed number, and a
 * hash id reached through getHashId and setHashId.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Designer
{
    public delegate void SlideRemovedHandler(int id);

    [ToolboxItem(false)]
    public class SlidePreview : Control
    {
        private Bitmap _thumbnail;
        /// <summary>
        /// Layout in pixels. _numberSpace is the left strip for the number, _borderSize the margin
        /// on each side, and _rectangleWidth the inset of the image inside the border.
        /// </summary>
        private int _numberSpace = 15;
        private int _borderSize = 10;
        private int _rectangleWidth = 1;
        private bool _isSelected = false;
        /// <summary>
        /// Stays -1 unless the constructor or ID sets it. It is painted as _id + 1, so the default
        /// shows 0.
        /// </summary>
        private int _id = -1;
        /// <summary>
        /// Kept apart from _id; in this class only getHashId reads it.
        /// </summary>
        private int hashId = -1;

        public int getHashId()
        {
            return hashId;
        }
        public void setHashId(int id)
        {
            hashId = id;
        }

        public int getId()
        {
            return _id;
        }

        /// <summary>
        /// Last mouse state read by OnPaint. After a click it stays MouseUp until the pointer
        /// leaves.
        /// </summary>
        private ControlState state = ControlState.Normal;
        private StyleRenderer renderer = new StyleRenderer();

        public SlidePreview(int ID)
        {
            // User painting with double buffering avoids flicker. SupportsTransparentBackColor is
            // required for the transparent BackColor set below.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor |
            ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            _id = ID;
            BackColor = Color.Transparent;
        }

        /// <summary>
        /// Leaves _id at -1, so until ID is set the number drawn is 0.
        /// </summary>
        public SlidePreview()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            BackColor = Color.Transparent;
        }

        public Bitmap Thumbnail
        {
            get { return _thumbnail; }
            set
            {
                _thumbnail = value;
                // Repaints so the new image shows at once.
                Invalidate();
            }
        }

        public bool Selected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                Invalidate();
            }
        }

        public int ID
        {
            get{ return _id; }
            set{ _id = value; }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            state = ControlState.MouseUp;

            // Invalidate(true) repaints child controls too.
            Invalidate(true);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            state = ControlState.MouseDown;
            
            Invalidate(true);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            state = ControlState.MouseEnter;

            Invalidate(true);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            state = ControlState.Normal;
            
            Invalidate(true);
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {

            Rectangle clientRect = new Rectangle(0, 0, Width, Height); 

            // Selection only shows as the pressed effect while the pointer is away. Hovering,
            // pressing and after release all draw the hover effect regardless of selection.
            if (state == ControlState.Normal && !_isSelected)
            {
                renderer.DrawNormal(pevent.Graphics, clientRect);
            }
            else if (state == ControlState.Normal && _isSelected)
            {
                renderer.DrawPressedEffect(pevent.Graphics, clientRect);
            }
            else if (state == ControlState.MouseEnter)
            {
                renderer.DrawHoverEffect(pevent.Graphics, clientRect);
            }
            else if (state == ControlState.MouseDown)
            {
                renderer.DrawHoverEffect(pevent.Graphics, clientRect);
            }
            else if (state == ControlState.MouseUp)
            {
                renderer.DrawHoverEffect(pevent.Graphics, clientRect);
            }

            Font numberFont = new Font(FontFamily.GenericSerif, 12, FontStyle.Bold);
            // One-digit numbers start at x=5 and longer ones at x=1 to fit the 15-pixel strip. _id
            // 8 draws "9" at x=5; _id 9 draws "10" at x=1.
            if (_id + 1 < 10)
            {
                TextRenderer.DrawText(pevent.Graphics, (_id + 1).ToString(), numberFont, new Point(5, _borderSize + 2), Color.Black); 
            }
            else
            {
                TextRenderer.DrawText(pevent.Graphics, (_id + 1).ToString(), numberFont, new Point(1, _borderSize + 2), Color.Black); 
            }
            // A new font is made and disposed on every paint.
            numberFont.Dispose();

            if (_thumbnail == null)
            {
                // The image area is inset by the number strip, margin and border width. For a
                // 150x100 control it is x=26, y=11, 113 wide and 78 high.
                pevent.Graphics.FillRectangle(Brushes.White, new Rectangle(_numberSpace + _borderSize + _rectangleWidth, _borderSize + _rectangleWidth,
                    Width - _numberSpace - 2 * _borderSize - 2 * _rectangleWidth, Height - 2 * _borderSize - 2 * _rectangleWidth));
            }
            else
            {
                pevent.Graphics.DrawImage(_thumbnail, new Rectangle(_numberSpace + _borderSize + _rectangleWidth, _borderSize + _rectangleWidth,
                    Width - _numberSpace - 2 * _borderSize - 2 * _rectangleWidth, Height - 2 * _borderSize - 2 * _rectangleWidth));
            }

            // Drawn last, one pixel outside the image area: at 25,10, size 115x80 for a 150x100
            // control.
            renderer.DrawRectangleBorder(pevent.Graphics, new Rectangle(_numberSpace + _borderSize, _borderSize, Width - _numberSpace - 2 * _borderSize, Height - 2 * _borderSize));
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // 0x20 is the Win32 WS_EX_TRANSPARENT extended style, so sibling windows beneath
                // are painted first and show through.
                cp.ExStyle |= 0x20;
                return cp;
            }
        }
    }
}
